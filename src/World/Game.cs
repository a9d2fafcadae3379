/*
 * Holds the whole simulated world in static fields and drives it day by day. NewGame resets every
 * list and builds customers and staffed competitor firms. It then calls GoOneDay from a date some
 * months before the start date, so the world has history when play begins. GoOneDay ticks
 * customers, competitors, the player firm, the player, the job market and the news. Before
 * advancing Today, it fires the week, month, half-year and year handlers by comparing Today with
 * NextDay. SaveGame and LoadGame write and read the same fields as one Hashtable keyed by name, so
 * the keys in both methods must match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Entrepreneur.UI.MainForms;

namespace Entrepreneur.World
{
    /// <summary>
    /// Game level objects and functions.
    /// </summary>
    internal static class Game
    {
        public static PlayerCompany MyFirm;
        public static DateTime StartDate;
        /// <summary>
        /// Current simulated date. GoOneDay advances it by one day at the very end, after all
        /// period checks have used it.
        /// </summary>
        public static DateTime Today;
        public static EconomyClass Economy;
        public static PlayerClass Player;

        /// <summary>
        /// Counter behind GenerateID. It is saved and loaded with the game, so IDs carry on after
        /// loading.
        /// </summary>
        static int NextID = 1;
        public static PersonList People = new PersonList();
        public static CustomerList Customers = new CustomerList();
        public static CompetitionList Competitions = new CompetitionList(); 
        public static ProjectList Projects = new ProjectList();
        public static Config Config = new Config();        
        public static JobMarketClass JobMarket = new JobMarketClass();
        public static NewsCenterClass NewsCenter = new NewsCenterClass();

        /// <summary>
        /// The splash form receives progress from 0 to 100 and its Active flag is polled after each
        /// stage. If it turns inactive, setup returns at once and leaves the world only partly
        /// built.
        /// </summary>
        public static void NewGame(string playerName, DateTime startDate, EconomyClass economy,
                                   bool ownCompany, SplashForm splash)
        {
            // Drops the time of day, so Today holds a bare date and later equality tests against
            // it compare whole days.
            Today = new DateTime(startDate.Year, startDate.Month, startDate.Day);
            StartDate = Today;

            // Moves the clock back WORLD_PREPROCESSING_MONTHS before the start date. The loop near
            // the end simulates these days to give the world history.
            Today = Today.AddMonths(-Config.WORLD_PREPROCESSING_MONTHS);

            // The player firm is created here but only marked Active after the warm-up days. Until
            // then, GoOneDay and the period handlers skip it.
            MyFirm = new PlayerCompany(MarketPlaceEnum.Local);
            MailBox.Clear();

            People.Clear();
            Customers.Clear();
            Competitions.Clear();
            Projects.Clear();
            JobMarket = new JobMarketClass();
            NewsCenter = new NewsCenterClass();

            Player = new PlayerClass(playerName, ownCompany);
            Economy = economy;
            JobMarket.Initialize();

            splash.SetProgress(5);
            if (!splash.Active) return;
            
            foreach (Industry ie in Enum.GetValues(typeof(Industry)))
            {
                if (ie == Industry.None) continue;

                foreach (MarketPlaceEnum me in Enum.GetValues(typeof(MarketPlaceEnum)))
                {
                    // Creates one customer fewer than ITMarketSize for each industry and market
                    // place pair. When that is zero, a Rnd.Chance(50) can still add one. For
                    // example, ITMarketSize 3 gives 2 customers per pair.
                    int nCustomer = Economy.ITMarketSize - 1;
                    if (nCustomer == 0 && Rnd.Chance(50)) nCustomer = 1;

                    for (int i = 0; i < nCustomer; i++)
                    {
                        Customer c = new Customer(ie, me);
                        Customers.Add(c);
                    }
                }
            }
            splash.SetProgress(10);

            // Scales competitor counts to the customer count, so 48 customers give a factor of 1.
            // For example, 96 customers give 2, which makes 10 Local, 50 National and 40 firms for
            // each other market place.
            float nCust = Customers.Count / 48f;  //world size determined by economy and number of customers

            //Create Competition firms
            float p = 10;            
            foreach (MarketPlaceEnum me in Enum.GetValues(typeof(MarketPlaceEnum)))
            {
                // Per market place: Local gets 5×nCust firms with 4 staff, National gets 25×nCust
                // with 20, and any other gets 20×nCust with 60. Staff is then raised by half, so 4
                // becomes 6, 20 becomes 30 and 60 becomes 90.
                float nComp = 20 * nCust;
                float nStaff = 60;
                if (me == MarketPlaceEnum.Local)
                {
                    nComp = 5 * nCust;
                    nStaff = 4;
                }
                else if (me == MarketPlaceEnum.National)
                {
                    nComp = 25 * nCust;
                    nStaff = 20;
                }
                nStaff *= 1.5f;

                // The int counter is compared with a float bound, so a fractional count rounds up.
                // For example, nComp 2.5 creates 3 firms.
                for (int i = 0; i < nComp; i++)
                {
                    Competition comp = new Competition(me);
                    Competitions.Add(comp);

                    for (int j = 0; j < nStaff; j++)
                    {
                        // The cast requires GeneratePerson(false) to return an UnemployedPerson.
                        // That person is hired into the role they seek, at the role's market
                        // price.
                        Person person = Person.GeneratePerson(false);
                        Role role = ((UnemployedPerson)(person)).PositionLookingFor;
                        comp.HirePerson(person, role, role.MarketPrice());
                    }
                    // A new competitor starts with cash equal to its total salary after all its
                    // hiring.
                    comp.Cash = comp.GetTotalSalary();
                    // Each competitor adds 1/nCust to the progress value. After the loop, progress
                    // is set to a fixed 60 regardless of how far p got.
                    p += 50 / nCust / 50;
                    splash.SetProgress((int)p);
                    if (!splash.Active) return;
                }
            }
            splash.SetProgress(60);
            if (!splash.Active) return;


            //Generate some unemployed people
            float nUnemployed = People.Count * Economy.UnemploymentRate;
            // Adds People.Count × UnemploymentRate further people, rounding a fractional count up.
            // The return values are not kept here.
            for(int i =0; i<nUnemployed; i++)                
                Person.GeneratePerson(false);

            splash.SetProgress(70);
            if (!splash.Active) return;

            //Preprocessing, playing the game for some months in advance.
            int simulationDays = DateTimeHelper.DateDiff(Today, StartDate);
            // Counts the simulated days so progress runs from 70 to 100 in proportion to
            // simulationDays. If there are no preprocessing days, the loop body never runs and
            // that division is never reached.
            int current = 0;
            while (Today < StartDate)
            {
                GoOneDay();
                current++;
                splash.SetProgress(70 + 30*current/simulationDays);
                if (!splash.Active) return;
            }
            splash.SetProgress(100);

            // Activating the player firm only now keeps it out of the warm-up days. FoundedIn
            // takes the caller's startDate, including any time of day it carries.
            MyFirm.Active = true;
            MyFirm.FoundedIn = startDate;
            MailBox.ReceiveMail("Welcome");
        }

        /// <summary>
        /// FileMode.Create replaces any existing file. The stream is closed in finally whether or
        /// not Serialize throws.
        /// </summary>
        public static void SaveGame(string fileaname)
        {
            IFormatter formatter = new BinaryFormatter();
            Stream stream = new FileStream(fileaname, FileMode.Create);
            
            try
            {
                // Everything goes into one Hashtable so a single Serialize call writes the whole
                // object graph. Objects shared between entries are written once. The key strings
                // must match the ones LoadGame reads.
                Hashtable g = new Hashtable();

                g.Add("NextID", NextID);
                g.Add("People", People);
                g.Add("Customers", Customers);
                g.Add("Competitions", Competitions);
                g.Add("MyFirm", MyFirm);

                g.Add("Projects", Projects);
                g.Add("StartDate", StartDate);
                g.Add("Today", Today);
                g.Add("Economy", Economy);

                g.Add("JobMarket", JobMarket);
                g.Add("News", NewsCenter);
                g.Add("Player", Player);

                g.Add("MailBox.Folders", MailBox.Folders);
                g.Add("MailBox.Inbox", MailBox.Inbox);
                g.Add("MailBox.Outbox", MailBox.Outbox);
                
                formatter.Serialize(stream, g);

            }
            finally 
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Replaces the static state entry by entry. A missing key yields null, which the
        /// value-type casts such as (int) and (DateTime) cannot unbox, so they throw.
        /// </summary>
        public static void LoadGame(string filename)
        {
            FileStream stream = new FileStream(filename, FileMode.Open);
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder checks each type name the stream asks for before any object of that
                // type is created. An unlisted type ends deserialization with a
                // SerializationException.
                formatter.Binder = new SavedGameBinder();
                Hashtable g = (Hashtable)formatter.Deserialize(stream);

                NextID = (int)(g["NextID"]);
                People = (PersonList)(g["People"]);
                Customers = (CustomerList)(g["Customers"]);
                Competitions = (CompetitionList)(g["Competitions"]);
                MyFirm = (PlayerCompany)(g["MyFirm"]);

                Projects = (ProjectList)(g["Projects"]);
                StartDate = (DateTime)(g["StartDate"]);
                Today = (DateTime)(g["Today"]);
                Economy = (EconomyClass)(g["Economy"]);

                JobMarket = (JobMarketClass)(g["JobMarket"]);
                NewsCenter = (NewsCenterClass)(g["News"]);
                Player = (PlayerClass)(g["Player"]);

                MailBox.Folders = (MailFolderList)(g["MailBox.Folders"]);
                MailBox.Inbox = (MailFolder)(g["MailBox.Inbox"]);
                MailBox.Outbox = (MailFolder)(g["MailBox.Outbox"]);

            }
            catch (SerializationException e)
            {
                // Logs the reason and rethrows, so the caller still sees the failure. Exceptions
                // of other types pass straight through, and the finally block closes the stream in
                // every case.
                Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                throw;
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Daily ticks run before the period handlers, and Today advances last. The handlers
        /// therefore see the final day of their period as Today.
        /// </summary>
        public static void GoOneDay()
        {
            foreach (Customer c in Customers)
                c.GoOneDay();

            foreach (Competition c in Competitions)
                c.GoOneDay();

            if (MyFirm.Active)
                MyFirm.GoOneDay();

            Player.GoOneDay();
            JobMarket.GoOneDay();

            NewsCenter.GoOneDay();

            // Week processing runs on the Sunday itself.
            if (Today.DayOfWeek == DayOfWeek.Sunday)
                WeekEnd();
            
            // A month ends when tomorrow falls in another month. For example, Today 31 January
            // with NextDay 1 February triggers MonthEnd.
            if (Today.Month != NextDay.Month)
                MonthEnd();

            // Fires on the last day of June or December, so on those days HalfYearEnd runs right
            // after MonthEnd.
            if (Today.Month != NextDay.Month && (Today.Month == 6 || Today.Month == 12))
                HalfYearEnd();

            // True only on 31 December, after MonthEnd and HalfYearEnd have already run that day.
            if (Today.Year != NextDay.Year)
                YearEnd();
            
            Today = Game.NextDay;
        }

        /// <summary>
        /// Progress game one month.
        /// </summary>
        static void MonthEnd()
        {
            // The player's month processing is tied to the player firm being active, just like the
            // firm's own.
            if (MyFirm.Active)
            {
                MyFirm.MonthEnd();
                Player.MonthEnd();
            }
            
            foreach (Customer c in Customers)
                c.MonthEnd();

            // Iterates a ToArray snapshot, so changes to Competitions made during a competitor's
            // MonthEnd do not disturb this loop.
            foreach (Competition c in Competitions.ToArray())
                c.MonthEnd();

            JobMarket.MonthEnd();          
        }

        /// <summary>
        /// Once every week, run the preiodic tasks.
        /// </summary>
        static void WeekEnd()
        {
            if (MyFirm.Active)
            {
                MyFirm.WeekEnd();
                Player.WeekEnd();
            }

            JobMarket.WeekEnd();

            foreach (Customer c in Customers)
                c.WeekEnd();

            foreach (Competition c in Competitions)
                c.WeekEnd();
        }

        /// <summary>
        /// Once per half year, run the periodic tasks.
        /// </summary>
        static void HalfYearEnd()
        {
            // Iterates a ToArray snapshot of People, for the same reason as the competitor loop in
            // MonthEnd.
            foreach (Person p in People.ToArray())
                p.HalfYearEnd();

            foreach (Competition c in Competitions)
                c.HalfYearEnd();

            if (MyFirm.Active)
                MyFirm.HalfYearEnd();
        }

        /// <summary>
        /// Run the periodic tasks at the end of each year.
        /// </summary>
        static void YearEnd()
        {
            foreach (Competition c in Competitions)
                c.YearEnd();

            if (MyFirm.Active)
            {
                MyFirm.YearEnd();
                Player.YearEnd();
            }

            JobMarket.YearEnd();
            IncreaseGDP();
        }

        public static DateTime NextWorkDay
        {
            get
            {
                // Skips the weekend: Friday goes to Monday (+3) and Saturday to Monday (+2). Any
                // other day, Sunday included, goes to the next day.
                if (Today.DayOfWeek == DayOfWeek.Friday) return Today.AddDays(3D);
                else if (Today.DayOfWeek == DayOfWeek.Saturday) return Today.AddDays(2D);
                else return Today.AddDays(1D);
            }
        }

        public static DateTime NextDay
        {
            get
            {
                return Today.AddDays(1D);
            }
        }

        /// <summary>
        /// Builds a new list on every access by filtering Projects for SalesProject entries.
        /// Projects turned into contracts by SignContract are no longer included.
        /// </summary>
        public static List<SalesProject> BusinessOpportunities
        {
            get
            {
                List<SalesProject> result = new List<SalesProject>();
                foreach (Project p in Projects)
                    if (p is SalesProject)
                        result.Add((SalesProject)p);
                return result;
            }
        }

        /// <summary>
        /// Keeps only opportunities whose CreateDate equals Today exactly, so a sales project
        /// counts as new only on the day it was created.
        /// </summary>
        public static List<SalesProject> ListNewBusinessOpportunities()
        {
            List<SalesProject> result = new List<SalesProject>();
            foreach (SalesProject sales in BusinessOpportunities)
                if (sales.CreateDate == Today) result.Add(sales);
            return result;
        }

        public static PersonList Unemployed()
        {
            PersonList result = new PersonList();

            foreach (Person p in People)
                if (p is UnemployedPerson) result.Add(p);

            return result;
        }

        /// <summary>
        /// ContractDate is set before the SoftwareProject is built from the sales project. The
        /// sales entry is then swapped for the new project in Projects, and contract news is posted
        /// naming the customer and the firm.
        /// </summary>
        public static void SignContract(SalesProject sales, ProjectApplication app)
        {
            sales.ContractDate = Game.Today;
            Projects.Remove(sales);
            SoftwareProject proj = new SoftwareProject(sales, app);
            Projects.Add(proj);
            NewsCenter.CreateBusinessNews(sales.Customer, NewsType.ContractSigned, proj.Customer.Name, proj.Firm.Name);

        }

        public static void RemoveProject(Project proj)
        {
            // A software project gets a final status report with empty text before it leaves
            // Projects.
            if (proj is SoftwareProject) MyFirm.AddStatusReport((SoftwareProject)proj,"");
            Projects.Remove(proj);
        }

        public static int GenerateID()
        {
            // Returned IDs run from 1 to int.MaxValue - 1 and then restart at 1, so the increment
            // never overflows.
            if (NextID == int.MaxValue) NextID = 1; //wrap around
            return NextID++;
        }

        /// <summary>
        /// Searches competitors, then customers, then the player firm, and returns the first match
        /// or null. MyFirm is checked for null, which holds while the first player firm is being
        /// constructed.
        /// </summary>
        public static Company GetCompanyByName(string name)
        {
            foreach (Competition c in Competitions)
                if (c.Name == name) return c;
            foreach (Customer c in Customers)
                if (c.Name == name) return c;
            if (MyFirm != null && MyFirm.Name == name) return MyFirm;
            return null;
        }

        /// <summary>
        /// Return a list of all known companies.
        /// </summary>
        public static IList<Company> ListAllCompany()
        {
            // SortedList orders the firms by name, and its Add throws on a duplicate key. Every
            // firm name must therefore be unique, which the Company constructor's redraw loop
            // provides.
            SortedList<string, Company> result = new SortedList<string, Company>();
            foreach (Competition c in Competitions)
                result.Add(c.Name, c);
            foreach (Customer c in Customers)
                result.Add(c.Name, c);
            if (MyFirm!=null && MyFirm.Active)
                result.Add(MyFirm.Name,MyFirm);
            return result.Values;            
        }

        /// <summary>
        /// Return a list of known software companies
        /// </summary>
        public static IList<SoftwareHouse> ListAllSoftwareHouses()
        {
            // Lists competitors plus the player firm when it is active; customers are left out.
            // The same unique-name rule applies to this SortedList.
            SortedList<string, SoftwareHouse> result = new SortedList<string, SoftwareHouse>();
            foreach (Competition c in Competitions)
                result.Add(c.Name, c);
            if (MyFirm != null && MyFirm.Active)
                result.Add(MyFirm.Name, MyFirm);
            return result.Values;
        }

        /// <summary>
        /// Resizes the customer base once a year by GDPIncrease times a weighted volume, where
        /// Local counts 1, National 9 and any other size 81. For example, 10 Local, 4 National and
        /// 1 other give 127, and a GDPIncrease of 0.05 gives n = 6 after truncation toward zero.
        /// </summary>
        private static void IncreaseGDP()
        {
            if (Economy.GDPIncrease == 0D) return;

            int space = 0;
            foreach (Customer c in Customers)
                if (c.Size == MarketPlaceEnum.Local) space++;
                else if (c.Size == MarketPlaceEnum.National) space += 9;
                else space += 81;

            int n = (int)((space) * Economy.GDPIncrease);

            //Decrease the market - shrink or remove customers
            if (n < 0)
            {
                //until no customer is left that the rest of the decrease can shrink or remove
                while (n < 0 && Customers.Exists(x => (x.Size == MarketPlaceEnum.Global && n <= -(9 * 4)) || (x.Size == MarketPlaceEnum.National && n <= -(1 * 4)) || x.Size == MarketPlaceEnum.Local))
                {
                    // The loop runs while some customer can still absorb the remaining decrease:
                    // any other size when n ≤ -36, National when n ≤ -4, or any Local. Downsizing
                    // to National adds 72 and National to Local adds 8, so a step can overshoot
                    // past zero. Removing a Local adds 1. A random pick that fits no branch simply
                    // draws again.
                    Customer c = Customers[Rnd.Next(Customers.Count - 1)];
                    if (c.Size == MarketPlaceEnum.Global && n <= -(9 * 4))
                    {
                        n += 9 * 8;
                        c.Size = MarketPlaceEnum.National;
                    }
                    else if (c.Size == MarketPlaceEnum.National && n <= -(1 * 4))
                    {
                        n += 8;
                        c.Size = MarketPlaceEnum.Local;
                    }
                    else if (c.Size == MarketPlaceEnum.Local)
                    {
                        c.RemoveCustomer();
                        n++;
                    }
                }
                return;
            }

            //Or create a few companies:
            while (n > 0)
            {
                // On a Rnd.Chance(33), adds a new Local customer in a random industry and reduces
                // n by 1. If the drawn industry is None, that round does nothing.
                if (Rnd.Chance(33))
                {
                    Array ia = Enum.GetValues(typeof(Industry));
                    Industry ie = (Industry)ia.GetValue(Rnd.Next(ia.Length - 1));
                    if (ie != Industry.None)
                    {
                        Customer c = new Customer(ie, MarketPlaceEnum.Local);
                        Customers.Add(c);
                        n--;
                    }
                }
                else
                {
                    // Otherwise it tries to upgrade a random customer. National becomes Global for
                    // 72 when n ≥ 36, and Local becomes National for 8 when n ≥ 4. For example, n
                    // = 6 can upgrade a Local customer, leaving n = -2 and ending the loop.
                    Customer c = Customers[Rnd.Next(Customers.Count - 1)];
                    if (c.Size == MarketPlaceEnum.National && n >= 9 * 4)
                    {
                        n -= 9 * 8;
                        c.Size = MarketPlaceEnum.Global;
                    }
                    else if (c.Size == MarketPlaceEnum.Local && n >= 1 * 4)
                    {
                        n -= 8;
                        c.Size = MarketPlaceEnum.National;
                    }
                }
            }
        }

        /// <summary>
        /// Lets a saved game name only the game's own types and the framework's data types it is made of.
        /// </summary>
        sealed class SavedGameBinder : SerializationBinder
        {
            /// <summary>
            /// Framework types a saved game may contain besides the game's own assembly, primitives
            /// and enums. Hashtable is included because it is the saved root. Generic entries are
            /// open definitions, matched after IsSavedType strips their type arguments.
            /// </summary>
            static readonly Type[] FrameworkTypes = { typeof(string), typeof(DateTime), typeof(Hashtable), typeof(List<>),
                typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(System.Drawing.Color) };
            /// <summary>
            /// Core-library comparers are allowed by full name because a serialized Dictionary
            /// carries its equality comparer.
            /// </summary>
            static readonly string[] Comparers = { "System.Collections.Generic.EnumEqualityComparer`1",
                "System.Collections.Generic.ObjectEqualityComparer`1", "System.Collections.Generic.GenericEqualityComparer`1" };

            /// <summary>
            /// Resolves the name with Type.GetType and rejects any name that does not resolve or is
            /// not allowed.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsSavedType(type))
                    throw new SerializationException("Not a type of a saved game: " + typeName);
                return type;
            }

            /// <summary>
            /// An array is checked by its element type. A generic type needs every type argument
            /// allowed and then its open definition allowed. For example, Dictionary&lt;string,
            /// DateTime&gt; passes because string and DateTime pass and Dictionary&lt;,&gt; is
            /// listed.
            /// </summary>
            static bool IsSavedType(Type type)
            {
                if (type.IsArray)
                    return IsSavedType(type.GetElementType());
                if (type.IsGenericType)
                {
                    foreach (Type argument in type.GetGenericArguments())
                        if (!IsSavedType(argument)) return false;
                    type = type.GetGenericTypeDefinition();
                }
                return type.Assembly == typeof(Game).Assembly || type.IsPrimitive || type.IsEnum || Array.IndexOf(FrameworkTypes, type) >= 0
                    || (type.Assembly == typeof(object).Assembly && Array.IndexOf(Comparers, type.FullName) >= 0);
            }
        }
    }
}
