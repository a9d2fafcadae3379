/*
 * Tracks the shareholders' mood and moves it through weekly mission checks, monthly cash changes
 * and a yearly goal review. Goals and missions both work by measuring a figure of Game.MyFirm when
 * they are set and comparing the same measurement later against that baseline. WeekEnd, MonthEnd
 * and YearEnd each adjust Mood and cap it at 5, with no lower bound applied here;
 * HoldShareHolderMeeting starts a mission only when none is running and mails the standing.
 */
using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    /// <summary>
    /// The owners of the player's firm when the player does not own it. Their mood (0-5) moves with the
    /// results; at 0 the player is sacked. Each year they want one ShareholderGoal, and at a shareholder
    /// meeting they give a mission (ShareholderMissionType) to be done within three months.
    /// </summary>
    [Serializable()]
    public class ShareholdersClass
    {
        public float Mood = 3;
        public ShareholderGoal Goal;
        private float GoalBaseline;
        public ShareholderMissionType Mission;   // 0: no mission
        public DateTime MissionDeadline;
        private float MissionBaseline;
        private Currency LastCash;

        public ShareholdersClass()
        {
            NewGoal();
            // Game.MyFirm must already be set, because the first goal's baseline and the starting
            // cash are both read from it here.
            LastCash = Game.MyFirm.Cash;
        }

        public string GetGoalText()
        {
            switch (Goal)
            {
                case ShareholderGoal.IncreaseIndustry: return "Deliver software to more industries than last year";
                case ShareholderGoal.IncreaseProfit: return "Make more profit than last year";
                case ShareholderGoal.IncreaseRevenue: return "Make more revenue than last year";
                case ShareholderGoal.IncreaseEmployees: return "Have more employees than at the start of the year";
                case ShareholderGoal.IncreaseRelationship: return "Improve the relationship with the customers";
            }
            // Any goal outside the five cases gives an empty text.
            return "";
        }

        public string GetMissionText()
        {
            string s;
            switch (Mission)
            {
                case ShareholderMissionType.FireEmployee: s = "Fire an employee"; break;
                case ShareholderMissionType.HireEmployee: s = "Hire an employee"; break;
                case ShareholderMissionType.WinProject: s = "Win a project"; break;
                case ShareholderMissionType.CompleteProject: s = "Deliver a project successfully"; break;
                case ShareholderMissionType.HireExpert: s = "Hire a senior expert"; break;
                case ShareholderMissionType.IncreaseSalary: s = "Raise the average salary"; break;
                case ShareholderMissionType.DecreaseSalary: s = "Lower the average salary"; break;
                // No mission (value 0) or any other unlisted value falls here and gives an empty
                // text, without the deadline.
                default: return "";
            }
            return s + " by " + MissionDeadline.ToShortDateString();
        }

        /// <summary>
        /// The shareholders review the results and give a mission if they have none running.
        /// </summary>
        public void HoldShareHolderMeeting()
        {
            if (Mission == 0)
            {
                Array missions = Enum.GetValues(typeof(ShareholderMissionType));
                // Rnd.Next includes its bound, so the index runs over the whole value array from 0
                // to Length - 1.
                Mission = (ShareholderMissionType)missions.GetValue(Rnd.Next(missions.Length - 1));
                // The baseline is measured now, so the mission asks for a change from this moment;
                // the deadline is three calendar months later.
                MissionBaseline = Measure(Mission);
                MissionDeadline = Game.Today.AddMonths(3);
            }
            // The mail goes out at every meeting, with or without a new mission.
            MailBox.ReceiveMail("ShareholderMeeting", Game.MyFirm.CurrentProfit.ToString(), GetGoalText(), GetMissionText());
        }

        public void WeekEnd()
        {
            if (Mission != 0)
            {
                // Success is checked before the deadline, so a mission found done at a week's end
                // counts even if that week has passed the deadline.
                if (IsMissionDone())
                {
                    Mood += 1;
                    Mission = 0;
                }
                else if (Game.Today > MissionDeadline)
                {
                    Mood -= 1;
                    Mission = 0;
                }
            }
            if (Mood > 5) Mood = 5;
        }

        /// <summary>
        /// The month's result: the cash grew or shrank.
        /// </summary>
        public void MonthEnd()
        {
            // Equal cash leaves the mood unchanged; LastCash is then reset so each month is
            // compared only with the one before.
            if (Game.MyFirm.Cash > LastCash) Mood += 0.2f;
            else if (Game.MyFirm.Cash < LastCash) Mood -= 0.2f;
            LastCash = Game.MyFirm.Cash;
            if (Mood > 5) Mood = 5;
        }

        /// <summary>
        /// The year's goal is judged and a new one is set.
        /// </summary>
        public void YearEnd()
        {
            // A result equal to the baseline counts as a miss, so a flat year costs a point.
            if (Measure(Goal) > GoalBaseline) Mood += 1;
            else Mood -= 1;
            if (Mood > 5) Mood = 5;
            NewGoal();
        }

        private void NewGoal()
        {
            // The integer runs from 1 to Length - 1, both included, and is cast to the goal; with
            // six goal values it picks 1 to 5.
            Goal = (ShareholderGoal)Rnd.Next(1, Enum.GetValues(typeof(ShareholderGoal)).Length - 1);
            GoalBaseline = Measure(Goal);
        }

        private bool IsMissionDone()
        {
            float value = Measure(Mission);
            // These two missions want a drop: with a baseline of 10 employees, firing one gives 9
            // < 10 and the mission is done, while the others need a rise.
            if (Mission == ShareholderMissionType.FireEmployee || Mission == ShareholderMissionType.DecreaseSalary)
                return value < MissionBaseline;
            return value > MissionBaseline;
        }

        private float Measure(ShareholderGoal goal)
        {
            PlayerCompany firm = Game.MyFirm;
            switch (goal)
            {
                case ShareholderGoal.IncreaseIndustry:
                    List<Industry> industries = firm.Industry;
                    // Industry.None is removed from the list firm.Industry returns before
                    // counting, so it does not add to the count.
                    industries.Remove(Industry.None);
                    return industries.Count;
                case ShareholderGoal.IncreaseProfit: return (float)(double)firm.Profit;
                case ShareholderGoal.IncreaseRevenue: return (float)(double)firm.Revenue;
                case ShareholderGoal.IncreaseEmployees: return firm.Employees.Count;
                case ShareholderGoal.IncreaseRelationship:
                    float total = 0;
                    foreach (RelationShipEntity entity in firm.Relationship)
                        total += entity.Mood;
                    // This is the average relationship mood, or 0 when the firm has no
                    // relationships.
                    return firm.Relationship.Count == 0 ? 0 : total / firm.Relationship.Count;
            }
            return 0;
        }

        private float Measure(ShareholderMissionType mission)
        {
            PlayerCompany firm = Game.MyFirm;
            switch (mission)
            {
                case ShareholderMissionType.WinProject: return firm.SoftwareProjects.Count + firm.Softwares.Count;
                case ShareholderMissionType.CompleteProject: return firm.GetProducts().Length;
                case ShareholderMissionType.HireExpert:
                    int experts = 0;
                    foreach (Employee e in firm.Employees)
                        if (e.Position.GetLevel() == 3) experts++;
                    return experts;
                case ShareholderMissionType.IncreaseSalary:
                case ShareholderMissionType.DecreaseSalary:
                    double salaries = 0;
                    foreach (Employee e in firm.Employees)
                        salaries += e.Salary;
                    // This is the average salary, or 0 with no employees so that nothing is
                    // divided by zero.
                    return firm.Employees.Count == 0 ? 0 : (float)(salaries / firm.Employees.Count);
            }
            // FireEmployee, HireEmployee and no mission fall through to the head count; a baseline
            // of 4 and one hire gives 5 > 4.
            return firm.Employees.Count;
        }
    }
}
