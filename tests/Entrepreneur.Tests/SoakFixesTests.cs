using System;
using Entrepreneur.UI.MainForms;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    /// <summary>Faults a long run of the living world found (soak test), each through the game's own code.</summary>
    public class SoakFixesTests
    {
        // A project that ends (here: terminated) while the player's calendar, his staff's calendars and his
        // inbox still refer to it (by name, which a new tender may reuse): the week ends, the booked go-live
        // comes, and its open risk mail stops asking.
        [Fact]
        public void AProjectThatEndsLeavesNoCrashAndNoMailThatCannotBeAnswered()
        {
            Config.WORLD_PREPROCESSING_MONTHS = 0;
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", new DateTime(2010, 1, 4), EconomyClass.ListEconomies()[0], true, splash);
            Cheater.HirePeople(1);
            Cheater.GenerateProject();
            SoftwareProject project = Game.MyFirm.SoftwareProjects[0];
            PlayerEmployee coder = (PlayerEmployee)Game.MyFirm.Employees[0];

            while (Game.Today.DayOfWeek != DayOfWeek.Saturday)
                Game.GoOneDay();
            // the coder coded this project all week; the go-live is booked; a risk mail about a task waits
            coder.Calendar.SetAllDays(Game.Today.AddDays(-5), 5, ActivityCode.Coding, project.Name);
            Game.Player.Calendar.AutoCreateTask(ActivityCode.Golive, project.Name);
            MailBox.ReceiveEventMail("ScopeGapFailed", ReplyType.ScopeGap, project.Plan.GetTasks()[0], "Coder", project.Name, "3");
            Mail mail = MailBox.Inbox.Mails[0];
            Assert.True(mail.CanReply);

            project.Terminate();

            Assert.False(mail.CanReply); // nothing left to decide: the game can go on
            // a new tender may take the ended project's name, which the calendars still hold
            Game.Customers[0].StartNewProject(null);
            Game.Customers[0].BusinessOpportunities[Game.Customers[0].BusinessOpportunities.Count - 1].Name = project.Name;
            DateTime end = Game.Today.AddDays(8);
            while (Game.Today < end)
                Game.GoOneDay(); // the week's experience (Sunday) and the go-live day pass without the project
            Assert.DoesNotContain(project, Game.MyFirm.SoftwareProjects);
        }
    }
}
