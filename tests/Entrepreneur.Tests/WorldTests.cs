using System;
using System.Linq;
using Entrepreneur.UI.MainForms;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    public class WorldTests
    {
        static readonly DateTime Start = new DateTime(2010, 1, 4);

        /// <summary>A new game in the smallest economy, with the given months of pre-play.</summary>
        static void NewWorld(int months, DateTime start)
        {
            // Config and Game are static, so this setting stays for every later test in the run.
            Config.WORLD_PREPROCESSING_MONTHS = months;
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", start, EconomyClass.ListEconomies()[0], true, splash);
        }

        static void GoUntil(DateTime day)
        {
            // This stops on the first day not before the target, so Today equals the target when
            // days are whole.
            while (Game.Today < day)
                Game.GoOneDay();
        }

        /// <summary>A rival and a customer of its industry and market whose new tender it bids for.</summary>
        static SalesProject PostTenderFor(out Competition rival)
        {
            // An out parameter cannot be used inside a lambda, so the rival is copied to a local
            // first.
            rival = Game.Competitions.First(c => c.Size == MarketPlaceEnum.Local);
            Competition r = rival;
            Customer customer = Game.Customers.First(c => c.Industry == r.PreferredIndustry[0] && c.Size == r.Size);
            // The new tender is appended last to the customer's business opportunities.
            customer.StartNewProject(null);
            return customer.BusinessOpportunities.Last();
        }

        // A new game builds the world, plays it ahead and welcomes the player.
        [Fact]
        public void NewGameCreatesTheWorldAndWelcomesThePlayer()
        {
            DateTime start = new DateTime(2010, 4, 1);
            NewWorld(1, start);

            // Pre-play runs before the start date, so Today is still the start after a month of
            // it.
            Assert.Equal(start, Game.Today);
            Assert.NotEmpty(Game.Customers);
            Assert.DoesNotContain(Game.Customers, c => c.Industry == Industry.None);
            Assert.NotEmpty(Game.Competitions);
            Assert.All(Game.Competitions, c => Assert.NotEqual(0, c.Employees.Count));
            Assert.NotEqual(0, Game.Unemployed().Count);
            // People counts the unemployed as well as the rivals' staff.
            Assert.True(Game.People.Count > Game.Competitions.Sum(c => c.Employees.Count));

            // a month of pre-play: wages and rent were paid
            Assert.All(Game.Competitions, c => Assert.True(c.CurrentProfit < c.CurrentRevenue));

            Assert.True(Game.MyFirm.Active);
            Assert.Equal(start, Game.MyFirm.FoundedIn);
            Assert.Contains(MailBox.Inbox.Mails, m => m.Date == start);

            // prices without a market are the player firm's
            Assert.Equal(Game.Economy.GetPrice(Game.MyFirm.Size, "office"), Currency.GetPrice("office"));
        }

        // Tenders are posted and closed with rival bids, the winner delivers and is paid,
        // wages are paid, people are hired and retire, news is written.
        [Fact]
        public void TheWorldLivesDayByDay()
        {
            NewWorld(0, Start);
            Competition rival;
            SalesProject tender = PostTenderFor(out rival);
            tender.HasDeadline = false;

            ProjectApplication bid = tender.GetApplication(rival);
            Assert.True(bid.Applied);
            Assert.NotNull(bid.Plan);
            Assert.True(bid.AskingPrice <= tender.Budget);
            Assert.Contains(Game.NewsCenter.NewsList, n => n.Type == NewsType.NewTender && n.Title.Contains(tender.Customer.Name));

            // a rich rival while many look for a job
            Competition rich = Game.Competitions.First(c => c != rival);
            // Ample cash and a hundred new jobless people let this rival hire before the deadline.
            rich.Cash = 1e9;
            for (int i = 0; i < 100; i++)
                Person.GeneratePerson(true);
            // Employees holds Person entries, hence the cast.
            Employee old = Game.Competitions.Last().Employees.ToArray().Cast<Employee>().First();
            old.Age = 39.9f;

            // Three days past the negotiation deadline give the customer time to close the tender.
            GoUntil(tender.NegotioationDeadline.AddDays(3));

            // the customer closed the tender and signed with the best rival
            SoftwareProject project = Game.Projects.OfType<SoftwareProject>().Single(p => p.Name == tender.Name);
            Assert.IsType<Competition>(project.Firm);
            Assert.Contains(Game.NewsCenter.NewsList, n => n.Type == NewsType.ContractSigned);
            Competition winner = (Competition)project.Firm;

            // wages were paid, the rich rival hired
            Assert.True(rival.CurrentProfit < rival.CurrentRevenue);
            Assert.Contains(rich.Employees.ToArray(), e => ((Employee)e).JoinedOn > Start);

            // the winner carries the project out and it goes live without the player
            DateTime end = project.Plan.EndDate().AddDays(14);
            // The run is capped 14 days after the planned end, so a project that never leaves
            // cannot loop forever.
            while (Game.Projects.Contains(project) && Game.Today < end)
                Game.GoOneDay();
            Assert.DoesNotContain(project, Game.Projects);
            Software reference = Assert.Single(winner.Softwares, s => s.Name == project.Name);
            Assert.Equal(tender.Customer, reference.Customer);
            // Payment is checked only when the go-live succeeded.
            if (reference.Success)
                Assert.True(winner.CurrentRevenue >= project.Price);
            Assert.Contains(Game.NewsCenter.NewsList, n => n.Title.Contains(tender.Customer.Name)
                && (n.Type == NewsType.SoftwareDelivered || n.Type == NewsType.ProjectTerminated));
            Assert.DoesNotContain(MailBox.Inbox.Mails, m => m.Content.Contains(project.Name));

            // the old man retired at the half year end
            GoUntil(new DateTime(2010, 7, 2));
            Assert.Null(Game.People.GetPersonByName(old.Name));
        }

        // the year end shrinks the market as far as its customers allow, then the year goes on
        [Fact]
        public void AShrinkingEconomyEndsTheYearWhenNoCustomerCanShrinkFurther()
        {
            NewWorld(0, new DateTime(2010, 12, 31));
            // No customer is local, so the year end finds no customer it can shrink.
            foreach (Customer c in Game.Customers)
                c.Size = MarketPlaceEnum.National;
            Game.Economy.GDPIncrease = -1.5 / (9 * Game.Customers.Count);   // one local customer less: none is local

            // Running on a task with a 60-second wait turns an endless year end into a failure
            // instead of a hung run.
            Assert.True(System.Threading.Tasks.Task.Run(() => Game.GoOneDay()).Wait(60000));
            Assert.Equal(new DateTime(2011, 1, 1), Game.Today);
        }

        [Fact]
        public void ARivalShrinksWhenMoneyRunsLowAndLeavesTheMarketWhenBroke()
        {
            NewWorld(0, Start);
            // More than four employees makes staff / 4 at least 1.
            Competition rival = Game.Competitions.First(c => c.Employees.Count > 4);
            int staff = rival.Employees.Count;

            // Two months of cost is low enough to shrink the rival but not to bankrupt it.
            rival.Cash = rival.GetMonthlyCost() * 2;
            rival.MonthEnd();
            // A quarter, by whole division, is dismissed: 7 staff lose 1 and keep 6.
            Assert.Equal(staff - staff / 4, rival.Employees.Count);
            // NewsList[0] is the newest item.
            Assert.Equal(string.Format("Short of money, {0} has dismissed {1} of its employees.", rival.Name, staff / 4),
                         Game.NewsCenter.NewsList[0].Text);

            SalesProject tender = PostTenderFor(out Competition bidder);
            Competition broke = bidder;
            Person employee = broke.Employees.First();
            Assert.NotNull(tender.GetApplication(broke));
            broke.Cash = 0;
            broke.MonthEnd();

            Assert.DoesNotContain(broke, Game.Competitions);
            // Bankruptcy also withdraws the firm's bids on open tenders.
            Assert.Null(tender.GetApplication(broke));
            // Its former staff stay in People as unemployed.
            Assert.IsType<UnemployedPerson>(Game.People.GetPersonByName(employee.Name));
            Assert.Equal(broke.Name + " goes bankrupt", Game.NewsCenter.NewsList[0].Title);
        }

        [Fact]
        public void ACustomerUnhappyWithItsSupplierTerminatesTheContract()
        {
            NewWorld(0, Start);
            Competition rival;
            SalesProject tender = PostTenderFor(out rival);
            Customer customer = tender.Customer;
            Game.SignContract(tender, tender.GetApplication(rival));
            // Signing gives the rival exactly one software project.
            SoftwareProject project = rival.SoftwareProjects.Single();

            // A drop of 10 in the relationship is enough for the next customer month end to
            // terminate the contract.
            rival.ChangeRelationship(customer, -10);
            customer.MonthEnd();

            Assert.DoesNotContain(project, Game.Projects);
            Assert.False(Assert.Single(rival.Softwares).Success);
            string title = customer.Name + " terminates its contract with " + rival.Name;
            Assert.Equal(title, Game.NewsCenter.NewsList[0].Title);

            // a failed go-live writes the same news with the customer repeated third
            Game.NewsCenter.CreateBusinessNews(customer, NewsType.ProjectTerminated, customer.Name, rival.Name, customer.Name);
            Assert.Equal(title, Game.NewsCenter.NewsList[0].Title);
        }
    }
}
