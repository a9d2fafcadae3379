/*
 * Plays the firm's management features end to end. Each test sets up a game, works a form's
 * controls through Hidden's Get helper and clicks, then advances days and checks money, moods,
 * skills, calendars and grid cells. Days advance with NextDay and the game's GoOneDay, MonthEnd,
 * WeekEnd or YearEnd methods. NewFirm replaces the global Game state with a bare player firm, so
 * the tests that use it start from the same world; two tests start a full NewGame instead. NextDay
 * only moves Game.Today, so each test chooses which part of the world then runs its day.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entrepreneur.UI.Company;
using Entrepreneur.UI.MainForms;
using Entrepreneur.World;
using Xunit;
using static Entrepreneur.Tests.Hidden;

namespace Entrepreneur.Tests
{
    public class CompanyTests
    {
        /// <summary>The player's firm alone: no customers, rivals or people yet.</summary>
        static void NewFirm(bool ownCompany)
        {
            // Every global collection is cleared and the firm, job market and player are created
            // anew, so nothing from an earlier test carries over.
            Game.Today = new DateTime(2010, 1, 4);
            Game.Economy = EconomyClass.ListEconomies()[0];
            Game.People.Clear();
            Game.Customers.Clear();
            Game.Competitions.Clear();
            Game.Projects.Clear();
            MailBox.Clear();
            Game.MyFirm = new PlayerCompany(MarketPlaceEnum.Local);
            Game.MyFirm.Active = true;
            Game.JobMarket = new JobMarketClass();
            Game.JobMarket.Initialize();
            // ownCompany is passed on to PlayerClass; the shareholder test passes false.
            Game.Player = new PlayerClass("Tester", ownCompany);
        }

        static PlayerEmployee Hire()
        {
            Person p = Person.GeneratePerson(true);
            Role role = Role.BestMatchingRole(p);
            // Hires at the role's market price; the cast expects HirePerson to return a
            // PlayerEmployee for the player's firm.
            return (PlayerEmployee)Game.MyFirm.HirePerson(p, role, role.MarketPrice());
        }

        static void NextDay()
        {
            // Only the date moves and nobody's day is simulated, so callers run the GoOneDay they
            // need afterwards.
            Game.Today = Game.NextDay;
        }

        // The player's ad draws an applicant through the job market's day loop; he is interviewed,
        // gets an offer, accepts it and starts on the start day.
        [Fact]
        public void AnAdDrawsACandidateWhoIsInterviewedAndHiredOnTheStartDay()
        {
            NewFirm(true);
            UnemployedPerson anna = Person.GeneratePerson(true);
            // The ad is placed for exactly the role this person looks for, so the person can apply
            // to it.
            Role role = anna.PositionLookingFor;

            using (RecruitmentForm form = new RecruitmentForm())
            {
                form.Show();
                Get<ComboBox>(form, "cmbPosition").SelectedItem = role.GetClassName();
                Get<NumericUpDown>(form, "numSalaryTo").Value = 10000000;
                Get<CheckBox>(form, "chkStartImmediately").Checked = true;
                Get<Button>(form, "btnPlaceAd").PerformClick();

                JobAd ad = Assert.Single(Game.MyFirm.JobAds);
                Assert.Equal(role.GetClassName(), ad.Position.GetClassName());
                Assert.True(ad.Open);

                // a weekday: people look for a job on half of the days and see an ad by chance
                for (int i = 0; i < 5000 && !ad.Candidates.Contains(anna); i++)
                    Game.JobMarket.GoOneDay();
                Assert.True(ad.Candidates.Contains(anna));
                Assert.Contains(MailBox.Inbox.Mails, m => m.Reply == ReplyType.CandidateAppliedJob && m.ReplyObject == anna);

                Get<ListView>(form, "lstAds").Items[0].Selected = true;
                ListView candidates = Get<ListView>(form, "lstCandidates");
                // The candidate's list item is found by the person object kept in its Tag.
                candidates.Items.Cast<ListViewItem>().First(it => it.Tag == anna).Selected = true;

                Get<Button>(form, "btnInterview").PerformClick();
                CalendarTask interview = Game.Player.Calendar.FindTask(ActivityCode.Interview, anna.Name);
                Assert.NotNull(interview);
                // Jumps straight to the interview's date and runs only the player's day, which
                // holds the interview.
                Game.Today = interview.StartTime.Date;
                Game.Player.GoOneDay();
                Assert.True(ad.Interviewed.Contains(anna));
                Assert.Contains(MailBox.Inbox.Mails, m => m.Reply == ReplyType.JobInterview && m.ReplyObject == anna);

                Get<Button>(form, "btnOffer").PerformClick();
                Get<Button>(form, "btnOffer").PerformClick(); // one offer only
                // The second click still leaves a single offer, and it is made to this candidate.
                Assert.Same(anna, Assert.Single(Game.JobMarket.ListMyOffers(Game.MyFirm)).Candidate);
            }

            JobAd placed = Game.MyFirm.JobAds[0];
            JobOffer made = Game.JobMarket.ListMyOffers(Game.MyFirm)[0];
            // Each round moves the date and runs the job market, until the candidate is on staff
            // or five days have passed since the offer expired.
            while (Game.MyFirm.Employees.Count == 0 && Game.Today < made.ExpiresOn.AddDays(5))
            {
                NextDay();
                Game.JobMarket.GoOneDay();
            }
            Assert.Equal(made.ExpiresOn.AddDays(1), Game.Today);   // start immediately: the day after accepting
            Assert.Equal(anna.Name, Game.MyFirm.Employees[0].Name);
            // The hired person no longer appears by name among the ad's candidates or the
            // interviewed.
            Assert.False(placed.Candidates.ContainsName(anna));   // hired: no longer a candidate of the ad
            Assert.False(placed.Interviewed.ContainsName(anna));
        }

        // A PR event booked for a day costs the media-event price on that day and raises PR.
        [Fact]
        public void APrEventCostsThePriceAndRaisesPrOnItsDay()
        {
            NewFirm(true);
            // Two days ahead, so the loop below runs two days on which nothing may be charged.
            DateTime eventDay = Game.Today.AddDays(2);
            double cash = Game.MyFirm.Cash;
            float pr = Game.MyFirm.PR;

            using (PublicRelationsForm form = new PublicRelationsForm())
            {
                form.Show();
                Get<DateTimePicker>(form, "dtpDate").Value = eventDay;
                Get<Button>(form, "btnBook").PerformClick();
                Assert.Contains(eventDay.ToShortDateString(), Get<Label>(form, "lblEvents").Text);
            }

            // The player's day runs before the date moves, so this covers today and tomorrow and
            // stops with Today on the event day.
            while (Game.Today < eventDay)
            {
                Game.Player.GoOneDay();
                NextDay();
            }
            Assert.Equal(cash, (double)Game.MyFirm.Cash, 2);
            Assert.Equal(pr, Game.MyFirm.PR);

            // Running the event day itself charges the media-event price once, adds 0.2 to PR and
            // writes a journal line on the Other account.
            Game.Player.GoOneDay();
            Assert.Equal(cash - Currency.GetPrice("mediaevent"), (double)Game.MyFirm.Cash, 2);
            Assert.Equal(pr + 0.2f, Game.MyFirm.PR, 4);
            Assert.Contains(Game.MyFirm.AccountingJournal, j => j.Contains("|Other|PR event|"));
        }

        // A day of a training course raises the skill; internal training stops at the trainer's level.
        [Fact]
        public void TrainingDaysRaiseTheSkillUpToTheTrainersLevel()
        {
            NewFirm(true);
            PlayerEmployee trainee = Hire(), trainer = Hire(), student = Hire();
            byte skill = SkillLibrary.Skills[0].ID, course = SkillLibrary.Skills[1].ID;
            // The trainee starts at 1.0 and the trainer at 1.01, only 0.01 higher, so a full day's
            // gain would overtake the trainer.
            trainee.Skills.RemoveAll(s => s.ID == skill);
            trainee.Skills.Add(new SkillEntry(skill, 1.0f));
            trainer.Skills.RemoveAll(s => s.ID == skill);
            trainer.Skills.Add(new SkillEntry(skill, 1.01f));
            float before = student.Skills.GetSkillLevel(course);
            // Taken before booking, because the bookings are expected to begin on this next
            // working day.
            DateTime first = Game.NextWorkDay;

            using (HRForm form = new HRForm())
            {
                form.Show();
                ComboBox employee = Get<ComboBox>(form, "cmbEmployee"), type = Get<ComboBox>(form, "cmbType");
                ComboBox skills = Get<ComboBox>(form, "cmbSkill");
                employee.SelectedItem = trainee;
                // Index 1 books the internal training with a trainer, as the activity checked
                // below shows; index 2 is the course booked for the student.
                type.SelectedIndex = 1;
                skills.SelectedItem = SkillLibrary.GetSkill(skill);
                Get<ComboBox>(form, "cmbTrainer").SelectedItem = trainer;
                Get<NumericUpDown>(form, "numDays").Value = 2;
                Get<Button>(form, "btnBook").PerformClick();

                employee.SelectedItem = student;
                type.SelectedIndex = 2;
                skills.SelectedItem = SkillLibrary.GetSkill(course);
                Get<NumericUpDown>(form, "numDays").Value = 1;
                Get<Button>(form, "btnBook").PerformClick();
                Assert.Equal(5, Get<ListView>(form, "lstTrainings").Items.Count);
            }

            // The first task of both the trainee's and the trainer's day is the internal training,
            // and the trainee's task carries the skill id as its first parameter.
            CalendarTask booked = trainee.Calendar.GetDay(first)[0];
            Assert.Equal(ActivityCode.InternalTraining, booked.Activity);
            Assert.Equal(skill, Convert.ToByte(booked.Parameters[0]));
            Assert.Equal(ActivityCode.InternalTraining, trainer.Calendar.GetDay(first)[0].Activity);

            // One simulated day: the student's course adds 0.02, while the trainee stops at the
            // trainer's 1.01.
            NextDay();
            Game.MyFirm.GoOneDay();
            Assert.Equal(before + 0.02f, student.Skills.GetSkillLevel(course), 4);
            Assert.Equal(1.01f, trainee.Skills.GetSkillLevel(skill), 4);   // +0.02 would pass the trainer
            // The second booked day changes nothing, because the trainee has already reached the
            // trainer and teaching leaves the trainer's level as it was.
            NextDay();
            Game.MyFirm.GoOneDay();
            Assert.Equal(1.01f, trainee.Skills.GetSkillLevel(skill), 4);
            Assert.Equal(1.01f, trainer.Skills.GetSkillLevel(skill), 4);
        }

        // A shareholder meeting gives a mission; the month's result and a missed mission move the mood.
        [Fact]
        public void AShareholderMeetingAndTheResultsMoveTheMood()
        {
            // The player is not the owner here, and the test follows the shareholders' mood and
            // mission.
            NewFirm(false);
            ShareholdersClass owners = Game.Player.Shareholders;
            DateTime meeting = Game.NextWorkDay;

            using (ShareholdersForm form = new ShareholdersForm())
            {
                form.Show();
                Get<DateTimePicker>(form, "dtpDate").Value = Game.Today;   // an earlier day is refused
                Get<Button>(form, "btnBook").PerformClick();
                // A refused date books nothing, and the label shows the refusal instead of the
                // meeting list.
                Assert.Equal("That day is over.", Get<Label>(form, "lblMeetings").Text);
                Assert.Null(Game.Player.Calendar.FindTask(ActivityCode.ShareholderMeeting));
                Get<DateTimePicker>(form, "dtpDate").Value = meeting;
                Get<Button>(form, "btnBook").PerformClick();
                Assert.Contains(meeting.ToShortDateString(), Get<Label>(form, "lblMeetings").Text);
            }
            NextDay();
            // The meeting is held on its day and hands out a mission, which must differ from the
            // zero value.
            Game.Player.GoOneDay();
            Assert.NotEqual((ShareholderMissionType)0, owners.Mission);

            float mood = owners.Mood;
            // A delivery income of 100000 before the month end lifts the mood by 0.2.
            Game.MyFirm.CashTransaction(GL.SoftwareDelivery, "Delivery", 100000);
            Game.Player.MonthEnd();
            Assert.Equal(mood + 0.2f, owners.Mood, 4);
            using (ShareholdersForm form = new ShareholdersForm())
                Assert.Contains(owners.GetMissionText(), Get<Label>(form, "lblGoal").Text);

            // Past the mission deadline with nothing done, the week end clears the mission and
            // lowers the mood by 1.0, from mood + 0.2 down to mood - 0.8.
            Game.Today = owners.MissionDeadline.AddDays(1);  // nothing was done
            Game.Player.WeekEnd();
            Assert.Equal(mood - 0.8f, owners.Mood, 4);
            Assert.Equal((ShareholderMissionType)0, owners.Mission);
        }

        // Closing the year needs a business plan for every account; the office grows with staff and
        // references and can move back.
        [Fact]
        public void ClosingTheYearNeedsAFullPlanAndTheOfficeSizeFollowsItsRules()
        {
            Config.WORLD_PREPROCESSING_MONTHS = 0;
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", new DateTime(2010, 1, 4), EconomyClass.ListEconomies()[0], true, splash);

            GL[] accounts = (GL[])Enum.GetValues(typeof(GL));
            // Every account except the first gets a plan, so the first attempt to close the year
            // must fail.
            foreach (GL a in accounts.Skip(1))
                Game.MyFirm.BusinessPlan[a] = 1000;
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                Button close = Get<Button>(form, "btnCloseYear");
                close.PerformClick();
                Assert.False(Game.MyFirm.FiscalYearClosed);
                Game.MyFirm.BusinessPlan[accounts[0]] = 1000;
                close.PerformClick();
                Assert.True(Game.MyFirm.FiscalYearClosed);
            }
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();   // the year is closed: leaving a cell of the read-only plan ends no edit
                DataGridView grid = Get<DataGridView>(form, "gridFinance");
                // DataGridViewCellValidatingEventArgs has no public constructor, so reflection
                // builds one for the plan column of row 0 with the value 1000. It is then passed
                // to the form's private validating handler.
                object leave = Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance,
                    null, new object[] { grid.Columns["colPlan"].Index, 0, "1000" }, null);
                typeof(ProfileForm).GetMethod("gridFinance_CellValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, leave });
                // The last row holds the total: 1000 for each account, so 10 accounts would give
                // 10000. It stays unchanged after a cell of the closed year is left.
                Assert.Equal(1000.0 * accounts.Length, (double)(Currency)grid.Rows[grid.Rows.Count - 1].Cells["colPlan"].Value, 2);
            }

            for (int i = 0; i < 10; i++)
                Hire();
            Cheater.GenerateProject();
            SoftwareProject project = Game.MyFirm.SoftwareProjects[0];
            // The first task is assigned to the first employee and starts in June, so the resource
            // plan should show load in June but none in May.
            ProjectTask task = project.Plan.GetTasks()[0];   // Employees' resource plan; May 2010 begins on a Saturday
            task.Assign((Employee)Game.MyFirm.Employees[0]);
            task.StartDate = new DateTime(2010, 6, 1);
            using (EmployeesForm form = new EmployeesForm())
            {
                form.Show();
                // toolStripButton4 shows the monthly resource plan that the cells below are read
                // from.
                Get<ToolStripButton>(form, "toolStripButton4").PerformClick();
                DataGridViewRow row = Get<DataGridView>(form, "gridEmployees").Rows[0];
                Assert.Equal("0%", row.Cells[8].Value);   // 2010/5
                Assert.NotEqual("0%", row.Cells[9].Value);   // 2010/6

                DataGridView grid = row.DataGridView;
                // toolStripButton5 shows the skill matrix. The current cell is then moved to its
                // last column, so btnTop has a position to reset.
                Get<ToolStripButton>(form, "toolStripButton5").PerformClick();
                grid.CurrentCell = grid[grid.Columns.Count - 1, 0];   // the Skill matrix scrolled to its last column
                Get<ToolStripButton>(form, "btnTop").PerformClick();   // Payroll starts from its first column
                Assert.Equal(0, grid.CurrentCell.ColumnIndex);
            }
            // With two references at Local, both the grow and shrink buttons are off.
            for (int i = 0; i < 2; i++)
                Game.MyFirm.Softwares.Add(new Software(Game.MyFirm, project, true));
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                Assert.False(Get<Button>(form, "btnMarketIncrease").Enabled);
                Assert.False(Get<Button>(form, "btnMarketDecrease").Enabled);
            }
            // A third reference enables growth, and the click moves the firm to National.
            Game.MyFirm.Softwares.Add(new Software(Game.MyFirm, project, true));
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                Button up = Get<Button>(form, "btnMarketIncrease");
                Assert.True(up.Enabled);
                up.PerformClick();
            }
            Assert.Equal(MarketPlaceEnum.National, Game.MyFirm.Size);
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                Assert.False(Get<Button>(form, "btnMarketIncrease").Enabled);   // 50 staff and 9 references
                // Moving back down returns the firm to Local.
                Get<Button>(form, "btnMarketDecrease").PerformClick();
            }
            Assert.Equal(MarketPlaceEnum.Local, Game.MyFirm.Size);

            // An Other amount of -1234 booked before YearEnd makes the Other account's last-year
            // value nonzero, and the grid must show that same amount.
            Game.MyFirm.CashTransaction(GL.Other, "Year end", -1234);
            Game.MyFirm.YearEnd();
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                // The Other row is found by the account kept in its Tag.
                DataGridViewRow other = Get<DataGridView>(form, "gridFinance").Rows.Cast<DataGridViewRow>().First(r => (GL?)r.Tag == GL.Other);
                Assert.Equal((double)Game.MyFirm.LastYear[GL.Other], (double)(Currency)other.Cells["colLastYear"].Value);
                Assert.NotEqual(0, (double)Game.MyFirm.LastYear[GL.Other]);
            }
        }

        // The office rent is paid per person (staff and player), so its forecast counts them too.
        [Fact]
        public void TheOfficeForecastCountsTheStaff()
        {
            NewFirm(true);
            // Two hires plus the player make the 3 people in the expected forecast.
            for (int i = 0; i < 2; i++)
            {
                Person p = Person.GeneratePerson(true);
                Role role = Role.BestMatchingRole(p);
                Game.MyFirm.HirePerson(p, role, role.MarketPrice());
            }
            using (FinanceForm form = new FinanceForm())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "gridFinance");
                // Rows are indexed by the account's enum value.
                Currency forecast = (Currency)grid.Rows[(int)GL.Office].Cells["colForecast"].Value;
                // Rent is a cost, hence negative: the office price times 3 people times 11.
                Assert.Equal(-(double)Currency.GetPrice("office") * 3 * 11, (double)forecast, 2);
            }
        }

        // After an edit the plan's total is the sum of the accounts, without the old total.
        [Fact]
        public void ThePlanTotalFollowsTheEditedAccounts()
        {
            NewFirm(true);
            using (ProfileForm form = new ProfileForm())
            {
                form.Show();
                DataGridView grid = Get<DataGridView>(form, "gridFinance");
                MethodInfo endEdit = typeof(ProfileForm).GetMethod("gridFinance_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance);
                // Each edit sets a plan cell and then calls the form's private end-edit handler,
                // as the grid would after typing.
                grid.Rows[0].Cells["colPlan"].Value = "1000";
                endEdit.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["colPlan"].Index, 0) });
                grid.Rows[1].Cells["colPlan"].Value = "200";
                endEdit.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["colPlan"].Index, 1) });
                // 1000 + 200 = 1200: the total row, which is the last row, is summed again without
                // its own earlier value.
                Assert.Equal(1200.0, (double)(Currency)grid.Rows[grid.Rows.Count - 1].Cells["colPlan"].Value, 2);
            }
        }
    }
}
