using System;
using System.Collections.Generic;

namespace Entrepreneur.World {
	/// <summary>
	/// The tasks of one day in a calendar.
	/// </summary>
	[Serializable]
	public class CalendarDay : List<CalendarTask> {
		public bool IsIdleHour(int hour) {
			foreach (CalendarTask task in this) {
				// Compares whole hours: a task at 9 with length 2 occupies hours 9 and 10.
				if (hour >= task.StartTime.Hour && hour < task.StartTime.Hour + task.Length)
					return false;
			}
			return true;
		}

		/// <summary>
		/// The idle slots within the first hours of the working day.
		/// </summary>
		public List<CalendarTask> GetIdleHours(byte hours) {
			List<CalendarTask> idles = new List<CalendarTask>();
			// Idle slots are dated by the first task, or by today when the day is empty.
			DateTime date = Count > 0 ? this[0].StartTime.Date : Game.Today.Date;
			int start = -1;
			for (int hour = Config.START_HOUR; hour <= Config.START_HOUR + hours; hour++) {
				// The extra last step is never idle, so an open slot reaching the window's end is
				// still closed and added.
				bool idle = hour < Config.START_HOUR + hours && IsIdleHour(hour);
				if (idle && start < 0)
					start = hour;
				if (!idle && start >= 0) {
					idles.Add(new CalendarTask(ActivityCode.Idle, date.AddHours(start), (byte)(hour - start), new string[] { }));
					start = -1;
				}
			}
			return idles;
		}
	}
}
