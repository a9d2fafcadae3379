using System;
using System.Collections.Generic;

namespace Entrepreneur.World
{
    /// <summary>
    /// The tasks of a project, built from a methodology's template, with their dates and responsibles.
    /// </summary>
    [Serializable()]
    public class ProjectPlan
    {
        public DateTime StartDate;
        /// <summary>A baseline: its dates are laid out from the plan, not from today</summary>
        public bool IsOriginal = false;

        private Methodology methodology;
        private List<ProjectTask> Tasks = new List<ProjectTask>();

        public ProjectPlan(DateTime startDate, string methodologyName, float codingWorkAmount, bool documentationRequired, bool trainingRequired)
        {
            StartDate = startDate;
            methodology = new Methodology(methodologyName);

            // Documentation and training tasks are left out when not required.
            foreach (ProjectTask task in methodology.ProjectPlanDraft(codingWorkAmount))
            {
                if (task.Activity == ActivityCode.Documentation && !documentationRequired)
                    continue;
                if (task.Activity == ActivityCode.Training && !trainingRequired)
                    continue;
                Tasks.Add(task);
            }

            // A new plan is not a baseline, so no task is set to start before today.
            UpdateFutureTaskDates();
        }

        /// <summary>Deep copy: own tasks with their own responsibles.</summary>
        public ProjectPlan(ProjectPlan plan)
        {
            StartDate = plan.StartDate;
            methodology = plan.methodology;

            // Tasks are copied first, then SupportsTask is relinked by ID, so copies point at
            // copied tasks and not the source plan's.
            foreach (ProjectTask task in plan.Tasks)
            {
                Tasks.Add(new ProjectTask(task));
            }

            foreach (ProjectTask task in Tasks)
            {
                if (task.SupportsTaskID != 0)
                    task.SupportsTask = GetTaskByTaskID(task.SupportsTaskID);
            }
        }

        public Methodology Methodology
        {
            get { return methodology; }
        }

        public List<ProjectTask> GetTasks()
        {
            // The live list: changes to it change the plan.
            return Tasks;
        }

        public ProjectTask GetTaskByTaskID(int taskID)
        {
            foreach (ProjectTask task in Tasks)
                if (task.TaskID == taskID) return task;
            return null;
        }

        public ProjectTask GetTaskByActivity(ActivityCode activity)
        {
            foreach (ProjectTask task in Tasks)
                if (task.Activity == activity) return task;
            return null;
        }

