/*
 * Works on the firm's job ads through Game.JobMarket and Game.MyFirm. Choosing a position fills
 * the role list, choosing a role presets the salary range from its market price, and Place ad
 * posts a new ad. Selecting an ad lists its candidates, and each candidate's status is worked out
 * anew from the job market's offer, the player's interview task and the ad's Interviewed list.
 * LoadAds and LoadCandidates rebuild their lists after every action and reselect the previous ad
 * or candidate by reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// The player's job ads and their candidates: place an ad, interview, make an offer or reject.
    /// </summary>
    public class RecruitmentForm : Form
    {
        private Panel pnlNewAd;
        private ComboBox cmbPosition;
        private ComboBox cmbRole;
        private NumericUpDown numSalaryFrom;
        private NumericUpDown numSalaryTo;
        private CheckBox chkStartImmediately;
        private Button btnPlaceAd;
        private Button btnCloseAd;
        private ListView lstAds;
        private ListView lstCandidates;
        private Panel pnlCandidate;
        private Button btnInterview;
        private Button btnOffer;
        private Button btnReject;

        public RecruitmentForm()
        {
            InitializeComponent();
            foreach (string name in Role.PositionNames())
                cmbPosition.Items.Add(name);
            // Selecting the first position fires cmbPosition_SelectedIndexChanged, which fills the
            // roles and, through cmbRole, presets the salary fields.
            if (cmbPosition.Items.Count > 0)
                cmbPosition.SelectedIndex = 0;
            LoadAds();
        }

        private void InitializeComponent()
        {
            pnlNewAd = new Panel();
            pnlNewAd.Dock = DockStyle.Top;
            pnlNewAd.Height = 64;

            cmbPosition = new ComboBox();
            cmbPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPosition.Location = new Point(6, 8);
            cmbPosition.Size = new Size(150, 21);
            cmbPosition.SelectedIndexChanged += new EventHandler(cmbPosition_SelectedIndexChanged);

            cmbRole = new ComboBox();
            cmbRole.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRole.Location = new Point(162, 8);
            cmbRole.Size = new Size(170, 21);
            cmbRole.SelectedIndexChanged += new EventHandler(cmbRole_SelectedIndexChanged);

            Label lblSalary = new Label();
            lblSalary.Location = new Point(340, 11);
            lblSalary.Size = new Size(45, 20);
            lblSalary.Text = "Salary";

            numSalaryFrom = new NumericUpDown();
            numSalaryFrom.Location = new Point(386, 8);
            numSalaryFrom.Size = new Size(90, 20);
            numSalaryFrom.Maximum = 100000000;
            numSalaryFrom.Increment = 1000;

            numSalaryTo = new NumericUpDown();
            numSalaryTo.Location = new Point(482, 8);
            numSalaryTo.Size = new Size(90, 20);
            numSalaryTo.Maximum = 100000000;
            numSalaryTo.Increment = 1000;

            chkStartImmediately = new CheckBox();
            chkStartImmediately.Location = new Point(580, 8);
            chkStartImmediately.AutoSize = true;
            chkStartImmediately.Text = "Start immediately";

            btnPlaceAd = new Button();
            btnPlaceAd.Location = new Point(6, 35);
            btnPlaceAd.Size = new Size(100, 23);
            btnPlaceAd.Text = "Place ad";
            btnPlaceAd.Click += new EventHandler(btnPlaceAd_Click);

            btnCloseAd = new Button();
            btnCloseAd.Location = new Point(112, 35);
            btnCloseAd.Size = new Size(100, 23);
            btnCloseAd.Text = "Close ad";
            btnCloseAd.Click += new EventHandler(btnCloseAd_Click);

            pnlNewAd.Controls.AddRange(new Control[] { cmbPosition, cmbRole, lblSalary, numSalaryFrom, numSalaryTo, chkStartImmediately, btnPlaceAd, btnCloseAd });

            lstAds = new ListView();
            lstAds.Dock = DockStyle.Top;
            lstAds.Height = 160;
            lstAds.View = View.Details;
            lstAds.FullRowSelect = true;
            lstAds.HideSelection = false;
            lstAds.MultiSelect = false;
            lstAds.Columns.Add("Position", 160);
            lstAds.Columns.Add("Salary", 150);
            lstAds.Columns.Add("Start", 100);
            lstAds.Columns.Add("Expires", 90);
            lstAds.Columns.Add("Candidates", 80);
            lstAds.Columns.Add("Status", 70);
            lstAds.SelectedIndexChanged += new EventHandler(lstAds_SelectedIndexChanged);

            lstCandidates = new ListView();
            lstCandidates.Dock = DockStyle.Fill;
            lstCandidates.View = View.Details;
            lstCandidates.FullRowSelect = true;
            lstCandidates.HideSelection = false;
            lstCandidates.MultiSelect = false;
            lstCandidates.Columns.Add("Candidate", 150);
            lstCandidates.Columns.Add("Age", 40);
            lstCandidates.Columns.Add("Skills", 220);
            lstCandidates.Columns.Add("Status", 160);
            lstCandidates.Columns.Add("HR view", 300);

            pnlCandidate = new Panel();
            pnlCandidate.Dock = DockStyle.Bottom;
            pnlCandidate.Height = 36;

            btnInterview = new Button();
            btnInterview.Location = new Point(6, 6);
            btnInterview.Size = new Size(100, 23);
            btnInterview.Text = "Interview";
            btnInterview.Click += new EventHandler(btnInterview_Click);

            btnOffer = new Button();
            btnOffer.Location = new Point(112, 6);
            btnOffer.Size = new Size(100, 23);
            btnOffer.Text = "Make offer";
            btnOffer.Click += new EventHandler(btnOffer_Click);

            btnReject = new Button();
            btnReject.Location = new Point(218, 6);
            btnReject.Size = new Size(100, 23);
            btnReject.Text = "Reject";
            btnReject.Click += new EventHandler(btnReject_Click);

            pnlCandidate.Controls.AddRange(new Control[] { btnInterview, btnOffer, btnReject });

            this.Controls.Add(lstCandidates);
            this.Controls.Add(pnlCandidate);
            this.Controls.Add(lstAds);
            this.Controls.Add(pnlNewAd);
            this.ClientSize = new Size(800, 500);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Recruitment";
        }

        private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbRole.Items.Clear();
            foreach (byte id in Role.RoleIDs())
            {
                // Roles are matched to the position by name, so one position can list several
                // roles.
                if (Role.GetRoleName(id) == (string)cmbPosition.SelectedItem)
                    cmbRole.Items.Add(new Role(id));
            }
            // If no role has this name, nothing is selected and btnPlaceAd_Click returns early.
            if (cmbRole.Items.Count > 0)
                cmbRole.SelectedIndex = 0;
        }

        private void cmbRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            Role role = (Role)cmbRole.SelectedItem;
            // The salary range defaults to 90% to 110% of the market price, so a price of 40000
            // gives 36000 to 44000.
            double price = role.MarketPrice();
            numSalaryFrom.Value = (decimal)(price * 0.9);
            numSalaryTo.Value = (decimal)(price * 1.1);
        }

        private void LoadAds()
        {
            // The selection is read before Clear and restored by reference below, so the same ad
            // stays highlighted after a refresh.
            JobAd selected = SelectedAd;
            lstAds.Items.Clear();
            foreach (JobAd ad in Game.MyFirm.JobAds)
            {
                ListViewItem item = new ListViewItem(ad.Position.ToString());
                item.SubItems.Add(ad.SalaryFrom.ToString() + " - " + ad.SalaryTo.ToString());
                item.SubItems.Add(ad.StartImmediately ? "Immediately" : "In two weeks");
                item.SubItems.Add(ad.ExpiresOn.ToShortDateString());
                item.SubItems.Add(ad.Candidates.Count.ToString());
                item.SubItems.Add(ad.Open ? "Open" : "Closed");
                item.Tag = ad;
                lstAds.Items.Add(item);
                // Selecting an item fires lstAds_SelectedIndexChanged, which loads candidates. The
                // call after the loop also refreshes the list when no ad ends up selected.
                item.Selected = (ad == selected);
            }
            LoadCandidates();
        }

        private JobAd SelectedAd
        {
            get
            {
                if (lstAds.SelectedItems.Count == 0) return null;
                return (JobAd)lstAds.SelectedItems[0].Tag;
            }
        }

        private Person SelectedCandidate
        {
            get
            {
                if (lstCandidates.SelectedItems.Count == 0) return null;
                return (Person)lstCandidates.SelectedItems[0].Tag;
            }
        }

        private void LoadCandidates()
        {
            Person selected = SelectedCandidate;
            lstCandidates.Items.Clear();
            JobAd ad = SelectedAd;
            // With no ad selected, the candidate list stays empty.
            if (ad == null) return;

            foreach (Person p in ad.Candidates)
            {
                ListViewItem item = new ListViewItem(p.Name);
                item.SubItems.Add(((int)p.Age).ToString());
                item.SubItems.Add(p.Skills.ToString());

                string status = "Applied";
                string hrview = "";
                // Interview tasks are looked up by candidate name, so two candidates with the same
                // name find the same task.
                CalendarTask interview = Game.Player.Calendar.FindTask(ActivityCode.Interview, p.Name);
                JobOffer offer = Game.JobMarket.GetOffer(Game.MyFirm, p);
                // The most advanced step wins: an accepted offer, then an offer not yet accepted,
                // then a scheduled interview, then a finished interview; otherwise the status is
                // "Applied".
                if (offer != null && offer.Accepted)
                    status = "Hired, starts on " + offer.WorkStartsOn.ToShortDateString();
                else if (offer != null)
                    status = "Offer made";
                else if (interview != null)
                    status = "Interview on " + interview.StartTime.ToShortDateString();
                else if (ad.Interviewed.Contains(p))
                    status = "Interviewed";
                // The HR view is shown for anyone who has been interviewed, whatever their later
                // status.
                if (ad.Interviewed.Contains(p))
                    hrview = Game.MyFirm.GetHRViewOnCandidate(p);

                item.SubItems.Add(status);
                item.SubItems.Add(hrview);
                item.Tag = p;
                lstCandidates.Items.Add(item);
                item.Selected = (p == selected);
            }
        }

        private void lstAds_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadCandidates();
        }

        private void btnPlaceAd_Click(object sender, EventArgs e)
        {
            // With no role selected, no ad is placed.
            if (cmbRole.SelectedItem == null) return;
            JobAd ad = new JobAd(Game.MyFirm, (Role)cmbRole.SelectedItem,
                (double)numSalaryFrom.Value, (double)numSalaryTo.Value, chkStartImmediately.Checked);
            Game.JobMarket.PlaceAd(ad);
            LoadAds();
        }

        private void btnCloseAd_Click(object sender, EventArgs e)
        {
            JobAd ad = SelectedAd;
            if (ad == null) return;
            ad.CloseAd();
            LoadAds();
        }

        private void btnInterview_Click(object sender, EventArgs e)
        {
            Person p = SelectedCandidate;
            if (p == null) return;
            // An interview task is created only when none exists for this name, so repeated clicks
            // do not add a second one.
            if (Game.Player.Calendar.FindTask(ActivityCode.Interview, p.Name) == null)
                Game.Player.Calendar.AutoCreateTask(ActivityCode.Interview, p.Name);
            LoadCandidates();
        }

        private void btnOffer_Click(object sender, EventArgs e)
        {
            Person p = SelectedCandidate;
            if (p == null) return;
            // An offer is made only when the firm has none for this person. A selected candidate
            // means an ad is selected too, because LoadCandidates empties the list when no ad is
            // selected.
            if (Game.JobMarket.GetOffer(Game.MyFirm, p) == null)
                SelectedAd.MakeOffer(Game.MyFirm, p);
            LoadCandidates();
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            Person p = SelectedCandidate;
            if (p == null) return;
            SelectedAd.RejectCandidate(p);
            // LoadAds is called rather than LoadCandidates so that the ad's candidate count is
            // refreshed too.
            LoadAds();
        }
    }
}
