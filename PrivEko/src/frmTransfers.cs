/*
 * Lists transfer transactions from the Transactions table newest first in a read-only MyDataGrid
 * and shows the sum of their TransferAmount in txtTotalSaldo. The constructor binds the view to
 * the table, sets sort and filter, and passes the buttons to InitializeMyDataGrid before
 * MyDataGridFormInitialize and Show. A double-click or the change button opens frmRegTransaction
 * for the selected row's TransId. dsPrivEko, dsLog and dataGrid are not declared here and are
 * shared with the forms this one opens.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PrivEko
{
	public class frmTransfers : PrivEko.MyDataGridForm
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnShowChangeTransaction;
		/// <summary>
		/// This view is the grid's DataSource, so the grid's CurrentRowIndex indexes this sorted,
		/// filtered view.
		/// </summary>
		public System.Data.DataView dataViewTransfers;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyleTransfers;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransfersColumnDummy;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextTransfersBoxColumnDate;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransfersColumnCategoryTxt;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransfersColumnDescription;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransfersColumnAmount;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextTransfersBoxColumnAccountFrom;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxTransfersColumnAccountTo;
		private System.Windows.Forms.TextBox txtTotalSaldo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Opens itself: the constructor ends by calling Show, so creating the form is enough.
		/// ExtraFilter is appended to the row filter as is, so it must begin with its own " and
		/// ...".
		/// </summary>
		public frmTransfers(DataSet DsPrivEko, DataSet DsLog, String ExtraFilter,
            String ExtraCaption, Int32 WinNr) 
        {
			InitializeComponent();
			dsPrivEko                = DsPrivEko;
			dsLog                    = DsLog;
			dataViewTransfers.Table  = dsPrivEko.Tables["Transactions"];
			dataViewTransfers.Sort   = "TransDate desc";
			// Only the first row of each transfer (TransPos = 0) is listed, so a transfer is shown
			// and summed once.
			dataViewTransfers.RowFilter = "TransTyp = 'Överföring' and TransPos = 0" + ExtraFilter;
			dataGrid.InitializeMyDataGrid(btnClose, btnShowChangeTransaction, "Överföring");
			this.Text = this.Text + ExtraCaption;
			// Runs after the caption is final, with WinNr passed on to the base form.
			MyDataGridFormInitialize("", WinNr);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransfers));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnShowChangeTransaction = new System.Windows.Forms.Button();
			this.dataViewTransfers = new System.Data.DataView();
			this.dataGridTableStyleTransfers = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxTransfersColumnDummy = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextTransfersBoxColumnDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransfersColumnCategoryTxt = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransfersColumnDescription = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextTransfersBoxColumnAccountFrom = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransfersColumnAccountTo = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxTransfersColumnAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.txtTotalSaldo = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransfers)).BeginInit();
			this.SuspendLayout();
			// 
			// dataViewTransfers
			// 
			// Subscribed before the grid binds the view: the grid throws on list changes until it
			// has a handle, and the view then skips the handlers after it.
			this.dataViewTransfers.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataViewTransfers_ListChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGrid.DataSource = this.dataViewTransfers;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.None;
			this.dataGrid.Location = new System.Drawing.Point(0, 29);
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.Size = new System.Drawing.Size(771, 193);
			this.dataGrid.TabIndex = 10;
			this.dataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.dataGridTableStyleTransfers});
			this.dataGrid.Resize += new System.EventHandler(this.dataGrid_Resize);
			this.dataGrid.DoubleClick += new System.EventHandler(this.dataGrid_DoubleClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(809, 144);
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
			this.btnClose.Location = new System.Drawing.Point(778, 80);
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
			this.btnShowChangeTransaction.Location = new System.Drawing.Point(778, 36);
			this.btnShowChangeTransaction.Name = "btnShowChangeTransaction";
			this.btnShowChangeTransaction.Size = new System.Drawing.Size(108, 28);
			this.btnShowChangeTransaction.TabIndex = 11;
			this.btnShowChangeTransaction.Text = "&Ändra transaktion";
			this.btnShowChangeTransaction.Click += new System.EventHandler(this.btnShowChangeTransaction_Click);
			// 
			// dataGridTableStyleTransfers
			// 
			this.dataGridTableStyleTransfers.DataGrid = this.dataGrid;
			this.dataGridTableStyleTransfers.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														   this.dataGridTextBoxTransfersColumnDummy,
																														   this.dataGridTextTransfersBoxColumnDate,
																														   this.dataGridTextBoxTransfersColumnCategoryTxt,
																														   this.dataGridTextBoxTransfersColumnDescription,
																														   this.dataGridTextTransfersBoxColumnAccountFrom,
																														   this.dataGridTextBoxTransfersColumnAccountTo,
																														   this.dataGridTextBoxTransfersColumnAmount});
			this.dataGridTableStyleTransfers.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyleTransfers.MappingName = "Transactions";
			this.dataGridTableStyleTransfers.ReadOnly = true;
			this.dataGridTableStyleTransfers.RowHeadersVisible = false;
			// 
			// dataGridTextBoxTransfersColumnDummy
			// 
			this.dataGridTextBoxTransfersColumnDummy.Format = "";
			this.dataGridTextBoxTransfersColumnDummy.FormatInfo = null;
			this.dataGridTextBoxTransfersColumnDummy.NullText = "";
			this.dataGridTextBoxTransfersColumnDummy.ReadOnly = true;
			this.dataGridTextBoxTransfersColumnDummy.Width = 0;
			// 
			// dataGridTextTransfersBoxColumnDate
			// 
			this.dataGridTextTransfersBoxColumnDate.Format = "";
			this.dataGridTextTransfersBoxColumnDate.FormatInfo = null;
			this.dataGridTextTransfersBoxColumnDate.HeaderText = "Datum";
			this.dataGridTextTransfersBoxColumnDate.MappingName = "TransDate";
			this.dataGridTextTransfersBoxColumnDate.NullText = "";
			this.dataGridTextTransfersBoxColumnDate.ReadOnly = true;
			this.dataGridTextTransfersBoxColumnDate.Width = 70;
			// 
			// dataGridTextBoxTransfersColumnCategoryTxt
			// 
			this.dataGridTextBoxTransfersColumnCategoryTxt.Format = "";
			this.dataGridTextBoxTransfersColumnCategoryTxt.FormatInfo = null;
			this.dataGridTextBoxTransfersColumnCategoryTxt.HeaderText = "Grupp";
			this.dataGridTextBoxTransfersColumnCategoryTxt.MappingName = "CategoryTxt";
			this.dataGridTextBoxTransfersColumnCategoryTxt.NullText = "";
			this.dataGridTextBoxTransfersColumnCategoryTxt.ReadOnly = true;
			this.dataGridTextBoxTransfersColumnCategoryTxt.Width = 120;
			// 
			// dataGridTextBoxTransfersColumnDescription
			// 
			this.dataGridTextBoxTransfersColumnDescription.Format = "";
			this.dataGridTextBoxTransfersColumnDescription.FormatInfo = null;
			this.dataGridTextBoxTransfersColumnDescription.HeaderText = "Beskrivning";
			this.dataGridTextBoxTransfersColumnDescription.MappingName = "Description";
			this.dataGridTextBoxTransfersColumnDescription.NullText = "";
			this.dataGridTextBoxTransfersColumnDescription.ReadOnly = true;
			this.dataGridTextBoxTransfersColumnDescription.Width = 200;
			// 
			// dataGridTextTransfersBoxColumnAccountFrom
			// 
			this.dataGridTextTransfersBoxColumnAccountFrom.Format = "";
			this.dataGridTextTransfersBoxColumnAccountFrom.FormatInfo = null;
			this.dataGridTextTransfersBoxColumnAccountFrom.HeaderText = "Från konto";
			this.dataGridTextTransfersBoxColumnAccountFrom.MappingName = "AccountFrom";
			this.dataGridTextTransfersBoxColumnAccountFrom.NullText = "";
			this.dataGridTextTransfersBoxColumnAccountFrom.ReadOnly = true;
			this.dataGridTextTransfersBoxColumnAccountFrom.Width = 140;
			// 
			// dataGridTextBoxTransfersColumnAccountTo
			// 
			this.dataGridTextBoxTransfersColumnAccountTo.Format = "";
			this.dataGridTextBoxTransfersColumnAccountTo.FormatInfo = null;
			this.dataGridTextBoxTransfersColumnAccountTo.HeaderText = "Till konto";
			this.dataGridTextBoxTransfersColumnAccountTo.MappingName = "AccountTo";
			this.dataGridTextBoxTransfersColumnAccountTo.NullText = "";
			this.dataGridTextBoxTransfersColumnAccountTo.ReadOnly = true;
			this.dataGridTextBoxTransfersColumnAccountTo.Width = 140;
			// 
			// dataGridTextBoxTransfersColumnAmount
			// 
			this.dataGridTextBoxTransfersColumnAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxTransfersColumnAmount.Format = "N";
			this.dataGridTextBoxTransfersColumnAmount.FormatInfo = null;
			this.dataGridTextBoxTransfersColumnAmount.HeaderText = "Belopp";
			this.dataGridTextBoxTransfersColumnAmount.MappingName = "TransferAmount";
			this.dataGridTextBoxTransfersColumnAmount.NullText = "";
			this.dataGridTextBoxTransfersColumnAmount.ReadOnly = true;
			this.dataGridTextBoxTransfersColumnAmount.Width = 80;
			// 
			// txtTotalSaldo
			// 
			this.txtTotalSaldo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTotalSaldo.Location = new System.Drawing.Point(670, 223);
			this.txtTotalSaldo.Name = "txtTotalSaldo";
			this.txtTotalSaldo.Size = new System.Drawing.Size(80, 20);
			this.txtTotalSaldo.TabIndex = 16;
			this.txtTotalSaldo.TabStop = false;
			this.txtTotalSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTotalSaldo.WordWrap = false;
			// 
			// frmTransfers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(891, 247);
			this.Controls.Add(this.txtTotalSaldo);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnShowChangeTransaction);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(899, 259);
			this.Name = "frmTransfers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Frivat Ekonomi: Öveföringar";
			this.Controls.SetChildIndex(this.dataGrid, 0);
			this.Controls.SetChildIndex(this.btnShowChangeTransaction, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.txtTotalSaldo, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataViewTransfers)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			new frmAbout(dsLog);
		}

		private void dataGrid_Resize(object sender, System.EventArgs e)
		{
			// The description column takes the width left over by the fixed columns, so 699 must
			// change if any other column width or the form layout changes.
			dataGridTextBoxTransfersColumnDescription.Width = this.Width - 699;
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
				// TransId from the selected view row identifies the transaction that
				// frmRegTransaction opens for change.
				new frmRegTransaction(Convert.ToInt32(dataViewTransfers[dataGrid.CurrentRowIndex]["TransId"]), 0, dataGrid , dsPrivEko, dsLog);
			}
		}

		/// <summary>
		/// Recomputes the total of every visible row on each list change, so it follows edits and
		/// filter changes. A failed conversion leaves the previous total shown.
		/// </summary>
		private void dataViewTransfers_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			try
			{
				// Sum of TransferAmount over the rows that pass the filter, not over the whole
				// table.
				Decimal tot = 0;
				for(int i = 0; i < dataViewTransfers.Count; i++)
				{
					// A DBNull amount makes Convert.ToDecimal throw, so the catch leaves the
					// previous total displayed.
					tot = tot + Convert.ToDecimal(dataViewTransfers[i]["TransferAmount"]);
				}
				// "N" formats with group separators and the current culture's decimal digits, so
				// 100 + 250.5 shows as 350.50 in that culture's notation.
				txtTotalSaldo.Text = tot.ToString("N");
			}
			catch
			{
			}
		}
	}
}
