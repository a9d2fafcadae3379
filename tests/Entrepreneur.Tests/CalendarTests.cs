/*
 * Drives the player's calendar in two ways: through the calendar form as a player would, and
 * directly through World.Calendar. Book picks an activity, a parameter and one grid cell, then
 * clicks the book button. The first test then steps whole game days to see a booked status meeting
 * held and booked again. The other two tests pin down the calendar's rules for overlaps, idle
 * hours and the next free slot, all in the week of the Monday constant.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entrepreneur.UI.Calendar;
using Entrepreneur.UI.MainForms;
using Entrepreneur.World;
using Xunit;
using static Entrepreneur.Tests.Hidden;

namespace Entrepreneur.Tests
{
    public class CalendarTests
    {
        /// <summary>
        /// Every test date is derived from this Monday, so the weekday columns and the weekend skip
        /// are fixed.
        /// </summary>
        static readonly DateTime Monday = new DateTime(2010, 1, 4);

        /// <summary>Books an activity on a free hour of the week shown, as the player does.</summary>
        static void Book(CalendarForm form, string activity, string parameter, DateTime day, int hour)
        {
            ComboBox activities = Get<ComboBox>(form, "cmbActivity");
            activities.SelectedItem = activities.Items.Cast<object>().First(i => i.ToString() == activity);
            Get<ComboBox>(form, "cmbParameter").SelectedItem = parameter;
            CalendarDayControl grid = Get<CalendarDayControl>(form, "ctrCalendar");
            grid.ClearSelection();
            // Rows count hours from Config.START_HOUR and columns run Monday to Sunday. (DayOfWeek
            // + 6) % 7 maps Monday (1) to 0 and Sunday (0) to 6, so a Tuesday lands in column 1.
            grid.Rows[hour - Config.START_HOUR].Cells[((int)day.DayOfWeek + 6) % 7].Selected = true;
            Get<Button>(form, "btnBook").PerformClick();
        }

        // The player books the kick-off and a status meeting; the meeting is held on its day
        // and books itself again a week later.
        [Fact]
        public void StatusMeetingBookedInTheCalendarIsHeldAndRepeats()
        {
            Config.WORLD_PREPROCESSING_MONTHS = 0;
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", Monday, EconomyClass.ListEconomies()[0], true, splash);
            Cheater.GenerateProject();
            SoftwareProject project = Game.MyFirm.SoftwareProjects.Last();

            using (CalendarForm form = new CalendarForm())
            {
                form.Show();
                Book(form, "Kick-off", project.Name, Monday, 9);
                Book(form, "Status meeting", project.Name, Monday.AddDays(1), 10);
            }
            Assert.Equal(ActivityCode.Kickoff, Game.Player.Calendar.GetTaskByTime(Monday.AddHours(9)).Activity);

            // After Monday's run the kick-off has moved the project to Delivery. The status
            // meeting, booked for Tuesday, has not yet written a report.
            Game.GoOneDay();
            Assert.Equal(ProjectStatus.Delivery, project.Status);
            Assert.Null(Game.MyFirm.GetStatusReport(project));
            Game.GoOneDay();
            Assert.NotNull(Game.MyFirm.GetStatusReport(project));

            // The held meeting booked itself again for the following Tuesday at the same hour,
            // eight days after the Monday.
            CalendarTask next = Game.Player.Calendar.FindTask(ActivityCode.Statusmeeting, project.Name);
            Assert.Equal(Monday.AddDays(8).AddHours(10), next.StartTime);
        }

        [Fact]
        public void OverlappingTasksAreRefusedAndTheRestOfTheDayStaysIdle()
        {
            World.Calendar calendar = new World.Calendar();
            // The PR event fills 10 to 14, so a task starting at 12 and one running from 9 to 11
            // both overlap and throw.
            calendar.CreateTask(Monday.AddHours(10), ActivityCode.PREvent, 4);

            Assert.Throws<ArgumentException>(() => calendar.CreateTask(Monday.AddHours(12), ActivityCode.Interview, 1, "Candidate"));
            Assert.Throws<ArgumentException>(() => calendar.CreateTask(Monday.AddHours(9), ActivityCode.Kickoff, 2, "Project"));
            Assert.False(calendar.IsAvailable(Monday.AddHours(13), 1, null));
            // 14 is free again, because the four hours end there.
            calendar.CreateTask(Monday.AddHours(14), ActivityCode.Interview, 1, "Candidate");

            // employees fill the idle hours of their working day with project work
            var idle = calendar.GetDay(Monday).GetIdleHours(8).Select(t => new { t.StartTime.Hour, t.Length });
            // Idle blocks fit an eight-hour day from 9: the hour 9 to 10 before the PR event and
            // 15 to 17 after the interview.
            Assert.Equal(new[] { new { Hour = 9, Length = (byte)1 }, new { Hour = 15, Length = (byte)2 } }, idle);

            // the last two hours of the day still have room for a two-hour task, an empty day for eight hours
            Game.Today = Monday;
            // Only the two hours from 15 are left today, so three hours no longer fit.
            Assert.True(calendar.HasTimeToday(2));
            Assert.False(calendar.HasTimeToday(3));
            Assert.True(new World.Calendar().HasTimeToday(8));
        }

        [Fact]
        public void RecommendedTimeSkipsTheWeekendAndBusyHours()
        {
            World.Calendar calendar = new World.Calendar();
            calendar.CreateTask(Monday.AddHours(9), ActivityCode.PREvent, 4);
            // The Friday before the Monday.
            DateTime friday = Monday.AddDays(-3);

            Assert.Equal(friday.AddHours(14), calendar.RecommendAvailableTime(friday.AddHours(14), 3));
            // From Friday 15, three hours run past the end of the day. The weekend is skipped and
            // Monday is busy until 13.
            Assert.Equal(Monday.AddHours(13), calendar.RecommendAvailableTime(friday.AddHours(15), 3));
        }
    }
}
