/*
 * Exercises the account and category windows and the per-account transaction list, checking the
 * data set and the journal after each step. The ledger defined here is also used by the journal
 * tests, so its rows and counts matter beyond this file. A rename must reach every column that
 * names the account or category. A duplicate name must be refused and leave balances as they were.
 * Add, rename and delete must each log exactly one journal action, in that order. The balances
 * asserted here (Bank 1000, Kort 500) are not the sums of the ledger's rows: Bank's rows sum to
 * -300. So a rename or a new account moves no amount.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrivEko.Tests
{
	public class AccountTests : UiTest
	{
		/// <summary>An expense on Bank and a transfer from Bank to Kort.</summary>
		public static readonly string Ledger = Ui.Seed.Replace("</PrivEko>", @"
  <Transactions><TransId>1</TransId><TransPos>0</TransPos><TransDate>2026-11-05T00:00:00</TransDate><Account>Bank</Account><CategoryTxt>Mat</CategoryTxt><Amount>-100</Amount><Description>ICA</Description><TransTyp>Utlägg</TransTyp></Transactions>
  <Transactions><TransId>2</TransId><TransPos>0</TransPos><TransDate>2026-11-03T00:00:00</TransDate><CategoryTxt>Sparande</CategoryTxt><Amount>0</Amount><Description>Spara</Description><TransTyp>Överföring</TransTyp><TransferAmount>200</TransferAmount><AccountFrom>Bank</AccountFrom><AccountTo>Kort</AccountTo></Transactions>
  <Transactions><TransId>2</TransId><TransPos>1</TransPos><TransDate>2026-11-03T00:00:00</TransDate><Account>Bank</Account><CategoryTxt>Sparande</CategoryTxt><Amount>-200</Amount><Description>Spara</Description><TransTyp>Överföring</TransTyp></Transactions>
  <Transactions><TransId>2</TransId><TransPos>2</TransPos><TransDate>2026-11-03T00:00:00</TransDate><Account>Kort</Account><CategoryTxt>Sparande</CategoryTxt><Amount>200</Amount><Description>Spara</Description><TransTyp>Överföring</TransTyp></Transactions>
  <Config><MaxTransId>2</MaxTransId></Config>
</PrivEko>").Replace("<Config><MaxTransId>0</MaxTransId></Config>", "");

		/// <summary>
		/// Picks a row by its index in the grid's current sort order, so every row number passed
		/// below depends on how that grid sorts.
		/// </summary>
		static void Select(Form form, string grid, int row)
		{
			((MyDataGrid)Ui.Find(form, grid)).selectGridRow(row);
		}

		[Fact]
		public void AccountsWindowAddsRenamesAndDeletesAccounts()
		{
			frmMain main = Ui.Start(Ledger);
			Ui.Get<MenuItem>(main, "mnuAccounts").PerformClick();
			frmAccounts accounts = Ui.Open<frmAccounts>();
			DataTable trans = Ui.Data(main).Tables["Transactions"];

			Ui.Expect("frmEditAccount", f => { Ui.Type(f, "txtAccount", "Spar"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(accounts, "btnNew")).PerformClick();
			// A new account starts at zero and sorts after Bank and Kort, which makes it row 2 for
			// the delete at the end.
			Assert.Equal(0m, Ui.Balance(main, "Spar"));

			// Bank is row 0 of the sorted list; its name reaches every account column.
			Select(accounts, "dataGrid", 0);
			// The apostrophe in the new name checks that a quote survives the rename into every
			// column.
			Ui.Expect("frmEditAccount", f => { Ui.Type(f, "txtAccount", "Bank'en"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(accounts, "btnChange")).PerformClick();
			// The balance moves with the name unchanged: 1000 before the rename and 1000 after.
			Assert.Equal(1000m, Ui.Balance(main, "Bank'en"));
			Assert.Equal(2, trans.Select("Account = 'Bank''en'").Length);
			// The transfer header row names the account only in AccountFrom, so that column has to
			// be renamed as well.
			Assert.Single(trans.Select("AccountFrom = 'Bank''en'"));
			Assert.Empty(trans.Select("Account = 'Bank' or AccountFrom = 'Bank'"));

			// A name in use is refused and the dialog stays open until it is left unsaved.
			Select(accounts, "dataGrid", 1);
			// Row 1 is Kort, and renaming it to Spar is refused because Spar was added above.
			Ui.Expect("frmEditAccount", f => { Ui.Type(f, "txtAccount", "Spar"); Ui.Click(f, "btnOK"); });
			// The refusal is acknowledged with OK and the dialog stays open. The following cancel
			// raises the save question, and No leaves without saving.
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.OK));
			Ui.Expect("frmEditAccount", f => Ui.Click(f, "btnCancel"), true);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.No));
			((Button)Ui.Find(accounts, "btnChange")).PerformClick();
			Assert.Equal(new[] { "Account finns redan", "Avsluta utan att spara, Vill Du spara information?" }, Ui.Messages);
			// Kort still holds its 500, so the refused rename changed nothing.
			Assert.Equal(500m, Ui.Balance(main, "Kort"));

			// Row 2 is Spar, which has no transactions.
			Select(accounts, "dataGrid", 2);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Yes));
			((Button)Ui.Find(accounts, "btnDelete")).PerformClick();
			Assert.Null(Ui.Data(main).Tables["Accounts"].Rows.Find("Spar"));
			// One action per successful change. The refused rename and the cancelled dialog log
			// nothing.
			Assert.Equal(new[] { "Add_Account", "Upd_Account", "Del_Account" }, Ui.JournalActions());
			Ui.Done();
		}

		[Fact]
		public void AccountTransactionsListTheAccountsRowsNewestFirstWithTheirTotal()
		{
			frmMain main = Ui.Start(Ledger);
			// Row 0 of the sorted accounts grid is Bank.
			Select(main, "dataGridAccounts", 0);
			((Button)Ui.Find(main, "btnShowAccountTrans")).PerformClick();
			frmAccountTrans window = Ui.Open<frmAccountTrans>();
			DataView rows = window.dataViewAccountTrans;
			Assert.Equal(new[] { "ICA", "Spara" }, rows.Cast<DataRowView>().Select(r => Convert.ToString(r["Description"])));
			// The window's total sums Bank's listed amounts, -100 + -200 = -300, and not the
			// account's 1000 balance.
			Assert.Equal(-300m, Convert.ToDecimal(Ui.Find(window, "txtTotalSaldo").Text));
			Assert.Contains("Bank", window.Text);

			// Row 1 is the Spara transfer line. Opening it shows the whole transfer, with Kort as
			// the receiving account.
			Select(window, "dataGrid", 1);
			Ui.Expect("frmRegTransaction", f =>
			{
				Assert.Equal("Spara", Ui.Find(f, "txtDescription").Text);
				Assert.Equal("Kort", Ui.Find(f, "cmbToAccount").Text);
				Ui.Click(f, "btnCancel");
			});
			((Button)Ui.Find(window, "btnShowChangeTransaction")).PerformClick();
			Ui.Done();
		}

		[Fact]
		public void CategoriesWindowAddsRenamesAndDeletesCategories()
		{
			frmMain main = Ui.Start(Ledger);
			Ui.Get<MenuItem>(main, "mnuCategory").PerformClick();
			frmGrupps grupps = Ui.Open<frmGrupps>();
			DataTable trans = Ui.Data(main).Tables["Transactions"];

			// Bensin is created with the type Inkomst.
			Ui.Expect("frmEditCategory", f => { Ui.Type(f, "txtCategoryTxt", "Bensin"); Ui.Type(f, "cmbCategoryTyp", "Inkomst"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(grupps, "btnNew")).PerformClick();
			// The new category is offered for its own type only.
			Ui.Expect("frmRegTransaction", f =>
			{
				ComboBox categories = (ComboBox)Ui.Find(f, "cmbCategoryTxt");
				// The transaction dialog does not open on income, so Bensin is missing at first.
				// Once radioButtonIncome is checked, the list holds only the income categories,
				// sorted.
				Assert.DoesNotContain("Bensin", categories.Items.Cast<string>());
				((RadioButton)Ui.Find(f, "radioButtonIncome")).Checked = true;
				Assert.Equal(new[] { "Bensin", "Lön" }, categories.Items.Cast<string>());
				Ui.Click(f, "btnCancel");
			});
			((Button)Ui.Find(main, "btnNewTransaction")).PerformClick();

			// Sorted: Bensin, Hyra, Komplex Utlägg, Lön, Mat, Sparande.
			Select(grupps, "dataGrid", 4);
			// Row 4 is Mat. The rename reaches ICA, the only transaction in Mat, and the category
			// keeps its type Utlägg.
			Ui.Expect("frmEditCategory", f => { Ui.Type(f, "txtCategoryTxt", "Livsmedel"); Ui.Click(f, "btnOK"); });
			((Button)Ui.Find(grupps, "btnChange")).PerformClick();
			Assert.Single(trans.Select("CategoryTxt = 'Livsmedel'"));
			Assert.Equal("Utlägg", Ui.Data(main).Tables["Category"].Rows.Find("Livsmedel")["CategoryTyp"]);

			// A new category named Hyra duplicates an existing one. It goes through the same OK,
			// cancel and No steps as the duplicate account and is not saved.
			Ui.Expect("frmEditCategory", f => { Ui.Type(f, "txtCategoryTxt", "Hyra"); Ui.Click(f, "btnOK"); });
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.OK));
			Ui.Expect("frmEditCategory", f => Ui.Click(f, "btnCancel"), true);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.No));
			((Button)Ui.Find(grupps, "btnNew")).PerformClick();
			Assert.Equal("Grupp med samma beskrivning finns redan", Ui.Messages[0]);

			// Row 0 is Bensin, which no transaction uses.
			Select(grupps, "dataGrid", 0);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Yes));
			((Button)Ui.Find(grupps, "btnDelete")).PerformClick();
			Assert.Null(Ui.Data(main).Tables["Category"].Rows.Find("Bensin"));
			Assert.Equal(new[] { "Add_Category", "Upd_Category", "Del_Category" }, Ui.JournalActions());
			Ui.Done();
		}
	}
}
