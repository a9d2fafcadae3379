/*
 * The "Internet" screen: a borderless form with tabs for news, job ads, the market portal and the
 * technology portal. The constructor fills the news list and the job panel once, after
 * InitializeComponent. The market and knowledge tabs host their own controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Internet
{
    /// <summary>
    /// The Internet: the news, the open job ads, the market portal and the knowledge portal.
    /// </summary>
    public class NewsPortalForm : System.Windows.Forms.Form
    {
        private TabControl tabPortal;
        private TabPage tabNews;
        private TabPage tabJobs;
        private TabPage tabMarket;
        private TabPage tabKnowledge;
        private ListView lstNews;
        private ColumnHeader colDate;
        private ColumnHeader colSection;
        private ColumnHeader colTitle;
        private ColumnHeader colText;
        private FlowLayoutPanel pnlJobs;
        private MarketPortal ctrMarket;
        private KnowledgePortal ctrKnowledge;

        public NewsPortalForm()
        {
            InitializeComponent();
            // Each news item becomes one row: date, section, title and text. The full text is also
            // set as the tooltip, because the Text column cuts long texts off.
            foreach (News news in Game.NewsCenter.NewsList)
            {
                ListViewItem item = new ListViewItem(new string[] { news.Date.ToShortDateString(), news.Section.ToString(), news.Title, news.Text });
                item.ToolTipText = news.Text;
                lstNews.Items.Add(item);
            }
            foreach (JobAd ad in Game.JobMarket.JobAds)
            {
                // Only open ads get a JobItemControl. The top-down, non-wrapping panel stacks them
                // in a single column.
                if (ad.Open)
                    pnlJobs.Controls.Add(new JobItemControl(ad));
            }
        }

        private void InitializeComponent()
        {
            this.tabPortal = new System.Windows.Forms.TabControl();
            this.tabNews = new System.Windows.Forms.TabPage();
            this.tabJobs = new System.Windows.Forms.TabPage();
            this.tabMarket = new System.Windows.Forms.TabPage();
            this.tabKnowledge = new System.Windows.Forms.TabPage();
            this.lstNews = new System.Windows.Forms.ListView();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colSection = new System.Windows.Forms.ColumnHeader();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colText = new System.Windows.Forms.ColumnHeader();
            this.pnlJobs = new System.Windows.Forms.FlowLayoutPanel();
            this.ctrMarket = new Entrepreneur.UI.Internet.MarketPortal();
            this.ctrKnowledge = new Entrepreneur.UI.Internet.KnowledgePortal();
            this.tabPortal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPortal
            // 
            this.tabPortal.Controls.Add(this.tabNews);
            this.tabPortal.Controls.Add(this.tabJobs);
            this.tabPortal.Controls.Add(this.tabMarket);
            this.tabPortal.Controls.Add(this.tabKnowledge);
            this.tabPortal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPortal.Name = "tabPortal";
            this.tabNews.Controls.Add(this.lstNews);
            this.tabNews.Name = "tabNews";
            this.tabNews.Text = "News";
            this.tabJobs.Controls.Add(this.pnlJobs);
            this.tabJobs.Name = "tabJobs";
            this.tabJobs.Text = "Jobs";
            this.tabMarket.AutoScroll = true;
            this.tabMarket.Controls.Add(this.ctrMarket);
            this.tabMarket.Name = "tabMarket";
            this.tabMarket.Text = "Market";
            this.tabKnowledge.Controls.Add(this.ctrKnowledge);
            this.tabKnowledge.Name = "tabKnowledge";
            this.tabKnowledge.Text = "Technology";
            // 
            // lstNews
            // 
            this.lstNews.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colSection,
            this.colTitle,
            this.colText});
            this.lstNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstNews.FullRowSelect = true;
            this.lstNews.Name = "lstNews";
            this.lstNews.ShowItemToolTips = true;
            this.lstNews.View = System.Windows.Forms.View.Details;
            this.colDate.Text = "Date";
            this.colDate.Width = 80;
            this.colSection.Text = "Section";
            this.colSection.Width = 110;
            this.colTitle.Text = "Title";
            this.colTitle.Width = 250;
            this.colText.Text = "Text";
            this.colText.Width = 600;
            // 
            // pnlJobs
            // 
            this.pnlJobs.AutoScroll = true;
            this.pnlJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlJobs.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlJobs.Name = "pnlJobs";
            this.pnlJobs.WrapContents = false;
            // 
            // ctrMarket
            // 
            this.ctrMarket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrMarket.Name = "ctrMarket";
            // 
            // ctrKnowledge
            // 
            this.ctrKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrKnowledge.Name = "ctrKnowledge";
            // 
            // NewsPortalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 513);
            this.Controls.Add(this.tabPortal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewsPortalForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Internet";
            this.tabPortal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
