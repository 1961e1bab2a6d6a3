/*
 * Drives frmSettings through xUnit against the stub QB request processor, which the
 * QB_COMPANY_FILE environment variable points at a sample company file. Open sets that variable,
 * shows the form and pumps messages; Get reads the form's private controls by reflection; Raise
 * calls a control's protected On... method to stand in for a user action. The tests share
 * process-wide state: that environment variable and the per-user settings the form saves when it
 * closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AOQBClient2016Net;
using Infragistics.Win.UltraWinGrid;
using Xunit;

// Runs on the database of db/setup.sh and the sample company file of stubs/.
public class frmSettingsTests
{
	/// <summary>
	/// CodeBase is a URI, so it goes through Uri to get a local path; the sample file is looked up
	/// next to the test assembly.
	/// </summary>
	static readonly string s_CompanyFile = Path.Combine(Path.GetDirectoryName(new Uri(typeof(frmSettingsTests).Assembly.CodeBase).LocalPath), "SampleCompany.xml");

	static frmSettings Open(string strCompanyFile = null)
	{
		// Set before the form is created, since the stub's BeginSession reads the variable when a
		// session begins; a null argument falls back to the sample file.
		Environment.SetEnvironmentVariable("QB_COMPANY_FILE", strCompanyFile ?? s_CompanyFile);
		frmSettings f = new frmSettings();
		f.Show();
		// Lets queued window messages run so the form has finished showing, and the grids have
		// bound, before the asserts read them.
		Application.DoEvents();
		return f;
	}

	/// <summary>
	/// A wrong field name makes GetField return null, and the call then throws instead of failing
	/// an assert.
	/// </summary>
	static T Get<T>(frmSettings f, string strField) => (T)typeof(frmSettings).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

	/// <summary>
	/// Only non-public instance methods are matched, looked up on the control's runtime type, and
	/// each gets EventArgs.Empty as its argument.
	/// </summary>
	static void Raise(Control ctl, string strOnEvent) => ctl.GetType().GetMethod(strOnEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctl, new object[] { EventArgs.Empty });

	[Fact]
	public void OpeningShowsTheCompanyAndTheLists()
	{
		frmSettings f = Open();
		try {
			Assert.StartsWith("AO Office - ", f.Text);
			Assert.Equal(s_CompanyFile, Get<TextBox>(f, "txtQBDB").Text);
			TreeNode objSend = Get<Infragistics.Win.UltraWinTree.UltraTree>(f, "tvMain").ActiveNode;
			Assert.Equal("Send", objSend.Name);
			Assert.Equal(new[] { "Employees", "Contacts", "Invoices", "Projects", "Items" }, objSend.Nodes.Cast<TreeNode>().Select(n => n.Name));
			Assert.Equal("Employees", Get<TabControl>(f, "tabSettings").SelectedTab.Name);
			UltraGrid grdInvItems = Get<UltraGrid>(f, "grdInvItems");
			Assert.Equal(0, grdInvItems.CurrentCell.RowIndex);
			Assert.True(grdInvItems.Rows[0].Selected);
			Assert.Equal(new[] { "Blueprint Paper", "Model Kit" }, grdInvItems.Rows.Select(r => r.Cells["FullName"].Value));
			Assert.Equal(3, Get<UltraCombo>(f, "_cmbClassPG").Items.Count);
			Assert.Equal(4, Get<UltraGrid>(f, "_grdProjects").Rows.Count);
			Assert.False(Get<UltraGrid>(f, "_grdProjects").Columns["ProjectID"].Visible);
			Assert.Equal(4, Get<UltraCombo>(f, "_cmbPAPG").Items.Count);
			Assert.Equal("City Print Shop", Get<UltraCombo>(f, "_cmbInvVendorID").GetItemText(Get<UltraCombo>(f, "_cmbInvVendorID").Items[0]));
		} finally {
			f.Close();
		}
		// A company with no inventory items opens too, with the inventory grid empty.
		XDocument objCompany = XDocument.Load(s_CompanyFile);
		objCompany.Root.Elements("ItemInventoryRet").Remove();
		string strNoInventory = Path.Combine(Path.GetTempPath(), "NoInventory.xml");
		objCompany.Save(strNoInventory);
		f = Open(strNoInventory);
		try {
			Assert.Empty(Get<UltraGrid>(f, "grdInvItems").Rows);
			Assert.Equal("Employees", Get<TabControl>(f, "tabSettings").SelectedTab.Name);
		} finally {
			f.Close();
		}
	}

	[Fact]
	public void ClosingSavesTheBoundsAndReopeningRestoresThem()
	{
		frmSettings f = Open();
		// Closing saves these bounds; the next Open gets them back from the saved settings.
		f.SetBounds(40, 30, 700, 500);
		f.Close();
		f = Open();
		Assert.Equal(new System.Drawing.Rectangle(40, 30, 700, 500), f.Bounds);
		f.Close();
		// Mono's X11 driver reports every window as Normal, so the State that FormClosed stores for a
		// maximized window is written here; a window manager (openbox in the README) then maximizes it.
		Microsoft.VisualBasic.Interaction.SaveSetting("AOQB2016", "frmSettings", "State", "2");
		f = Open();
		// Maximizing waits on the window manager, so the loop polls up to 20 times with 100 ms
		// sleeps, about two seconds, until the width reaches the working area.
		for (int i = 0; i < 20 && f.Width < Screen.PrimaryScreen.WorkingArea.Width; i++) {
			Application.DoEvents();
			System.Threading.Thread.Sleep(100);
		}
		Assert.True(f.Width >= Screen.PrimaryScreen.WorkingArea.Width);
		f.Close();
	}

	[Fact]
	public void AClassPickedForSelectedRowsLandsInTheirCells()
	{
		frmSettings f = Open();
		try {
			UltraGrid grdProjects = Get<UltraGrid>(f, "_grdProjects");
			UltraCombo cmbClassPG = Get<UltraCombo>(f, "_cmbClassPG");
			// Selection is cleared first so only rows 1 and 3 take the class; closing the
			// drop-down then writes the class at index 1, Interiors, into each selected row, and
			// rows 0 and 2 keep theirs.
			grdProjects.Selected.Rows.Clear();
			grdProjects.Rows[1].Selected = true;
			grdProjects.Rows[3].Selected = true;
			cmbClassPG.SelectedIndex = 1;
			Raise(cmbClassPG, "OnDropDownClosed");
			Assert.Equal(new[] { "Architecture", "Interiors", "Landscape", "Interiors" }, grdProjects.Rows.Select(r => r.Cells["QBClass"].Value as string));
			Assert.True(Get<bool>(f, "fb_DataHasChanged"));

			// Text that names no class is cleared when focus leaves.
			cmbClassPG.Text = "Nonesuch";
			Raise(cmbClassPG, "OnLostFocus");
			Assert.Equal("", cmbClassPG.Text);

			// Typed text that matches a class is taken as if picked from the list.
			UltraGrid grdItems = Get<UltraGrid>(f, "_grdItems");
			UltraCombo cmbClassIG = Get<UltraCombo>(f, "_cmbClassIG");
			grdItems.Selected.Rows.Clear();
			grdItems.Rows[2].Selected = true;
			// Lower-case text still matches, and the combo then shows the class's own spelling;
			// only the selected row 2 changes, and row 1 keeps its null.
			cmbClassIG.Text = "landscape";
			Raise(cmbClassIG, "OnLostFocus");
			Assert.Equal("Landscape", cmbClassIG.Text);
			Assert.Equal(new[] { "Architecture", null, "Landscape" }, grdItems.Rows.Select(r => r.Cells["QBClass"].Value as string));
		} finally {
			f.Close();
		}
	}

	[Fact]
	public void ContactTypesPickedInTheDropDownShowInTheTextBox()
	{
		frmSettings f = Open();
		try {
			Infragistics.Win.UltraWinEditors.UltraTextEditor txtConType = Get<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "_txtConType");
			UltraGrid grdConType = Get<UltraGrid>(f, "_grdConType");
			Button btnDropDown = txtConType.Controls.OfType<Button>().Single();
			// The first click shows the grid and the second hides it, which raises
			// AfterEditorButtonCloseUp; the stub hands selected rows back sorted by index, so
			// picking row 2 before row 0 still yields Client first.
			Raise(btnDropDown, "OnClick");
			grdConType.Selected.Rows.Clear();
			grdConType.Rows[2].Selected = true;
			grdConType.Rows[0].Selected = true;
			Raise(btnDropDown, "OnClick");
			Assert.Equal("Client, Contractor", txtConType.Text);
		} finally {
			f.Close();
		}
	}

	[Fact]
	public void TheBridgeConnectsOnceAndNotWithNoCompanyOpen()
	{
		Environment.SetEnvironmentVariable("QB_COMPANY_FILE", s_CompanyFile);
		AOQBClient2016.CAOQBBridge objQB = new AOQBClient2016.CAOQBBridge { IsSilentMode = true };
		Assert.True(objQB.ConnectToQB(true));
		// 26 is the MajorVersion of the Host record in the sample file, read while connecting.
		Assert.Equal(26, objQB.QBHostVer);
		Environment.SetEnvironmentVariable("QB_COMPANY_FILE", null);
		// A ticket is already held, so connecting returns true at once without reading the
		// variable; after disconnecting, BeginSession throws for the missing file and ConnectToQB
		// returns false, silently.
		Assert.True(objQB.ConnectToQB(true));
		objQB.ConnectToQB(false);
		Assert.False(objQB.ConnectToQB(true));
	}
}
