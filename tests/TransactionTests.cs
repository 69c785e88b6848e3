/*
 * Covers recording, changing and deleting transactions and the windows that list or sum them,
 * checking balances, stored rows and the journal after each step. A transaction is stored as rows
 * sharing a TransId. A simple expense or income is TransPos 0 alone. A transfer has a header at 0
 * with TransferAmount, AccountFrom and AccountTo, and one line per account at 1 and 2. A complex
 * expense has its header at 0 on the account, with its specification lines after it. Balances
 * start at Bank 1000 and Kort 500 without the ledger's rows, so each expected balance is those
 * values plus the test's own changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrivEko.Tests
{
	public class TransactionTests : UiTest
	{
		/// <summary>
		/// Builds one row in the ledger's XML layout. A null account leaves out the Account
		/// element, as for the specification lines of a complex expense.
		/// </summary>
		static string Row(int id, int pos, string date, string account, string category, decimal amount, string description, string typ)
		{
			return "<Transactions><TransId>" + id + "</TransId><TransPos>" + pos + "</TransPos><TransDate>" + date + "T00:00:00</TransDate>"
				+ (account == null ? "" : "<Account>" + account + "</Account>") + "<CategoryTxt>" + category + "</CategoryTxt><Amount>" + amount
				+ "</Amount><Description>" + description + "</Description><TransTyp>" + typ + "</TransTyp></Transactions>";
		}

		/// <summary>
		/// November: ICA -100 (Bank, Mat), a transfer of 200 from Bank to Kort, Lön 3000 (Bank), a
		/// complex expense of -300 (Bank: Mat -120, Hyra -180); October: -50 (Kort, Mat).
		/// </summary>
		public static readonly string Ledger = Ui.Seed.Replace("<Config><MaxTransId>0</MaxTransId></Config>", "<Config><MaxTransId>5</MaxTransId></Config>")
			.Replace("</PrivEko>", Row(1, 0, "2026-11-05", "Bank", "Mat", -100, "ICA", "Utlägg")
			+ "<Transactions><TransId>2</TransId><TransPos>0</TransPos><TransDate>2026-11-03T00:00:00</TransDate><CategoryTxt>Sparande</CategoryTxt><Amount>0</Amount><Description>Spara</Description><TransTyp>Överföring</TransTyp><TransferAmount>200</TransferAmount><AccountFrom>Bank</AccountFrom><AccountTo>Kort</AccountTo></Transactions>"
			+ Row(2, 1, "2026-11-03", "Bank", "Sparande", -200, "Spara", "Överföring") + Row(2, 2, "2026-11-03", "Kort", "Sparande", 200, "Spara", "Överföring")
			+ Row(3, 0, "2026-11-25", "Bank", "Lön", 3000, "Lön nov", "Inkomst")
			+ Row(4, 0, "2026-11-10", "Bank", "Komplex Utlägg", -300, "Storhandel", "Utlägg")
			+ Row(4, 1, "2026-11-10", null, "Mat", -120, "Mat", "Utlägg") + Row(4, 2, "2026-11-10", null, "Hyra", -180, "Hyra", "Utlägg")
			+ Row(5, 0, "2026-10-20", "Kort", "Mat", -50, "Okt", "Utlägg") + "</PrivEko>");

		/// <summary>
		/// 15 Nov falls inside the November range used by the summaries.
		/// </summary>
		static readonly DateTime Nov = new DateTime(2026, 11, 15);

		static void Select(Form form, string grid, int row)
		{
			((MyDataGrid)Ui.Find(form, grid)).selectGridRow(row);
		}

		/// <summary>
		/// The text is parsed under the current culture, which shows amounts with a decimal comma,
		/// as in "-300,00".
		/// </summary>
		static decimal Total(Form form, string box)
		{
			return Convert.ToDecimal(Ui.Find(form, box).Text);
		}

		static string[] Descriptions(DataView view)
		{
			return view.Cast<DataRowView>().Select(r => Convert.ToString(r["Description"])).ToArray();
		}

		/// <summary>The control lies wholly inside the form's client area.</summary>
		static void Inside(Form form, string name)
		{
			Control c = Ui.Find(form, name);
			// The control's client rectangle is taken to screen coordinates and back to the form's
			// client coordinates, so controls nested in panels are measured correctly.
			Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), name);
		}

		/// <summary>A grid cell as the screen shows it.</summary>
		static string Shown(Form form, string grid, int row, int column)
		{
			// Messages are handled, 200 ms pass, and messages are handled again, so the grid has
			// repainted before the screen is read.
			Application.DoEvents();
			System.Threading.Thread.Sleep(200);
			Application.DoEvents();
			MyDataGrid dataGrid = (MyDataGrid)Ui.Find(form, grid);
			Rectangle cell = dataGrid.RectangleToScreen(dataGrid.GetCellBounds(row, column));
			using (Bitmap shot = new Bitmap(cell.Width, cell.Height))
			using (MemoryStream png = new MemoryStream())
			{
				using (Graphics g = Graphics.FromImage(shot))
				{
					// The cell is copied from the screen, so this reads what is actually painted.
					// That needs the window visible and not covered.
					g.CopyFromScreen(cell.Location, Point.Empty, cell.Size);
				}
				shot.Save(png, ImageFormat.Png);
				// Returned as Base64 PNG, so two captures can be compared as strings.
				return Convert.ToBase64String(png.ToArray());
			}
		}

		[Fact]
		public void NewExpenseIncomeAndTransferPostToTheirAccounts()
		{
			frmMain main = Ui.Start(Ui.Seed);
			Ui.NewTransaction(main, "radioButtonSimpleExpense", Nov, "ICA", "-100", "Bank", "Mat", null);
			Ui.NewTransaction(main, "radioButtonIncome", Nov, "Lön", "3000", "Bank", "Lön", null);
			Ui.NewTransaction(main, "radioButtonTransfer", Nov, "Spara", "-200", "Bank", "Sparande", "Kort");
			Ui.Done();
			// Bank: 1000 - 100 + 3000 - 200 = 3700. Kort: 500 + 200 = 700. Together they make
			// 4400.
			Assert.Equal(3700m, Ui.Balance(main, "Bank"));
			Assert.Equal(700m, Ui.Balance(main, "Kort"));
			Assert.Equal(4400m, Total(main, "txtTotalSaldo"));
			// Three transactions, with ids 1 to 3.
			Assert.Equal(3, Ui.Data(main).Tables["Config"].Rows[0]["MaxTransId"]);
			// The main list shows one row per transaction, so the transfer's three rows count
			// once.
			Assert.Equal(3, ((DataView)Ui.Get(main, "dataViewTransactions")).Count);
			DataRow transfer = Ui.Data(main).Tables["Transactions"].Rows.Find(new object[] { 3, 0 });
			// The -200 typed for the transfer is stored as a positive TransferAmount.
			Assert.Equal(200m, transfer["TransferAmount"]);
			Assert.Equal("Kort", transfer["AccountTo"]);
			Assert.Equal(new[] { "Upd_MaxTransId", "Upd_Account_Amount", "Add_Transaction" }, Ui.JournalActions().Take(3));
			// Five Add_Transaction actions: one for the expense, one for the income, and three for
			// the transfer's header and two lines.
			Assert.Equal(5, Ui.JournalActions().Count(a => a == "Add_Transaction"));
		}

		[Fact]
		public void ComplexExpenseIsBuiltFromSpecificationLines()
		{
			frmMain main = Ui.Start(Ui.Seed);
			// The amount each new specification line is proposed with is captured in order.
			string[] proposed = new string[3];
			string[] order = null;
			Ui.Expect("frmRegTransaction", f =>
			{
				((RadioButton)Ui.Find(f, "radioButtonComplexExpense")).Checked = true;
				((DateTimePicker)Ui.Find(f, "dateTimePickerDate")).Value = Nov;
				Ui.Type(f, "txtDescription", "Storhandel");
				Ui.Type(f, "txtAmount", "-300");
				Ui.Type(f, "cmbFromAccountComplexExpense", "Bank");
				// Ändra/visa on the empty specification opens nothing.
				Ui.Click(f, "btnChangeShowExpense");
			});
			Ui.Expect("frmRegTransaction", f => Ui.Click(f, "btnNewExpense"), true);
			// Each new line is proposed with the amount not yet specified.
			Ui.Expect("frmEditExpenseSpecRec", f =>
			{
				// The first line is proposed at the whole -300.
				proposed[0] = Ui.Find(f, "txtAmount").Text;
				Ui.Type(f, "cmbCategoryTxt", "Mat"); Ui.Type(f, "txtDescription", "Mat"); Ui.Type(f, "txtAmount", "-100");
				Ui.Click(f, "btnOK");
			});
			Ui.Expect("frmRegTransaction", f => Ui.Click(f, "btnNewExpense"), true);
			Ui.Expect("frmEditExpenseSpecRec", f =>
			{
				// After a -100 line, -200 is left and is proposed.
				proposed[1] = Ui.Find(f, "txtAmount").Text;
				Ui.Type(f, "cmbCategoryTxt", "Hyra"); Ui.Type(f, "txtDescription", "Hyra"); Ui.Type(f, "txtAmount", "-150");
				Ui.Click(f, "btnOK");
			});
			int[] positions = null;
			Ui.Expect("frmRegTransaction", f =>
			{
				// The two lines hold TransPos 1 and 2, leaving 0 for the header.
				positions = Ui.Get<DataView>(f, "dataViewExpenses").Cast<DataRowView>().Select(r => Convert.ToInt32(r["TransPos"])).ToArray();
				Select(f, "dataGridExpenses", 0);
				Ui.Click(f, "btnMoveDown");
			}, true);
			// The lines sum to -250, not -300.
			Ui.Expect("frmRegTransaction", f =>
			{
				foreach (string button in new[] { "btnOK", "btnCancel", "btnNewExpense", "btnChangeShowExpense", "btnDeleteExpense", "btnMoveUp", "btnMoveDown" })
				{
					// Every button around the specification list must lie inside the dialog.
					Inside(f, button);
				}
				order = Descriptions(Ui.Get<DataView>(f, "dataViewExpenses"));
				Ui.Click(f, "btnOK");
			}, true);
			// OK is refused while the sum differs from the amount. The message is acknowledged and
			// the dialog stays open.
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.OK));
			Ui.Expect("frmRegTransaction", f => { Select(f, "dataGridExpenses", 0); Ui.Click(f, "btnChangeShowExpense"); }, true);
			// Row 0, Hyra, goes from -150 to -200, making -100 + -200 = -300.
			Ui.Expect("frmEditExpenseSpecRec", f => { Ui.Type(f, "txtAmount", "-200"); Ui.Click(f, "btnOK"); });
			Ui.Expect("frmRegTransaction", f => { Select(f, "dataGridExpenses", 1); Ui.Click(f, "btnNewExpense"); }, true);
			Ui.Expect("frmEditExpenseSpecRec", f =>
			{
				// With nothing left to specify, the next line is proposed at 0,00.
				proposed[2] = Ui.Find(f, "txtAmount").Text;
				Ui.Type(f, "cmbCategoryTxt", "Mat"); Ui.Type(f, "txtDescription", "Extra"); Ui.Type(f, "txtAmount", "-10");
				Ui.Click(f, "btnOK");
			});
			// Extra is added at row 2, moved up to row 1, and deleted from there after Yes,
			// leaving Hyra and Mat.
			Ui.Expect("frmRegTransaction", f => { Select(f, "dataGridExpenses", 2); Ui.Click(f, "btnMoveUp"); }, true);
			Ui.Expect("frmRegTransaction", f => { Select(f, "dataGridExpenses", 1); Ui.Click(f, "btnDeleteExpense"); }, true);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Yes));
			Ui.Expect("frmRegTransaction", f => Ui.Click(f, "btnOK"), true);
			((Button)Ui.Find(main, "btnNewTransaction")).PerformClick();
			Ui.Done();

			Assert.Equal(new[] { 1, 2 }, positions);
			Assert.Equal(new[] { "-300,00", "-200,00", "0,00" }, proposed);
			Assert.Equal(new[] { "Hyra", "Mat" }, order);
			Assert.Equal("'Belopp' inte lika med 'Summa utläggspecifikation'\r\n\r\n", Ui.Messages[0]);
			// The stored order follows the specification order, Hyra then Mat, after the header at
			// TransPos 0.
			DataRow[] rows = Ui.Data(main).Tables["Transactions"].Select("TransId = 1", "TransPos");
			Assert.Equal(new[] { "Storhandel", "Hyra", "Mat" }, rows.Select(r => Convert.ToString(r["Description"])));
			Assert.Equal(new[] { -300m, -200m, -100m }, rows.Select(r => Convert.ToDecimal(r["Amount"])));
			// The header takes the category Komplex Utlägg.
			Assert.Equal("Komplex Utlägg", rows[0]["CategoryTxt"]);
			// Only the header's -300 moves Bank: 1000 - 300 = 700.
			Assert.Equal(700m, Ui.Balance(main, "Bank"));
		}

		[Fact]
		public void RecordOkNamesEveryMissingFieldAndSwitchingTypeFlipsTheSign()
		{
			frmMain main = Ui.Start(Ui.Seed);
			string amount = null;
			int lines = 0;
			// Only an amount of 100 is given, so OK lists every empty field and the wrong sign
			// together.
			Ui.Expect("frmRegTransaction", f => { Ui.Type(f, "txtAmount", "100"); Ui.Click(f, "btnOK"); });
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.OK));
			Ui.Expect("frmRegTransaction", f =>
			{
				Ui.Type(f, "txtAmount", "-50");
				Ui.Type(f, "cmbCategoryTxt", "Mat");
				// The switch is posted with BeginInvoke, so it runs after this step has returned.
				f.BeginInvoke((Action)(() => ((RadioButton)Ui.Find(f, "radioButtonIncome")).Checked = true));
			}, true);
			// Switching with a category chosen asks first.
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Yes));
			Ui.Expect("frmRegTransaction", f =>
			{
				// In the income layout the category box must not overlap the receiving-account box
				// and must stay inside the dialog.
				Assert.False(Ui.Find(f, "cmbCategoryTxt").Bounds.IntersectsWith(Ui.Find(f, "cmbToAccount").Bounds));
				Inside(f, "cmbCategoryTxt");
				// The -50 typed as an expense reads 50,00 after the switch to income.
				amount = Ui.Find(f, "txtAmount").Text;
				Ui.Type(f, "txtDescription", "Lön");
				Ui.Click(f, "btnOK");
			}, true);
			// The second check still finds Grupp empty, so the switch cleared the chosen Mat.
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.OK));
			Ui.Expect("frmRegTransaction", f => f.BeginInvoke((Action)(() => ((RadioButton)Ui.Find(f, "radioButtonComplexExpense")).Checked = true)), true);
			// The income becomes specification line 1, shown at once.
			Ui.Expect("frmRegTransaction", f => { lines = ((MyDataGrid)Ui.Find(f, "dataGridExpenses")).VisibleRowCount; Ui.Click(f, "btnCancel"); }, true);
			// Cancelling after edits asks to save, and No discards, so no row is stored.
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.No));
			((Button)Ui.Find(main, "btnNewTransaction")).PerformClick();
			Ui.Done();

			// Messages[1] is the switch question answered Yes above.
			Assert.Equal("Beskrivning är töm\r\n\r\n'Belopp' måste vara negativ\r\n\r\n’Från konto’ är töm\r\n\r\n’Grupp’ är töm\r\n\r\n", Ui.Messages[0]);
			Assert.Equal("50,00", amount);
			Assert.Equal("’Till konto’ är töm\r\n\r\n’Grupp’ är töm\r\n\r\n", Ui.Messages[2]);
			Assert.Equal(1, lines);
			Assert.Empty(Ui.Data(main).Tables["Transactions"].Rows);
		}

		[Fact]
		public void ChangingATransactionReversesTheOldPostingsAndAppliesTheNew()
		{
			frmMain main = Ui.Start(Ledger);
			// Newest first: Lön, Storhandel, ICA, Spara, Okt.
			Select(main, "dataGridTransHdr", 2);
			// ICA, -100 on Bank, becomes -150 on Kort.
			Ui.Expect("frmRegTransaction", f => { Ui.Type(f, "txtAmount", "-150"); Ui.Type(f, "cmbFromAccount", "Kort"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(main, "btnShowChangeTransaction")).PerformClick();
			Ui.Done();
			// The old posting is reversed and the new one applied: Bank 1000 + 100 = 1100, Kort
			// 500 - 150 = 350.
			Assert.Equal(1100m, Ui.Balance(main, "Bank"));
			Assert.Equal(350m, Ui.Balance(main, "Kort"));
			DataRow[] rows = Ui.Data(main).Tables["Transactions"].Select("TransId = 1");
			// The change replaces the row instead of adding one, so TransId 1 keeps a single row.
			Assert.Equal("Kort", Assert.Single(rows)["Account"]);
			// A change is journalled as reverse, delete, post, then add.
			Assert.Equal(new[] { "Upd_Account_Amount", "Del_Transaction", "Upd_Account_Amount", "Add_Transaction" }, Ui.JournalActions());
		}

		[Fact]
		public void DeletingATransactionAsksFirstAndRestoresTheBalances()
		{
			frmMain main = Ui.Start(Ledger);
			// Row 3, newest first, is the Spara transfer, TransId 2.
			Select(main, "dataGridTransHdr", 3);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.No));
			((Button)Ui.Find(main, "btnDelTrans")).PerformClick();
			// No keeps all three rows of the transfer.
			Assert.Equal(3, Ui.Data(main).Tables["Transactions"].Select("TransId = 2").Length);
			Select(main, "dataGridTransHdr", 3);
			// Clicked as a user clicks it, with the focus on the button.
			Button delete = (Button)Ui.Find(main, "btnDelTrans");
			delete.Focus();
			// Bank's balance cell as painted before the delete.
			string bank = Shown(main, "dataGridAccounts", 0, 2);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Yes));
			delete.PerformClick();
			Ui.Done();
			// The accounts grid shows Bank's new balance at once.
			Assert.NotEqual(bank, Shown(main, "dataGridAccounts", 0, 2));
			Assert.Equal("Vill Du ta bort denna Transaktion", Ui.Messages[0]);
			Assert.Empty(Ui.Data(main).Tables["Transactions"].Select("TransId = 2"));
			// Reversing the transfer gives Bank 1000 + 200 = 1200 and Kort 500 - 200 = 300.
			Assert.Equal(1200m, Ui.Balance(main, "Bank"));
			Assert.Equal(300m, Ui.Balance(main, "Kort"));
			Assert.Equal("Del_Transaction", Ui.JournalActions().Last());
		}

		[Fact]
		public void IncomeAndExpenseListsShowTheirRowsAndTotals()
		{
			frmMain main = Ui.Start(Ledger);
			((Button)Ui.Find(main, "btnShowIncome")).PerformClick();
			frmExpenseIncome income = Ui.Open<frmExpenseIncome>();
			Assert.Equal(new[] { "Lön nov" }, Descriptions(income.dataViewExpenseIncome));
			Assert.Equal(3000m, Total(income, "txtTotalSaldo"));
			// The complex expense's header row is left out; its lines are listed.
			((Button)Ui.Find(main, "btnShowExpenses")).PerformClick();
			frmExpenseIncome expenses = Ui.Open<frmExpenseIncome>();
			// Newest first: the complex lines Mat and Hyra of 10 Nov in TransPos order, then ICA
			// of 5 Nov, then Okt of 20 Oct.
			Assert.Equal(new[] { "Mat", "Hyra", "ICA", "Okt" }, Descriptions(expenses.dataViewExpenseIncome));
			Application.DoEvents();
			// Pending messages are handled first, so the count reflects the painted grid.
			Assert.Equal(4, ((MyDataGrid)Ui.Find(expenses, "dataGrid")).VisibleRowCount);
			// -120 - 180 - 100 - 50 = -450.
			Assert.Equal(-450m, Total(expenses, "txtTotalSaldo"));
			Assert.Equal("Privat Ekonomi: Utlägg", expenses.Text);

			// Row 3 is Okt, -50 on Kort.
			Select(expenses, "dataGrid", 3);
			Ui.Expect("frmRegTransaction", f => { Ui.Type(f, "txtAmount", "-70"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(expenses, "btnShowChangeTransaction")).PerformClick();
			Ui.Done();
			// -450 + 50 - 70 = -470, and Kort becomes 500 + 50 - 70 = 480.
			Assert.Equal(-470m, Total(expenses, "txtTotalSaldo"));
			Assert.Equal(480m, Ui.Balance(main, "Kort"));
		}

		[Fact]
		public void TransfersWindowShowsTheTotalAndChangesATransfer()
		{
			frmMain main = Ui.Start(Ledger);
			// With another window open first, the grid's fault while binding the view reaches the
			// window before its total is computed.
			Ui.Get<MenuItem>(main, "mnuTransPeriod").PerformClick();
			((Button)Ui.Find(main, "btnShowTransfers")).PerformClick();
			frmTransfers transfers = Ui.Open<frmTransfers>();
			// The total is the transfer's TransferAmount, 200.
			Assert.Equal(200m, Total(transfers, "txtTotalSaldo"));
			// No row is picked, so the change opens current row 0, the only transfer.
			Ui.Expect("frmRegTransaction", f => { Ui.Type(f, "txtAmount", "-250"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(transfers, "btnShowChangeTransaction")).PerformClick();
			Ui.Done();
			// The -250 typed is stored and totalled as 250.
			Assert.Equal(250m, Total(transfers, "txtTotalSaldo"));
			// Reversing 200 and applying 250: Bank 1000 + 200 - 250 = 950, and Kort 500 - 200 +
			// 250 = 550.
			Assert.Equal(950m, Ui.Balance(main, "Bank"));
			Assert.Equal(550m, Ui.Balance(main, "Kort"));
		}

		/// <summary>
		/// Clicks the named buttons of a form one after another.
		/// </summary>
		static void Press(Form form, params string[] buttons)
		{
			foreach (string button in buttons)
			{
				((Button)Ui.Find(form, button)).PerformClick();
			}
		}

		/// <summary>
		/// On an empty list the change, show and delete buttons open and ask nothing, where the
		/// row -1 they read threw before.
		/// </summary>
		[Fact]
		public void ButtonsOnAnEmptyListOpenNothing()
		{
			frmMain main = Ui.Start(Ui.Seed);
			bool asked = true;
			Ui.Expect("frmRegTransaction", f =>
			{
				((RadioButton)Ui.Find(f, "radioButtonComplexExpense")).Checked = true;
				// Delete is pressed while the specification list is still empty.
				Ui.Click(f, "btnDeleteExpense");
			});
			Ui.Expect("frmRegTransaction", f =>
			{
				// A question would show as an open form of type MessageBoxForm, so the open forms
				// are searched by type name.
				asked = Application.OpenForms.Cast<Form>().Any(w => w.GetType().Name == "MessageBoxForm");
				Ui.Click(f, "btnCancel");
			}, true);
			Press(main, "btnNewTransaction");
			Ui.Done();
			Assert.False(asked);

			// The buttons that need a chosen row are pressed on empty lists. btnShowAccountTrans,
			// btnShowIncome and btnShowTransfers still open their windows, because the seed has
			// accounts.
			Press(main, "btnShowChangeTransaction", "btnDelTrans", "btnShowAccountTrans", "btnShowIncome", "btnShowTransfers");
			Press(Ui.Open<frmAccountTrans>(), "btnShowChangeTransaction");
			Press(Ui.Open<frmExpenseIncome>(), "btnShowChangeTransaction");
			Press(Ui.Open<frmTransfers>(), "btnShowChangeTransaction");
			Ui.Get<MenuItem>(main, "mnuTransPeriod").PerformClick();
			Press(Ui.Open<frmPeriodSummary>(), "btnShowIncome", "btnShowExpenses", "btnShowTransfers");
			Ui.Get<MenuItem>(main, "mnuTransGroup").PerformClick();
			Press(Ui.Open<frmCategorySummary>(), "btnShowIncome", "btnShowExpenses", "btnShowTransfers");
			// Six forms: the main window, the account, income and transfer lists, and the two
			// summaries. No button opened anything more.
			Assert.Equal(6, Application.OpenForms.Count);
			// A first run has no accounts.
			main = Ui.Start(null);
			Press(main, "btnShowAccountTrans");
			Ui.Done();
			// With no accounts, btnShowAccountTrans opens nothing, so the main window is the only
			// form.
			Assert.Single(Application.OpenForms.Cast<Form>());
		}

		/// <summary>
		/// Sets a summary's range to 1–30 November, which leaves out the October row.
		/// </summary>
		internal static void Period(Form form)
		{
			((DateTimePicker)Ui.Find(form, "dateFrom")).Value = new DateTime(2026, 11, 1);
			((DateTimePicker)Ui.Find(form, "dateTo")).Value = new DateTime(2026, 11, 30);
		}

		[Fact]
		public void PeriodSummaryTotalsTheIncomeExpensesAndTransfersOfThePeriod()
		{
			frmMain main = Ui.Start(Ledger);
			Ui.Get<MenuItem>(main, "mnuTransPeriod").PerformClick();
			frmPeriodSummary summary = Ui.Open<frmPeriodSummary>();
			Period(summary);
			// Income 3000, expenses -120 - 180 - 100 = -400, and transfers 200. Transfers are not
			// part of the saldo: 3000 - 400 = 2600.
			Assert.Equal(3000m, Total(summary, "txtTotalIncome"));
			Assert.Equal(-400m, Total(summary, "txtTotalExpenses"));
			Assert.Equal(200m, Total(summary, "txtTotalTransfers"));
			Assert.Equal(2600m, Total(summary, "txtSaldo"));
			// The complex header and the October row are left out of the expense list.
			Assert.Equal(new[] { "Mat", "Hyra", "ICA" }, Descriptions(summary.dataViewExpenses));

			Select(summary, "dataGridIncome", 0);
			Ui.Expect("frmRegTransaction", f => { Ui.Type(f, "txtAmount", "3100"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(summary, "btnShowIncome")).PerformClick();
			Ui.Done();
			// 3100 - 400 = 2700.
			Assert.Equal(3100m, Total(summary, "txtTotalIncome"));
			Assert.Equal(2700m, Total(summary, "txtSaldo"));
		}

		[Fact]
		public void CategorySummarySumsPerCategoryAndOpensACategorysRows()
		{
			frmMain main = Ui.Start(Ledger);
			Ui.Get<ToolStripMenuItem>(main, "ToolStripMenuItemCategorySummary").PerformClick();
			frmCategorySummary summary = Ui.Open<frmCategorySummary>();
			Period(summary);
			DataView categories = summary.dataViewExpensesCategories;
			// Mat sums -120 from the complex expense and -100 from ICA. Okt's -50 falls outside
			// the range.
			Assert.Equal(new[] { "Mat:-220", "Hyra:-180" }, categories.Cast<DataRowView>().Select(r => r["CategoryTxt"] + ":" + Convert.ToDecimal(r["Amount"])));
			Assert.Equal(2600m, Total(summary, "txtSaldo"));
			Assert.Equal(200m, Total(summary, "txtTotalTransfers"));

			// Row 0 is Mat, and btnShowExpenses lists that category's rows for the range.
			Select(summary, "dataGridExpenses", 0);
			((Button)Ui.Find(summary, "btnShowExpenses")).PerformClick();
			frmExpenseIncome mat = Ui.Open<frmExpenseIncome>();
			Assert.Equal(new[] { "Mat", "ICA" }, Descriptions(mat.dataViewExpenseIncome));
			// -120 - 100 = -220.
			Assert.Equal(-220m, Total(mat, "txtTotalSaldo"));
			Assert.Contains("Mat", mat.Text);
		}
	}
}
