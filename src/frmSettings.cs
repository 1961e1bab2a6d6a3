/*
 * Runs a settings form that connects to QB through a CAOQBBridge and to the global database
 * connection in mdlGProc, fills its combos and grids from QB lists and database tables, and
 * records whether the user changed any choice. On load it connects, restores the saved window
 * bounds, builds the tree from the tab pages, floods every list, then selects the Employees tab
 * and the Send node. On close it disconnects and writes window bounds and state back through
 * gf_SaveRegSetting. Each control property rewires its event handlers when a control is assigned,
 * which lets several controls share one handler. The shared flags blnIsLoading and
 * fb_DataHasChanged decide whether a change counts as a user edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace AOQBClient2016Net
{
	public partial class frmSettings : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Assigning the control first detaches cmbPayroll_InitializeLayout from the old control
		/// and then attaches it to the new one, so a replaced or nulled control keeps no stale or
		/// doubled subscription; Synchronized makes the setter lock the form instance. The other
		/// control properties below follow the same pattern.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPayrollItems2 {
			get { return _cmbPayrollItems2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// A new delegate is built on every set, but -= still removes the earlier
				// subscription because delegates over the same method and target compare equal.
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPayroll_InitializeLayout;
				if (_cmbPayrollItems2 != null) {
					_cmbPayrollItems2.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPayrollItems2 = value;
				if (_cmbPayrollItems2 != null) {
					_cmbPayrollItems2.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// This tab page has no handlers, so the setter only stores it.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UltraTabPageControl7 {
			get { return _UltraTabPageControl7; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_UltraTabPageControl7 = value;
			}
		}
		/// <summary>
		/// Both handlers move together: the old grid loses InitializeLayout and AfterSelectChange
		/// before the new grid gains them.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdProjects {
			get { return _grdProjects; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = grdProjects_InitializeLayout;
				Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler AfterSelectChange_EventHandler = grdProjects_AfterSelectChange;
				if (_grdProjects != null) {
					_grdProjects.InitializeLayout -= InitializeLayout_EventHandler;
					_grdProjects.AfterSelectChange -= AfterSelectChange_EventHandler;
				}
				_grdProjects = value;
				if (_grdProjects != null) {
					_grdProjects.InitializeLayout += InitializeLayout_EventHandler;
					_grdProjects.AfterSelectChange += AfterSelectChange_EventHandler;
				}
			}
		}
		/// <summary>
		/// cmbClassItems reuses the layout handler of cmbClassProjects; both are bound to the Class
		/// list and hide its ListID.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbClassItems {
			get { return _cmbClassItems; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbClassProjects_InitializeLayout;
				if (_cmbClassItems != null) {
					_cmbClassItems.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbClassItems = value;
				if (_cmbClassItems != null) {
					_cmbClassItems.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// grdItems reuses both grdProjects handlers; grdProjects_InitializeLayout checks the
		/// sender to hide ItemID instead of ProjectID.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdItems {
			get { return _grdItems; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = grdProjects_InitializeLayout;
				Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler AfterSelectChange_EventHandler = grdProjects_AfterSelectChange;
				if (_grdItems != null) {
					_grdItems.InitializeLayout -= InitializeLayout_EventHandler;
					_grdItems.AfterSelectChange -= AfterSelectChange_EventHandler;
				}
				_grdItems = value;
				if (_grdItems != null) {
					_grdItems.InitializeLayout += InitializeLayout_EventHandler;
					_grdItems.AfterSelectChange += AfterSelectChange_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbClassProjects {
			get { return _cmbClassProjects; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbClassProjects_InitializeLayout;
				if (_cmbClassProjects != null) {
					_cmbClassProjects.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbClassProjects = value;
				if (_cmbClassProjects != null) {
					_cmbClassProjects.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// This combo is bound to the Vendor list; cmbACInc_InitializeLayout hides that list's
		/// ListID column.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbInvVendorID {
			get { return _cmbInvVendorID; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbACInc_InitializeLayout;
				if (_cmbInvVendorID != null) {
					_cmbInvVendorID.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbInvVendorID = value;
				if (_cmbInvVendorID != null) {
					_cmbInvVendorID.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UltraTabPageControl8 {
			get { return _UltraTabPageControl8; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_UltraTabPageControl8 = value;
			}
		}
		/// <summary>
		/// cmbPAPG shares all three handlers with cmbPAProject; cmbPAProject_LostFocus works on its
		/// sender, so each of the two combos matches its own typed text.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAPG {
			get { return _cmbPAPG; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler LostFocus_EventHandler = cmbPAProject_LostFocus;
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAProject_InitializeLayout;
				System.EventHandler AfterCloseUp_EventHandler = cmbPAProject_AfterCloseUp;
				if (_cmbPAPG != null) {
					_cmbPAPG.LostFocus -= LostFocus_EventHandler;
					_cmbPAPG.InitializeLayout -= InitializeLayout_EventHandler;
					_cmbPAPG.AfterCloseUp -= AfterCloseUp_EventHandler;
				}
				_cmbPAPG = value;
				if (_cmbPAPG != null) {
					_cmbPAPG.LostFocus += LostFocus_EventHandler;
					_cmbPAPG.InitializeLayout += InitializeLayout_EventHandler;
					_cmbPAPG.AfterCloseUp += AfterCloseUp_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAProject {
			get { return _cmbPAProject; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler LostFocus_EventHandler = cmbPAProject_LostFocus;
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAProject_InitializeLayout;
				System.EventHandler AfterCloseUp_EventHandler = cmbPAProject_AfterCloseUp;
				if (_cmbPAProject != null) {
					_cmbPAProject.LostFocus -= LostFocus_EventHandler;
					_cmbPAProject.InitializeLayout -= InitializeLayout_EventHandler;
					_cmbPAProject.AfterCloseUp -= AfterCloseUp_EventHandler;
				}
				_cmbPAProject = value;
				if (_cmbPAProject != null) {
					_cmbPAProject.LostFocus += LostFocus_EventHandler;
					_cmbPAProject.InitializeLayout += InitializeLayout_EventHandler;
					_cmbPAProject.AfterCloseUp += AfterCloseUp_EventHandler;
				}
			}
		}
		/// <summary>
		/// All twelve PA item combos share cmbPAItem1_InitializeLayout, since each is bound to the
		/// same ItemService list.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem10 {
			get { return _cmbPAItem10; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem10 != null) {
					_cmbPAItem10.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem10 = value;
				if (_cmbPAItem10 != null) {
					_cmbPAItem10.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem9 {
			get { return _cmbPAItem9; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem9 != null) {
					_cmbPAItem9.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem9 = value;
				if (_cmbPAItem9 != null) {
					_cmbPAItem9.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem8 {
			get { return _cmbPAItem8; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem8 != null) {
					_cmbPAItem8.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem8 = value;
				if (_cmbPAItem8 != null) {
					_cmbPAItem8.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem7 {
			get { return _cmbPAItem7; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem7 != null) {
					_cmbPAItem7.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem7 = value;
				if (_cmbPAItem7 != null) {
					_cmbPAItem7.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem6 {
			get { return _cmbPAItem6; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem6 != null) {
					_cmbPAItem6.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem6 = value;
				if (_cmbPAItem6 != null) {
					_cmbPAItem6.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem5 {
			get { return _cmbPAItem5; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem5 != null) {
					_cmbPAItem5.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem5 = value;
				if (_cmbPAItem5 != null) {
					_cmbPAItem5.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem4 {
			get { return _cmbPAItem4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem4 != null) {
					_cmbPAItem4.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem4 = value;
				if (_cmbPAItem4 != null) {
					_cmbPAItem4.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem3 {
			get { return _cmbPAItem3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem3 != null) {
					_cmbPAItem3.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem3 = value;
				if (_cmbPAItem3 != null) {
					_cmbPAItem3.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem2 {
			get { return _cmbPAItem2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem2 != null) {
					_cmbPAItem2.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem2 = value;
				if (_cmbPAItem2 != null) {
					_cmbPAItem2.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem1 {
			get { return _cmbPAItem1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem1 != null) {
					_cmbPAItem1.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem1 = value;
				if (_cmbPAItem1 != null) {
					_cmbPAItem1.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// The two filter combos have no handlers and fp_FloodOtherCombos does not bind them.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbFilter4b {
			get { return _cmbFilter4b; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_cmbFilter4b = value;
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbFilter4a {
			get { return _cmbFilter4a; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				_cmbFilter4a = value;
			}
		}
		/// <summary>
		/// Payroll combos 2, 10 and 11 share cmbPayroll_InitializeLayout and are all bound to the
		/// PayrollItemWage list.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPayrollItems11 {
			get { return _cmbPayrollItems11; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPayroll_InitializeLayout;
				if (_cmbPayrollItems11 != null) {
					_cmbPayrollItems11.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPayrollItems11 = value;
				if (_cmbPayrollItems11 != null) {
					_cmbPayrollItems11.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPayrollItems10 {
			get { return _cmbPayrollItems10; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPayroll_InitializeLayout;
				if (_cmbPayrollItems10 != null) {
					_cmbPayrollItems10.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPayrollItems10 = value;
				if (_cmbPayrollItems10 != null) {
					_cmbPayrollItems10.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// Closing this combo's dropdown or leaving it writes the chosen class into the selected
		/// rows of grdProjects.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbClassPG {
			get { return _cmbClassPG; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler LostFocus_EventHandler = cmbClassPG_LostFocus;
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbClassPG_InitializeLayout;
				System.EventHandler AfterCloseUp_EventHandler = cmbClassPG_AfterCloseUp;
				if (_cmbClassPG != null) {
					_cmbClassPG.LostFocus -= LostFocus_EventHandler;
					_cmbClassPG.InitializeLayout -= InitializeLayout_EventHandler;
					_cmbClassPG.AfterCloseUp -= AfterCloseUp_EventHandler;
				}
				_cmbClassPG = value;
				if (_cmbClassPG != null) {
					_cmbClassPG.LostFocus += LostFocus_EventHandler;
					_cmbClassPG.InitializeLayout += InitializeLayout_EventHandler;
					_cmbClassPG.AfterCloseUp += AfterCloseUp_EventHandler;
				}
			}
		}
		/// <summary>
		/// cmbClassIG borrows the layout handler of cmbClassPG, but its own LostFocus and
		/// AfterCloseUp handlers target grdItems instead of grdProjects.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbClassIG {
			get { return _cmbClassIG; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler LostFocus_EventHandler = cmbClassIG_LostFocus;
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbClassPG_InitializeLayout;
				System.EventHandler AfterCloseUp_EventHandler = cmbClassIG_AfterCloseUp;
				if (_cmbClassIG != null) {
					_cmbClassIG.LostFocus -= LostFocus_EventHandler;
					_cmbClassIG.InitializeLayout -= InitializeLayout_EventHandler;
					_cmbClassIG.AfterCloseUp -= AfterCloseUp_EventHandler;
				}
				_cmbClassIG = value;
				if (_cmbClassIG != null) {
					_cmbClassIG.LostFocus += LostFocus_EventHandler;
					_cmbClassIG.InitializeLayout += InitializeLayout_EventHandler;
					_cmbClassIG.AfterCloseUp += AfterCloseUp_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem11 {
			get { return _cmbPAItem11; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem11 != null) {
					_cmbPAItem11.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem11 = value;
				if (_cmbPAItem11 != null) {
					_cmbPAItem11.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbPAItem12 {
			get { return _cmbPAItem12; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = cmbPAItem1_InitializeLayout;
				if (_cmbPAItem12 != null) {
					_cmbPAItem12.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_cmbPAItem12 = value;
				if (_cmbPAItem12 != null) {
					_cmbPAItem12.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// grdConType lists contact types; txtConType_AfterEditorButtonCloseUp reads its selected
		/// rows.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid grdConType {
			get { return _grdConType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout_EventHandler = grdConType_InitializeLayout;
				if (_grdConType != null) {
					_grdConType.InitializeLayout -= InitializeLayout_EventHandler;
				}
				_grdConType = value;
				if (_grdConType != null) {
					_grdConType.InitializeLayout += InitializeLayout_EventHandler;
				}
			}
		}
		/// <summary>
		/// Only the dropdown close of the editor button is handled; the text is rebuilt from
		/// grdConType each time.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConType {
			get { return _txtConType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				Infragistics.Win.UltraWinEditors.EditorButtonEventHandler AfterEditorButtonCloseUp_EventHandler = txtConType_AfterEditorButtonCloseUp;
				if (_txtConType != null) {
					_txtConType.AfterEditorButtonCloseUp -= AfterEditorButtonCloseUp_EventHandler;
				}
				_txtConType = value;
				if (_txtConType != null) {
					_txtConType.AfterEditorButtonCloseUp += AfterEditorButtonCloseUp_EventHandler;
				}
			}
		}

		/// <summary>
		/// blnIsLoading is set before InitializeComponent runs, so grid selection changes are not
		/// counted as edits until frmSettings_Load clears the flag.
		/// </summary>
		public frmSettings()
		{
			FormClosed += frmSettings_FormClosed;
			Load += frmSettings_Load;

			blnIsLoading = true;
			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Releases both connections and stores window placement under section AOQB2016 with the
		/// form's Name as key.
		/// </summary>
		private void frmSettings_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try {
				// Only an open connection is closed; a connection that failed to open in
				// frmSettings_Load is left alone.
				if (mdlGProc.cnGlobal.State == System.Data.ConnectionState.Open) {
					mdlGProc.cnGlobal.Close();
				}
				// The registry saves below share this try, so an exception from the disconnect
				// skips them.
				objQB.ConnectToQB(false);
				objQB = null;

				string s_Section = "";
				string s_Name = "";
				string s_Setting = "";
				object vnt_Setting = null;
				// gf_SaveRegSetting takes every argument by reference, which is why each value is
				// first placed in a local.
				if (WindowState != FormWindowState.Maximized) {
					// Save location
					s_Section = "AOQB2016";
					s_Name = this.Name;
					s_Setting = "Top";
					vnt_Setting = Top;
					mdlGProc.gf_SaveRegSetting(ref s_Section, ref s_Name, ref s_Setting, ref vnt_Setting);
					// Save size
					s_Section = "AOQB2016";
					s_Name = this.Name;
					s_Setting = "Height";
					vnt_Setting = Height;
					mdlGProc.gf_SaveRegSetting(ref s_Section, ref s_Name, ref s_Setting, ref vnt_Setting);
					s_Section = "AOQB2016";
					s_Name = this.Name;
					s_Setting = "Width";
					vnt_Setting = Width;
					mdlGProc.gf_SaveRegSetting(ref s_Section, ref s_Name, ref s_Setting, ref vnt_Setting);
					// Save position
					s_Section = "AOQB2016";
					s_Name = this.Name;
					s_Setting = "Left";
					vnt_Setting = Left;
					mdlGProc.gf_SaveRegSetting(ref s_Section, ref s_Name, ref s_Setting, ref vnt_Setting);
					s_Section = "AOQB2016";
					s_Name = this.Name;
					s_Setting = "State";
					// State "0" means normal; frmSettings_Load maximizes only when the stored
					// State equals "2".
					vnt_Setting = "0";
					mdlGProc.gf_SaveRegSetting(ref s_Section, ref s_Name, ref s_Setting, ref vnt_Setting);
				} else if (WindowState == FormWindowState.Maximized) {
					s_Section = "AOQB2016";
					s_Name = this.Name;
					s_Setting = "State";
					vnt_Setting = "2";
					mdlGProc.gf_SaveRegSetting(ref s_Section, ref s_Name, ref s_Setting, ref vnt_Setting);
				}
			} catch (Exception ex) {
				// Any error while closing is recorded and cleared without being shown.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The order matters: connect first, restore bounds, build the tree, flood the lists, then
		/// reset the change flag last so that binding and default selection do not count as edits.
		/// </summary>
		private void frmSettings_Load(System.Object sender, System.EventArgs e)
		{
			// Default left and top, filled by gp_GetDefaultXY and used only when the registry has
			// no saved position.
			int l = 0;
			int t = 0;

			// The form is hidden while it is filled.
			this.Visible = false;
			Cursor.Current = Cursors.WaitCursor;

			// Cleared here and set by the connect step or by any failing list load.
			m_blnErrOccured = false;

			// Fill AppName
			this.Text = mdlGProc.gs_AppName + " - QuickBooks Integration Settings";
			// Each of these labels has a fixed product name in its designer text replaced by
			// gs_AppName.
			Label10.Text = Label10.Text.Replace("ArchiOffice", mdlGProc.gs_AppName);
			Label11.Text = Label11.Text.Replace("ArchiOffice", mdlGProc.gs_AppName);
			Label14.Text = Label14.Text.Replace("ArchiOffice", mdlGProc.gs_AppName);
			Label17.Text = Label17.Text.Replace("ArchiOffice", mdlGProc.gs_AppName);
			lblPAInfo.Text = lblPAInfo.Text.Replace("ArchiOffice", mdlGProc.gs_AppName);

			// Connect to QB
			try {
				// The bridge is configured before ConnectToQB(true) is called; a failure anywhere
				// in this block leaves objQB set or null depending on where it threw.
				objQB = new AOQBClient2016.CAOQBBridge();
				objQB.UseBQSTable = true;
				objQB.ConnectString = mdlGProc.g_strConnectString;
				objQB.SetAppName = mdlGProc.gs_AppName;
				objQB.IsQBSingleMode = false;
				objQB.IsSilentMode = false;
				objQB.UsePreferencesBQ = true;
				objQB.ConnectToQB(true);
				mdlGProc.gs_Country = objQB.QBCountry2008;
				// Open AOConnection
				mdlGProc.gp_cnGlobal(true);
			} catch (Exception ex) {
				// A failed connect is reported through gp_ExceptionHandler but loading goes on, so
				// the form still opens with whatever lists can be fetched.
				ProjectData.SetProjectError(ex);
				m_blnErrOccured = true;
				mdlGProc.gp_ExceptionHandler(ref ex, false);
				ProjectData.ClearProjectError();
			} finally {
				// blnIsLoading is cleared here, before the lists are bound, so selection changes
				// raised during binding do set fb_DataHasChanged; the reset near the end of this
				// method undoes them.
				blnIsLoading = false;
			}

			// Set the tab
			mdlGProc.gp_SetTabs(tabSettings);
			// Position
			mdlGProc.gp_GetDefaultXY(Width, Height, ref l, ref t);
			// Any stored State other than "2" restores saved bounds, each falling back to a
			// default; on a first run with nothing stored, the form gets left l, top t and its
			// current Width and Height.
			if (Conversions.ToBoolean(Operators.ConditionalCompareObjectNotEqual(mdlGProc.gf_GetRegSetting("AOQB2016", this.Name, "State", "0"), "2", false))) {
				this.SetBounds(Conversions.ToInteger(mdlGProc.gf_GetRegSetting("AOQB2016", this.Name, "Left", Conversions.ToString(l))), Conversions.ToInteger(mdlGProc.gf_GetRegSetting("AOQB2016", this.Name, "Top", Conversions.ToString(t))), Conversions.ToInteger(mdlGProc.gf_GetRegSetting("AOQB2016", this.Name, "Width", Conversions.ToString(Width))), Conversions.ToInteger(mdlGProc.gf_GetRegSetting("AOQB2016", this.Name, "Height", Conversions.ToString(Height))));
				// Lets pending messages run so the new bounds are applied before the lists are
				// filled.
				Application.DoEvents();
			} else {
				// A stored State of "2" skips the bounds and opens maximized.
				WindowState = FormWindowState.Maximized;
			}


			// Populate tvMain
			FilltvMain();


			// Shows the executing assembly's file version, as in "Version " followed by that
			// FileVersion.
			lblVersion.Text = "Version " + FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

			// Get settings from quickbooks
			if (objQB != null && objQB.ConnectToQB(true)) {
				// Runs only when objQB was created and a second ConnectToQB(true) returns true;
				// otherwise m_intQBHostVer and fs_CompanyFileName keep their defaults.
				m_intQBHostVer = objQB.QBHostVer;
				fs_CompanyFileName = objQB.QBDB;
			}

			chkIgnoreLastSync.Visible = true;

			Cursor.Current = Cursors.WaitCursor;
			// A value already in txtQBDB is kept; the company file name is used only when the box
			// is empty.
			if (Operators.CompareString(txtQBDB.Text, "", false) == 0) {
				txtQBDB.Text = fs_CompanyFileName;
			}

			// Cleared before flooding and again after the default selections below.
			fb_DataHasChanged = false;
			// Binds every combo and grid; each list that fails is reported and the rest still
			// load.
			fp_FloodOtherCombos();

			// Opens the tab keyed "Employees" by default.
			LstModulesClick("Employees");

			// set tree focus
			tvMain.Focus();
			tvMain.Select();
			// Selects the root node added by FilltvMain under key "Send".
			tvMain.ActiveNode = tvMain.Nodes["Send"];
			tvMain.Nodes["Send"].Selected = true;

			// set focus to first inventory item
			grdInvItems.Selected.Rows.Clear();
			// Any selection left by binding is cleared before the first row is chosen.
			grdInvItems.ActiveRow = null;
			// The first row is picked only when grdInvItems has one; a company without inventory
			// items leaves the grid empty.
			if (grdInvItems.Rows.Count > 0) {
				grdInvItems.Rows[0].Activate();
				grdInvItems.Rows[0].Selected = true;
			}

			// Resets the flag after binding and the default selections, which may have set it once
			// blnIsLoading was cleared.
			fb_DataHasChanged = false;
			this.Visible = false;
			Cursor.Current = Cursors.Default;
		}


		/// <summary>
		/// QB bridge opened in frmSettings_Load and released and nulled in frmSettings_FormClosed;
		/// null if its construction failed.
		/// </summary>
		private AOQBClient2016.CAOQBBridge objQB;
		/// <summary>
		/// True from construction until the connect step of frmSettings_Load finishes; while true,
		/// grid selection changes are not counted as edits.
		/// </summary>
		private bool blnIsLoading;
		/// <summary>
		/// Set when connecting or any list load fails.
		/// </summary>
		private bool m_blnErrOccured;
		/// <summary>
		/// QB host version, read only after a successful second connect.
		/// </summary>
		private int m_intQBHostVer;
		/// <summary>
		/// Company file from the bridge, used to fill an empty txtQBDB.
		/// </summary>
		private string fs_CompanyFileName;
		/// <summary>
		/// Set by selection and combo handlers when the user changes a choice; cleared at the end
		/// of loading.
		/// </summary>
		private bool fb_DataHasChanged;

		/// <summary>
		/// Adds a root node keyed "Send" and, under it, one child per tab page, using the page's
		/// Name as key and its Text as caption.
		/// </summary>
		private void FilltvMain()
		{
			Infragistics.Win.UltraWinTree.UltraTreeNode objNode = tvMain.Nodes.Add("Send", "Send to QB");
			foreach (System.Windows.Forms.TabPage objPage in tabSettings.Tabs) {
				objNode.Nodes.Add(objPage.Name, objPage.Text);
			}
		}

		/// <summary>
		/// Each list is passed as a function so it is fetched inside fp_FloodList's try; a failing
		/// fetch, for example with objQB null after a failed connect, is reported without stopping
		/// the lists after it.
		/// </summary>
		private void fp_FloodOtherCombos()
		{
			fp_FloodList(() => objQB.GetQBList("Class"), cmbClassProjects, cmbClassItems, cmbClassPG, cmbClassIG);
			fp_FloodList(() => objQB.GetQBList("PayrollItemWage"), cmbPayrollItems2, cmbPayrollItems10, cmbPayrollItems11);
			fp_FloodList(() => objQB.GetQBList("ItemService"), cmbPAItem1, cmbPAItem2, cmbPAItem3, cmbPAItem4, cmbPAItem5, cmbPAItem6, cmbPAItem7, cmbPAItem8, cmbPAItem9, cmbPAItem10, cmbPAItem11, cmbPAItem12);
			fp_FloodList(() => objQB.GetQBList("ItemInventory"), grdInvItems);
			fp_FloodList(() => objQB.GetQBList("Vendor"), cmbInvVendorID);
			// One Projects table feeds a grid and two combos; each control still gets its own
			// copy.
			fp_FloodList(() => mdlGProc.gf_GetDataTable("SELECT * FROM \"Projects\" ORDER BY \"ProjectName\""), grdProjects, cmbPAProject, cmbPAPG);
			fp_FloodList(() => mdlGProc.gf_GetDataTable("SELECT * FROM \"Items\" ORDER BY \"ItemName\""), grdItems);
			fp_FloodList(() => mdlGProc.gf_GetDataTable("SELECT * FROM \"ContactTypes\" ORDER BY \"ContactType\""), grdConType);
		}

		/// <summary>
		/// Binds each control to its own copy of the list; a combo shows the list's second column and
		/// takes its first (the key) as its value.
		/// </summary>
		private void fp_FloodList(System.Func<System.Data.DataTable> fn_GetList, params System.Windows.Forms.Control[] a_ctlList)
		{
			// A failure stops the loop, so controls earlier in a_ctlList stay bound and later ones
			// stay unbound.
			try {
				// The list is fetched once and copied per control.
				System.Data.DataTable dt = fn_GetList();
				foreach (System.Windows.Forms.Control ctl in a_ctlList) {
					if (ctl is Infragistics.Win.UltraWinGrid.UltraCombo cmb) {
						// The display column is set before DataSource so the combo binds with both
						// members known; a table with fewer than two columns throws here and lands
						// in the catch.
						cmb.DisplayMember = dt.Columns[1].ColumnName;
						cmb.ValueMember = dt.Columns[0].ColumnName;
						// A separate copy per control keeps each control's selection and edits
						// apart from the others sharing the list.
						cmb.DataSource = dt.Copy();
					} else {
						((Infragistics.Win.UltraWinGrid.UltraGrid)ctl).DataSource = dt.Copy();
					}
				}
			} catch (Exception ex) {
				// Any control that is neither an UltraCombo nor an UltraGrid fails the cast above
				// and is reported here like a failed fetch.
				ProjectData.SetProjectError(ex);
				m_blnErrOccured = true;
				mdlGProc.gp_ExceptionHandler(ref ex, false);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The string is the tab's key; the tree node keys built by FilltvMain use the same page
		/// names.
		/// </summary>
		private void LstModulesClick(string strModule)
		{
			tabSettings.SelectedTab = tabSettings.Tabs[strModule];
		}

		/// <summary>
		/// Hides the key column of the PayrollItemWage list so only the display columns show.
		/// </summary>
		private void cmbPayroll_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ListID"].Hidden = true;
		}

		private void grdProjects_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Shared by grdProjects and grdItems: grdItems hides ItemID, any other sender hides
			// ProjectID.
			e.Layout.Bands[0].Columns[sender == grdItems ? "ItemID" : "ProjectID"].Hidden = true;
		}

		private void cmbClassProjects_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ListID"].Hidden = true;
		}

		private void cmbACInc_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ListID"].Hidden = true;
		}

		/// <summary>
		/// Shared by cmbPAProject and cmbPAPG, both bound to the Projects table.
		/// </summary>
		private void cmbPAProject_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ProjectID"].Hidden = true;
		}

		private void cmbPAItem1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ListID"].Hidden = true;
		}

		/// <summary>
		/// Shared by cmbClassPG and cmbClassIG, both bound to the Class list.
		/// </summary>
		private void cmbClassPG_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ListID"].Hidden = true;
		}

		private void grdConType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["ContactTypeID"].Hidden = true;
		}

		private void grdProjects_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			// Shared by grdProjects and grdItems; selections before loading ends are not counted.
			if (!blnIsLoading) {
				fb_DataHasChanged = true;
			}
		}

		private void cmbClassPG_AfterCloseUp(object sender, System.EventArgs e)
		{
			// Writes the class chosen in cmbClassPG into the selected project rows.
			fp_SetQBClass(grdProjects, cmbClassPG);
		}

		private void cmbClassIG_AfterCloseUp(object sender, System.EventArgs e)
		{
			fp_SetQBClass(grdItems, cmbClassIG);
		}

		/// <summary>
		/// Copies the combo's display text, not its key, into the QBClass cell of each selected
		/// row; with no rows selected nothing is written but fb_DataHasChanged is still set.
		/// </summary>
		private void fp_SetQBClass(Infragistics.Win.UltraWinGrid.UltraGrid grd, Infragistics.Win.UltraWinGrid.UltraCombo cmb)
		{
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in grd.Selected.Rows) {
				objRow.Cells["QBClass"].Value = cmb.Text;
			}
			fb_DataHasChanged = true;
		}

		/// <summary>
		/// Shared by cmbPAProject and cmbPAPG; a pick only marks the form changed.
		/// </summary>
		private void cmbPAProject_AfterCloseUp(object sender, System.EventArgs e)
		{
			fb_DataHasChanged = true;
		}

		private void cmbClassPG_LostFocus(object sender, System.EventArgs e)
		{
			fp_MatchComboText(cmbClassPG, cmbClassPG_AfterCloseUp);
		}

		private void cmbClassIG_LostFocus(object sender, System.EventArgs e)
		{
			fp_MatchComboText(cmbClassIG, cmbClassIG_AfterCloseUp);
		}

		private void cmbPAProject_LostFocus(object sender, System.EventArgs e)
		{
			// The sender is cast because this handler serves both cmbPAProject and cmbPAPG.
			fp_MatchComboText((Infragistics.Win.UltraWinGrid.UltraCombo)sender, cmbPAProject_AfterCloseUp);
		}

		/// <summary>
		/// Typed text that matches a row of the combo's list is taken as if picked from the list;
		/// text that matches none is cleared.
		/// </summary>
		private void fp_MatchComboText(Infragistics.Win.UltraWinGrid.UltraCombo cmb, System.EventHandler fn_AfterCloseUp)
		{
			// Relies on fp_FloodList having bound the combo to a DataTable; rows are scanned in
			// table order and the first match wins.
			foreach (System.Data.DataRow objRow in ((System.Data.DataTable)cmb.DataSource).Rows) {
				// The final true makes the comparison ignore case, so typed "admin" matches a row
				// whose display text is "Admin".
				if (Operators.CompareString(Conversions.ToString(objRow[cmb.DisplayMember]), cmb.Text, true) == 0) {
					// The key from the ValueMember column is stored as the combo's value.
					cmb.Value = objRow[cmb.ValueMember];
					// The close-up handler is called directly so typed text has the same effect as
					// a pick, such as updating QBClass in the selected grid rows.
					fn_AfterCloseUp(cmb, System.EventArgs.Empty);
					return;
				}
			}
			// No row matched, so the combo's value is cleared.
			cmb.Value = null;
		}

		private void txtConType_AfterEditorButtonCloseUp(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// Joins the ContactType of each selected grdConType row with ", "; rows "Client" and
			// "Consultant" give "Client, Consultant", and no selection gives an empty string.
			txtConType.Text = string.Join(", ", grdConType.Selected.Rows.Select(objRow => Conversions.ToString(objRow.Cells["ContactType"].Value)));
			fb_DataHasChanged = true;
		}

	}
}
