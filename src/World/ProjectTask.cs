/*
 * Models one step of a software project plan as a Work item that records when work began and
 * finished and forecasts its end date. A task may be tied to a SupportsTask. It is then not ready
 * until that task is ready, and it has no work to do once its own progress reaches the other's.
 * Its end dates also move out to the later of the two. WorkOnTask adds progress and stamps
 * StartDate and CompletedOn from Game.Today.
 */
using System;

namespace Entrepreneur.World
{
    [Serializable()]
    public class ProjectTask : Work
    {
        public ProjectTaskType Type;
        public DateTime StartDate;
        public DateTime CompletedOn = DateTime.MinValue;
        public ActivityCode Activity;

        public int TaskID;
        /// <summary>
        /// Scans the projects of the player's firm and compares the task found for TaskID by
        /// reference, so only the exact instance a plan holds matches; returns null when none does.
        /// </summary>
        public SoftwareProject Project
        {
            get
            {
                foreach(SoftwareProject proj in Game.MyFirm.SoftwareProjects)
                {
                    if (proj.Plan.GetTaskByTaskID(TaskID) == this)
                        return proj;
                }
                return null;
            }
        }

        public string DependsOn = "";

        public int SupportsTaskID = 0;
        public ProjectTask SupportsTask;

        /// <summary>
        /// SupportsTaskID is copied but the SupportsTask reference is not, so it stays null on the
        /// copy until set.
        /// </summary>
        public ProjectTask(ProjectTask task)
            : base(task)
        {
            Type = task.Type;
            StartDate = task.StartDate;
            CompletedOn = task.CompletedOn;
            Activity = task.Activity;
            TaskID = task.TaskID;
            DependsOn = task.DependsOn;
            SupportsTaskID = task.SupportsTaskID;
        }
        public ProjectTask(int taskID, ProjectTaskType type, ActivityCode activity, float amount)
            : base (amount)
        {
            TaskID = taskID;
            Type = type;
            Activity = activity; 
        }

        public string Name
        {
            get
            {
                return Type.ToString();
            }
        }

        public override string ToString()
        {
            return string.Format("#{0} {1}",TaskID, Name);
        }

        /// <summary>
        /// Once no work is left, further calls do nothing. StartDate is stamped only on the first
        /// positive amount, and CompletedOn only when IsReady turns true, which also waits on a
        /// SupportsTask.
        /// </summary>
        public void WorkOnTask(float amount)
        {
            if (!HasWorkToDo()) return;
            if (amount > 0f && this.AmountCompleted == 0f)
                StartDate = Game.Today;

            AmountCompleted += amount;

            if (this.IsReady())
                CompletedOn = Game.Today;
        }

        public bool IsStarted()
        {
            return AmountCompleted > 0;
        }

        public DateTime EndDate()
        {
            if (IsReady() && CompletedOn != DateTime.MinValue)
                return CompletedOn;

            DateTime result;

            // A task due to start later counts forward from its StartDate, otherwise from today,
            // so an estimate for a late task never lands in the past.
            if (StartDate > Game.Today)
                result = DateTimeHelper.AddWorkDays(StartDate, RemainingWorkDays());
            else
                result = DateTimeHelper.AddWorkDays(Game.Today, RemainingWorkDays());

            if (SupportsTask != null && SupportsTask.EndDate() > result)
                return SupportsTask.EndDate();

            return result;
        }

        /// <summary>
        /// Unlike EndDate, always counts from StartDate, giving the schedule as planned rather than
        /// re-forecast from today.
        /// </summary>
        public DateTime PlannedEndDate()
        {
            if (IsReady() && CompletedOn != DateTime.MinValue)
                return CompletedOn;

            DateTime result;
            result = DateTimeHelper.AddWorkDays(StartDate, RemainingWorkDays());

            if (SupportsTask != null && SupportsTask.PlannedEndDate() > result)
                return SupportsTask.PlannedEndDate();

            return result;
        }

        /// <summary>
        /// Remaining work is split evenly among responsibles (none counts as one), scaled by 39/40
        /// and rounded up. For example, 10 units and 2 people give 5 × 0.975 = 4.875, so 5 days. A
        /// result under one day becomes 1 while HasWorkToDo holds.
        /// </summary>
        public int RemainingWorkDays()
        {
            float numberOfResponsibles = this.Responsibles.Count;
            if (numberOfResponsibles < 1) 
                numberOfResponsibles = 1;

            float amount = this.AmountRemaining() / numberOfResponsibles;

            amount = amount*39/40;

            int days = (int)Math.Ceiling(amount);

            if (days<1 && HasWorkToDo())
                return 1;

            return days;
        }

        public override bool HasWorkToDo()
        {
            if (SupportsTask != null && SupportsTask.PercentReady() <= this.PercentReady())
                return false;

            return base.HasWorkToDo();
        }

        public override bool IsReady()
        {
          
            if (SupportsTask != null && SupportsTask.IsReady() == false)
                return false;

            return base.IsReady();
        }
    }
}
