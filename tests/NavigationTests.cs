/*
 * Tests moving through grids: sorting by a header click, the toolbar buttons acting on whichever
 * grid has focus, and the find dialog with its remembered settings. Every row index here follows
 * from the five transactions of the transaction ledger. Moves past either end must leave the
 * current row where it is, on the main window and on both summaries.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrivEko.Tests
{
	public class NavigationTests : UiTest
	{
		static void Press(Form form, string button)
		{
			Ui.Get<ToolStripButton>(form, button).PerformClick();
		}

		/// <summary>A left click dy pixels below the top of a cell (above it: its header).</summary>
		static void Click(MyDataGrid grid, int row, int column, int dy)
		{
			// GetCellBounds gives the cell in grid coordinates. The click lands 5 pixels in from
			// its left edge.
			Rectangle cell = grid.GetCellBounds(row, column);
			MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + dy, 0);
			// Both the down and the up event are raised, so the grid sees a whole click.
			Ui.Call(grid, "OnMouseDown", click);
			Ui.Call(grid, "OnMouseUp", click);
		}

		[Fact]
		public void HeaderClickSortsTheGridAndTheChangeOpensTheHighlightedRow()
		{
			frmMain main = Ui.Start(TransactionTests.Ledger);
			MyDataGrid trans = (MyDataGrid)Ui.Find(main, "dataGridTransHdr");
			// dy -5 lands above row 0, on the header of column 2, Description, which then sorts
			// ascending.
			Click(trans, 0, 2, -5);
			Assert.Equal(new[] { "ICA", "Lön nov", "Okt", "Spara", "Storhandel" },
				((DataView)trans.DataSource).Cast<DataRowView>().Select(r => Convert.ToString(r["Description"])));
			// Row 3 of the sorted view is Spara. A click inside the cell makes it the row that
			// btnShowChangeTransaction opens.
			Click(trans, 3, 2, 5);
			string opened = null;
			Ui.Expect("frmRegTransaction", f => { opened = Ui.Find(f, "txtDescription").Text; Ui.Click(f, "btnCancel"); });
			((Button)Ui.Find(main, "btnShowChangeTransaction")).PerformClick();
			Ui.Done();
			Assert.Equal("Spara", opened);
		}

		[Fact]
		public void ToolbarMovesOnTheFocusedGridAndStopsAtTheEnds()
		{
			frmMain main = Ui.Start(TransactionTests.Ledger);
			MyDataGrid trans = (MyDataGrid)Ui.Find(main, "dataGridTransHdr");
			MyDataGrid accounts = (MyDataGrid)Ui.Find(main, "dataGridAccounts");
			// The toolbar acts on the focused grid, so the transaction grid is made the active
			// control.
			main.ActiveControl = trans;
			Press(main, "toolStripBtnLast");
			// Last is row 4, the fifth row.
			Assert.Equal(4, trans.CurrentRowIndex);
			Press(main, "toolStripBtnNext");
			Press(main, "toolStripBtnPgDn");
			// Next and page down at the last row leave it there.
			Assert.Equal(4, trans.CurrentRowIndex);
			Press(main, "toolStripBtnPrev");
			Assert.Equal(3, trans.CurrentRowIndex);
			Press(main, "toolStripBtnPgUp");
			// Page up from row 3 stops at the first row instead of going past it.
			Assert.Equal(0, trans.CurrentRowIndex);
			Press(main, "toolStripBtnPrev");
			Assert.Equal(0, trans.CurrentRowIndex);
			Press(main, "toolStripBtnPgDn");
			Assert.Equal(4, trans.CurrentRowIndex);
			Press(main, "toolStripBtnFirst");
			Assert.Equal(0, trans.CurrentRowIndex);

			// A click on an account leaves the focus on its grid, not on the cell's editor.
			Click(accounts, 0, 1, 5);
			Press(main, "toolStripBtnNext");
			// Next moves the accounts grid from 0 to 1, and the transaction grid keeps row 0.
			Assert.Equal(1, accounts.CurrentRowIndex);
			Assert.Equal(0, trans.CurrentRowIndex);

			// The summaries' toolbars act on their focused grid in the same way.
			Ui.Get<MenuItem>(main, "mnuTransPeriod").PerformClick();
			frmPeriodSummary summary = Ui.Open<frmPeriodSummary>();
			// With the range set to November, the expenses grid holds Mat, Hyra and ICA, so the
			// last row is 2.
			TransactionTests.Period(summary);
			MyDataGrid expenses = (MyDataGrid)Ui.Find(summary, "dataGridExpenses");
			summary.ActiveControl = expenses;
			Press(summary, "toolStripBtnLast");
			Assert.Equal(2, expenses.CurrentRowIndex);
			Ui.Get<MenuItem>(main, "mnuTransGroup").PerformClick();
			frmCategorySummary groups = Ui.Open<frmCategorySummary>();
			TransactionTests.Period(groups);
			MyDataGrid categories = (MyDataGrid)Ui.Find(groups, "dataGridExpenses");
			groups.ActiveControl = categories;
			Press(groups, "toolStripBtnNext");
			// The category summary's grid holds Mat and Hyra, so next from row 0 reaches 1.
			Assert.Equal(1, categories.CurrentRowIndex);
		}

		[Fact]
		public void FindSearchesDownAndUpSaysWhenNothingIsFoundAndRemembersItsText()
		{
			frmMain main = Ui.Start(TransactionTests.Ledger);
			MyDataGrid trans = (MyDataGrid)Ui.Find(main, "dataGridTransHdr");
			main.ActiveControl = trans;
			// Newest first: Lön nov, Storhandel, ICA, Spara, Okt.
			Press(main, "toolStripBtnFind");
			frmFind find = Ui.Open<frmFind>();
			Assert.Equal("Private Ekonomi: Sök 'Transaktion'", find.Text);
			// The lower-case text finds Spara at row 3, so the search ignores case.
			find.txtInputText.Text = "spara";
			((Button)Ui.Find(find, "btnFind")).PerformClick();
			Assert.Equal(3, trans.CurrentRowIndex);
			// Storhandel lies above row 3, so a downward search finds nothing and the current row
			// stays.
			find.txtInputText.Text = "storhandel";
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.OK));
			((Button)Ui.Find(find, "btnFind")).PerformClick();
			Assert.Equal(3, trans.CurrentRowIndex);
			find.rbtnSearchDown.Checked = false;
			((RadioButton)Ui.Find(find, "rbtnSearchUp")).Checked = true;
			((Button)Ui.Find(find, "btnFind")).PerformClick();
			// Searching upward finds Storhandel at row 1.
			Assert.Equal(1, trans.CurrentRowIndex);
			Ui.Done();
			Assert.Equal(new[] { "Den sökta texten hittades inte" }, Ui.Messages);

			// The position, the text and the direction must all survive closing and reopening the
			// dialog.
			find.Location = new System.Drawing.Point(300, 310);
			((Button)Ui.Find(find, "btnClose")).PerformClick();
			Press(main, "toolStripBtnFind");
			find = Ui.Open<frmFind>();
			Assert.Equal("storhandel", find.txtInputText.Text);
			Assert.False(find.rbtnSearchDown.Checked);
			Assert.Equal(new System.Drawing.Point(300, 310), find.Location);
		}
	}
}
