/*
 * This test builds a game without pre-play months and plants one customer project event plus two
 * competitors' software on the player's last generated project. It then reads the news portal form
 * through its private controls. The news row for the customer must show today's short date and the
 * customer's name, with no "{0}" placeholder left. The knowledge panel's library text for the
 * chosen technology must rank only the competitor whose software carries the true flag.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Entrepreneur.UI.Internet;
using Entrepreneur.UI.MainForms;
using Entrepreneur.World;
using Xunit;
using static Entrepreneur.Tests.Hidden;

namespace Entrepreneur.Tests
{
    public class InternetTests
    {
        // The news of the world's events with their arguments in place, and the technology
        // library ranking the software houses by their successful software on a technology.
        [Fact]
        public void InternetShowsTheNewsAndRanksTechnologies()
        {
            Config.WORLD_PREPROCESSING_MONTHS = 0;
            using (SplashForm splash = new SplashForm())
                Game.NewGame("Tester", new DateTime(2010, 1, 4), EconomyClass.ListEconomies()[0], true, splash);
            Customer customer = Game.Customers[0];
            // Starting a project for the first customer creates the news item that the row search
            // below looks for by the customer's name.
            customer.StartNewProject(null);

            Cheater.GenerateProject();
            SoftwareProject project = Game.MyFirm.SoftwareProjects.Last();
            // A database-only architecture with two chosen technologies lets the library search
            // find software built on the second one.
            project.Architecture = new TechnicalArchitecture(Layers.Database);
            project.Architecture.SetTechnology(Layers.Database, SkillLibrary.SkillNameToID("Penguin"), SkillLibrary.SkillNameToID("DOORS"));
            Competition good = Game.Competitions[0], bad = Game.Competitions[1];
            // The first competitor's software is built with true and the second's with false. Only
            // the first is expected in the ranking.
            good.Softwares.Add(new Software(good, project, true));
            bad.Softwares.Add(new Software(bad, project, false));

            using (NewsPortalForm form = new NewsPortalForm())
            {
                ListViewItem news = Get<ListView>(form, "lstNews").Items.Cast<ListViewItem>()
                    .First(i => i.SubItems[2].Text.StartsWith(customer.Name));
                Assert.Equal(Game.Today.ToShortDateString(), news.SubItems[0].Text);
                Assert.Contains(customer.Name, news.SubItems[3].Text);
                Assert.DoesNotContain("{0}", news.SubItems[3].Text);

                KnowledgePortal portal = Get<KnowledgePortal>(form, "ctrKnowledge");
                Get<ListBox>(portal, "lstLibrary").SelectedItem = "DOORS";
                // Setting SelectedItem does not raise Click, so the private click handler is
                // invoked directly.
                typeof(KnowledgePortal).GetMethod("lstLibrary_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(portal, new object[] { portal, EventArgs.Empty });
                string text = Get<Label>(portal, "lblText").Text;
                // The first competitor must be ranked first with one reference, so software built
                // with false is not counted.
                Assert.Contains("Top software houses:\r\n1. " + good.Name + " (1 references)\r\n\r\n", text);
                Assert.Contains("1. DOORS 100", text);
            }
        }
    }
}
