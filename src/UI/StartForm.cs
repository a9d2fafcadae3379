/*
 * Builds the start screen in code, with new-game inputs and Load and Quit buttons. Start checks
 * the name and economy, then disables this form, shows a SplashForm and passes the inputs and that
 * splash to Game.NewGame; the game opens only if the splash was not cancelled. Load asks for a
 * file, calls Game.LoadGame and opens the game. Opening a game hides this form and shows a
 * GameForm whose closing shows this form again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;
using Entrepreneur.UI.MainForms;
using Entrepreneur.UI.FileMenu;

namespace Entrepreneur.UI
{
    /// <summary>
    /// The start screen: a new game, a saved game, or quit. The game itself runs in GameForm.
    /// </summary>
    public class StartForm : Form
    {
        private TextBox txtName;
        private DateTimePicker dtpStart;
        private ComboBox cboEconomy;
        private RadioButton radOwnCompany;
        private RadioButton radShareholders;

        public StartForm()
        {
            Label lblTitle = new Label();
            lblTitle.Font = new Font("Times New Roman", 24F, FontStyle.Bold | FontStyle.Italic);
            lblTitle.ForeColor = Color.White;
            lblTitle.BackColor = Color.Red;
            lblTitle.Location = new Point(12, 12);
            lblTitle.Size = new Size(376, 50);
            lblTitle.Text = "Entrepreneur";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;

            GroupBox grpNew = new GroupBox();
            grpNew.Location = new Point(12, 74);
            grpNew.Size = new Size(376, 196);
            grpNew.Text = "New game";

            txtName = new TextBox();
            dtpStart = new DateTimePicker();
            cboEconomy = new ComboBox();
            radOwnCompany = new RadioButton();
            radShareholders = new RadioButton();

            AddRow(grpNew, "Your name:", txtName, 0);
            AddRow(grpNew, "Start date:", dtpStart, 1);
            AddRow(grpNew, "Economy:", cboEconomy, 2);
            dtpStart.Value = DateTime.Today;
            dtpStart.Format = DateTimePickerFormat.Short;
            cboEconomy.DropDownStyle = ComboBoxStyle.DropDownList;
            // The list holds the economy objects themselves, so each entry's text comes from its
            // ToString.
            foreach (EconomyClass economy in EconomyClass.ListEconomies())
                cboEconomy.Items.Add(economy);
            // With no economies nothing is selected, and Start then refuses with the message
            // because SelectedIndex stays -1.
            if (cboEconomy.Items.Count > 0) cboEconomy.SelectedIndex = 0;

            radOwnCompany.Location = new Point(12, 110);
            radOwnCompany.Size = new Size(350, 22);
            radOwnCompany.Text = "I own the company";
            radOwnCompany.Checked = true;
            radShareholders.Location = new Point(12, 132);
            radShareholders.Size = new Size(350, 22);
            radShareholders.Text = "Shareholders own the company and watch my results";
            grpNew.Controls.Add(radOwnCompany);
            grpNew.Controls.Add(radShareholders);

            Button btnNew = new Button();
            btnNew.Location = new Point(262, 160);
            btnNew.Size = new Size(100, 28);
            btnNew.Text = "Start";
            btnNew.Click += new EventHandler(btnNew_Click);
            grpNew.Controls.Add(btnNew);

            Button btnLoad = new Button();
            btnLoad.Location = new Point(12, 282);
            btnLoad.Size = new Size(120, 28);
            btnLoad.Text = "Load game";
            btnLoad.Click += new EventHandler(btnLoad_Click);

            Button btnQuit = new Button();
            btnQuit.Location = new Point(288, 282);
            btnQuit.Size = new Size(100, 28);
            btnQuit.Text = "Quit";
            btnQuit.Click += new EventHandler(btnQuit_Click);

            this.AcceptButton = btnNew;
            this.ClientSize = new Size(400, 322);
            this.Controls.Add(lblTitle);
            this.Controls.Add(grpNew);
            this.Controls.Add(btnLoad);
            this.Controls.Add(btnQuit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Entrepreneur";
        }

        private void AddRow(GroupBox box, string caption, Control input, int row)
        {
            Label label = new Label();
            // Rows are 28 pixels apart, with the input 2 pixels above its label: row 0 puts the
            // label at y 26 and the input at 24, and row 2 puts them at 82 and 80, which leaves
            // room for the radio buttons from y 110.
            label.Location = new Point(12, 26 + row * 28);
            label.Size = new Size(100, 22);
            label.Text = caption;
            input.Location = new Point(120, 24 + row * 28);
            input.Size = new Size(242, 22);
            box.Controls.Add(label);
            box.Controls.Add(input);
        }

        void btnNew_Click(object sender, EventArgs e)
        {
            // Trimming rejects a name made only of spaces: for example, "   " becomes empty and
            // shows the message.
            if (txtName.Text.Trim() == "" || cboEconomy.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Please enter your name and pick an economy.", "New game");
                return;
            }

            // The selected index is mapped back through a fresh ListEconomies call, so it picks
            // the shown economy only if that call returns the same items in the same order as when
            // the list was filled.
            EconomyClass economy = EconomyClass.ListEconomies()[cboEconomy.SelectedIndex];
            SplashForm splash = new SplashForm();
            // The start form is disabled while the world is built, because the splash's DoEvents
            // would otherwise let its buttons be clicked during generation.
            this.Enabled = false;
            splash.Show(this);
            try
            {
                // Value.Date drops the time of day, and radOwnCompany.Checked passes true when the
                // player owns the company and false when shareholders do.
                Game.NewGame(txtName.Text.Trim(), dtpStart.Value.Date, economy, radOwnCompany.Checked, splash);
            }
            finally
            {
                // The splash closes and this form is re-enabled even if NewGame throws.
                splash.Close();
                this.Enabled = true;
            }
            // The game opens only if Cancel was not pressed; Active can still be read after Close
            // because it is a plain field.
            if (splash.Active) OpenGame();
        }

        void btnLoad_Click(object sender, EventArgs e)
        {
            string file = FileMenuForm.AskGameToLoad(this);
            // A null answer ends the click with nothing loaded.
            if (file == null) return;

            Game.LoadGame(file);
            OpenGame();
        }

        void btnQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Play in GameForm; when it closes (quit or sacked) the start screen comes back.
        /// </summary>
        private void OpenGame()
        {
            GameForm game = new GameForm();
            // The handler is attached before the game form is shown, so the game form's closing
            // brings this form back.
            game.FormClosed += new FormClosedEventHandler(game_FormClosed);
            // Hiding rather than closing keeps this form for game_FormClosed to show again.
            Hide();
            game.Show();
        }

        void game_FormClosed(object sender, FormClosedEventArgs e)
        {
            Show();
        }
    }
}
