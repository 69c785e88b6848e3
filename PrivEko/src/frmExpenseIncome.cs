/*
 * Shows the transactions of one type from the Transactions table in a read-only grid, newest
 * first, with their summed amount below it. The constructor binds the view to the table, builds
 * its row filter from the type and the caller's extra filter, sets up the grid and the base form,
 * and then shows itself without blocking. Every change to the view's list re-sums the Amount
 * column into txtTotalSaldo. A double-click or the change button opens frmRegTransaction for the
 * current row and passes it this form's grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PrivEko
{
	public class frmExpenseIncome : PrivEko.MyDataGridForm
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnShowChangeTransaction;
		public System.Data.DataView dataViewExpenseIncome;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleExpenseIncome;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseIncomeColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseIncomeColumnDate;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseIncomeColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseIncomeColumnDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseIncomeColumnAccount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxExpenseIncomeColumnAmount;
		private System.Windows.Forms.TextBox txtTotalSaldo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmExpenseIncome(DataSet DsPrivEko, DataSet DsLog, String TransTyp, String ExtraFilter,
			String ExtraCaption, Int32 WinNr)
		{
			InitializeComponent();
			dsPrivEko                    = DsPrivEko;
			dsLog                        = DsLog;
			dataViewExpenseIncome.Table  = dsPrivEko.Tables["Transactions"];
			dataViewExpenseIncome.Sort   = "TransDate desc";
			// Doubling the quotes keeps a type such as a'b a valid literal: the filter becomes
			// TransTyp = 'a''b'.
			String filter = "TransTyp = '" + TransTyp.Replace("'", "''") + "'";
			// The header rows of complex expenses are left out, as in the summaries, so each
			// amount is listed and summed once.
			if (TransTyp == "Utlägg")
			{
				filter = filter + " and CategoryTxt <> 'Komplex Utlägg'";
			}
			// ExtraFilter is appended as it stands, so it must be empty or begin with its own "
			// and ...". For example, the type Inkomst with an empty ExtraFilter gives TransTyp =
			// 'Inkomst'.
			dataViewExpenseIncome.RowFilter = filter + ExtraFilter;
			dataGrid.InitializeMyDataGrid(btnClose, btnShowChangeTransaction, TransTyp);
			// The designer caption ends in "Privat Ekonomi: ", so the title becomes that text,
			// then the type, then ExtraCaption.
			this.Text = this.Text + TransTyp + ExtraCaption;
			// The type is kept as ExtraInfo, so a restart reopens the same list.
			MyDataGridFormInitialize(TransTyp, WinNr);
			// Show does not block, so callers only need to create the form.
			this.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExpenseIncome));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnShowChangeTransaction = new System.Windows.Forms.Button();
			this.dataViewExpenseIncome = new System.Data.DataView();
			this.dataGridTableStyleExpenseIncome = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxExpenseIncomeColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseIncomeColumnDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseIncomeColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseIncomeColumnAccount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxExpenseIncomeColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.txtTotalSaldo = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpenseIncome)).BeginInit();
			this.SuspendLayout();
			// 
			// dataViewExpenseIncome
			// 
			// Subscribed before the grid binds the view: the grid throws on list changes until it
			// has a handle, and the view then skips the handlers after it.
			this.dataViewExpenseIncome.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewExpenseIncome_ListChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid.DataSource = this.dataViewExpenseIncome;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.None;
			this.dataGrid.Location = new System.Drawing.Point(0, 29);
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.Size = new System.Drawing.Size(631, 193);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.dataGridTableStyleExpenseIncome});
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(669, 144);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 13;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnClose.Location = new System.Drawing.Point(638, 80);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(108, 28);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "&Stäng";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnShowChangeTransaction
			// 
			this.btnShowChangeTransaction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnShowChangeTransaction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnShowChangeTransaction.Location = new System.Drawing.Point(638, 36);
			this.btnShowChangeTransaction.Name = "btnShowChangeTransaction";
			this.btnShowChangeTransaction.Size = new System.Drawing.Size(108, 28);
			this.btnShowChangeTransaction.TabIndex = 11;
			this.btnShowChangeTransaction.Text = "&Ändra transaktion";
			this.btnShowChangeTransaction.Click += new System.EventHandler(this.btnShowChangeTransaction_Click);
			// 
			// dataGridTableStyleExpenseIncome
			// 
			this.dataGridTableStyleExpenseIncome.DataGrid = this.dataGrid;
			this.dataGridTableStyleExpenseIncome.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														   this.dataGridTextBoxExpenseIncomeColumnDummy,
																														   this.dataGridTextBoxExpenseIncomeColumnDate,
																														   this.dataGridTextBoxExpenseIncomeColumnCategoryTxt,
																														   this.dataGridTextBoxExpenseIncomeColumnDescription,
																														   this.dataGridTextBoxExpenseIncomeColumnAccount,
																														   this.dataGridTextBoxExpenseIncomeColumnAmount});
			this.dataGridTableStyleExpenseIncome.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleExpenseIncome.MappingName = "Transactions";
			this.dataGridTableStyleExpenseIncome.ReadOnly = true;
			this.dataGridTableStyleExpenseIncome.RowHeadersVisible = false;
			// 
			// dataGridTextBoxExpenseIncomeColumnDummy
			// 
			this.dataGridTextBoxExpenseIncomeColumnDummy.Format = "";
			this.dataGridTextBoxExpenseIncomeColumnDummy.FormatInfo = null;
			this.dataGridTextBoxExpenseIncomeColumnDummy.NullText = "";
			this.dataGridTextBoxExpenseIncomeColumnDummy.ReadOnly = true;
			this.dataGridTextBoxExpenseIncomeColumnDummy.Width = 0;
			// 
			// dataGridTextBoxExpenseIncomeColumnDate
			// 
			this.dataGridTextBoxExpenseIncomeColumnDate.Format = "";
			this.dataGridTextBoxExpenseIncomeColumnDate.FormatInfo = null;
			this.dataGridTextBoxExpenseIncomeColumnDate.HeaderText = "Datum";
			this.dataGridTextBoxExpenseIncomeColumnDate.MappingName = "TransDate";
			this.dataGridTextBoxExpenseIncomeColumnDate.NullText = "";
			this.dataGridTextBoxExpenseIncomeColumnDate.ReadOnly = true;
			this.dataGridTextBoxExpenseIncomeColumnDate.Width = 70;
			// 
			// dataGridTextBoxExpenseIncomeColumnCategoryTxt
			// 
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.Format = "";
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.FormatInfo = null;
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.NullText = "";
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.ReadOnly = true;
			this.dataGridTextBoxExpenseIncomeColumnCategoryTxt.Width = 120;
			// 
			// dataGridTextBoxExpenseIncomeColumnDescription
			// 
			this.dataGridTextBoxExpenseIncomeColumnDescription.Format = "";
			this.dataGridTextBoxExpenseIncomeColumnDescription.FormatInfo = null;
			this.dataGridTextBoxExpenseIncomeColumnDescription.HeaderText = "Beskrivning";
			this.dataGridTextBoxExpenseIncomeColumnDescription.MappingName = "Description";
			this.dataGridTextBoxExpenseIncomeColumnDescription.NullText = "";
			this.dataGridTextBoxExpenseIncomeColumnDescription.ReadOnly = true;
			this.dataGridTextBoxExpenseIncomeColumnDescription.Width = 200;
			// 
			// dataGridTextBoxExpenseIncomeColumnAccount
			// 
			this.dataGridTextBoxExpenseIncomeColumnAccount.Format = "";
			this.dataGridTextBoxExpenseIncomeColumnAccount.FormatInfo = null;
			this.dataGridTextBoxExpenseIncomeColumnAccount.HeaderText = "Konto";
			this.dataGridTextBoxExpenseIncomeColumnAccount.MappingName = "Account";
			this.dataGridTextBoxExpenseIncomeColumnAccount.NullText = "";
			this.dataGridTextBoxExpenseIncomeColumnAccount.ReadOnly = true;
			this.dataGridTextBoxExpenseIncomeColumnAccount.Width = 140;
			// 
			// dataGridTextBoxExpenseIncomeColumnAmount
			// 
			this.dataGridTextBoxExpenseIncomeColumnAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxExpenseIncomeColumnAmount.Format = "N";
			this.dataGridTextBoxExpenseIncomeColumnAmount.FormatInfo = null;
			this.dataGridTextBoxExpenseIncomeColumnAmount.HeaderText = "Belopp";
			this.dataGridTextBoxExpenseIncomeColumnAmount.MappingName = "Amount";
			this.dataGridTextBoxExpenseIncomeColumnAmount.NullText = "";
			this.dataGridTextBoxExpenseIncomeColumnAmount.ReadOnly = true;
			this.dataGridTextBoxExpenseIncomeColumnAmount.Width = 80;
			// 
			// txtTotalSaldo
			// 
			this.txtTotalSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTotalSaldo.Location = new System.Drawing.Point(530, 223);
			this.txtTotalSaldo.Name = "txtTotalSaldo";
			this.txtTotalSaldo.Size = new System.Drawing.Size(80, 20);
			this.txtTotalSaldo.TabIndex = 16;
			this.txtTotalSaldo.TabStop = false;
			this.txtTotalSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSaldo.WordWrap = false;
			// 
			// frmExpenseIncome
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(751, 247);
			this.Controls.Add(this.txtTotalSaldo);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnShowChangeTransaction);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(759, 259);
			this.Name = "frmExpenseIncome";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Privat Ekonomi: ";
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.btnShowChangeTransaction, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.txtTotalSaldo, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewExpenseIncome)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			new frmAbout(dsLog);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnShowChangeTransaction_Click(object sender, System.EventArgs e)
		{
			ShowChangeTransaction();
		}

		private void dataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			ShowChangeTransaction();
		}

		private void ShowChangeTransaction()
		{
			// The row is read through the view, since CurrentRowIndex indexes the sorted, filtered
			// view and not the table. It is -1 when the list is empty.
			if (dataGrid.CurrentRowIndex >= 0)
			{
				// TransId and TransPos are passed as Int32, so both columns must hold values that
				// convert to integers.
				new frmRegTransaction(Convert.ToInt32(dataViewExpenseIncome[dataGrid.CurrentRowIndex]["TransId"]),
					Convert.ToInt32(dataViewExpenseIncome[dataGrid.CurrentRowIndex]["TransPos"]), dataGrid, dsPrivEko, dsLog);
			}
		}

		private void dataViewExpenseIncome_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// The sum covers only the rows the filter and sort leave visible. Decimal keeps
				// amounts such as 0.1 + 0.2 at exactly 0.30.
				Decimal tot = 0;
				for(int i = 0; i < dataViewExpenseIncome.Count; i++)
				{
					tot = tot + Convert.ToDecimal(dataViewExpenseIncome[i]["Amount"]);
				}
				// The format "N" follows the current culture, just like the Amount column of the
				// grid.
				txtTotalSaldo.Text = tot.ToString("N");
			}
			catch
			{
			}
		}
	}
}
