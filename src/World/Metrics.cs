/*
 * Computes a traffic-light assessment of a software project for time, cost, resources and next
 * actions, all at construction. The constructor runs each Get method once and stores the result in
 * the matching field, and some methods append sentences to their own comment field. Later reads
 * see this snapshot, not the project's current state. The color properties map a status to a
 * display color, Comment joins the four comments, and OverallIndicator reduces the four statuses
 * to one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Entrepreneur.Properties;


namespace Entrepreneur.World
{
    class Metrics
    {
        private SoftwareProject Proj;

        public MetricsStatus TimeIndicator;     // How much more longer will it take to finish?
        public MetricsStatus CostIndicator;     // How much more money will it cost to see it implemented?
        public MetricsStatus ResourceIndicator; // Do we have the right people for the job?
        public MetricsStatus ActionIndicator;   // What are your next steps?

        public Color TimeColor
        {
            get
            {
                return MetricsToColor(TimeIndicator);
            }
        }

        public Color CostColor
        {
            get
            {
                return MetricsToColor(CostIndicator);
            }
        }

        public Color ResourceColor
        {
            get
            {
                return MetricsToColor(ResourceIndicator);
            }
        }

        public Color ActionColor
        {
            get
            {
                return MetricsToColor(ActionIndicator);
            }
        }

        public string Comment
        {
            get
            {
                string s;
                s = TimeComment + " " + CostComment + " " + ResourceComment + " " + ActionComment;
                // Each comment ends in a space, so joining them with spaces yields doubled spaces.
                // One Replace pass collapses pairs, and Trim removes what empty comments leave at
                // the ends.
                s = s.Replace("  ", " ");
                return s.Trim();
            }
        }

        // Display the most severe    
        public MetricsStatus OverallIndicator
        {
            get
            {
                // Compares the four statuses by their underlying integer values and returns the
                // largest.
                int n = (int)TimeIndicator;
                n = Math.Max(n, (int)CostIndicator);
                n = Math.Max(n, (int)ResourceIndicator);
                n = Math.Max(n, (int)ActionIndicator);
                return (MetricsStatus)n;
            }
        }
        public Color OverallColor
        {
            get
            {
                return MetricsToColor(OverallIndicator);
            }
        }

        public string TimeComment = string.Empty;
        public string CostComment = string.Empty;
        public string ResourceComment = string.Empty;
        public string ActionComment = string.Empty;

        public Metrics(SoftwareProject project)
        {
            Proj = project;
            TimeIndicator = GetTimeIndicator();
            CostIndicator = GetCostIndicator();
            ResourceIndicator = GetResourceIndicator();
            ActionIndicator = GetActionIndicator();
        }

        /// <summary>
        /// Any status other than Red, Green or Yellow, such as Unknown, is shown as white; Yellow
        /// uses gold.
        /// </summary>
        private Color MetricsToColor(MetricsStatus m)
        {
            if (m == MetricsStatus.Red)
                return Color.Red;
            else
            {
                if (m == MetricsStatus.Green)
                    return Color.Green;
                else
                {
                    if (m == MetricsStatus.Yellow)
                        return Color.Gold;
                    else
                        return Color.White;
                }
            }
        }

        private MetricsStatus GetTimeIndicator()
        {
            // Schedule drift is judged only while the project is in delivery.
            if (Proj.Status != ProjectStatus.Delivery)
                return MetricsStatus.Unknown;
            int i = 0;
            foreach (ProjectTask planned_task in Proj.Plan.GetTasks())
            { 
                ProjectTask original_task = Proj.OriginalPlan.GetTaskByTaskID(planned_task.TaskID);
                // Each task counts by the sign of the difference between its original planned end
                // and its current end, ignoring the size of the slip. For example, differences 3,
                // 1 and -2 give i = 1 and Yellow, while 3 and 1 alone give 2 and Red.
                int diff = DateTimeHelper.DateDiff(original_task.PlannedEndDate(), planned_task.EndDate());
                if (diff < 0) i--;
                else if (diff > 0) i++;
            }
            // A net count of zero or below is Green.
            if (i <= 0)
                return MetricsStatus.Green;
            else
            {
                if (i == 1)
                    return MetricsStatus.Yellow;
                else
                    return MetricsStatus.Red;
            }
        }

        private MetricsStatus GetCostIndicator()
        {
            if (Proj.Status != ProjectStatus.Delivery)
                return MetricsStatus.Unknown;
            int duration = DateTimeHelper.DateDiff(Proj.OriginalPlan.StartDate, Proj.OriginalPlan.EndDate());
            int current = DateTimeHelper.DateDiff(Proj.OriginalPlan.StartDate, Game.Today);
            // Before the original start date there is no elapsed time to compare spending against.
            if (current <= 0)
                return MetricsStatus.Unknown;
            // Progress is the percentage of the original plan's duration elapsed by today;
            // invested is the percentage of the price already spent.
            double progress = 100.0 * current / duration;
            double invested = (double)(Proj.MoneySpent * (Currency)100 / Proj.Price);
            // Spending more than 10 points above progress is Red, and any amount above it is
            // Yellow. With 40 of 100 days elapsed, spending 55% of the price gives Red and a
            // target spend of 40% of the price, while spending 45% gives Yellow.
            if (invested > progress + 10)
                CostComment += string.Format(@"Current spending should be {0}. ", new Currency((double)((Currency)progress * Proj.Price / (Currency)100)));
            return (invested > progress + 10) ? MetricsStatus.Red : ((invested > progress) ? MetricsStatus.Yellow : MetricsStatus.Green);
        }

        private MetricsStatus GetResourceIndicator()
        {
            // Starts Green and is raised to Yellow by the loops, or returns Red at the first task
            // with no one assigned or no capacity. Comments for tasks after that point are not
            // added.
            MetricsStatus m = MetricsStatus.Green;

            // Project Plan
            foreach (ProjectTask planned_task in Proj.Plan.GetTasks())
            {
                // There is a risk that we don't know how long the task will last                
                if (!planned_task.AnybodyAssigned())
                {
                    ResourceComment += string.Format("Task {0} has missing resources. ", planned_task.Name);
                    return MetricsStatus.Red;
                }

                ProjectTask original_task = Proj.OriginalPlan.GetTaskByTaskID(planned_task.TaskID);
                // There is a risk that we don't know how long the task will last
                if (original_task.ResponsibleNames.Count > planned_task.ResponsibleNames.Count)
                {
                    ResourceComment += string.Format("Task {0} has not enough resources. ", planned_task.Name);
                    m = MetricsStatus.Yellow;
                }
            }

            // Actual plan
            foreach (ProjectTask actual_task in Proj.Plan.GetCurrentTasks())
            {
                float capacity = 0;
                ProjectTask original_task = Proj.OriginalPlan.GetTaskByTaskID(actual_task.TaskID);
                foreach (Employee e in actual_task.Responsibles)
                {
                    if (e != null)
                    {
                        List<Project> actual_assignment = e.GetEmployeeAssignment();
                        // Each employee adds one divided by their number of assignments, so
                        // someone on two projects adds 0.5 and someone with no assignments adds
                        // nothing.
                        if (actual_assignment.Count > 0)
                            capacity += 1.0f / actual_assignment.Count;
                    }
                }
                if (capacity == 0)
                {
                    ResourceComment += string.Format("Task {0} has no resources. ", actual_task.Name);
                    return MetricsStatus.Red;
                }
                // Applies only when head count has not dropped. Two original people, each now on
                // two projects, give capacity 1.0, which is below 2, so the result is Yellow.
                if (original_task.ResponsibleNames.Count <= actual_task.ResponsibleNames.Count && capacity < original_task.Responsibles.Count)
                { 
                    ResourceComment += string.Format("Task {0} has not enough resources. ", actual_task.Name);
                    m = MetricsStatus.Yellow;
                }
            }
            
            return m;
        }

        private MetricsStatus GetActionIndicator()
        {
            // Never Yellow: each condition that holds sets Red and appends its own instruction, so
            // several instructions can build up.
            MetricsStatus m = MetricsStatus.Green;

            if (Proj.Status == ProjectStatus.Initiation)
            {
                m = MetricsStatus.Red;
                ActionComment += "Conduct a kick-off meeting to start the work. ";
            }

            if (Proj.Status == ProjectStatus.Delivery && Proj.IsAllWorkCompleted())
            {
                m = MetricsStatus.Red;
                ActionComment += "The software is ready lunch. Plan the Go-live event in your calendar. ";
            }

            // DateTime.MinValue from GetNextStatusMeeting is treated as no meeting being
            // scheduled.
            if (Proj.GetNextStatusMeeting() == DateTime.MinValue)
            {
                m = MetricsStatus.Red;
                ActionComment += "Status meeting is not scheduled. ";
            }

            return m;
        }
    }
}
