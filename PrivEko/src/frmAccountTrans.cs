/*
 * Shows the transactions posted on one account, newest first, in a read-only grid, with the sum of
 * the listed amounts beside it. The view is filtered on the account and bound to the grid, and
 * each change to the view recomputes the total. The change button or a double-click opens
 * frmRegTransaction for the selected row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PrivEko
{
	public class frmAccountTrans : PrivEko.MyDataGridForm
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnShowChangeTransaction;
		public System.Data.DataView dataViewAccountTrans;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleAccountTrans;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountTransColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountTransColumnDate;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountTransColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountTransColumnDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxAccountTransColumnAmount;
		private System.Windows.Forms.TextBox txtTotalSaldo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens itself: the constructor ends by calling Show, so creating the form is enough.
		/// Every row posted on the account is listed, so the total is the account's movement.
		/// </summary>
		public frmAccountTrans(DataSet DsPrivEko, DataSet DsLog, String Account, Int32 WinNr)
		{
			// InitializeComponent must run first, because it creates the view and the grid that
			// the lines below fill in.
			InitializeComponent();
			dsPrivEko                   = DsPrivEko;
			dsLog                       = DsLog;
			// The ListChanged handler is attached in InitializeComponent, before the view gets its
			// table, sort and filter, so the total is filled in while the view is being set up.
			dataViewAccountTrans.Table  = dsPrivEko.Tables["Transactions"];
			dataViewAccountTrans.Sort   = "TransDate desc";
			// Single quotes are doubled so an account name containing ' still forms a valid
			// filter string.
			dataViewAccountTrans.RowFilter = "Account = '" + Account.Replace("'", "''") + "'";
			dataGrid.InitializeMyDataGrid(btnClose, btnShowChangeTransaction, "Konto " + Account);
			// The designer title ends in "Konto ", so the account Bank gives "Privat Ekonomi:
			// Konto Bank".
			this.Text = this.Text + Account;
			// The account is kept as ExtraInfo, so a restart reopens the same account.
			MyDataGridFormInitialize(Account, WinNr);
			// Show is modeless, so the constructor returns while the window stays open.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountTrans));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnShowChangeTransaction = new System.Windows.Forms.Button();
			this.dataViewAccountTrans = new System.Data.DataView();
			this.dataGridTableStyleAccountTrans = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxAccountTransColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxAccountTransColumnDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxAccountTransColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxAccountTransColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxAccountTransColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.txtTotalSaldo = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAccountTrans)).BeginInit();
			this.SuspendLayout();
			// 
			// dataViewAccountTrans
			// 
			// Subscribed before the grid binds the view: the grid throws on list changes until it
			// has a handle, and the view then skips the handlers after it.
			this.dataViewAccountTrans.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewAccountTrans_ListChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid.DataSource = this.dataViewAccountTrans;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.None;
			this.dataGrid.Location = new System.Drawing.Point(0, 29);
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.Size = new System.Drawing.Size(511, 193);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.dataGridTableStyleAccountTrans});
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(549, 144);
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
			this.btnClose.Location = new System.Drawing.Point(518, 80);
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
			this.btnShowChangeTransaction.Location = new System.Drawing.Point(518, 36);
			this.btnShowChangeTransaction.Name = "btnShowChangeTransaction";
			this.btnShowChangeTransaction.Size = new System.Drawing.Size(108, 28);
			this.btnShowChangeTransaction.TabIndex = 11;
			this.btnShowChangeTransaction.Text = "&Ändra transaktion";
			this.btnShowChangeTransaction.Click += new System.EventHandler(this.btnShowChangeTransaction_Click);
			// 
			// dataGridTableStyleAccountTrans
			// 
			this.dataGridTableStyleAccountTrans.DataGrid = this.dataGrid;
			this.dataGridTableStyleAccountTrans.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														   this.dataGridTextBoxAccountTransColumnDummy,
																														   this.dataGridTextBoxAccountTransColumnDate,
																														   this.dataGridTextBoxAccountTransColumnCategoryTxt,
																														   this.dataGridTextBoxAccountTransColumnDescription,
																														   this.dataGridTextBoxAccountTransColumnAmount});
			this.dataGridTableStyleAccountTrans.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleAccountTrans.MappingName = "Transactions";
			this.dataGridTableStyleAccountTrans.ReadOnly = true;
			this.dataGridTableStyleAccountTrans.RowHeadersVisible = false;
			// 
			// dataGridTextBoxAccountTransColumnDummy
			// 
			this.dataGridTextBoxAccountTransColumnDummy.Format = "";
			this.dataGridTextBoxAccountTransColumnDummy.FormatInfo = null;
			this.dataGridTextBoxAccountTransColumnDummy.NullText = "";
			this.dataGridTextBoxAccountTransColumnDummy.ReadOnly = true;
			this.dataGridTextBoxAccountTransColumnDummy.Width = 0;
			// 
			// dataGridTextBoxAccountTransColumnDate
			// 
			this.dataGridTextBoxAccountTransColumnDate.Format = "";
			this.dataGridTextBoxAccountTransColumnDate.FormatInfo = null;
			this.dataGridTextBoxAccountTransColumnDate.HeaderText = "Datum";
			this.dataGridTextBoxAccountTransColumnDate.MappingName = "TransDate";
			this.dataGridTextBoxAccountTransColumnDate.NullText = "";
			this.dataGridTextBoxAccountTransColumnDate.ReadOnly = true;
			this.dataGridTextBoxAccountTransColumnDate.Width = 70;
			// 
			// dataGridTextBoxAccountTransColumnCategoryTxt
			// 
			this.dataGridTextBoxAccountTransColumnCategoryTxt.Format = "";
			this.dataGridTextBoxAccountTransColumnCategoryTxt.FormatInfo = null;
			this.dataGridTextBoxAccountTransColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridTextBoxAccountTransColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridTextBoxAccountTransColumnCategoryTxt.NullText = "";
			this.dataGridTextBoxAccountTransColumnCategoryTxt.ReadOnly = true;
			this.dataGridTextBoxAccountTransColumnCategoryTxt.Width = 120;
			// 
			// dataGridTextBoxAccountTransColumnDescription
			// 
			this.dataGridTextBoxAccountTransColumnDescription.Format = "";
			this.dataGridTextBoxAccountTransColumnDescription.FormatInfo = null;
			this.dataGridTextBoxAccountTransColumnDescription.HeaderText = "Beskrivning";
			this.dataGridTextBoxAccountTransColumnDescription.MappingName = "Description";
			this.dataGridTextBoxAccountTransColumnDescription.NullText = "";
			this.dataGridTextBoxAccountTransColumnDescription.ReadOnly = true;
			this.dataGridTextBoxAccountTransColumnDescription.Width = 200;
			// 
			// dataGridTextBoxAccountTransColumnAmount
			// 
			this.dataGridTextBoxAccountTransColumnAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxAccountTransColumnAmount.Format = "N";
			this.dataGridTextBoxAccountTransColumnAmount.FormatInfo = null;
			this.dataGridTextBoxAccountTransColumnAmount.HeaderText = "Belopp";
			this.dataGridTextBoxAccountTransColumnAmount.MappingName = "Amount";
			this.dataGridTextBoxAccountTransColumnAmount.NullText = "";
			this.dataGridTextBoxAccountTransColumnAmount.ReadOnly = true;
			this.dataGridTextBoxAccountTransColumnAmount.Width = 80;
			// 
			// txtTotalSaldo
			// 
			this.txtTotalSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTotalSaldo.Location = new System.Drawing.Point(410, 223);
			this.txtTotalSaldo.Name = "txtTotalSaldo";
			this.txtTotalSaldo.Size = new System.Drawing.Size(80, 20);
			this.txtTotalSaldo.TabIndex = 16;
			this.txtTotalSaldo.TabStop = false;
			this.txtTotalSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSaldo.WordWrap = false;
			// 
			// frmAccountTrans
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(631, 247);
			this.Controls.Add(this.txtTotalSaldo);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnShowChangeTransaction);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(639, 259);
			this.Name = "frmAccountTrans";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Privat Ekonomi: Konto ";
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.btnShowChangeTransaction, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.txtTotalSaldo, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewAccountTrans)).EndInit();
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
				// The dialog gets the keys of the selected posting, not its index, so it does not
				// depend on this view's order.
				new frmRegTransaction(Convert.ToInt32(dataViewAccountTrans[dataGrid.CurrentRowIndex]["TransId"]),
					Convert.ToInt32(dataViewAccountTrans[dataGrid.CurrentRowIndex]["TransPos"]), dataGrid, dsPrivEko, dsLog);
			}
		}

		/// <summary>
		/// Recomputes the total of every visible row on each list change, so it follows edits. A
		/// failed conversion leaves the previous total shown.
		/// </summary>
		private void dataViewAccountTrans_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// Because the sum starts at zero, an empty view shows 0 formatted with N.
				Decimal tot = 0;
				// The loop runs over the view and not the table, so only rows that pass the
				// account filter are counted.
				for(int i = 0; i < dataViewAccountTrans.Count; i++)
				{
					// For example, amounts 250.00 and -75.50 give 174.50, which N prints with the
					// current culture's separators and its default number of decimals.
					tot = tot + Convert.ToDecimal(dataViewAccountTrans[i]["Amount"]);
				}
				txtTotalSaldo.Text = tot.ToString("N");
			}
			catch
			{
			}
		}
	}
}
