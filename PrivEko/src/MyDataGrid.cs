using System;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace PrivEko {
	/// <summary>
	/// Summary description for MyDataGrid.
	/// </summary>
	public class MyDataGrid : System.Windows.Forms.DataGrid {

		/// <summary>
		/// Used to post synthetic mouse messages to the grid's own window.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="SendMessage")]
		extern static bool SendMessage(IntPtr HWND, int msg, int wParam, int lParam);

		private const int WM_KEYDOWN		 = 0x100;
		private const int WM_LBUTTONDBLCLK   = 0x203;
		private const int WM_LBUTTONDOWN	= 0x201;
		private const int WM_LBUTTONUP	   = 0x202;
		private const int VK_SPACE		   = 0x20;
		private const int BORDERWIDTH		= 2;		// margins top and left are fixed 2 probably "just" button-line width
		
		private Control			PrevControl;
		private Control			NextControl;
		
		private	int				newIndex= -1;
		private bool			dataWasModyfied;

		private frmFind			frmFindInstance;
		private string			SearchText = "";
		private bool			SearchDown = true;
		private string			searchPrompt = "";

		private bool			ShowScrollBarInProgress;
		private bool			inCurrentCellChanged;

		public MyDataGrid() {
			VertScrollBar.Visible = true;
			VertScrollBar.VisibleChanged += new System.EventHandler(MyDataGrid_ShowVertScrollBar);

			CurrentCellChanged += new EventHandler(MyDataGrid_CurrentCellChanged);

			Enter += new EventHandler(MyDataGrid_Enter);
			Leave += new EventHandler(MyDataGrid_Leave);

			Paint += new System.Windows.Forms.PaintEventHandler(MyDataGrid_Paint);

			ControlAdded += new ControlEventHandler(MyDataGrid_ControlAdded);
		
		} // MyDataGrid()

		/// <summary>
		/// The columns are read-only, so the focus that Mono gives a cell's editor on a click goes
		/// back to the grid: the forms find the grid to act on as their ActiveControl.
		/// </summary>
		private void MyDataGrid_ControlAdded(object sender, ControlEventArgs e) {
			e.Control.GotFocus += delegate { Focus(); };
		} // MyDataGrid_ControlAdded()

		public void InitializeMyDataGrid(Control prvCtrl, Control nxtCtrl, string SearchPrompt) {
			PrevControl = prvCtrl;
			NextControl = nxtCtrl;
			searchPrompt = SearchPrompt;
			
			activateGrid();
		} // InitializeMyDataGrid()

		public void InitializeVerticalScrollBar() {
			VertScrollBar.Visible = true;
		} // InitializeVerticalScrollBar()

		private void activateGrid() {
			try {
				CurrentRowIndex = 0;
				Select(CurrentRowIndex);
			} catch {
			}
		} // activateGrid()

		/// <summary>
		/// A header click sorts on that column. Mono's DataGrid looks the sorted column up by its
		/// property and fails on a column bound to nothing, such as the width-0 Dummy column, so
		/// such columns are bound to the clicked one first.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			HitTestInfo hit = HitTest(e.X, e.Y);
			if (hit.Type == HitTestType.ColumnHeader) {
				GridColumnStylesCollection columns = TableStyles[0].GridColumnStyles;
				foreach (DataGridColumnStyle column in columns) {
					if (column.MappingName == "") {
						column.PropertyDescriptor = columns[hit.Column].PropertyDescriptor;
					}
				}
			}
			base.OnMouseDown(e);
		} // OnMouseDown()

		protected override void OnMouseUp(MouseEventArgs e) {
			
			Point	  pt   = new Point(e.X, e.Y);
			HitTestInfo hit  = HitTest(pt);
			base.OnMouseUp(e);
			
			if (hit.Type == HitTestType.ColumnHeader) {
			   if (CurrentRowIndex >= 0) {
					selectGridRow(CurrentRowIndex);
			   }
			}
		} // OnMouseUp()

		public override bool PreProcessMessage(ref Message msg) {
			if (msg.Msg == WM_KEYDOWN) {
				// The low word of wParam holds the virtual key code.
				Keys keyCode = (Keys)((int)msg.WParam & 0xFFFF);

				// Return acts as a double click followed by a click, 4 pixels inside column 1 of
				// the current row. The key is always consumed, even with no current row.
				if (keyCode == Keys.Return){
					if (CurrentRowIndex >= 0) {
						Rectangle bounds = GetCellBounds(CurrentRowIndex,1);
						int pos = MakeLong(bounds.Left + 4, bounds.Top + 4);
						SendMessage(Handle, WM_LBUTTONDBLCLK, 0, pos);
						SendMessage(Handle, WM_LBUTTONDOWN, 0, pos);
						SendMessage(Handle, WM_LBUTTONUP, 0, pos);
					}
					return true;
				}

				// Left is swallowed, so it never moves between cells.
				if (keyCode == Keys.Left){
					return true;
				}
				
				// Only Ctrl+Home or Ctrl+PageUp jump to the first row. Without Ctrl, these keys
				// fall through to the default handling below.
				if (keyCode == Keys.Home || keyCode == Keys.Prior){
					if ((ModifierKeys & Keys.Control) != 0){
						FirstRow();
						return true;
					}
				}
				
				if (keyCode == Keys.End || keyCode == Keys.Next){
					if ((ModifierKeys & Keys.Control) != 0){
						LastRow();
						return true;
					}
				}
								
				// Tab leaves the grid for the controls given to InitializeMyDataGrid, which must
				// be called before any Tab is pressed.
				if ((keyCode == Keys.Tab) && (ModifierKeys == Keys.Shift)){
					PrevControl.Focus();
					return true;
				}

				if ((keyCode == Keys.Tab) && (ModifierKeys == Keys.None)){
					NextControl.Focus();
					return true;
				}

				// Any other key gets the normal grid handling, then the whole current row is
				// selected again. Returning true stops the key from being processed a second time.
				if (CurrentRowIndex >= 0) {
					base.PreProcessMessage(ref msg);
					selectGridRow(CurrentRowIndex);
					return true;
				}
			}

			return base.PreProcessMessage(ref msg);
		} // PreProcessMessage()

		private void MyDataGrid_CurrentCellChanged(object sender, EventArgs e) {
			try {
				inCurrentCellChanged = true;
				this.selectGridRow(CurrentRowIndex);
			} catch {
			}
			inCurrentCellChanged = false;
		} // MyDataGrid_CurrentCellChanged()

		public void dataModyfied(int NewIndex) {
			dataWasModyfied = true;
			newIndex = NewIndex;
			// The change reaches the grid itself after this call, so a repair is queued behind it.
			if (IsHandleCreated) {
				BeginInvoke(new MethodInvoker(repairGrid));
			}
			// Mono's grid repaints nothing when its list is reset with as many rows as before.
			Invalidate();
		} // dataModyfied()
			
		/// <summary>
		/// A negative rowNr keeps the current row but still selects it as a whole row. Exceptions,
		/// such as an index outside the view, are ignored.
		/// </summary>
		public void selectGridRow(int rowNr) {
			repairGrid();
			try {
				if (rowNr >= 0) {
					UnSelect(CurrentRowIndex);
					CurrentRowIndex = rowNr;
				}
				CurrentCell = new DataGridCell(CurrentRowIndex, 0);
				Select(CurrentRowIndex);
			} catch {
			}
		} // selectGridRow()

		/// <summary>
		/// Mono's DataGrid fails when the first row is added to its empty list: it scrolls to a row
		/// it has not laid out, and its current cell stays locked with the rows unchanged. The
		/// lock is released and the rows rebuilt. The field exists only in Mono's DataGrid.
		/// </summary>
		private void repairGrid() {
			// While the current cell changes the lock is held rightly.
			FieldInfo locked = typeof(DataGrid).GetField("setting_current_cell", BindingFlags.Instance | BindingFlags.NonPublic);
			if (locked != null && !inCurrentCellChanged && (bool)locked.GetValue(this)) {
				locked.SetValue(this, false);
				Rebind();
			}
		} // repairGrid()

		/// <summary>
		/// -1 when the list is empty, as Windows gives it and the forms test for; Mono's DataGrid
		/// gives 0.
		/// </summary>
		public new int CurrentRowIndex {
			get { return ListManager != null && ListManager.Count == 0 ? -1 : base.CurrentRowIndex; }
			set { base.CurrentRowIndex = value; }
		} // CurrentRowIndex

		/// <summary>
		/// Binds the grid to its data source again, which rebuilds its rows from the list.
		/// </summary>
		public void Rebind() {
			object source = DataSource;
			SetDataBinding(null, "");
			SetDataBinding(source, "");
		} // Rebind()

		/// <summary>
		/// Packs client coordinates as lParam, e.g. x=10, y=20 gives 0x0014000A.
		/// </summary>
		private static int MakeLong(int LoWord, int HiWord) {
			return (HiWord << 16) | (LoWord & 0xffff);
		} // MakeLong()

		/// <summary>
		/// The selection colours show whether the grid has focus: yellow on blue when focused, blue
		/// on white when not. TableStyles must hold at least one style. Mono paints with the grid's
		/// own selection colours, so they follow the table style's.
		/// </summary>
		private void MyDataGrid_Enter(object sender, EventArgs e) {
			TableStyles[0].SelectionBackColor = Color.Yellow;
			TableStyles[0].SelectionForeColor = Color.Blue;
			SelectionBackColor = TableStyles[0].SelectionBackColor;
			SelectionForeColor = TableStyles[0].SelectionForeColor;
		} // MyDataGrid_Enter()

		private void MyDataGrid_Leave(object sender, EventArgs e) {
			TableStyles[0].SelectionBackColor = Color.Blue;
			TableStyles[0].SelectionForeColor = Color.White;
			SelectionBackColor = TableStyles[0].SelectionBackColor;
			SelectionForeColor = TableStyles[0].SelectionForeColor;
		} // MyDataGrid_Leave()

		/// <summary>
		/// The vertical bar is shown again whenever it gets hidden. The flag stops Show(), which
		/// raises VisibleChanged, from re-entering.
		/// </summary>
		private void MyDataGrid_ShowVertScrollBar(object sender, System.EventArgs e) {
			if (!VertScrollBar.Visible && !ShowScrollBarInProgress) {
				int scrollBarWidth = VertScrollBar.Width;
				VertScrollBar.Location = new Point(ClientRectangle.Width - scrollBarWidth - BORDERWIDTH, 0);
				VertScrollBar.Size = new Size(scrollBarWidth, ClientRectangle.Height - BORDERWIDTH);
				ShowScrollBarInProgress = true;
				VertScrollBar.Show();
				ShowScrollBarInProgress = false;
			}
		} // MyDataGrid_ShowVertScrollBar()

		/// <summary>
		/// A selection requested through dataModyfied is applied on the next paint, and only once.
		/// </summary>
		private void MyDataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			if (dataWasModyfied) {
				dataWasModyfied = false;
				selectGridRow(newIndex);
			}
		} // MyDataGrid_Paint()


		public void FirstRow() {
			Focus();

			if (CurrentRowIndex >= 0) {
				selectGridRow(0);
			}
		} // FirstRow()

		public void PrevRow() {
			Focus();

			if (CurrentRowIndex > 0) {
				selectGridRow(CurrentRowIndex - 1);
			}
		} // PrevRow()

		public void NextRow() {
			Focus();

			if (CurrentRowIndex < ((DataView) DataSource).Count - 1) {
				selectGridRow(CurrentRowIndex + 1);
			}
		} // NextRow()

		public void PgUp() {
			Focus();

			if (CurrentRowIndex > 0) {
				// Moves back one page, stopping at row 0. For example, with 10 visible rows, row
				// 25 goes to 15 and row 7 goes to 0.
				if(CurrentRowIndex >= VisibleRowCount) {
					selectGridRow(CurrentRowIndex - VisibleRowCount);
				} else {
					selectGridRow(0);
				}
			}
		} // PgUp()

		public void PgDn() {
			Focus();

			if (CurrentRowIndex < ((DataView) DataSource).Count - 1) {
				// With 50 rows and 10 visible, row 38 goes to 48, while row 39 goes to the last
				// row, 49.
				if(CurrentRowIndex < ((DataView) DataSource).Count - VisibleRowCount - 1) {
					selectGridRow(CurrentRowIndex + VisibleRowCount);
				} else {
					selectGridRow(((DataView) DataSource).Count - 1);
				}
			}
		} // PgDn()

		public void LastRow() {
			Focus();

			if (CurrentRowIndex >= 0) {
				selectGridRow(((DataView) DataSource).Count - 1);
			}
		} // LastRow()

		public void FindText(DataSet DsLog) {
			Focus();

			if (frmFindInstance == null) {
				frmFindInstance = new frmFind(SearchText, SearchDown, searchPrompt, this, DsLog);
			} else {
				frmFindInstance.Activate();
			}
		} // FindText()

		/// <summary>
		/// Clearing the instance makes the next FindText open a new find form, seeded with this
		/// text and direction.
		/// </summary>
		public void ResetFindForm(string searchText, bool searchDown) {
			SearchText = searchText;
			SearchDown = searchDown;
			frmFindInstance = null;
		} // ResetFindForm()

	} // class MyDataGrid()
} // namespace PrivEko
