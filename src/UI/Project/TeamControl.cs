/*
 * Lists a team's members with a motivation icon each, shows the team cohesion and offers a button
 * to hold a talk. LoadTeam stores the team that the click handler and IsTalkScheduled work on, so
 * it must be called before the button does anything. A click books a one-hour talk in every
 * member's calendar at a time the player's calendar recommends, improves each member's relation to
 * every other member, recomputes cohesion and raises Talked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Project
{
    /// <summary>
    /// A project team: members with their motivation, the team cohesion and a talk with the team
    /// </summary>
    public class TeamControl : UserControl
    {
        private Label lblCohesion;
        private ListView lstMembers;
        private Button btnTalk;
        private ImageList imgFaces;
        /// <summary>
        /// Set by LoadTeam; while it is still null a click on the button does nothing.
        /// </summary>
        private Team MyTeam;

        /// <summary>
        /// Raised after the player had a talk with the team
        /// </summary>
        public event EventHandler Talked;

        public TeamControl()
        {
            imgFaces = new ImageList();
            imgFaces.ImageSize = new Size(16, 16);

            lblCohesion = new Label();
            lblCohesion.Location = new Point(3, 3);
            lblCohesion.Size = new Size(400, 20);

            lstMembers = new ListView();
            lstMembers.Location = new Point(3, 26);
            lstMembers.Size = new Size(400, 200);
            lstMembers.View = View.Details;
            lstMembers.SmallImageList = imgFaces;
            lstMembers.Columns.Add("Member", 150);
            lstMembers.Columns.Add("Position", 120);
            lstMembers.Columns.Add("Motivation", 110);

            btnTalk = new Button();
            btnTalk.Location = new Point(3, 232);
            btnTalk.Size = new Size(150, 23);
            btnTalk.Text = "Talk with the team";
            btnTalk.Click += new EventHandler(btnTalk_Click);

            this.Controls.Add(lblCohesion);
            this.Controls.Add(lstMembers);
            this.Controls.Add(btnTalk);
        }

        /// <summary>
        /// Shows the team
        /// </summary>
        public void LoadTeam(Team t)
        {
            MyTeam = t;
            lblCohesion.Text = "Team cohesion: " + t.GetTeamCohesionText();
            lstMembers.Items.Clear();
            // The image list is cleared along with the items so that each item's image index
            // matches its member's position. For example, the third member's icon becomes image 2
            // (Count - 1).
            imgFaces.Images.Clear();
            foreach (PlayerEmployee e in t.Members)
            {
                imgFaces.Images.Add(e.GetMotivationIcon());
                ListViewItem item = lstMembers.Items.Add(e.Name, imgFaces.Images.Count - 1);
                item.SubItems.Add(e.Position.ToString());
                item.SubItems.Add(e.GetMotivationText());
            }
            // The button is disabled for an empty team or when any member already has a talk for
            // this project, so a second talk cannot be booked on top of it.
            btnTalk.Enabled = t.Members.Count > 0 && !IsTalkScheduled();
        }

        /// <summary>
        /// Checks whether a talk with the team is already scheduled
        /// </summary>
        private bool IsTalkScheduled()
        {
            // One member with a Talk task for this project's name is enough to count as scheduled.
            foreach (PlayerEmployee e in MyTeam.Members)
                if (e.Calendar.FindTask(ActivityCode.Talk, MyTeam.Project.Name) != null)
                    return true;
            return false;
        }

        /// <summary>
        /// Talk with the team: an hour with every member, which brings them closer to each other
        /// </summary>
        private void btnTalk_Click(object sender, EventArgs e)
        {
            if (MyTeam == null) return;

            PersonList participants = new PersonList();
            foreach (PlayerEmployee member in MyTeam.Members)
                participants.Add(member);
            // Asks for a one-hour slot in which the player and all members are free.
            DateTime start = Game.Player.Calendar.RecommendMeetingTime(1, participants);
            foreach (PlayerEmployee member in MyTeam.Members)
                member.Calendar.CreateTask(start, ActivityCode.Talk, 1, MyTeam.Project.Name);

            // Every ordered pair is visited, so each relation improves in both directions by 0.1.
            // A team of 3 makes 6 calls.
            for (int i = 0; i < MyTeam.Members.Count; i++)
                for (int j = 0; j < MyTeam.Members.Count; j++)
                    if (i != j) MyTeam.Members[i].ImproveRelation(MyTeam.Members[j], 0.1f);
            // Cohesion is recomputed only after all relations have changed, but the label is not
            // refreshed here and keeps the old text.
            MyTeam.ComputeCoheseion();

            // The event has no handler until something subscribes, so it is checked for null
            // first.
            if (Talked != null)
                Talked(this, EventArgs.Empty);
        }
    }
}
