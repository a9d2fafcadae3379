/*
 * These tests drive the game screen and the static Game state end to end. Each test starts a full
 * new game through Game.NewGame and then acts through the GameForm menus, its key handling or a
 * project info control. It then checks the shared state in Game, MailBox and Config. Because that
 * state is global, the tests rely on running one after another, which the assembly setting that
 * disables parallel test runs provides. The save test compares a snapshot taken before saving with
 * the state after loading over later changes. The time test drives day and week steps until mail
 * or the shareholders stop them, and the cheat test presses Alt+digit keys.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Entrepreneur.UI;
using Entrepreneur.UI.Mail;
using Entrepreneur.UI.MainForms;
using Entrepreneur.UI.Project;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    /// <summary>
    /// The game screen's jobs: save and load (2), time (3), cheats (19).
    /// </summary>
    public class GameTests
    {
        /// <summary>GameForm with its keyboard reachable, as the player presses keys on it.</summary>
        class KeyedGameForm : GameForm
        {
            /// <summary>
            /// Calls the protected OnKeyDown directly, so a key reaches the form's key handling
            /// without focus or a running message loop.
            /// </summary>
            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }

        /// <summary>
        /// Builds a complete game with the first listed economy. ownCompany is passed straight to
        /// NewGame, and the sack test uses false so the player answers to shareholders.
        /// </summary>
        static void StartGame(bool ownCompany, DateTime start)
        {
            // The current month count is kept so the finally block can restore it even when
            // NewGame throws.
            int months = Config.WORLD_PREPROCESSING_MONTHS;
            Config.WORLD_PREPROCESSING_MONTHS = 1; // a short pre-play; the settings are shared with other tests
            try
            {
                // The splash form is handed to NewGame and disposed as soon as the world is built.
                using (SplashForm splash = new SplashForm())
                    Game.NewGame("Tester", start, EconomyClass.ListEconomies()[0], ownCompany, splash);
            }
            finally
            {
                Config.WORLD_PREPROCESSING_MONTHS = months;
            }
        }

        /// <summary>
        /// Marks every inbox mail read and every answerable one replied, so that no earlier mail
        /// can halt the day and week steps before the time test's own priority mail.
        /// </summary>
        static void ReadAllMail()
        {
            foreach (World.Mail mail in MailBox.Inbox.Mails)
            {
                mail.Unread = false;
                if (mail.CanReply) mail.Reply = ReplyType.Replied;
            }
        }

        /// <summary>
        /// Clicks a menu item by name on the "menuStrip" control. An unknown form or item name
        /// yields null and a NullReferenceException.
        /// </summary>
        static void Click(GameForm form, string item)
        {
            ((MenuStrip)form.Controls["menuStrip"]).Items[item].PerformClick();
        }

        [Fact]
        public void SaveThenLoadGivesBackTheSameGame()
        {
            // An own company with three extra hires gives the save a firm, staff and mail worth
            // comparing.
            StartGame(true, new DateTime(2010, 3, 1));
            Cheater.HirePeople(3);
            DateTime day = Game.Today;
            string firm = Game.MyFirm.Name;
            Currency cash = Game.MyFirm.Cash;
            int people = Game.People.Count;
            // Names are sorted so the comparison does not depend on the order the employee list
            // has after loading.
            string[] staff = Game.MyFirm.Employees.ToArray().Select(p => p.Name).OrderBy(n => n).ToArray();
            string[] mails = MailBox.Inbox.Mails.Select(m => m.Subject).ToArray();
            string file = Path.GetTempFileName();

            Game.SaveGame(file);
            // These changes come after the save (two more hires and two days), and loading must
            // undo all of them.
            Cheater.HirePeople(2);
            Game.GoOneDay();
            Game.GoOneDay();
            Game.LoadGame(file);
            // a file that holds a type the game does not save is refused
            using (FileStream other = File.Create(file + ".other"))
                new BinaryFormatter().Serialize(other, new System.Collections.Hashtable { { "Today", new System.Collections.ArrayList() } });
            // LoadGame must throw SerializationException instead of reading the Hashtable. The
            // game loaded from the first file must stay current, which the asserts below check
            // after this failed load.
            Assert.Throws<SerializationException>(() => Game.LoadGame(file + ".other"));
            File.Delete(file + ".other");
            File.Delete(file);

            Assert.Equal(day, Game.Today);
            Assert.Equal(firm, Game.MyFirm.Name);
            Assert.Equal(cash, Game.MyFirm.Cash);
            Assert.Equal(people, Game.People.Count);
            Assert.Equal(staff, Game.MyFirm.Employees.ToArray().Select(p => p.Name).OrderBy(n => n).ToArray());
            Assert.Equal(mails, MailBox.Inbox.Mails.Select(m => m.Subject).ToArray());
            // The first employee must be the very object found in People, so loading keeps one
            // shared instance per person.
            Assert.Contains(Game.MyFirm.Employees.First(), Game.People.ToArray());
        }

        [Fact]
        public void DayAndWeekRunTheDaysUntilAPriorityMailOrTheSack()
        {
            StartGame(false, new DateTime(2010, 1, 25)); // a Monday
            ReadAllMail();
            // A zero day time makes each step run at once. The old value is put back at the end of
            // the test.
            float dayTime = Config.PROGRESS_DAY_TIME;
            Config.PROGRESS_DAY_TIME = 0;
            // Any old autosave is deleted first, so the File.Exists check later proves that this
            // week step wrote it.
            string autosave = Path.Combine(Application.StartupPath, "Save", "autosave.sav");
            if (File.Exists(autosave)) File.Delete(autosave);

            using (GameForm form = new GameForm())
            {
                form.Show();
                Click(form, "mnuCalendar");
                Click(form, "mnuGoDay"); // closes the open screen
                // One day step from the Monday start gives the Tuesday.
                Assert.Equal(new DateTime(2010, 1, 26), Game.Today);
                Assert.Empty(form.MdiChildren);
                Click(form, "mnuGoWeek"); // runs to the next Monday, the 5th week: autosave
                // The week step stops at the next Monday, six days after that Tuesday.
                Assert.Equal(new DateTime(2010, 2, 1), Game.Today);
                Assert.True(File.Exists(autosave));

                // The first mail is made unread and priority again. The next week step must then
                // leave the date unchanged and open the mailbox instead.
                World.Mail mail = MailBox.Inbox.Mails.First();
                mail.Unread = true;
                mail.Priority = true;
                Click(form, "mnuGoWeek");
                Assert.Equal(new DateTime(2010, 2, 1), Game.Today);
                Assert.Contains(form.MdiChildren, f => f is MailboxForm);
                // The mail is marked read again so the next day step can be stopped only by the
                // shareholders.
                mail.Unread = false;

                Game.Player.Shareholders.Mood = -100f; // sacked without a message box
                Click(form, "mnuGoDay");
                // Being sacked closes the game form, so the form ends up disposed.
                Assert.True(form.IsDisposed);
            }
            Config.PROGRESS_DAY_TIME = dayTime;
        }

        [Fact]
        public void CheatsHireStaffCreateTendersAndASignedProjectAndFailARisk()
        {
            StartGame(true, new DateTime(2010, 3, 1));
            int staff = Game.MyFirm.Employees.Count;
            int tenders = Game.BusinessOpportunities.Count;
            int projects = Game.MyFirm.SoftwareProjects.Count;

            using (KeyedGameForm form = new KeyedGameForm())
            {
                // With cheats switched off, Alt+1 must not change the staff count.
                Config.CHEAT_ENABLED = false;
                form.Press(Keys.Alt | Keys.D1);
                Assert.Equal(staff, Game.MyFirm.Employees.Count);

                Config.CHEAT_ENABLED = true;
                form.Press(Keys.Alt | Keys.D1);
                // With cheats on, Alt+1 hires ten people, Alt+2 adds three tenders and Alt+3 adds
                // one signed project.
                Assert.Equal(staff + 10, Game.MyFirm.Employees.Count);
                form.Press(Keys.Alt | Keys.D2);
                Assert.Equal(tenders + 3, Game.BusinessOpportunities.Count);
                form.Press(Keys.Alt | Keys.D3);
                Assert.Equal(projects + 1, Game.MyFirm.SoftwareProjects.Count);
                Assert.Equal(tenders + 3, Game.BusinessOpportunities.Count); // its tender became the contract
            }

            // The info control sits on a shown form so it has a window handle and a live grid, as
            // it does on screen.
            using (Form host = new Form())
            using (SoftwareProjectInfoControl info = new SoftwareProjectInfoControl())
            {
                host.Controls.Add(info);
                host.Show();
                info.LoadProject(Game.MyFirm.SoftwareProjects.Last());
                DataGridView risks = Hidden.Get<DataGridView>(info, "gridRisks");
                risks.ClearSelection();
                risks.Rows[1].Selected = true;   // Alt+4 on a risk row
                // The grid's private key handler is invoked by reflection with the grid as sender,
                // as if Alt+4 were pressed with the second risk row selected.
                typeof(SoftwareProjectInfoControl).GetMethod("gridRisks_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(info, new object[] { risks, new KeyEventArgs(Keys.Alt | Keys.D4) });
                Risk risk = (Risk)risks.Rows[1].Tag;
                // The first roll after the cheat must return false and the next one true, so the
                // forced outcome covers a single roll.
                Assert.False(risk.Roll(0, 100));
                Assert.True(risk.Roll(0, 100));   // it fails once
            }
        }
    }
}
