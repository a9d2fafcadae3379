/*
 * Base company for the software market: it holds staff, per-customer relationship moods, delivered
 * software, cash and PR. CashTransaction is the single path that changes Cash. It adds income to a
 * running revenue total and negative amounts to a running expense total, and YearEnd copies both
 * into Revenue and Expense before resetting them. Expenses are stored as negative numbers, so each
 * profit figure is a plain sum. The relationship list is sparse: a customer with no entry is
 * treated as Config.AVERAGE_RELATIONSHIP. Periodic hooks charge salaries and rent, drift moods and
 * PR back toward neutral, and dismiss employees whose last day has arrived.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;

#endregion

namespace Entrepreneur.World
{
    [Serializable]
    public abstract class SoftwareHouse : Company
    {
        public PersonList Employees = new PersonList();
        public List<RelationShipEntity> Relationship = new List<RelationShipEntity>();
        public List<Software> Softwares = new List<Software>();

        public Characteristic CompanyCulture = new Characteristic();
        public DateTime FoundedIn = Game.Today;
        private Currency currentRevenue = 0;
        private Currency currentExpense = 0;

        #region Abstract Properties

        public abstract List<Industry> Industry { get; }

        #endregion

        #region Public Members

        public Currency Cash = 10000;
        public Currency Revenue = 0;
        public Currency Expense = 0;

        public Currency CurrentProfit
        {
            // The expense total is negative, so revenue 500 and expense -300 give 200.
            get { return currentRevenue + currentExpense; }
        }

        public Currency CurrentRevenue
        {
            get { return currentRevenue; }
        }

        public Currency Profit
        {
            get { return Revenue + Expense; }
        }

        #endregion

        #region Methods

        public Software[] GetProducts()
        {
            List<Software> ret = new List<Software>();
            foreach (Software software in Softwares)
            {
                if (software.Success)
                {
                    ret.Add(software);
                }
            }

            return ret.ToArray();
        }

        public int GetReferences(Customer cust)
        {
            // The base is one reference per six years of calendar-year difference since founding:
            // a difference of 13 gives 2 by integer division.
            int references = (Game.Today.Year - FoundedIn.Year) / 6;
            foreach (Software soft in Softwares)
            {
                // The branches exclude each other. Software for this customer counts plus or minus
                // 5. Otherwise a success in the same industry counts 2, and otherwise a success
                // for a customer of equal size counts 1. The total can go negative.
                if (soft.Customer == cust)
                {
                    if (soft.Success)
                    {
                        references += 5;
                    }
                    else
                    {
                        references -= 5;
                    }
                }
                    //cust has bought software on same industry
                else if (soft.Industry == cust.Industry)
                {
                    if (soft.Success)
                    {
                        references += 2;
                    }
                }
                else if (soft.Customer.Size == cust.Size)
                {
                    if (soft.Success)
                    {
                        references += 1;
                    }
                }
            }

            return references;
        }

        public Image GetRelationshipIcon(Customer customer)
        {
            // The mood is truncated to pick an icon, so 6.8 selects face 6.
            return ImageHelper.GetFace10((int) GetRelationship(customer));
        }

        public float GetRelationship(Customer customer)
        {
            foreach (RelationShipEntity entity in Relationship)
            {
                if (entity.Customer == customer)
                {
                    return entity.Mood;
                }
            }
            return Config.AVERAGE_RELATIONSHIP;
        }

        /// <summary>
        /// Finds or creates the customer's entry at the average mood, applies the change and clamps
        /// it to 1..10. An entry that lands exactly on the average is dropped, which keeps the list
        /// sparse to match GetRelationship's default. Company PR moves by the change scaled by
        /// size: 0.10 by default, 0.05 for National and 0.025 for Local. A change of 2 from a local
        /// customer raises PR by 0.05, and PR is clamped to 1..10.
        /// </summary>
        public virtual void ChangeRelationship(Customer customer, float change)
        {
            #region Customer

            RelationShipEntity entity = null;
            foreach (RelationShipEntity relation in Relationship)
            {
                if (relation.Customer == customer)
                {
                    entity = relation;
                    break;
                }
            }

            if (entity == null)
            {
                entity = new RelationShipEntity(customer);
                entity.Mood = Config.AVERAGE_RELATIONSHIP;
                Relationship.Add(entity);
            }

            entity.Mood += change;

            if (entity.Mood < 1)
            {
                entity.Mood = 1;
            }

            if (entity.Mood > 10)
            {
                entity.Mood = 10;
            }

            // The float comparison is exact, so only a mood that returns precisely to the average
            // is removed.
            if (entity.Mood == Config.AVERAGE_RELATIONSHIP)
            {
                Relationship.Remove(entity);
            }

            #endregion

            #region Company

            float prFactor = 0.10f;

            if (customer.Size == MarketPlaceEnum.National)
            {
                prFactor /= 2;
            }
            if (customer.Size == MarketPlaceEnum.Local)
            {
                prFactor /= 4;
            }


            PR += change*prFactor;
            if (PR < 1)
            {
                PR = 1;
            }

            if (PR > 10)
            {
                PR = 10;
            }

            #endregion
        }

        #endregion

        #region Virtual Methods

        public ProjectList Projects
        {
            get
            {
                // A new list is built from all game projects on every read. A sales project counts
                // if any application is from this firm, and the break stops it being added twice.
                ProjectList list = new ProjectList();

                foreach (Project project in Game.Projects)
                {
                    if (project is SalesProject)
                    {
                        SalesProject salesProject = (SalesProject) project;

                        foreach (ProjectApplication app in salesProject.Applications)
                        {
                            if (app.Firm == this)
                            {
                                list.Add(project);
                                break;
                            }
                        }
                    }
                    else if (project is SoftwareProject)
                    {
                        SoftwareProject softwareProject = (SoftwareProject)project;

                        if (softwareProject.Firm == this) 
                        list.Add(project);
                    }
                }

                return list;
            }
        }

        public List<SoftwareProject> SoftwareProjects
        {
            get
            {
                List<SoftwareProject> list = new List<SoftwareProject>();

                foreach (Project project in Game.Projects)
                {
                    if (project is SoftwareProject)
                    {
                        SoftwareProject softwareProject = (SoftwareProject) project;

                        if (softwareProject.Firm == this)
                            list.Add(softwareProject);
                    }
                }

                return list;
            }
        }
        
        public virtual void GoOneDay()
        {
            // The loop walks a snapshot because RemovePerson removes entries from Employees during
            // the loop. Each person must be an Employee or the cast throws.
            foreach (Person person in Employees.ToArray())
            {
                Employee employee = (Employee) person;

                if (employee.LastDayInWork <= Game.Today)
                {
                    RemovePerson(employee);
                }
            }
        }

        public override void MonthEnd()
        {
            base.MonthEnd();

            // Salary is the annual amount divided by 12 per employee. Rent is the size-based
            // office price times head count plus one, so 3 employees at a price of 100 cost 400.
            // Both amounts are passed as negatives, so they are booked as expense.
            Currency cost = 0;
            foreach (Employee employee in Employees)
                cost += employee.Salary/12;

            CashTransaction(GL.Salary, "Salary", -cost);
            CashTransaction(GL.Office, "Office rent", -Currency.GetPrice(Size, "office")*(Employees.Count + 1));
            
        }

        public virtual void HalfYearEnd()
        {
            // Every half year, each mood moves 0.2 toward the average. An entry already within 0.2
            // of it is dropped, and the snapshot allows that removal during the loop. PR drifts
            // toward 5 the same way and snaps to 5 when it is close.
            foreach (RelationShipEntity entity in Relationship.ToArray())
            {
                //If only small change, just remove
                if (Math.Abs(entity.Mood - Config.AVERAGE_RELATIONSHIP) <= 0.2f)
                {
                    Relationship.Remove(entity);
                }
                else if (entity.Mood < Config.AVERAGE_RELATIONSHIP)
                {
                    entity.Mood += 0.2f;
                }
                else
                {
                    entity.Mood -= 0.2f;
                }
            }

            if (Math.Abs(PR - 5) <= 0.2f)
            {
                PR = 5;
            }
            else
            {
                if (PR < 5)
                {
                    PR += 0.2f;
                }
                else
                {
                    PR -= 0.2f;
                }
            }
        }

        public virtual void YearEnd()
        {
            // Last year's figures are published and the running totals start again from zero, so
            // CurrentProfit restarts each year.
            Revenue = currentRevenue;
            Expense = currentExpense;
            currentExpense = 0;
            currentRevenue = 0;
        }

        public virtual void RemovePerson(Employee emp)
        {
            // The employee is unassigned before leaving the staff list, and then replaced in the
            // global roster by an UnemployedPerson built from it.
            emp.Unassign();

            Employees.Remove(emp);

            UnemployedPerson per = new UnemployedPerson(emp);
            Game.People.Replace(emp, per);
        }

        public virtual Employee HirePerson(Person person, Role position, Currency salary)
        {
            // A person missing from Game.People cannot be hired; the method returns null and
            // changes nothing.
            if (!Game.People.Contains(person))
            {
                return null;
            }

            Employee emp = new Employee(this, person, position, salary);
            // The new Employee takes the person's place in the global roster, as well as being
            // added to this company's staff.
            Game.People.Replace(person, emp);

            Employees.Add(emp);
            return emp;
        }

        public virtual void CashTransaction(GL Account, string Reason, Currency Amount)
        {
            Cash += Amount;
            // A zero amount counts as revenue, which leaves both totals unchanged.
            if (Amount >= 0)
            {
                currentRevenue += Amount;
            }
            else
            {
                currentExpense += Amount;
            }
        }

        #endregion
    }
}
