/*
 * Sets up a dialog for entering one transaction, either new or loaded from the rows of the
 * Transactions table that share its TransId. The constructor fills the header controls from the
 * row with TransPos 0. It then picks a layout by row count and TransTyp: one row is a simple
 * expense or an income, and three rows starting with a transfer are a transfer. Every other count
 * is a complex expense, whose rows without an account are copied into tmpExpenses behind the
 * expense grid. Load_cmbAccount and Load_cmbCategoryTxt fill the combo boxes from the Accounts and
 * Category tables and preselect a value. The event flags stay raised while the controls are
 * filled.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace PrivEko {
	public partial class frmRegTransaction : MyDialog {
		private System.Windows.Forms.GroupBox groupBoxTransTyp;
		private System.Windows.Forms.RadioButton radioButtonSimpleExpense;
		private System.Windows.Forms.RadioButton radioButtonComplexExpense;
		private System.Windows.Forms.RadioButton radioButtonIncome;
		private System.Windows.Forms.RadioButton radioButtonTransfer;
		private System.Windows.Forms.Label lbldate;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Panel panelHdr;
		private System.Windows.Forms.DateTimePicker dateTimePickerDate;
		private System.Windows.Forms.Label lblCategory;
		private System.Windows.Forms.Label lblFromAccount;
		private System.Windows.Forms.ComboBox cmbFromAccount;
		private System.Windows.Forms.ComboBox cmbToAccount;
		private System.Windows.Forms.Panel panelSimpleExpenseIncome;
		private System.Windows.Forms.Panel panelComplexExpense;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Windows.Forms.TextBox txtTotalExpense;
		private System.Windows.Forms.Button btnDeleteExpense;
		private System.Windows.Forms.Button btnChangeShowExpense;
		private System.Windows.Forms.Button btnNewExpense;
		private MyDataGrid dataGridExpenses;
		private System.Windows.Forms.Label lblExpFromAccount;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleExpenses;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpensesColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpensesColumnCategoryDscr;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseColumnDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseColumnAmount;
		private System.Windows.Forms.Label lblExpenseSpecification;
		private System.Windows.Forms.ComboBox cmbFromAccountComplexExpense;
		private System.Windows.Forms.Label lblToAccount;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.PictureBox pictureBoxComplexExpense;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.TextBox txtDescription;

		/// <summary>
		/// -1 marks a new transaction; otherwise it is the TransId whose rows the constructor
		/// reads.
		/// </summary>
		private int transId;
		private int transPos;
		private int editMode;
		/// <summary>
		/// This flag and the next are held true while the constructor fills the controls and are
		/// cleared only at its end.
		/// </summary>
		private bool suspendEvents;
		private bool ctrlInitializationInProgress;
		/// <summary>
		/// Reset after loading, so values written during construction do not count as a change.
		/// </summary>
		private bool recordChanged;
		/// <summary>
		/// Supplies the Transactions, Accounts and Category tables read in this file.
		/// </summary>
		private System.Data.DataSet dsPrivEko;
		private MyDataGrid dataGrid;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ComboBox cmbCategoryTxt;
		private System.Data.DataView dataViewExpenses;
		private System.Data.DataTable tmpExpenses;
		private System.Data.DataSet dsExpenses2;
		private System.Windows.Forms.Label lblTotalExpense;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDiff;
		private System.ComponentModel.IContainer components;
		private string amountStartValue;
		private System.Data.DataColumn dataColumn1;

		public frmRegTransaction(int TransId, int TransPos, MyDataGrid DataGrid, System.Data.DataSet DsPrivEko, System.Data.DataSet DsLog)
		{
			InitializeComponent();
			suspendEvents = true;
			dsPrivEko = DsPrivEko;
			dsLog = DsLog;
			transId = TransId;
			transPos = TransPos;
			editMode = 0;
			dataGrid = DataGrid;
			
			// Empties tmpExpenses, the only table added to dsExpenses2, so no earlier
			// specification lines remain before complex-expense rows are added.
			dsExpenses2.Clear();

			// Initialize Expense screen
			ctrlInitializationInProgress = true;
			dataGridExpenses.InitializeMyDataGrid(cmbFromAccountComplexExpense, btnNewExpense, "");

			if (transId == -1) {
				// New tranaction
				radioButtonSimpleExpense.Checked = true; 
				Load_cmbAccount(cmbFromAccount, "");
				Load_cmbCategoryTxt("", "Utlägg");
				// Zero formatted with "N", for example "0.00" under a culture that uses a period
				// as its decimal separator.
				txtAmount.Text = Convert.ToDecimal(0).ToString("N");
				changeScreenToSimpleExpense();
				radioButtonSimpleExpense.Focus();
			} else {
				// Read tranaction
				DataRow[] findTransResult;
				findTransResult = dsPrivEko.Tables["Transactions"].Select("TransId = " + transId.ToString());
				// Header fields come from the first row with TransPos 0; if no row has it, the
				// header controls keep their designer defaults.
				for (int i = 0; i < findTransResult.Length; i++) {
					if(Convert.ToInt32(findTransResult[i]["TransPos"]) == 0) {
						dateTimePickerDate.Value = Convert.ToDateTime(findTransResult[i]["TransDate"]);
						txtDescription.Text = Convert.ToString(findTransResult[i]["Description"]);
						txtAmount.Text = Convert.ToDecimal(findTransResult[i]["Amount"]).ToString("N");
						txtTotalExpense.Text = txtAmount.Text;
						// Both operands are the same text, so the difference is zero here; it
						// formats with "N" and parses back under the current culture.
						txtDiff.Text = (Convert.ToDecimal(txtAmount.Text) - Convert.ToDecimal(txtTotalExpense.Text)).ToString("N");
						break;
					}
				}
				// A single row is a simple expense or an income; any other TransTyp fills only the
				// header.
				if (findTransResult.Length == 1) {
					if(Convert.ToString(findTransResult[0]["TransTyp"]) == "Utlägg") {
						// Simple expense
						radioButtonSimpleExpense.Checked = true; 
						Load_cmbAccount(cmbFromAccount, Convert.ToString(findTransResult[0]["Account"]));
						Load_cmbCategoryTxt(Convert.ToString(findTransResult[0]["CategoryTxt"]), "Utlägg");
						changeScreenToSimpleExpense();
					} else if(Convert.ToString(findTransResult[0]["TransTyp"]) == "Inkomst") {
						// Income
						radioButtonIncome.Checked = true;
						Load_cmbAccount(cmbToAccount, Convert.ToString(findTransResult[0]["Account"]));
						Load_cmbCategoryTxt(Convert.ToString(findTransResult[0]["CategoryTxt"]), "Inkomst");
						changeScreenToIncome();
					}
				} else if (findTransResult.Length == 3 && Convert.ToString(findTransResult[0]["TransTyp"]) == "Överföring") {
					// Transfer
					txtAmount.Text = Convert.ToDecimal(findTransResult[1]["Amount"]).ToString("N");
					txtTotalExpense.Text = txtAmount.Text;
					txtDiff.Text = Convert.ToDecimal(0).ToString("N");
					radioButtonTransfer.Checked = true;
					Load_cmbCategoryTxt(Convert.ToString(findTransResult[1]["CategoryTxt"]), "Överföring");
					Load_cmbAccount(cmbFromAccount, Convert.ToString(findTransResult[1]["Account"]));
					Load_cmbAccount(cmbToAccount, Convert.ToString(findTransResult[2]["Account"]));
					changeScreenToTransfer();
				} else {
					// Complex expense
					for (int i = 0; i < findTransResult.Length; i++) {
						if(findTransResult[i].IsNull("Account")) {
							DataRow trn = dsExpenses2.Tables["tmpExpenses"].NewRow();
							trn["TransPos"] = Convert.ToInt32(findTransResult[i]["TransPos"]);
							trn["CategoryTxt"] = findTransResult[i]["CategoryTxt"];
							trn["Description"] = findTransResult[i]["Description"];
							trn["Amount"] = Convert.ToDecimal(findTransResult[i]["Amount"]);
							dsExpenses2.Tables["tmpExpenses"].Rows.Add(trn);
						} else {
							// The row with an account is the header: it holds the account and amount.
							Load_cmbAccount(cmbFromAccountComplexExpense, Convert.ToString(findTransResult[i]["Account"]));
							txtAmount.Text = Convert.ToDecimal(findTransResult[i]["Amount"]).ToString("N");
							txtTotalExpense.Text = txtAmount.Text;
							txtDiff.Text = Convert.ToDecimal(0).ToString("N");
						}
					}
					radioButtonComplexExpense.Checked = true; 
					changeScreenToComplexExpense();
				}
			}
			// Lowered only after every control is set, since the assignments above raise the
			// RecordChanged handler wired in the designer.
			ctrlInitializationInProgress = false;

			recordChanged = false;
			suspendEvents = false;
			MyDialogInitialize(DsLog);
		}

		/// <summary>
		/// Fills cmbAccount with every account name and preselects Account. t stays empty unless a
		/// row matches exactly; when it does not, the fallback assigns Account directly as the
		/// text.
		/// </summary>
		private void Load_cmbAccount(ComboBox cmbAccount, string Account) {
			string t = "";
			cmbAccount.Items.Clear();
			string s;
            foreach (DataRow dr in dsPrivEko.Tables["Accounts"].Rows)
            {
					s = Convert.ToString(dr["Account"]);
					cmbAccount.Items.Add(s);
					if(Convert.ToString(dr["Account"]) == Account) {
						t = s;
					}
            }
			cmbAccount.Text = t;
			if(cmbAccount.Text == "") {
				cmbAccount.Text = Account;
			}
		}

		/// <summary>
		/// Always fills cmbCategoryTxt, whichever combo the caller is loading. It keeps only
		/// categories whose CategoryTyp matches and leaves out the "Komplex Utlägg" entry; a new
		/// transaction passes an empty CategoryTxt.
		/// </summary>
		private void Load_cmbCategoryTxt(string CategoryTxt, string CategoryTyp) {
			cmbCategoryTxt.Items.Clear();
            foreach (DataRow dr in dsPrivEko.Tables["Category"].Rows)
            {
					if(Convert.ToString(dr["CategoryTyp"]) == CategoryTyp && Convert.ToString(dr["CategoryTxt"]) != "Komplex Utlägg") {
						cmbCategoryTxt.Items.Add(Convert.ToString(dr["CategoryTxt"]));
					}
            }
			cmbCategoryTxt.Text = CategoryTxt;
		}
	}
}
