/*
 * Lists every customer company grouped by industry, with a hidden detail control that opens when a
 * name is clicked. The constructor first builds one panel per industry, named by the industry's
 * enum text, then adds a link label for each Customer into the panel whose name matches its
 * industry. Each label carries its Customer in Tag, which the click handler reads to load and show
 * the detail control.
 */
using System;
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI.Internet
{
    public partial class MarketPortal : UserControl
    {
        public MarketPortal()
        {
            InitializeComponent();

            //Create "dock stack panels"
            foreach (Industry industry in Enum.GetValues(typeof(Industry)))
            {
                // Industry.None gets no panel, and AddFirm relies on a panel named after each
                // customer's industry being present.
                if (industry != Industry.None)
                {
                    FlowLayoutPanel flp = new FlowLayoutPanel();
                    flp.Name = industry.ToString();
                    flp.Dock = DockStyle.Top;
                    flp.AutoSize = true;
                    flp.Margin = new Padding(0, 0, 0, 10);
                    // Bringing each new panel to the front makes it dock after the earlier ones,
                    // so the panels stack below the title in enum order.
                    Controls.Add(flp); flp.BringToFront();

                    Label lbl = new Label();
                    lbl.Text = industry.ToString() + ": ";
                    lbl.AutoSize = true;
                    flp.Controls.Add(lbl);
                }
            }
            foreach (World.Company c in Game.ListAllCompany())
            {
                if (c is Customer)
                {
                    AddFirm((Customer)c);
                }
            }
        }
        private void AddFirm(Customer c)
        {
            
            LinkLabel lbl = new LinkLabel();
            lbl.AutoSize = true;
            lbl.Text = c.Name;
            lbl.Tag = c;
            lbl.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);

            // The size checks stack: a non-Local firm is drawn at 10 pt, and a Global one is then
            // made bold starting from that font.
            if (c.Size != MarketPlaceEnum.Local)
            {
                lbl.Font = new System.Drawing.Font(lbl.Font.FontFamily, 10f);
            }
            if (c.Size == MarketPlaceEnum.Global)
            {
                lbl.Font = new System.Drawing.Font(lbl.Font, System.Drawing.FontStyle.Bold);
            }

            // Controls finds the panel by its Name, which is the industry's enum text set in the
            // constructor.
            FlowLayoutPanel flp = (FlowLayoutPanel)Controls[c.Industry.ToString()];
            flp.Controls.Add(lbl);
        }
        void lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Customer c = (Customer)((LinkLabel)sender).Tag;
            // BringToFront lifts the detail control, hidden at start, above the industry panels so
            // it covers them once shown.
            ctrCustomerInfo.BringToFront(); ctrCustomerInfo.LoadCustomer(c);
            ctrCustomerInfo.Show();
        }
    }
}
