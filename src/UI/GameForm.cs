/*
 * The main game window, an MDI container that shows at most one child form at a time between the
 * menu strip and the status bar, plus a company tool bar whose buttons are also copied into the
 * Company menu's dropdown. Each menu or bar handler builds a new child form and passes it to
 * OpenForm, which closes the previous form, or just closes it when a form of the same type is
 * opened again. Go advances the game a day at a time and calls RefreshStatusBar after each day to
 * read Game and MailBox. InitializeComponent must run before any control is touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Entrepreneur;
using Entrepreneur.World;
using Entrepreneur.UI.Mail;
using Entrepreneur.UI.Calendar;
using Entrepreneur.UI.FileMenu;
using Entrepreneur.UI.Company;

namespace Entrepreneur.UI
{	
    public partial class GameForm : Form
    {
        /// <summary>
        /// The one child form now shown, or null; only OpenForm assigns it.
        /// </summary>
        private Form CurrentForm;
		/// <summary>
		/// The side tool bar now visible, or null; ShowBar and OpenForm keep at most one bar shown.
		/// </summary>
		private ToolStrip CurrentBar;
		
        public GameForm() : base()
        {
            InitializeComponent();
            
            if(Config.FULL_SCREEN)
            {
            	ControlBox = false;
                WindowState = FormWindowState.Maximized;
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual; // fill the screen also without a window manager (Mono, Xvfb)
                Bounds = Screen.PrimaryScreen.Bounds;
			}
            else
            {
                ControlBox = true;
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.Sizable;
             }
            
            barCompany.Hide();
            // Set before the dropdown copy so the copied Shareholders entry takes the same
            // availability.
            mnuShareholders.Visible = (Game.Player.Shareholders != null);
            CopyBarToDropdown(ref mnuCompany,barCompany);
			
           	RefreshStatusBar(); 
        }
		
        /// <summary>
        /// Adds one menu item per bar item and keeps the bar item in Tag for newItem_Click.
        /// Available is copied rather than Visible because Visible reads false while barCompany is
        /// hidden. Existing dropdown items are kept, so a rebuild must Clear first, as
        /// mnuMenu_Click does.
        /// </summary>
        private void CopyBarToDropdown(ref ToolStripMenuItem button, ToolStrip bar)
        {
            foreach (ToolStripItem item in bar.Items)
            {
                ToolStripMenuItem newItem = new ToolStripMenuItem(item.Text, item.Image, new EventHandler(newItem_Click));
                newItem.Tag = item;
                newItem.Available = item.Available;
                button.DropDownItems.Add(newItem);
            }
        }
		
		/// <summary>
		/// Clicks the original bar button, so the dropdown runs the same handler, which passes
		/// barCompany to OpenForm and brings the bar up.
		/// </summary>
		void newItem_Click(object sender, EventArgs e)
		{
			((ToolStripItem)((ToolStripItem)sender).Tag).PerformClick();
		}
		
		/// <summary>
		/// Hides the previous bar before showing the new one; does nothing if the bar is already
		/// current.
		/// </summary>
		private void ShowBar(ToolStrip bar)
		{
			if (CurrentBar == bar) return;
		    if( CurrentBar != null) CurrentBar.Hide();
		    bar.Show();
		    CurrentBar = bar;
		}
		
		private void OpenForm(Form newForm)
		{
			OpenForm(null, newForm);
		}
		
		/// <summary>
		/// A null strip hides the current bar and a null form only closes the current one. If the
		/// current form has the same type as newForm, the current form is closed and newForm is
		/// never shown, so clicking Emails twice opens and then closes the mailbox.
		/// </summary>
		private void OpenForm(ToolStrip strip, Form newForm)
		{
			if(strip == null && CurrentBar != null)
			{
				CurrentBar.Hide();
		        CurrentBar = null;
		    }
		    else if(strip != null)
		    {
		    	ShowBar(strip);
		    }

		    if (newForm == null)
		    {
		        if (CurrentForm != null)
	            {
	                CurrentForm.Close();
	                CurrentForm = null;
	            }
		    	return;
		    }
		    
		    if(CurrentForm != null && CurrentForm.GetType() == newForm.GetType())
		    {
		        CurrentForm.Close();
	            CurrentForm = null;
		        return;
		    }
		   
	        if (CurrentForm != null) CurrentForm.Close();
		    
            CurrentForm = newForm;
	        CurrentForm.MdiParent = this;
	        CurrentForm.Top = 0;
	        CurrentForm.Left = menuStrip.Left;
	        // With the designer sizes, the width is 806 - 4 = 802, or 666 after subtracting the
	        // 136-pixel company bar, and the height is 443 - 38 - 4 = 401.
	        CurrentForm.Width = this.ClientSize.Width - 4;
	        if(strip != null) CurrentForm.Width -= strip.Width;
	        CurrentForm.Height = this.statusBar.Top - menuStrip.Bottom - 4;
	        CurrentForm.BackColor = Color.White;
	        CurrentForm.Show();
		}

		void mnuEmails_Click(object sender, EventArgs e)
		{
			OpenForm(new MailboxForm());
		}

		void mnuCompany_Click(object sender, EventArgs e)
		{
			// Shows the company bar and closes any open form without opening a new one.
			OpenForm(barCompany, null);
		}
		void mnuEmployees_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new EmployeesForm());
		}
		
		void mnuRecruitment_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new RecruitmentForm());
		}
		
		void mnuCalendar_Click(object sender, EventArgs e)
		{
			OpenForm(new CalendarForm());
		}
		
		public void RefreshStatusBar()
		{
			lblClock.Text = Game.Today.ToLongDateString();

			if (MailBox.Inbox.UnreadMails > 0)
            {
            	lblNewMail.Text = string.Format("{0} new mails", MailBox.Inbox.UnreadMails);
            }
            else
            {
				lblNewMail.Text = "No new mail";
            }
			
			// Same test that Go uses to refuse to advance, so red means the next day can't start
			// yet.
			if(MailBox.HasPriorityUnreadMail() || MailBox.HasUnansweredMail())
				lblNewMail.ForeColor = Color.Red;
			else
				lblNewMail.ForeColor = Color.Black;
				
			lblCash.Text = Game.MyFirm.Cash.ToString();
			
			lblSize.Text = Game.MyFirm.Employees.Count.ToString()  + " person";
			lblUnassigned.Text = Game.MyFirm.GetUnassignedEmployee().Count.ToString() + " person";
			lblMarketSize.Text = Game.MyFirm.Size.ToString() + " company";

			if(Game.Player.Shareholders != null)
			{
				lblOwners.Image = ImageHelper.GetFace((int)Game.Player.Shareholders.Mood);
			}
			else
			{
				// Nothing here makes it visible again; mnuMenu_Click restores it after a game is
				// loaded.
				lblOwners.Visible = false;
			}
		}

		void mnuGoDay_Click(object sender, EventArgs e)
		{
			Go(true);
		}

		void mnuGoWeek_Click(object sender, EventArgs e)
		{
			Go(false);
		}
		
		/// <summary>
		/// GoOneDay true stops after one day; false keeps going until Monday or until the loop is
		/// interrupted.
		/// </summary>
		void Go(bool GoOneDay)
		{
			// Advancing is blocked while priority or unanswered mail waits; the mailbox is opened
			// instead.
			if (MailBox.HasPriorityUnreadMail() || MailBox.HasUnansweredMail())
		    {
		    	mnuEmails_Click(null, null);
		        return;
		    }

		    InProgressForm InProgress = new InProgressForm();

		    try
		    {
		        OpenForm(null); // before disabling: a disabled form does not close under Mono
		        this.Enabled = false;
		        this.Cursor = Cursors.WaitCursor;
		        menuStrip.Capture = false; // under Mono the clicked menu keeps the mouse: free it for Pause and Stop
		        InProgress.Show();
		        
		        // Runs at least one day, then repeats until Monday, priority or unanswered mail, a
		        // one-day request, or Stop in the progress window.
		        do
		        {
		            DateTime StartTime = DateTime.Now;
		
		            /* Do the game loop*/
		            InProgress.UpdateForm();
		            Game.GoOneDay();
		            RefreshStatusBar();
		            Application.DoEvents();
            
		            // Makes each day last at least PROGRESS_DAY_TIME seconds and holds while
		            // paused, pumping messages so the progress window's buttons still respond.
		            while (DateTime.Now <= StartTime.AddSeconds(Config.PROGRESS_DAY_TIME) || InProgress.Paused)
		            {
		                Application.DoEvents();
		            }
		            
		            
		            // A mood of zero or less ends the game; the message is shown only while the
		            // mood is above -100.
		            if(Game.Player.Shareholders != null && Game.Player.Shareholders.Mood <= 0.0f)
					{
		            	if(Game.Player.Shareholders.Mood > -100.0f)
		            			MessageBox.Show("You have been sacked by the owners.");
		            		
		            	this.Enabled = true; // a disabled form does not close under Mono
		            	Close();
		            	return;
					}
		        } while (Game.Today.DayOfWeek != DayOfWeek.Monday && !MailBox.HasPriorityUnreadMail() && !GoOneDay && !InProgress.Stopped && ! MailBox.HasUnansweredMail());
		        
		        if(Game.Today.DayOfWeek == DayOfWeek.Monday && Config.AUTO_SAVE_PERIOD != 0)
		        {
			        // For example, day 15 gives week 2, which triggers a save when
			        // AUTO_SAVE_PERIOD is 2; each save overwrites the same autosave file.
			        int WeekOfYear = Game.Today.DayOfYear / 7;
			        if(WeekOfYear % Config.AUTO_SAVE_PERIOD == 0)
			        {
			            string fileName = Path.Combine(FileMenuForm.SaveFolder, "autosave.sav");
			            Game.SaveGame(fileName);
			        }
		        }
		    }
		    finally
		    {
		        // Also runs after the sacking return, so the cursor and Enabled state are restored
		        // on every path.
		        InProgress.Close();
		        this.Cursor = Cursors.Default;
		        this.Enabled = true;
		        if (!IsDisposed) this.Select(); // closed when the player was sacked
		    }
		}

		void GameForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Alt+1 to Alt+3 are cheat keys, handled only when cheats are enabled in Config.
			if(!Config.CHEAT_ENABLED) return;

			if(e.Alt && e.KeyCode == Keys.D1)
			{
				// Only this cheat changes the status bar figures, so it is the only one followed
				// by a refresh.
				Cheater.HirePeople(10);
				RefreshStatusBar();
                return;
			}
			else if (e.Alt && e.KeyCode == Keys.D2)
			{
				Cheater.GenerateBusinessOpportunity(3);
			}
			else if (e.Alt && e.KeyCode == Keys.D3)
			{
				Cheater.GenerateProject();
			}
		}
		
		void mnuProject_Click(object sender, EventArgs e)
		{
			OpenForm(new UI.Project.ProjectForm());
		}
		
		void mnuTraining_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new HRForm());
		}
		
		void mnuMenu_Click(object sender, EventArgs e)
		{
			// Modal; after it returns, the flags tell whether to quit or to rebuild state that
			// depends on the loaded game.
			FileMenuForm menu = new FileMenuForm();
			menu.ShowDialog();
			if(menu.QuitMainMenu == true)
			{
				this.Close();
			}
			else if(menu.GameLoaded)
			{
				OpenForm(null);
				mnuShareholders.Visible = (Game.Player.Shareholders != null);
				// The loaded game may have or lack shareholders, so the dropdown is rebuilt to
				// match the new button availability.
				mnuCompany.DropDownItems.Clear();
				CopyBarToDropdown(ref mnuCompany, barCompany);
				lblOwners.Visible = true;
				RefreshStatusBar();
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is released here.
			menu.Dispose();
		}
		
		void mnuSoftwares_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new SoftwaresForm());
		}
		
		void mnuFinance_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new FinanceForm());
		}
		
		void mnuProfile_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new ProfileForm());
		}
		
		void mnuPR_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new PublicRelationsForm());
		}
		
		void mnuOrgChart_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new OrganizationForm());
		}
		
		void mnuNews_Click(object sender, EventArgs e)
		{
			OpenForm(new Internet.NewsPortalForm());
		}
		
		void mnuPublicView_Click(object sender, EventArgs e)
		{
			SoftwarehouseForm frm = new SoftwarehouseForm(Game.MyFirm);
			// The border is removed so the form fills the child area like the others.
			frm.FormBorderStyle = FormBorderStyle.None;
			OpenForm(barCompany, frm);
		}
		
		void mnuStakeholders_Click(object sender, EventArgs e)
		{
			OpenForm(barCompany, new ShareholdersForm());
		}
		
		void mnuCompany_MouseEnter(object sender, EventArgs e)
		{
		}
    } // GameForm
} // Entrepreneur.UI
