namespace AOQBClient2016Net
{
	partial class frmSettings
	{
		private Infragistics.Win.UltraWinGrid.UltraCombo _cmbPayrollItems2, _cmbPayrollItems10, _cmbPayrollItems11, _cmbFilter4a, _cmbFilter4b, _cmbInvVendorID;
		private Infragistics.Win.UltraWinGrid.UltraCombo _cmbClassProjects, _cmbClassItems, _cmbClassPG, _cmbClassIG, _cmbPAProject, _cmbPAPG;
		private Infragistics.Win.UltraWinGrid.UltraCombo _cmbPAItem1, _cmbPAItem2, _cmbPAItem3, _cmbPAItem4, _cmbPAItem5, _cmbPAItem6, _cmbPAItem7, _cmbPAItem8, _cmbPAItem9, _cmbPAItem10, _cmbPAItem11, _cmbPAItem12;
		private Infragistics.Win.UltraWinGrid.UltraGrid _grdProjects, _grdItems, _grdConType, grdInvItems;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _UltraTabPageControl7, _UltraTabPageControl8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor _txtConType;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabSettings;
		private Infragistics.Win.UltraWinTree.UltraTree tvMain;
		private System.Windows.Forms.Label Label10, Label11, Label14, Label17, lblPAInfo, lblVersion;
		private System.Windows.Forms.CheckBox chkIgnoreLastSync;
		private System.Windows.Forms.TextBox txtQBDB;

		private static T fp_Place<T>(T ctl, System.Windows.Forms.Control ctlParent, string strName, int x, int y, int w, int h = 0) where T : System.Windows.Forms.Control
		{
			ctl.Name = strName;
			ctl.SetBounds(x, y, w, h == 0 ? ctl.Height : h);
			ctlParent.Controls.Add(ctl);
			return ctl;
		}

		private void InitializeComponent()
		{
			this.Name = "frmSettings";
			this.ClientSize = new System.Drawing.Size(820, 560);
			tabSettings = fp_Place(new Infragistics.Win.UltraWinTabControl.UltraTabControl { Dock = System.Windows.Forms.DockStyle.Fill }, this, "tabSettings", 0, 0, 0);
			tvMain = fp_Place(new Infragistics.Win.UltraWinTree.UltraTree { Dock = System.Windows.Forms.DockStyle.Left }, this, "tvMain", 0, 0, 180);
			System.Windows.Forms.Panel pnlBottom = fp_Place(new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Bottom }, this, "pnlBottom", 0, 0, 0, 32);
			txtQBDB = fp_Place(new System.Windows.Forms.TextBox { ReadOnly = true }, pnlBottom, "txtQBDB", 8, 6, 420);
			chkIgnoreLastSync = fp_Place(new System.Windows.Forms.CheckBox { Text = "Ignore the last sync date", Visible = false }, pnlBottom, "chkIgnoreLastSync", 440, 6, 200);
			lblVersion = fp_Place(new System.Windows.Forms.Label(), pnlBottom, "lblVersion", 650, 9, 160);

