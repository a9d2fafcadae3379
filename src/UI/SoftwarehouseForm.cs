/*
 * Shows a software house's details in a modal tool window titled with its name; ShowFirm disposes
 * the form once it closes.
 */
using System.Windows.Forms;
using Entrepreneur.World;

namespace Entrepreneur.UI {
	public partial class SoftwarehouseForm : Form {
		public SoftwarehouseForm(SoftwareHouse firm) {
			InitializeComponent();
			this.Text = firm.Name;
			ctrInfo.LoadSoftwareHouse(firm);
		}

		public static void ShowFirm(SoftwareHouse firm) {
			using (SoftwarehouseForm form = new SoftwarehouseForm(firm))
				form.ShowDialog();
		}
	}
}
