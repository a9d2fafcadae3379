/*
 * Shows and edits the player's company profile: the names, a yearly finance grid, the office
 * location and the company culture. All of it is read from and written back to the shared
 * Game.MyFirm and Game.Player state. The constructor builds the controls and then fills each
 * section. The grid has one row per GL value plus a trailing total row, and only the plan column
 * accepts edits. Each valid plan edit is stored in BusinessPlan at once and the total is
 * recomputed. Name changes reload their labels. Closing the fiscal year or moving office hides the
 * form instead of refreshing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;


namespace Entrepreneur.UI.Company
{
    /// <summary>
    /// Profile form will display information about the company profile and financial plan
    /// </summary>
    public class ProfileForm : Form
    {
        private System.Windows.Forms.Button btnChangeCompanyName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnChangePlayerName;
        private System.Windows.Forms.Label lblPlayerName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView gridFinance;
        private System.Windows.Forms.Button btnCloseYear;

        private IContainer components;

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
              components.Dispose();
            }
            // The building picture is created by LoadSize through Image.FromFile and is not one of
            // the designer components, so it is released here alongside them.
            if(disposing && (imgBuilding.Image != null))
            {
              imgBuilding.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.btnChangeCompanyName = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnChangePlayerName = new System.Windows.Forms.Button();
            this.lblPlayerName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCloseYear = new System.Windows.Forms.Button();
            this.gridFinance = new System.Windows.Forms.DataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnMarketDecrease = new System.Windows.Forms.Button();
            this.btnMarketIncrease = new System.Windows.Forms.Button();
            this.imgBuilding = new System.Windows.Forms.PictureBox();
            this.lblRent = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnCompanyValues = new System.Windows.Forms.Button();
            this.ctrCompanyCulture = new Entrepreneur.UI.Company.CharacteristicControl();
            this.lblLocationCondition = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFinance)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBuilding)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Company name:";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCompanyName.Location = new System.Drawing.Point(102, 10);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(145, 16);
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Text = "label2";
            // 
            // btnChangeCompanyName
            // 
            this.btnChangeCompanyName.Location = new System.Drawing.Point(253, 5);
            this.btnChangeCompanyName.Name = "btnChangeCompanyName";
            this.btnChangeCompanyName.Size = new System.Drawing.Size(73, 23);
            this.btnChangeCompanyName.TabIndex = 2;
            this.btnChangeCompanyName.Text = "Change";
            this.btnChangeCompanyName.UseVisualStyleBackColor = true;
            this.btnChangeCompanyName.Click += new System.EventHandler(this.btnChangeCompanyName_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Player name:";
            // 
            // btnChangePlayerName
            // 
            this.btnChangePlayerName.Location = new System.Drawing.Point(253, 39);
            this.btnChangePlayerName.Name = "btnChangePlayerName";
            this.btnChangePlayerName.Size = new System.Drawing.Size(73, 23);
            this.btnChangePlayerName.TabIndex = 5;
            this.btnChangePlayerName.Text = "Change";
            this.btnChangePlayerName.UseVisualStyleBackColor = true;
            this.btnChangePlayerName.Click += new System.EventHandler(this.btnChangePlayerName_Click);
            // 
            // lblPlayerName
            // 
            this.lblPlayerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPlayerName.Location = new System.Drawing.Point(102, 44);
            this.lblPlayerName.Name = "lblPlayerName";
            this.lblPlayerName.Size = new System.Drawing.Size(145, 16);
            this.lblPlayerName.TabIndex = 4;
            this.lblPlayerName.Text = "label4";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnCloseYear);
            this.groupBox1.Controls.Add(this.gridFinance);
            this.groupBox1.Location = new System.Drawing.Point(3, 133);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(683, 222);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Business Plan";
            // 
            // btnCloseYear
            // 
            this.btnCloseYear.Enabled = false;
            this.btnCloseYear.Location = new System.Drawing.Point(261, 191);
            this.btnCloseYear.Name = "btnCloseYear";
            this.btnCloseYear.Size = new System.Drawing.Size(188, 28);
            this.btnCloseYear.TabIndex = 7;
            this.btnCloseYear.Text = "Start Fiscal Year";
            this.btnCloseYear.UseVisualStyleBackColor = true;
            this.btnCloseYear.Click += new System.EventHandler(this.btnCloseYear_Click);
            // 
            // gridFinance
            // 
            this.gridFinance.AllowUserToAddRows = false;
            this.gridFinance.AllowUserToDeleteRows = false;
            this.gridFinance.AllowUserToResizeColumns = false;
            this.gridFinance.AllowUserToResizeRows = false;
            this.gridFinance.BackgroundColor = System.Drawing.Color.White;
            this.gridFinance.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridFinance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFinance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.colLastYear,
            this.colActual,
            this.colPlan});
            this.gridFinance.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridFinance.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridFinance.Location = new System.Drawing.Point(3, 16);
            this.gridFinance.MultiSelect = false;
            this.gridFinance.Name = "gridFinance";
            this.gridFinance.RowHeadersVisible = false;
            this.gridFinance.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridFinance.Size = new System.Drawing.Size(677, 169);
            this.gridFinance.TabIndex = 6;
            this.gridFinance.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridFinance_CellValidating);
            this.gridFinance.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFinance_CellEndEdit);
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column2.HeaderText = "Account";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 72;
            // 
            // colLastYear
            // 
            this.colLastYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colLastYear.HeaderText = "Last Year";
            this.colLastYear.Name = "colLastYear";
            this.colLastYear.ReadOnly = true;
            this.colLastYear.Width = 71;
            // 
            // colActual
            // 
            this.colActual.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colActual.HeaderText = "Current Year";
            this.colActual.Name = "colActual";
            this.colActual.ReadOnly = true;
            this.colActual.Width = 84;
            // 
            // colPlan
            // 
            this.colPlan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colPlan.HeaderText = "Next Year Plan";
            this.colPlan.Name = "colPlan";
            this.colPlan.Width = 95;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblLocationCondition);
            this.groupBox2.Controls.Add(this.btnMarketDecrease);
            this.groupBox2.Controls.Add(this.btnMarketIncrease);
            this.groupBox2.Controls.Add(this.imgBuilding);
            this.groupBox2.Controls.Add(this.lblRent);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblSize);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(3, 352);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(681, 323);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Company location";
            // 
            // btnMarketDecrease
            // 
            this.btnMarketDecrease.Location = new System.Drawing.Point(21, 146);
            this.btnMarketDecrease.Name = "btnMarketDecrease";
            this.btnMarketDecrease.Size = new System.Drawing.Size(136, 43);
            this.btnMarketDecrease.TabIndex = 6;
            this.btnMarketDecrease.Text = "Move to a cheaper office";
            this.btnMarketDecrease.UseVisualStyleBackColor = true;
            this.btnMarketDecrease.Click += new System.EventHandler(this.btnMarketDecrease_Click);
            // 
            // btnMarketIncrease
            // 
            this.btnMarketIncrease.Location = new System.Drawing.Point(21, 85);
            this.btnMarketIncrease.Name = "btnMarketIncrease";
            this.btnMarketIncrease.Size = new System.Drawing.Size(137, 41);
            this.btnMarketIncrease.TabIndex = 5;
            this.btnMarketIncrease.Text = "Move to a better office";
            this.btnMarketIncrease.UseVisualStyleBackColor = true;
            this.btnMarketIncrease.Click += new System.EventHandler(this.btnMarketIncrease_Click);
            // 
            // imgBuilding
            // 
            this.imgBuilding.Location = new System.Drawing.Point(238, 19);
            this.imgBuilding.Name = "imgBuilding";
            this.imgBuilding.Size = new System.Drawing.Size(442, 300);
            this.imgBuilding.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgBuilding.TabIndex = 4;
            this.imgBuilding.TabStop = false;
            // 
            // lblRent
            // 
            this.lblRent.AutoSize = true;
            this.lblRent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRent.Location = new System.Drawing.Point(117, 50);
            this.lblRent.Name = "lblRent";
            this.lblRent.Size = new System.Drawing.Size(41, 13);
            this.lblRent.TabIndex = 3;
            this.lblRent.Text = "label6";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Monthly rent:";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSize.Location = new System.Drawing.Point(117, 25);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(41, 13);
            this.lblSize.TabIndex = 1;
            this.lblSize.Text = "label4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Market accessible:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnCompanyValues);
            this.groupBox3.Controls.Add(this.ctrCompanyCulture);
            this.groupBox3.Location = new System.Drawing.Point(339, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(347, 127);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Company values";
            // 
            // btnCompanyValues
            // 
            this.btnCompanyValues.Location = new System.Drawing.Point(277, 30);
            this.btnCompanyValues.Name = "btnCompanyValues";
            this.btnCompanyValues.Size = new System.Drawing.Size(64, 32);
            this.btnCompanyValues.TabIndex = 1;
            this.btnCompanyValues.Text = "Change";
            this.btnCompanyValues.UseVisualStyleBackColor = true;
            this.btnCompanyValues.Click += new System.EventHandler(this.btnCompanyValues_Click);
            // 
            // ctrCompanyCulture
            // 
            this.ctrCompanyCulture.Location = new System.Drawing.Point(6, 12);
            this.ctrCompanyCulture.Name = "ctrCompanyCulture";
            this.ctrCompanyCulture.Size = new System.Drawing.Size(273, 109);
            this.ctrCompanyCulture.TabIndex = 0;
            // 
            // lblLocationCondition
            // 
            this.lblLocationCondition.Location = new System.Drawing.Point(8, 201);
            this.lblLocationCondition.Name = "lblLocationCondition";
            this.lblLocationCondition.Size = new System.Drawing.Size(215, 69);
            this.lblLocationCondition.TabIndex = 7;
            this.lblLocationCondition.Text = "label4";
            // 
            // ProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(689, 687);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnChangePlayerName);
            this.Controls.Add(this.lblPlayerName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnChangeCompanyName);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProfileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ProfileForm";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFinance)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgBuilding)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlan;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox imgBuilding;
        private System.Windows.Forms.Label lblRent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMarketDecrease;
        private System.Windows.Forms.Button btnMarketIncrease;
        private System.Windows.Forms.GroupBox groupBox3;
        private CharacteristicControl ctrCompanyCulture;
        private System.Windows.Forms.Button btnCompanyValues;
        private System.Windows.Forms.Label lblLocationCondition;

        public ProfileForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Every loader reads Game.MyFirm, so the firm must exist before this form is
            // constructed, and InitializeComponent must run first so the controls exist.
            LoadProfile();
            LoadFinance();
            LoadSize();
            ctrCompanyCulture.LoadCharacteristic(Game.MyFirm.CompanyCulture);

        }

        /// <summary>
        /// loads basic company and player information on the profile
        /// </summary>
        private void LoadProfile()
        {
            lblCompanyName.Text = Game.MyFirm.Name;
            lblPlayerName.Text = Game.Player.Name;

            
        }

        private void btnChangeCompanyName_Click(object sender, EventArgs e)
        {
            string newName = InputBox.Show("Change company name");
            // An empty answer from the input box keeps the old name; any other text is stored and
            // the labels are refreshed.
            if (newName != "")
            {
                Game.MyFirm.Name = newName;
                LoadProfile();
            }            
        }

        private void btnChangePlayerName_Click(object sender, EventArgs e)
        {
            string newName = InputBox.Show("Change player name");
            if (newName != "")
            {
                Game.Player.Name = newName;
                LoadProfile();
            }
        }

        private void LoadFinance()
        {
            // Clearing first makes the grid rebuild rather than append rows if this is called
            // again.
            gridFinance.Rows.Clear();

            foreach (GL acct in Enum.GetValues(typeof(GL)))
            {
                Currency ytdSpending = GetCurrentSpending(acct);
                // Accounts absent from LastYear or BusinessPlan show 0 instead of failing the
                // dictionary lookup.
                Currency lastYearSpending = Game.MyFirm.LastYear.ContainsKey(acct) ? Game.MyFirm.LastYear[acct] : 0;
                double plan = 0;

                if (Game.MyFirm.BusinessPlan.ContainsKey(acct))
                {
                    plan = (double)Game.MyFirm.BusinessPlan[acct];
                }
                
                DataGridViewRow row = gridFinance.Rows[gridFinance.Rows.Add()];
                // The GL value kept in the row's Tag is how CellValidating finds which
                // BusinessPlan entry a plan cell belongs to.
                row.Tag = acct;
                row.Cells[0].Value = acct.ToString();
                row.Cells["colPlan"].Value = plan;
                row.Cells["colActual"].Value = ytdSpending;
                row.Cells["colLastYear"].Value = lastYearSpending;
            }

            // The total row is added last, and both edit handlers locate it as Rows.Count - 1, so
            // it must stay the final row. Its cells are still null while its sums are computed, so
            // it does not count itself here.
            DataGridViewRow total = gridFinance.Rows[gridFinance.Rows.Add()];
            total.ReadOnly = true;
            total.DefaultCellStyle.Font = new Font(gridFinance.Font, FontStyle.Bold);
            total.Cells[0].Value = "Total";
            total.Cells["colPlan"].Value = SumOfCells(colPlan.Index);
            total.Cells["colActual"].Value = SumOfCells(colActual.Index);            
            total.Cells["colLastYear"].Value = SumOfCells(colLastYear.Index);
            // Once the year is closed, the button and the whole grid are locked. While it is open,
            // the editable plan column is drawn in a larger font.
            btnCloseYear.Enabled = !Game.MyFirm.FiscalYearClosed;
            gridFinance.ReadOnly = Game.MyFirm.FiscalYearClosed;
            if (btnCloseYear.Enabled == true)
            {
                colPlan.DefaultCellStyle.Font = new Font(gridFinance.Font.FontFamily, 12);
            }
        }

        private Currency SumOfCells(int col)
        {
            Currency total = 0;
            foreach (DataGridViewRow row in gridFinance.Rows)
            {
                if (row.Cells[col].Value != null)
                {
                    if ((row.Cells[col].Value is string) || (row.Cells[col].Value is double))
                    {
                        double val = Convert.ToDouble(row.Cells[col].Value);
                        total += val;
                    }
                    else
                    {
                        Currency val = (Currency)row.Cells[col].Value;
                        total += val;
                    }
                }
            }

            return total;
        }

        /// <summary>
        /// Each journal entry is a '|' separated string. The second field must equal the account
        /// name, and the fourth field is parsed as the amount. An entry for this account whose
        /// fourth field is "250" adds 250.
        /// </summary>
        private Currency GetCurrentSpending(GL acct)
        {
            Currency currentSpending = 0;
            string[] journalItemSplit;

            foreach (string journalItem in Game.MyFirm.AccountingJournal)
            {
                journalItemSplit = journalItem.Split('|');

                if (journalItemSplit[1] == acct.ToString())
                {
                    currentSpending += Convert.ToDouble(journalItemSplit[3]);
                }
           }

            return  currentSpending;
        }

        /// <summary>
        /// Recomputes the plan total after the edited value has been committed to its cell.
        /// </summary>
        private void gridFinance_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            gridFinance.Rows[gridFinance.Rows.Count - 1].Cells["colPlan"].Value = null; // the total must not count itself
            gridFinance.Rows[gridFinance.Rows.Count - 1].Cells["colPlan"].Value = SumOfCells(colPlan.Index);
        }

        private void gridFinance_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only plan cells of account rows are checked, because the row index test excludes the
            // total row.
            if (e.ColumnIndex == colPlan.Index && e.RowIndex < gridFinance.Rows.Count - 1)
            {
                try
                {
                    // Text that is not a number makes Convert throw, which the catch below turns
                    // into a cancel. A negative amount is cancelled directly. Either way the cell
                    // stays in edit mode and BusinessPlan is not changed.
                    double amt = Convert.ToDouble(e.FormattedValue);
                    if (amt < 0)
                    {
                        e.Cancel = true;
                        return;
                    }

                    Currency currentPlan = new Currency(amt);
                    GL acct = (GL)gridFinance.Rows[e.RowIndex].Tag;
                    // BusinessPlan is updated before the grid commits the new cell value. The
                    // total computed just below still reads this row's old value, and CellEndEdit
                    // corrects it after the commit.
                    Game.MyFirm.BusinessPlan[acct] = currentPlan;
                    //update total
                    gridFinance.Rows[gridFinance.Rows.Count - 1].Cells["colPlan"].Value = null; // the total must not count itself
                    gridFinance.Rows[gridFinance.Rows.Count - 1].Cells["colPlan"].Value = SumOfCells(colPlan.Index);
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }

        private void btnCloseYear_Click(object sender, EventArgs e)
        {
            // If the plan is not ready, the click does nothing and shows no message.
            if (!Game.MyFirm.IsBusinessPlanReady())
            {
                return;
            }

            // With FiscalYearClosed set, a later LoadFinance disables the button and makes the
            // grid read-only.
            Game.MyFirm.FiscalYearClosed = true;
            this.Hide();
        }

        private void LoadSize()
        {
            lblSize.Text = Game.MyFirm.Size.ToString();
            lblRent.Text = Currency.GetPrice("office").ToString() + "/person";
            // "International" is the fallback for every size other than Local and National.
            string imgSize = "International";

            if(Game.MyFirm.Size == MarketPlaceEnum.Local)
            {
                imgSize = "Local"; 
            }
            else if (Game.MyFirm.Size == MarketPlaceEnum.National)
            {
                imgSize = "National";
            }

            // Loads a picture named BuildingLocal.jpg, BuildingNational.jpg or
            // BuildingInternational.jpg from the Images folder under Config.PATH.
            imgBuilding.Image = Image.FromFile(System.IO.Path.Combine(Config.PATH, "Images", "Building" + imgSize + ".jpg"));


            // Moving up requires finished projects (Softwares) as well as staff. From Local it
            // takes at least 10 employees and 3 projects; from National, at least 50 employees and
            // 9 projects. For example, 10 employees with 2 projects leaves the button disabled.
            // The decrease button is disabled only at Local, and the increase button only at the
            // top size.
            if (Game.MyFirm.Size == MarketPlaceEnum.Local)
            {
                btnMarketDecrease.Enabled = false;
                lblLocationCondition.Text = "You must have 10 employees and 3 projects finished to go national."
                    + "\r\nOffice rent will increase to "
                    + Currency.GetPrice(MarketPlaceEnum.National, "office").ToString() + "/person";
                btnMarketIncrease.Enabled = Game.MyFirm.Employees.Count >= 10 && Game.MyFirm.Softwares.Count >= 3;
            }
            else if (Game.MyFirm.Size == MarketPlaceEnum.National)
            {
                lblLocationCondition.Text = "You must have 50 employees and 9 projects finished to go global."
                    + "\r\nOffice rent will increase to "
                    + Currency.GetPrice(MarketPlaceEnum.Global, "office").ToString() + "/person";
                btnMarketIncrease.Enabled = Game.MyFirm.Employees.Count >= 50 && Game.MyFirm.Softwares.Count >= 9;
            }
            else
            {
                btnMarketIncrease.Enabled = false;
                lblLocationCondition.Text = "";
            }
        }

        /// <summary>
        /// Moves the firm up one size and hides the form. At any other size nothing changes.
        /// </summary>
        private void btnMarketIncrease_Click(object sender, EventArgs e)
        {
            if (Game.MyFirm.Size == MarketPlaceEnum.Local)
            {
                Game.MyFirm.Size = MarketPlaceEnum.National;
                this.Hide();
            }
            else if (Game.MyFirm.Size == MarketPlaceEnum.National)
            {
                Game.MyFirm.Size = MarketPlaceEnum.Global;
                this.Hide();
            }
        }

        /// <summary>
        /// Moves the firm down one size and hides the form. At Local nothing changes.
        /// </summary>
        private void btnMarketDecrease_Click(object sender, EventArgs e)
        {
            if (Game.MyFirm.Size == MarketPlaceEnum.Global)
            {
                Game.MyFirm.Size = MarketPlaceEnum.National;
                this.Hide();
            }
            else if (Game.MyFirm.Size == MarketPlaceEnum.National)
            {
                Game.MyFirm.Size = MarketPlaceEnum.Local;
                this.Hide();
            }
        }

        private void btnCompanyValues_Click(object sender, EventArgs e)
        {
            CompanyCultureForm frm1 = new CompanyCultureForm();
            // The culture display is reloaded only when the dialog returns OK.
            if (frm1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            ctrCompanyCulture.LoadCharacteristic(Game.MyFirm.CompanyCulture);
        }
    }
}
