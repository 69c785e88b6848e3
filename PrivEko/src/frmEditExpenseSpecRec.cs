/*
 * Modal dialog for adding or editing one expense line (category, description and amount) in a
 * DataView; afterwards it selects the affected row in a MyDataGrid. The constructor fills the
 * category list, loads either the passed defaults or the existing row, clears the change flag, and
 * calls MyDialogInitialize. That call shows the dialog, so the constructor returns only after it
 * has closed. Edits set recordChanged. OK, Cancel and closing go through AmountFormatOK, RecordOK
 * and SaveChanges, and a new record is inserted after the given row with TransPos renumbered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClockCtrl;


namespace PrivEko
{
	/// <summary>
	/// Description of frmEditExpenseSpecRec.
	/// </summary>
	public class frmEditExpenseSpecRec : MyDialog
	{
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ComboBox cmbCategoryTxt;
		private System.Windows.Forms.Label lblCategoryTxt;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblAmount;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Data.DataSet dsPrivEko;
		private System.Data.DataView dataViewExpenses;
		/// <summary>
		/// For an edit, the DataView index of the row. For a new record, the row that the new one
		/// is inserted after.
		/// </summary>
		private int rowNr;
		private MyDataGrid dataGrid;
		private bool recordChanged;
		private bool newRecord;
		/// <summary>
		/// Amount text captured on entering the box, so an unparsable entry can be put back.
		/// </summary>
		private string amountStartValue;

		public frmEditExpenseSpecRec(bool NewRecord, DataView DataViewExpenses, int RowNr, MyDataGrid DataGrid, DataSet DsPrivEko, DataSet DsLog, string Description, decimal newAmount)
		{
			//
			// The InitializeComponent() method is required for Windows Forms designer support.
			//
			InitializeComponent();

				
			dataViewExpenses = DataViewExpenses;
			rowNr = RowNr;
			dataGrid = DataGrid;
			dsPrivEko = DsPrivEko;
			newRecord = NewRecord;

			cmbCategoryTxt.Items.Clear();
			foreach (System.Data.DataRow row in dsPrivEko.Tables["Category"].Rows)
			{
				// Only categories whose CategoryTyp is "Utlägg" are offered.
				if (Convert.ToString(row["CategoryTyp"])=="Utlägg")
				{
					cmbCategoryTxt.Items.Add(Convert.ToString(row["CategoryTxt"]));
				}
			}
						
			if (newRecord)
			{
				// These assignments raise the change events that set recordChanged, which is why
				// the flag is cleared again after loading.
				cmbCategoryTxt.Text = "";
				txtDescription.Text = Description;
				// "N" formats with group separators and two decimals in the current culture; under
				// an English culture, 1234.5 becomes "1,234.50".
				txtAmount.Text = newAmount.ToString("N");
			}
			else
			{
				cmbCategoryTxt.Text = Convert.ToString(dataViewExpenses[RowNr]["CategoryTxt"]);
				txtDescription.Text = Convert.ToString(dataViewExpenses[RowNr]["Description"]);
				txtAmount.Text = Convert.ToDecimal(dataViewExpenses[RowNr]["Amount"]).ToString("N");
			}
			recordChanged = false;
			// Must come last, because it shows the dialog modally and every field above has to be
			// set first.
			MyDialogInitialize(DsLog);
	
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditExpenseSpecRec));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.cmbCategoryTxt = new System.Windows.Forms.ComboBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblCategoryTxt = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(344, 80);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.TabIndex = 20;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(96, 40);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(328, 20);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.TextChanged += new System.EventHandler(this.RecordChanged);
			// 
			// cmbCategoryTxt
			// 
			this.cmbCategoryTxt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCategoryTxt.Location = new System.Drawing.Point(96, 8);
			this.cmbCategoryTxt.Name = "cmbCategoryTxt";
			this.cmbCategoryTxt.Size = new System.Drawing.Size(200, 21);
			this.cmbCategoryTxt.Sorted = true;
			this.cmbCategoryTxt.TabIndex = 0;
			this.cmbCategoryTxt.SelectedIndexChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(64, 16);
			this.lblDescription.TabIndex = 19;
			this.lblDescription.Text = "Beskrivning";
			// 
			// lblCategoryTxt
			// 
			this.lblCategoryTxt.Location = new System.Drawing.Point(8, 8);
			this.lblCategoryTxt.Name = "lblCategoryTxt";
			this.lblCategoryTxt.Size = new System.Drawing.Size(64, 16);
			this.lblCategoryTxt.TabIndex = 18;
			this.lblCategoryTxt.Text = "Typ";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(216, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Avbryt";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(96, 104);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(96, 72);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(80, 20);
			this.txtAmount.TabIndex = 2;
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAmount.Enter += new System.EventHandler(this.txtAmount_Enter);
			this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
			this.txtAmount.TextChanged += new System.EventHandler(this.RecordChanged);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(8, 74);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(74, 16);
			this.lblAmount.TabIndex = 22;
			this.lblAmount.Text = "Belopp";
			// 
			// frmEditExpenseSpecRec
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 134);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.cmbCategoryTxt);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblCategoryTxt);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmEditExpenseSpecRec";
			this.Text = "Prvate Ekonopi: Utläggsspecifikation post";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmEditExpenseSpecRec_Closing);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Returns true when nothing changed or the record was valid and saved. It returns false
		/// only when RecordOK rejects the record, leaving the dialog open.
		/// </summary>
		private bool SaveChanges()
		{
			bool res=false;

			if (recordChanged)
			{
				if (RecordOK())
				{
					SaveExpenseSpecification();
					recordChanged=false;
					res = true;
				}
				else
				{
					res= false;
				}
			}
			else
			{
				res=true;
			}
			return res;
		}

		private void frmEditExpenseSpecRec_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{ 
			// Yes saves, and still blocks the close if the record is invalid. No discards the
			// changes, and Cancel keeps the dialog open.
			if (recordChanged)
			{
				switch (MessageBox.Show(this,"Avsluta utan att spara, Vill Du spara information?",
					"Privat Ekonomi",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button1))
				{
					case DialogResult.Yes:
						if (!SaveChanges())
						{
							e.Cancel=true;
						}
						break;
					case DialogResult.No:
						break;
					case DialogResult.Cancel:
						e.Cancel=true;
						break;
					default:
						break;
				}
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (AmountFormatOK())
			{
				// After a successful save recordChanged is false, so Close does not trigger the
				// unsaved-changes prompt.
				if (SaveChanges())
				{
					Close();
				}
			}
		}

		private void RecordChanged(object sender, System.EventArgs e)
		{
			recordChanged = true;
		}
		private void txtAmount_Leave(object sender, System.EventArgs e)
		{
			AmountFormatOK();
		}

		/// <summary>
		/// An unparsable amount blocks closing: the button's DialogResult, which would close the
		/// dialog after this handler, is taken back. Otherwise the Closing handler asks about
		/// unsaved changes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (AmountFormatOK())
			{
				Close();
			}
			else
			{
				DialogResult = DialogResult.None;
			}
		}

		private bool RecordOK()
		{
			// 
			// Check that user has entered all requierd fields
			// 
			bool recordOK = true;
			string errMsg = "";					
	
			if (!AmountFormatOK())
			{
				return false;
			}

			// Errors are collected so that every failing field is reported in a single message
			// box.
			if (cmbCategoryTxt.Text.Trim() == "")
			{
				errMsg += "’Grupp’ är töm\r\n\r\n";
				recordOK = false;
			}
			if (txtDescription.Text.Trim() == "")
			{
				errMsg += "Beskrivning är töm\r\n\r\n";
				recordOK = false;
			}
			// The text has already been reformatted by AmountFormatOK, so it parses; an amount
			// equal to zero is rejected.
			if (Convert.ToDecimal(txtAmount.Text) == 0)
			{
				errMsg += "'Belopp' är 0,00\r\n\r\n";
				recordOK = false;
			}
			if (!recordOK)
			{
				MessageBox.Show(this,errMsg,"Privat Ekonomi",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			return recordOK;
		}
		private void SaveExpenseSpecification()
		{
			if (newRecord)
			{
				// Inserting after row 2 of a five-row view whose TransPos values run 1 to 5: rowNr
				// becomes 3, rows 3 and 4 get TransPos 5 and 6, and the new row gets 4. This
				// relies on TransPos equalling the view index plus one.
				rowNr++;
				int row;
				for (row = rowNr; row < dataViewExpenses.Count; row++)
				{
					dataViewExpenses[row]["TransPos"]=row+2;
				}
				DataRowView dataRow = dataViewExpenses.AddNew();
				dataRow.BeginEdit();
				dataRow["CategoryTxt"]=cmbCategoryTxt.Text;
				dataRow["Description"]=txtDescription.Text;
				dataRow["Amount"]=Convert.ToDecimal(txtAmount.Text);
				dataRow["TransPos"]=rowNr+1;
				dataRow.EndEdit();
			}
			else
			{
				dataViewExpenses[rowNr].BeginEdit();
				dataViewExpenses[rowNr]["CategoryTxt"]=cmbCategoryTxt.Text;
				dataViewExpenses[rowNr]["Description"]=txtDescription.Text;
				dataViewExpenses[rowNr]["Amount"]=Convert.ToDecimal(txtAmount.Text);
				dataViewExpenses[rowNr].EndEdit();
			}
			// rowNr is now either the inserted position or the edited row.
			dataGrid.selectGridRow(rowNr);
			recordChanged=false;
		}

		private void pictureBox_Click(object sender, System.EventArgs e)
		{
			new frmAbout(dsLog);
		}

		/// <summary>
		/// Normalises a valid amount to "N" format and returns true. On failure it shows a message,
		/// restores the text from entry, puts focus back on the box, and returns false.
		/// </summary>
		private bool AmountFormatOK()
		{
			try 
			{
				txtAmount.Text = Convert.ToDecimal(txtAmount.Text).ToString("N");
				return true;
			}
			catch
			{
				MessageBox.Show(this,"Velaktigt numeriskt värde","Privat Ekonomi",MessageBoxButtons.OK,MessageBoxIcon.Information);
				txtAmount.Text = amountStartValue;
				txtAmount.Focus();
			}
			return false;
		}

		private void txtAmount_Enter(object sender, System.EventArgs e)
		{
			amountStartValue=txtAmount.Text;
		}
	}
}