        /// <summary>The tasks named in the task's DependsOn list.</summary>
        public List<ProjectTask> GetDependencies(ProjectTask task)
        {
            List<ProjectTask> result = new List<ProjectTask>();
            // IDs separated by comma, semicolon or space; "2, 5" gives tasks 2 and 5. Unknown IDs
            // are skipped, and non-numeric ones throw FormatException.
            foreach (string id in task.DependsOn.Split(new char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ProjectTask dependency = GetTaskByTaskID(Convert.ToInt32(id));
                if (dependency != null) result.Add(dependency);
            }
            return result;
        }

        private DateTime TaskEndDate(ProjectTask task)
        {
            // A baseline uses planned end dates, a live plan current ones.
            return IsOriginal ? task.PlannedEndDate() : task.EndDate();
        }

        public DateTime EndDate()
        {
            // With no tasks, or none ending later, the end is StartDate.
            DateTime result = StartDate;
            foreach (ProjectTask task in Tasks)
            {
                DateTime end = TaskEndDate(task);
                if (end > result) result = end;
            }
            return result;
        }

        public int TotalDays
        {
            get { return DateTimeHelper.DateDiff(StartDate, EndDate()); }
        }

        /// <summary>
        /// Sets the start of every task not started yet: after its dependencies, not before the task it supports,
        /// and (unless this is a baseline) not before today.
        /// </summary>
        public void UpdateFutureTaskDates()
        {
            // Tasks are moved in list order, so a dependency listed later is read before this pass
            // moves it.
            foreach (ProjectTask task in Tasks)
            {
                // Started and finished tasks keep their dates.
                if (task.IsStarted() || task.IsReady())
                    continue;

                DateTime start = StartDate;
                if (!IsOriginal && start < Game.Today)
                    start = Game.Today;

                foreach (ProjectTask dependency in GetDependencies(task))
                {
                    DateTime end = TaskEndDate(dependency);
                    if (end > start) start = end;
                }

                if (task.SupportsTask != null && task.SupportsTask.StartDate > start)
                    start = task.SupportsTask.StartDate;

                // A start on a weekend moves to the following Monday.
                while (start.IsOnWeekend())
                    start = start.AddDays(1);

                task.StartDate = start;
            }
        }

        /// <summary>
        /// A copy whose remaining work is multiplied by the factor. The copy is a baseline when isOriginal is set.
        /// </summary>
        public ProjectPlan ScaleTimePlan(float factor, bool isOriginal)
        {
            ProjectPlan result = new ProjectPlan(this);
            result.IsOriginal = isOriginal;

            foreach (ProjectTask task in result.Tasks)
                task.Amount = task.AmountCompleted + task.AmountRemaining() * factor;

            result.UpdateFutureTaskDates();
            return result;
        }

        /// <summary>The tasks that can be worked on now: not ready, with work to do and every dependency ready.</summary>
        public List<ProjectTask> GetCurrentTasks()
        {
            List<ProjectTask> result = new List<ProjectTask>();
            foreach (ProjectTask task in Tasks)
            {
                // Ready tasks and tasks with no work left are skipped.
                if (task.IsReady() || !task.HasWorkToDo())
                    continue;

                bool dependenciesReady = true;
                foreach (ProjectTask dependency in GetDependencies(task))
                    if (!dependency.IsReady()) dependenciesReady = false;

                if (dependenciesReady)
                    result.Add(task);
            }
            return result;
        }

        /// <summary>Whether the employee is on a task not finished yet.</summary>
        public bool IsAssigned(Employee employee)
        {
            foreach (ProjectTask task in Tasks)
                if (!task.IsReady() && task.IsAssigned(employee)) return true;
            return false;
        }

        public bool IsCurrentlyAssigned(Employee employee)
        {
            return GetCurrentActivities(employee).Length > 0;
        }

        /// <summary>The activities of the employee's current tasks; null gives those of all current tasks.</summary>
        public ActivityCode[] GetCurrentActivities(Employee employee)
        {
            List<ActivityCode> result = new List<ActivityCode>();
            foreach (ProjectTask task in GetCurrentTasks())
            {
                // Each activity is listed once, even when several current tasks share it.
                if ((employee == null || task.IsAssigned(employee)) && !result.Contains(task.Activity))
                    result.Add(task.Activity);
            }
            return result.ToArray();
        }

        /// <summary>Takes the employee off every task; null removes the unnamed places.</summary>
        public void RemovePerson(Employee employee)
        {
            foreach (ProjectTask task in Tasks)
                task.Remove(employee);
            // Dates are laid out again after every change of staff, since assignments can shift
            // them.
            UpdateFutureTaskDates();
        }

        public void AssignToAllTasks(Employee employee)
        {
            foreach (ProjectTask task in Tasks)
            {
                if (!task.IsReady() && !task.IsAssigned(employee))
                    task.Assign(employee);
            }
            UpdateFutureTaskDates();
        }

        /// <summary>Assigns the employee to the unfinished tasks his role prefers.</summary>
        public void FitEmployeeToProject(Employee employee)
        {
            foreach (ProjectTask task in Tasks)
            {
                if (!task.IsReady() && !task.IsAssigned(employee) && employee.Position.IsPreferredTask(task.Activity))
                    task.Assign(employee);
            }
            UpdateFutureTaskDates();
        }
    }
}
