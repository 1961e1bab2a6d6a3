// Stand-ins for the Infragistics WinForms controls, which no registry here serves: each is built on the
// standard Windows Forms control nearest to it, with only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraGridColumn { public bool Hidden { get; set; } }
	public class UltraGridBand { public Dictionary<string, UltraGridColumn> Columns = new Dictionary<string, UltraGridColumn>(); }
	public class UltraGridLayout { public UltraGridBand[] Bands = { new UltraGridBand() }; }

	public class InitializeLayoutEventArgs : EventArgs
	{
		public UltraGridLayout Layout = new UltraGridLayout();
		public InitializeLayoutEventArgs(object objDataSource)
		{
			foreach (System.Data.DataColumn objCol in ((System.Data.DataTable)objDataSource).Columns) Layout.Bands[0].Columns[objCol.ColumnName] = new UltraGridColumn();
		}
	}
	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public class AfterSelectChangeEventArgs : EventArgs { }
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

	public class UltraGridRow
	{
		private readonly DataGridViewRow m_objRow;
		public UltraGridRow(DataGridViewRow objRow) { m_objRow = objRow; }
		public DataGridViewCellCollection Cells { get { return m_objRow.Cells; } }
		public bool Selected { get { return m_objRow.Selected; } set { m_objRow.Selected = value; } }
		public void Activate() { m_objRow.DataGridView.CurrentCell = m_objRow.Cells.Cast<DataGridViewCell>().First(c => c.Visible); }
	}

	public class SelectedRowsCollection : List<UltraGridRow>
	{
		private readonly DataGridView m_grd;
		public SelectedRowsCollection(DataGridView grd) : base(grd.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => new UltraGridRow(r))) { m_grd = grd; }
		public new void Clear() { m_grd.ClearSelection(); base.Clear(); }
	}
	public class SelectedObjects { public SelectedRowsCollection Rows; }

	// A grid bound to a DataTable, whole rows selected, with no new-row line.
	public class UltraGrid : DataGridView
	{
		public event InitializeLayoutEventHandler InitializeLayout;
		public event AfterSelectChangeEventHandler AfterSelectChange;

		public UltraGrid() { AllowUserToAddRows = false; SelectionMode = DataGridViewSelectionMode.FullRowSelect; }

		private UltraGridLayout m_objLayout = new UltraGridLayout();

		public new object DataSource {
			get { return base.DataSource; }
			set {
				base.DataSource = value;
				InitializeLayoutEventArgs e = new InitializeLayoutEventArgs(value);
				InitializeLayout?.Invoke(this, e);
				m_objLayout = e.Layout;
				ApplyLayout();
			}
		}

		// The grid makes its columns anew when it is first shown, so the layout is applied after each binding too.
		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e) { base.OnDataBindingComplete(e); ApplyLayout(); }
		private void ApplyLayout() { foreach (KeyValuePair<string, UltraGridColumn> kv in m_objLayout.Bands[0].Columns) Columns[kv.Key].Visible = !kv.Value.Hidden; }

		public new List<UltraGridRow> Rows { get { return base.Rows.Cast<DataGridViewRow>().Select(r => new UltraGridRow(r)).ToList(); } }
		public SelectedObjects Selected { get { return new SelectedObjects { Rows = new SelectedRowsCollection(this) }; } }
		public UltraGridRow ActiveRow { set { if (value == null) CurrentCell = null; else value.Activate(); } }

		protected override void OnSelectionChanged(EventArgs e) { base.OnSelectionChanged(e); AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs()); }
	}

	// A drop-down list; it shows the DisplayMember column only.
	public class UltraCombo : ComboBox
	{
		public event InitializeLayoutEventHandler InitializeLayout;
		public event EventHandler AfterCloseUp;

		public new object DataSource {
			get { return base.DataSource; }
			set { base.DataSource = value; SelectedIndex = -1; InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(value)); }
		}
		public object Value {
			get { return SelectedValue; }
			set { if (value == null) { SelectedIndex = -1; Text = ""; } else SelectedValue = value; }
		}

		protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); AfterCloseUp?.Invoke(this, e); }
	}
}

namespace Infragistics.Win.UltraWinTree
{
	public class TreeNodesCollection
	{
		private readonly TreeNodeCollection m_colNodes;
		public TreeNodesCollection(TreeNodeCollection colNodes) { m_colNodes = colNodes; }
		public UltraTreeNode Add(string strKey, string strText) { UltraTreeNode objNode = new UltraTreeNode { Name = strKey, Text = strText }; m_colNodes.Add(objNode); return objNode; }
		public UltraTreeNode this[string strKey] { get { return (UltraTreeNode)m_colNodes[strKey]; } }
	}

	public class UltraTreeNode : TreeNode
	{
		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
		/// <summary>
		/// Setting false does nothing in this stub, and true goes through the tree's single
		/// SelectedNode; UltraTree keeps a set of selected nodes, so there false deselects the
		/// node.
		/// </summary>
		public bool Selected { get { return IsSelected; } set { if (value) TreeView.SelectedNode = this; } }
	}

	public class UltraTree : TreeView
	{
		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }
		/// <summary>
		/// Here the active node is the tree's selected node; in UltraTree the active node and the
		/// selected nodes are kept apart.
		/// </summary>
		public UltraTreeNode ActiveNode { get { return (UltraTreeNode)SelectedNode; } set { SelectedNode = value; } }
	}
}

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// Here Tabs holds the TabPages themselves; in Infragistics, Tabs holds UltraTab objects, each
	/// with its own UltraTabPageControl.
	/// </summary>
	public class UltraTabControl : TabControl { public TabPageCollection Tabs { get { return TabPages; } } }
	public class UltraTabPageControl : TabPage { }
}

namespace Infragistics.Win.UltraWinEditors
{
	public class EditorButtonEventArgs : EventArgs { }
	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

	// A text box with a drop-down button: the button shows DropDownControl, and hides it again, which
	// raises AfterEditorButtonCloseUp.
	public class UltraTextEditor : UserControl
	{
		public event EditorButtonEventHandler AfterEditorButtonCloseUp;
		public Control DropDownControl;
		private readonly TextBox m_txt = new TextBox { Dock = DockStyle.Fill };

		public UltraTextEditor()
		{
			Button btnDropDown = new Button { Text = "v", Dock = DockStyle.Right, Width = 22 };
			btnDropDown.Click += (s, e) => {
				// The drop-down control is only shown and hidden in place within its parent, and
				// only the button closes it; Infragistics shows it in a drop-down window under the
				// editor.
				DropDownControl.Visible = !DropDownControl.Visible;
				if (DropDownControl.Visible) DropDownControl.BringToFront(); else AfterEditorButtonCloseUp?.Invoke(this, new EditorButtonEventArgs());
			};
			Controls.Add(m_txt);
			Controls.Add(btnDropDown);
			Height = m_txt.Height;
		}

		public override string Text { get { return m_txt.Text; } set { m_txt.Text = value; } }
	}
}
