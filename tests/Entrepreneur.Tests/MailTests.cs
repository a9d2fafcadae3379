/*
 * These tests exercise the static MailBox and the mailbox form. Mails are received by template
 * name, then read and answered through the form's controls, and the results are checked on the
 * game objects and the outbox. NewMailBox resets the date, player and mailbox that each test
 * starts from. The template test scans the game's source tree for every mail call and counts the
 * text arguments each call passes. It then checks that every template name produces a mail when
 * given that many arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Entrepreneur.UI;
using Entrepreneur.UI.Mail;
using Entrepreneur.World;
using Xunit;

namespace Entrepreneur.Tests
{
    public class MailTests
    {
        /// <summary>
        /// Only the date, player and mailbox are reset. The firm and economy stay as earlier tests
        /// left them unless a test sets them itself.
        /// </summary>
        static void NewMailBox()
        {
            Game.Today = new DateTime(2027, 3, 1);
            Game.Player = new PlayerClass("Peter Player", true);
            MailBox.Clear();
        }

        /// <summary>
        /// Searches all descendants and returns the first control with that name. If nothing
        /// matches, indexing the empty result throws IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AnEventMailIsAnsweredFromTheMailboxAndTimeGoesOn()
        {
            NewMailBox();
            // A firm and an economy are set so an employee on a salary of 1000 can exist for the
            // resignation mail.
            Game.MyFirm = new PlayerCompany(MarketPlaceEnum.Local);
            Game.Economy = EconomyClass.ListEconomies()[1];
            Employee ann = new Employee(Game.MyFirm, Person.GeneratePerson(true), new Role(10), 1000);
            MailBox.ReceiveMail("Welcome");
            MailBox.ReceiveEventMail("EmployeeResignation", ReplyType.EmployeeResign, ann, ann.Name, Game.Player.Name);
            // Index 0 is the resignation, the newer of the two mails, and the mail list's first
            // control must show the same mail.
            World.Mail mail = MailBox.Inbox.Mails[0];
            Assert.True(MailBox.HasUnansweredMail());

            using (MailboxForm form = new MailboxForm())
            {
                form.Show();
                MailListControl list = Find<MailListControl>(form, "mailList");
                Assert.Equal(2, list.Controls.Count);
                MailControl item = (MailControl)list.Controls[0];
                Assert.Same(mail, item.Mail);
                // a click on the mail, as the player does it
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(item, new object[] { EventArgs.Empty });
                Assert.True(item.Selected);
                Assert.Contains(ann.Name, Find<TextBox>(form, "txtContent").Text);

                ListBox options = Find<ListBox>(form, "lstOptions");
                // The option text must match exactly. Otherwise FindStringExact returns -1 and no
                // option is selected when Reply is clicked.
                options.SelectedIndex = options.FindStringExact("Are you looking for more money? If you stay, I will give you 10% more.");
                Find<Button>(form, "btnReply").PerformClick();
                Assert.True(item.IsDisposed); // the folder listed again frees its old mail controls
            }

            // The 10% raise on 1000 must give 1100, compared to three decimals.
            Assert.Equal(1100.0, (double)ann.Salary, 3);
            Assert.True(mail.Replied);
            Assert.False(mail.Unread);
            Assert.False(MailBox.HasUnansweredMail());
            Assert.False(MailBox.HasPriorityUnreadMail());
            // The reply is stored in the outbox with "Re: " in front of the subject and the
            // employee as receiver.
            Assert.Equal("Re: " + mail.Subject, MailBox.Outbox.Mails[0].Subject);
            Assert.Equal(ann.Name, MailBox.Outbox.Mails[0].Receiver);
        }

        [Fact]
        public void APriorityMailThatCanBeAnsweredStaysUnreadUntilAnswered()
        {
            NewMailBox();
            MailBox.ReceiveMail("OutOfCash");
            World.Mail plain = MailBox.Inbox.Mails[0];
            Assert.True(plain.Priority);
            Assert.True(MailBox.HasPriorityUnreadMail());
            // For a priority mail that cannot be answered, reading it is enough to clear the
            // priority flag.
            plain.MarkRead();
            Assert.False(MailBox.HasPriorityUnreadMail());

            MailBox.ReceiveEventMail("PartsDelayFailed", ReplyType.PartsDelay, null, "Bob", "Alpha");
            World.Mail risk = MailBox.Inbox.Mails[0];
            // A priority mail that can be answered stays unread after MarkRead. It keeps the
            // priority and unanswered checks true and the unread count at one.
            risk.MarkRead();
            Assert.True(risk.Unread);
            Assert.True(MailBox.HasPriorityUnreadMail());
            Assert.True(MailBox.HasUnansweredMail());
            Assert.Equal(1, MailBox.Inbox.UnreadMails);
        }

        [Fact]
        public void EveryTemplateTheCodeSendsExistsAndTakesItsArguments()
        {
            // Walks up from the test output folder until a folder holds src/Entrepreneur.csproj.
            // If none does, the parent eventually becomes null and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "src", "Entrepreneur.csproj")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            // Captures the call's name, an optional @ marking a verbatim string, and the first
            // string literal, which is the template name.
            Regex call = new Regex(@"(ReceiveMail|ReceiveEventMail|NotifyPlayer)\s*\(\s*(@?)""([^""]*)""");
            Dictionary<string, int> names = new Dictionary<string, int>();
            foreach (string file in Directory.GetFiles(Path.Combine(dir, "src"), "*.cs", SearchOption.AllDirectories))
            {
                string code = File.ReadAllText(file);
                foreach (Match m in call.Matches(code))
                {
                    // Regular literals are unescaped, while verbatim ones are taken as written.
                    string name = m.Groups[2].Value == "@" ? m.Groups[3].Value : Regex.Unescape(m.Groups[3].Value);
                    // Counting starts just after the name literal. ReceiveEventMail's reply type
                    // and reply object are not text arguments, so two are subtracted. The call in
                    // the first test has four commas after its name and so counts as two.
                    int args = CountArguments(code, m.Index + m.Length) - (m.Groups[1].Value == "ReceiveEventMail" ? 2 : 0);
                    // When a name is sent from several places, the smallest count is kept, because
                    // the template must work with the fewest arguments any caller passes.
                    names[name] = names.ContainsKey(name) ? Math.Min(names[name], args) : args;
                }
            }
            // A floor of 48 names makes the test fail if the scan finds almost nothing instead of
            // passing on an empty set.
            Assert.True(names.Count >= 48);

            NewMailBox();
            List<string> missing = new List<string>();
            foreach (KeyValuePair<string, int> name in names)
            {
                int before = MailBox.Inbox.Mails.Count;
                MailBox.ReceiveMail(name.Key, new string[name.Value]); // a {n} beyond the caller's arguments throws
                // A name that adds no mail to the inbox is collected, and that list must be empty
                // at the end.
                if (MailBox.Inbox.Mails.Count == before) missing.Add(name.Key);
            }
            Assert.Empty(missing);
        }

        /// <summary>Arguments after the template name up to the closing parenthesis; new string[] { .. } counts its items</summary>
        static int CountArguments(string code, int i)
        {
            // depth counts brackets opened after the call's own parenthesis. The loop stops once
            // the call's closing parenthesis takes depth to -1, with i one past it.
            int depth = 0, count = 0, braces = 0;
            for (; depth >= 0; i++)
            {
                char c = code[i];
                // String literals are skipped whole, jumping over escaped characters, so commas
                // and brackets inside text are not counted.
                if (c == '"')
                {
                    for (i++; code[i] != '"'; i++)
                        if (code[i] == '\\') i++;
                }
                else if (c == '(' || c == '[' || c == '{') { depth++; if (c == '{') braces++; }
                else if (c == ')' || c == ']' || c == '}') depth--;
                else if (c == ',' && (depth == 0 || (depth == 1 && braces == 1))) count++;
            }
            return count;
        }
    }
}