			System.Windows.Forms.Control pgEmployees = fp_Place(new Infragistics.Win.UltraWinTabControl.UltraTabPageControl { Text = "Employees" }, tabSettings, "Employees", 0, 0, 0);
			Label10 = fp_Place(new System.Windows.Forms.Label { Text = "Payroll wage items for time sent to QB: regular, overtime and other hours." }, pgEmployees, "Label10", 10, 10, 560, 36);
			cmbPayrollItems2 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), pgEmployees, "cmbPayrollItems2", 10, 50, 270);
			cmbPayrollItems10 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), pgEmployees, "cmbPayrollItems10", 10, 80, 270);
			cmbPayrollItems11 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), pgEmployees, "cmbPayrollItems11", 10, 110, 270);

			System.Windows.Forms.Control pgContacts = fp_Place(new Infragistics.Win.UltraWinTabControl.UltraTabPageControl { Text = "Contacts" }, tabSettings, "Contacts", 0, 0, 0);
			Label11 = fp_Place(new System.Windows.Forms.Label { Text = "Contact types sent to QB, and the two filters for contacts." }, pgContacts, "Label11", 10, 10, 560, 36);
			grdConType = fp_Place(new Infragistics.Win.UltraWinGrid.UltraGrid { Visible = false }, pgContacts, "grdConType", 10, 72, 300, 150);
			txtConType = fp_Place(new Infragistics.Win.UltraWinEditors.UltraTextEditor { DropDownControl = grdConType }, pgContacts, "txtConType", 10, 50, 300);
			cmbFilter4a = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), pgContacts, "cmbFilter4a", 10, 80, 300);
			cmbFilter4b = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), pgContacts, "cmbFilter4b", 10, 110, 300);

			System.Windows.Forms.Control pgInvoices = fp_Place(new Infragistics.Win.UltraWinTabControl.UltraTabPageControl { Text = "Invoices" }, tabSettings, "Invoices", 0, 0, 0);
			Label14 = fp_Place(new System.Windows.Forms.Label { Text = "Vendor and inventory items for invoices." }, pgInvoices, "Label14", 10, 10, 560, 36);
			cmbInvVendorID = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), pgInvoices, "cmbInvVendorID", 10, 50, 300);
			grdInvItems = fp_Place(new Infragistics.Win.UltraWinGrid.UltraGrid { MultiSelect = false }, pgInvoices, "grdInvItems", 10, 80, 560, 250);

			UltraTabPageControl7 = fp_Place(new Infragistics.Win.UltraWinTabControl.UltraTabPageControl { Text = "Projects" }, tabSettings, "Projects", 0, 0, 0);
			Label17 = fp_Place(new System.Windows.Forms.Label { Text = "QB classes of projects (left) and items (right): the default class, then a class for the rows selected." }, UltraTabPageControl7, "Label17", 10, 10, 560, 36);
			cmbClassProjects = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl7, "cmbClassProjects", 10, 50, 270);
			cmbClassItems = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl7, "cmbClassItems", 300, 50, 270);
			grdProjects = fp_Place(new Infragistics.Win.UltraWinGrid.UltraGrid(), UltraTabPageControl7, "grdProjects", 10, 80, 270, 220);
			grdItems = fp_Place(new Infragistics.Win.UltraWinGrid.UltraGrid(), UltraTabPageControl7, "grdItems", 300, 80, 270, 220);
			cmbClassPG = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl7, "cmbClassPG", 10, 310, 270);
			cmbClassIG = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl7, "cmbClassIG", 300, 310, 270);

			UltraTabPageControl8 = fp_Place(new Infragistics.Win.UltraWinTabControl.UltraTabPageControl { Text = "Items" }, tabSettings, "Items", 0, 0, 0);
			lblPAInfo = fp_Place(new System.Windows.Forms.Label { Text = "Project and project group for time sent to QB, and its service items 1 to 12." }, UltraTabPageControl8, "lblPAInfo", 10, 10, 560, 36);
			cmbPAProject = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAProject", 10, 50, 270);
			cmbPAPG = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAPG", 300, 50, 270);
			cmbPAItem1 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem1", 10, 90, 270);
			cmbPAItem2 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem2", 10, 120, 270);
			cmbPAItem3 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem3", 10, 150, 270);
			cmbPAItem4 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem4", 10, 180, 270);
			cmbPAItem5 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem5", 10, 210, 270);
			cmbPAItem6 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem6", 10, 240, 270);
			cmbPAItem7 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem7", 300, 90, 270);
			cmbPAItem8 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem8", 300, 120, 270);
			cmbPAItem9 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem9", 300, 150, 270);
			cmbPAItem10 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem10", 300, 180, 270);
			cmbPAItem11 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem11", 300, 210, 270);
			cmbPAItem12 = fp_Place(new Infragistics.Win.UltraWinGrid.UltraCombo(), UltraTabPageControl8, "cmbPAItem12", 300, 240, 270);
		}
	}
}
