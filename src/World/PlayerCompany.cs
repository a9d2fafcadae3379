/*
 * Extends SoftwareHouse for the player's own firm with teams, per-project status reports, an
 * accounting journal, a business plan, last year's figures and motivation tracking. The day, week,
 * month and year hooks each run the base step first. Each day every employee plans and then works,
 * and mails report missed deadlines. Each week brings experience, ends expired overtime, updates
 * motivation and teams and may start resignations. Month end ends month-long overtime and warns
 * about negative cash, and year end totals each GL account from the journal before clearing it.
 * CashTransaction writes the "date|account|reason|amount" journal lines that GetCurrentSpending
 * parses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Entrepreneur.UI;

namespace Entrepreneur.World
{
    [Serializable()]
    class PlayerCompany : SoftwareHouse
    {
        /// <summary>
        /// Built from the job market on every read; it is not stored on the firm.
        /// </summary>
        public List<JobAd> JobAds
        {
            get
            {
                return Game.JobMarket.ListMyAds(this);
            }
        }

        public TeamList Teams = new TeamList();
        /// <summary>
        /// Keyed by project, with at most one report each; AddStatusReport replaces or removes the
        /// entry.
        /// </summary>
        private Hashtable StatusReports = new Hashtable();
        /// <summary>
        /// Each line is "date|account|reason|amount", written by CashTransaction, read by
        /// GetCurrentSpending and cleared at year end.
        /// </summary>
        public List<string> AccountingJournal = new List<string>();
        public bool FiscalYearClosed;
        public bool Active;
        public Motivations Motivation = new Motivations();

        public GLCollection BusinessPlan = new GLCollection();

        public GLCollection LastYear = new GLCollection();
        /// <summary>
        /// PR at the last year end; it starts at 5 until the first year closes.
        /// </summary>
        public float LastYearPR = 5;
       
        public PlayerCompany(MarketPlaceEnum size)
        {
            Size = size;
        }

        /// <summary>
        /// Lists the distinct customer industries of the firm's software in the order first seen,
        /// e.g. two retail customers and one bank give [Retail, Banking]. A firm with no software
        /// gets the single entry None.
        /// </summary>
        public override List<Industry> Industry
        {
            get
            {
                List<Industry> Result = new List<Industry>();
 
                if (Softwares.Count == 0)
                {
                    Result.Add(World.Industry.None);
                    return Result;
                }

                foreach (Software sw in Softwares)
                {
                    Industry i = sw.Customer.Industry;
                    if (!Result.Contains(i))
                        Result.Add(i);
                }

                return Result;
            }
        }

        #region Human Resource

        // compares a candidate to the psychology decription for this firm
        public String GetHRViewOnCandidate(Person candidate)
        {
            Byte diff = candidate.Character.Difference(this.CompanyCulture);

            // A difference of 2 keeps this default text; 0, 1, 3 and 4 or more each get their own
            // opinion.
            string opinion = "fit for the position";

            if (diff == 0)
                opinion = "the perfect match, you won't find better.";
            else if (diff == 1)
                opinion = "good for the position, I recommend to hire.";
             else if (diff == 3)
                    opinion = "an average talent with bad quality, we should consider to look for other candidates.";
            else if (diff >= 4)
                opinion = "no good with distruptive personality, anybody else is better.";

            return opinion;
        }

        #endregion

        public override void ChangeRelationship(Customer customer, float change)
        {
            base.ChangeRelationship(customer, change);
            // The base change always applies, but shareholder mood drops only for a change of -1
            // or lower (e.g. -1.5, not -0.5) and only when the player has shareholders.
            if (change <= -1 && Game.Player.Shareholders!=null)
                Game.Player.Shareholders.Mood--;
        }

        public bool IsBusinessPlanReady()
        {
            // The plan is ready only when every GL value has an entry; the amounts themselves are
            // not checked.
            foreach (GL a in Enum.GetValues(typeof(GL)))
                if (!BusinessPlan.ContainsKey(a))
                    return false;

            return true;
        }

        public override void GoOneDay()
        {
            // Two separate loops, so every employee has planned the day before anyone's day runs.
            base.GoOneDay();

            foreach (PlayerEmployee e in Employees)
                e.PlanTheDay();

            foreach (PlayerEmployee e in Employees)
                e.GoOneDay();

            foreach (SoftwareProject p in SoftwareProjects)
            {
                // An unfinished project past its deadline gets a DeliveryDateMissed event mail on
                // every day until it is completed. One work day before the deadline it gets
                // TomorrowGoLiveNotScheduled instead, and otherwise its unfinished tasks are
                // checked.
                if (p.Status != ProjectStatus.Completed && p.Deadline <= Game.Today)
                    MailBox.ReceiveEventMail("DeliveryDateMissed", ReplyType.DeliveryDateMissed, p, p.Firm.Name, p.Name);
                else if (p.Status != ProjectStatus.Completed && DateTimeHelper.IsSameDate(p.Deadline, DateTimeHelper.AddWorkDays(Game.Today, 1)))
                    MailBox.ReceiveMail("TomorrowGoLiveNotScheduled", p.Firm.Name, p.Name);
                else
                    foreach (ProjectTask t in p.Plan.GetTasks())
                    {
                        if (!t.IsReady())
                        {
                            // Each unfinished task is compared with the task of the same TaskID in
                            // the original plan. The mail goes out on the day that original end
                            // date arrives, with the current end date and the slip in days.
                            ProjectTask opt = p.OriginalPlan.GetTaskByTaskID(t.TaskID);
                            if (DateTimeHelper.IsSameDate(opt.PlannedEndDate(), Game.Today))
                                MailBox.ReceiveEventMail("TaskDeadlineMissed", ReplyType.TaskDeadlineMissed, p, t.GetResponsibleNames(), t.Name, p.Name, t.EndDate().ToShortDateString(), DateTimeHelper.DateDiff(opt.PlannedEndDate(), t.EndDate()).ToString());
                        }
                    }
            }

            // Resets the flag when tomorrow falls in a new year.
            if (Game.NextDay.Year != Game.Today.Year)
                FiscalYearClosed = false;
        }

        public override void RemovePerson(Employee person)
        {
            // After the base removal, the person is dropped from every employee's relationships
            // and every team. Team removal casts to PlayerEmployee, so the person must be one
            // whenever a team exists.
            base.RemovePerson(person);

            foreach (PlayerEmployee e in Employees)
                e.RemoveRelationship(person);

            foreach(Team t in Teams)
                if (t.Members.Contains((PlayerEmployee)person))
                    t.Members.Remove((PlayerEmployee)person);
        }


        public override Employee HirePerson(Person person, Role position, Currency salary)
        {
            // Only people listed in Game.People can be hired; otherwise it returns null and
            // nothing changes.
            if (!Game.People.Contains(person))
                return null;

            PlayerEmployee Employee = new PlayerEmployee(person, position, salary);
            // The Person entry in Game.People is swapped for the new PlayerEmployee before it
            // joins Employees.
            Game.People.Replace(person, Employee);
            Employees.Add(Employee);
            MailBox.ReceiveMail("NewEmployeeArrived", Employee.Name);
        
            Motivation.SetPersonMotivation(MotivationType.PersonJustHired, 2, 1.0f, Employee);

            return Employee;
        }

        public override void MonthEnd()
        {
            base.MonthEnd();

            foreach (Project p in Projects)
            {
                // Month-long overtime ends at month end, and its overtime type is reset with it.
                if (p.OvertimeLength == OvertimeLengthEnum.Month)
                {
                    p.OvertimeLength = OvertimeLengthEnum.None;
                    p.OvertimeType = OvertimeTypeEnum.None;
                }
            }

            // Repeats every month end while cash stays below zero.
            if (Cash<0)
                MailBox.ReceiveMail("OutOfCash");
        }

        public override void WeekEnd()
        {
            base.WeekEnd();

            // Experience is granted before overtime, motivation and teams are updated.
            AddExperience();
   
            foreach (Project p in Projects)
            {
                if (p.OvertimeLength == OvertimeLengthEnum.Week)
                {
                    p.OvertimeLength = OvertimeLengthEnum.None;
                    p.OvertimeType = OvertimeTypeEnum.None;
                }
                else if (p.OvertimeLength == OvertimeLengthEnum.KeepOriginalDeadline && p is SoftwareProject)
                {
                    SoftwareProject sp = (SoftwareProject)p;
                    if (sp.Plan.EndDate() <= sp.OriginalPlan.EndDate())
                    {
                        p.OvertimeLength = OvertimeLengthEnum.None;
                        p.OvertimeType = OvertimeTypeEnum.None;
                    }
                }
            }

            Motivation.WeekEnd();

            Teams.UpdateTeams();

            foreach (PlayerEmployee e in Employees)
            {
                e.ComputeMotivation();

                // At motivation 0, an employee not yet resigned gets a resignation event mail when
                // Rnd.Chance(30) holds. When that draw fails, or the employee has already
                // resigned, or motivation is 1 or less, a warning mail is sent instead.
                if (e.Motivation == 0 && !e.IsResigned() && Rnd.Chance(30))
                    MailBox.ReceiveEventMail("EmployeeResignation", ReplyType.EmployeeResign, e, e.Name, Game.Player.Name);
                else if (e.Motivation <= 1)
                    MailBox.ReceiveMail("Employee\\WarningAboutResignation", e.Name);
            }
        }

        public override void YearEnd()
        {
            base.YearEnd();

            // Totals are taken before the journal is cleared below; clearing first would make
            // every account zero.
            foreach (GL a in Enum.GetValues(typeof(GL)))
                LastYear[a] = this.GetCurrentSpending(a);

            AccountingJournal.Clear();
            LastYearPR = this.PR;
        }

        private Currency GetCurrentSpending(GL acct)
        {
            Currency Result = 0;
            foreach (string s in Game.MyFirm.AccountingJournal)
            {

                // Field 1 holds the account name and field 3 the amount, so a reason must not
                // contain '|'. Parsing uses the current culture, as CashTransaction's formatting
                // does.
                string[] elements = s.Split('|');

                if (elements[1] == acct.ToString())
                    Result += System.Convert.ToDouble(elements[3]);
            }
            return Result;
        }

        private void AddExperience()
        {
            // Picks one moment this week: back to Monday, forward Rnd.Next(4) days, then the hour
            // set to 9 plus Rnd.Next(10) with minutes kept. For example, Thursday 14:00 goes back
            // to Monday 14:00, and if it lands on Wednesday with 3 added hours, the moment is
            // Wednesday 12:00.
            DateTime date = Game.Today;
            while (date.DayOfWeek != DayOfWeek.Monday)
                date = date.AddDays(-1);
            date = date.AddDays(Rnd.Next(4));
            date = date.AddHours(-date.Hour + 9 + Rnd.Next(10));

            foreach (PlayerEmployee e in Employees)
            {

                // One sampled task per employee decides that week's gain; an employee with no task
                // at that moment gains nothing.
                CalendarTask t = e.Calendar.GetTaskByTime(date);

                if (t == null)
                    continue;

                // Talent indexes the table: 0 gives 0.01, 1 gives 0.02 and 2 gives 0.03, so Talent
                // must be 0, 1 or 2.
                float experienceGain = new float[] { 0.01F, 0.02F, 0.03F }[e.Talent];

                byte RelevantSkill = IdentifySkillInTask(t);
                if (RelevantSkill != 0)
                    e.Skills.ImproveSkill(RelevantSkill, experienceGain);

                // When Rnd.Chance(30) holds and the task has a project, the customer industry's
                // skill also improves, unless it has no skill or is the skill just improved.
                if (Rnd.Chance(30))
                {
                    Project p = t.GetProjectParameter();

                    if (p != null)
                    {
                        byte IndustrySkill = SkillLibrary.IndustryToSkill(p.Customer.Industry);
                        if (IndustrySkill > 0 && IndustrySkill != RelevantSkill)
                            e.Skills.ImproveSkill(IndustrySkill, experienceGain);
                    }
                }

            }
        }

        private byte IdentifySkillInTask(CalendarTask task)
        {

            if (task == null || task.Activity == ActivityCode.Idle)
                return 0;

            byte[] skills = CalendarTask.GetAssociatedSkills(task.Activity);

            if (skills.Length == 0)
                return 0;

            byte skill = skills[Rnd.Next(skills.Length - 1)];

            // The value 255 stands for a skill taken from the software project's architecture
            // instead of a fixed skill.
            if (skill != 255)
                return skill;

            SoftwareProject p = task.GetProjectParameter() as SoftwareProject;
            if (p == null)
                return 0;

            Layers layer;
            byte os;
            byte tech;

            // Draws positions from Enum.GetValues(Layers), where None is first, until the layer
            // has both an os and a tech value set. The loop only ends if the architecture has such
            // a layer among the positions drawn.
            do
            {
                int l = Rnd.Next(5);
                layer = (Layers)Enum.GetValues(typeof(Layers)).GetValue(l);
                p.Architecture.GetTechnology(layer, out os, out tech);
            } while (os == 0 || tech == 0);

            // Returns the operating system or the technology skill, chosen by Rnd.Chance(50).
            return Rnd.Chance(50) ? os : tech;
        }

        public List<Employee> GetUnassignedEmployee()
        {
            List<Employee> Result = new List<Employee>();

            foreach (Employee e in Employees)
                if (e.Unassigned())
                    Result.Add(e);

            return Result;
        }

        public void AddStatusReport(SoftwareProject project, String Content)
        {
            if (StatusReports.ContainsKey(project))
                StatusReports.Remove(project);

            // An empty report just removes the old one; any other content is stored with today's
            // date.
            if (Content != "")
            {
                StatusReportEntry Entry = new StatusReportEntry();
                Entry.Date = Game.Today;
                Entry.Report = Content;
                StatusReports.Add(project, Entry);
            }
        }

        public StatusReportEntry GetStatusReport(SoftwareProject project)
        {
            if (StatusReports.ContainsKey(project))
                return (StatusReportEntry)StatusReports[project];
            else
                return null;
        }

        public override void CashTransaction(GL Account, String Reason, Currency Amount)
        {
            base.CashTransaction(Account, Reason, Amount);

            // Converted through the implicit double operator; the amount is written in the current
            // culture, which GetCurrentSpending also parses with.
            double DoubleAmount = Amount;
            AccountingJournal.Add(Game.Today.ToShortDateString() + "|" + Account.ToString() + "|" + Reason + "|" + DoubleAmount.ToString());
        }
    }
}
