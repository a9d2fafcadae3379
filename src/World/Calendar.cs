/*
 * Keeps a schedule as a table of days, and each day holds its tasks. Tasks go in either as whole
 * working days or as blocks of whole hours that are checked for overlap. The finders split tasks
 * into past ones, dated before Game.Today, and current ones. Slot searches move forward an hour at
 * a time within working hours until IsAvailable finds no clash. The meeting helpers repeat that
 * search across the participants' calendars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Entrepreneur.World {
	[Serializable]
	public class Calendar {
		/// <summary>
		/// Keyed by ToShortDateString, so keys follow the current culture's date format; a missing
		/// key means the day has no tasks yet.
		/// </summary>
		private Hashtable Days = new Hashtable();

		#region Create
		public void SetAllDay(DateTime Day, ActivityCode Activity) {
			this.SetAllDay(Day, Activity, (string[])null);
		}

		/// <summary>
		/// Replaces the day's tasks with one task of WORK_HOUR_PER_DAY hours starting at
		/// START_HOUR. Idle on an untracked day does nothing, and a day whose first task is
		/// SickLeave is never overwritten. Example: with a START_HOUR of 9, a Day of 14:30 gives a
		/// start of 9:00 on the same date; seconds are kept.
		/// </summary>
		public void SetAllDay(DateTime Day, ActivityCode Activity, params string[] parameters) {
			CalendarDay calDay = this.GetDay(Day);
			if (calDay == null && Activity == ActivityCode.Idle)
				return;
			
			if (calDay == null) {
				calDay = new CalendarDay();
				string key = Day.ToShortDateString();
				Days.Add(key, calDay);
			}

			if (calDay.Count > 0 && calDay[0].Activity == ActivityCode.SickLeave) {
				return;
			}

			calDay.Clear();

			if (Activity != ActivityCode.Idle) {
				DateTime startTime = Day.AddHours(Config.START_HOUR - Day.Hour).AddMinutes(-Day.Minute);
				CalendarTask newTask = new CalendarTask(Activity, startTime, Config.WORK_HOUR_PER_DAY, parameters);
				calDay.Add(newTask);
			}
		}

		public void SetAllDays(DateTime StartDate, byte NumberOfDays, ActivityCode Activity) {
			this.SetAllDays(StartDate, NumberOfDays, Activity, null);
		}

		/// <summary>
		/// Advances with AddWorkDays, so NumberOfDays counts working days.
		/// </summary>
		public void SetAllDays(DateTime StartDate, byte NumberOfDays, ActivityCode Activity, params string[] parameters) {
			DateTime currentDay = StartDate;
			for (byte i = 0; i < NumberOfDays; i++) {
				this.SetAllDay(currentDay, Activity, parameters);
				currentDay = DateTimeHelper.AddWorkDays(currentDay, 1);
			}
		}
		#endregion
		
		#region Remove
		public void RemoveTask(CalendarTask task) {
			CalendarDay calDay = GetDay(task.StartTime);
			if (calDay == null)
				return;
			if (calDay.Contains(task))
				calDay.Remove(task);
		}
		#endregion

		#region Read
		public void CreateTask(DateTime startTime, ActivityCode activity, byte length, params string[] parameters) {
			CalendarTask t = new CalendarTask(activity, startTime, length, parameters);
			this.AddTask(t);
		}

		public void AutoCreateTask(ActivityCode activity, params string[] parameters) {
			byte length = CalendarTask.GetLength(activity);
			DateTime desiredTime = new DateTime(Game.Today.Year, Game.Today.Month, Game.Today.Day, Config.START_HOUR, 0, 0);
			DateTime availableTime = RecommendAvailableTime(desiredTime, length);
			this.CreateTask(availableTime, activity, length, parameters);
		}

		/// <summary>
		/// On a tracked day, each hour the task covers must be idle, or ArgumentException is
		/// thrown. An untracked day is created first, and a null task is ignored.
		/// </summary>
		public void AddTask(CalendarTask newTask) {
			if (newTask == null)
				return;
			CalendarDay calDay = GetDay(newTask.StartTime);
			if (calDay != null) {
				for (int i = 0; i < newTask.Length; i++) {
					if (!calDay.IsIdleHour(newTask.StartTime.Hour + i)) {
						throw new ArgumentException("The task is overlapping");
					}
				}
			} else {
				calDay = new CalendarDay();
				string key = newTask.StartTime.ToShortDateString();
				Days.Add(key, calDay);
			}

			calDay.Add(newTask);
		}

		public void CreateTask(DateTime startDate, int startHour, ActivityCode activity, byte length, params string[] parameters) {
			DateTime startTime = new DateTime(startDate.Year, startDate.Month, startDate.Day, startHour, 0, 0);
			this.CreateTask(startTime, activity, length, parameters);
		}

		public CalendarDay GetDay(DateTime day) {
			string key = day.ToShortDateString();
			if (!Days.ContainsKey(key)) {
				return null;
			}
			return (CalendarDay)Days[key];
		}

		public CalendarTask FindLastTask(ActivityCode code, string param) {
			CalendarTask returnValue = null;
			foreach (CalendarDay day in Days.Values) {
				foreach (CalendarTask calTask in day) {
					if (DateTimeHelper.CompareDate(calTask.StartTime, Game.Today) < 0 && calTask.Activity == code) {
						if ((calTask.Parameters.Length > 0 && calTask.Parameters[0] == param) || param == null) {
							if (returnValue == null || returnValue.StartTime < calTask.StartTime) {
								returnValue = calTask;
							}
						}
					}
				}
			}
			return returnValue;
		}

		public List<CalendarTask> FindLastTasks(ActivityCode code) {
			List<CalendarTask> returnValue = new List<CalendarTask>();
			foreach (CalendarDay day in Days.Values) {
				foreach (CalendarTask calTask in day) {
					if (DateTimeHelper.CompareDate(calTask.StartTime, Game.Today) < 0 && calTask.Activity == code && calTask.Parameters.Length > 0) {
						returnValue.Add(calTask);
					}
				}
			}
			return returnValue;
		}

		public CalendarTask FindTask(ActivityCode code) {
			return FindTask(code, null);
		}

		/// <summary>
		/// Searches tasks dated today or later for the activity, matching the first parameter when
		/// param is given. Meeting a task dated before today ends the scan of that day.
		/// </summary>
		public CalendarTask FindTask(ActivityCode code, string param) {
			foreach (CalendarDay day in Days.Values) {
				foreach (CalendarTask calTask in day) {
					if (DateTimeHelper.CompareDate(calTask.StartTime, Game.Today) < 0) {
						break;
					}
					if (calTask.Activity == code && (param == null || (calTask.Parameters.Length > 0 && calTask.Parameters[0] == param))) {
						return calTask;
					}
				}
			}
			return null;
		}

		public List<CalendarTask> FindTasks(ActivityCode code) {
			List<CalendarTask> returnValue = new List<CalendarTask>();
			foreach (CalendarDay day in Days.Values) {
				foreach (CalendarTask calTask in day) {
					if (DateTimeHelper.CompareDate(calTask.StartTime, Game.Today) < 0)
						break;
					if (calTask.Activity == code && calTask.Parameters.Length > 0) {
						returnValue.Add(calTask);
					}
				}
			}
			return returnValue;
		}

		public CalendarTask GetTaskByTime(DateTime time) {
			CalendarDay day = GetDay(time);
			if (day == null || day.Count == 0)
				return null;
			foreach (CalendarTask task in day) {
				if (time >= task.StartTime && time < task.EndTime)
					return task;
			}
			return null;
		}

		/// <summary>
		/// A task clashes if it starts in [start, end), ends in (start, end], or spans the start.
		/// Example: an existing 10:00–12:00 task blocks a 2-hour request at 11:00, because 12:00
		/// falls in (11:00, 13:00]. The except task is skipped.
		/// </summary>
		public bool IsAvailable(DateTime startTime, byte Length, CalendarTask except) {
			CalendarDay day = this.GetDay(startTime);
			if (day == null) {
				return true;
			}

			DateTime endTime = startTime.AddHours(Length);
			foreach (CalendarTask task in day) {
				if (task != except) {
					if ((task.StartTime >= startTime && task.StartTime < endTime) || (task.EndTime > startTime && task.EndTime <= endTime) || (task.StartTime <= startTime && task.EndTime > startTime)) {
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Tries one hour after another. If the task would end after 17:00, the search jumps to
		/// START_HOUR of the next day, and a Saturday becomes Monday. Example: 16:00 with length 2
		/// gives 18 &gt; 17, so the search moves to the next morning. The loop ends only when a
		/// slot is free.
		/// </summary>
		public DateTime RecommendAvailableTime(DateTime startTime, byte Length) {
			DateTime returnValue = startTime;
			bool available = false;
			while (!available) {
				if (returnValue.Hour + Length > 17) {
					returnValue = returnValue.AddDays(1).AddHours(Config.START_HOUR - returnValue.Hour);
					if (returnValue.DayOfWeek == DayOfWeek.Saturday) {
						returnValue = returnValue.AddDays(2);
					}
				}
				available = this.IsAvailable(returnValue, Length, null);
				if (!available) {
					returnValue = returnValue.AddHours(1);
				}
			}
			return returnValue;
		}

		public void Clear() {
			this.Days.Clear();
		}

		/// <summary>
		/// Tries each start from START_HOUR while the block still fits in eight hours. For hours =
		/// 3 that is six starts; more than 8 hours tries none and returns false.
		/// </summary>
		public bool HasTimeToday(byte hours) {
			DateTime start = new DateTime(Game.Today.Year, Game.Today.Month, Game.Today.Day, Config.START_HOUR, 0, 0);
			for (int i = 0; i <= 8 - hours; i++) {
				if (IsAvailable(start, hours, null))
					return true;
				start = start.AddHours(1);
			}
			return false;
		}

		/// <summary>
		/// Finds a slot that is free here, then checks each participant. The first busy participant
		/// moves the slot an hour later and the search restarts. Each participant must be a
		/// PlayerEmployee, or the foreach cast throws.
		/// </summary>
		public DateTime RecommendMeetingTime(byte length, PersonList Participants) {
			DateTime returnValue = Game.Today;
			returnValue = returnValue.AddHours(Config.START_HOUR - returnValue.Hour);
			bool someoneBusy;
			do {
				while (returnValue.Hour + length > 17) {
					returnValue = DateTimeHelper.AddWorkHours(returnValue, 1);
				}
				returnValue = this.RecommendAvailableTime(returnValue, length);
				someoneBusy = false;
				foreach (PlayerEmployee participant in Participants) {
					if (!participant.Calendar.IsAvailable(returnValue, length, null)) {
						someoneBusy = true;
						returnValue = returnValue.AddHours(1);
						break;
					}
				}
			} while (someoneBusy);
			return returnValue;
		}

		/// <summary>
		/// Books this calendar first and then each participant; an overlap throws and leaves the
		/// bookings already made.
		/// </summary>
		public void OrganizeMeeting(DateTime start, ActivityCode code, byte length, PersonList Participants) {
			this.CreateTask(start, code, length);
			foreach (PlayerEmployee participant in Participants) {
				participant.Calendar.CreateTask(start, code, length);
			}
		}
		#endregion
	}
}
