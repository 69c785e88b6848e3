/*
 * A modeless find dialog searches the rows of a MyDataGrid's DataView for a case-insensitive
 * substring and hands the first match's view index to the grid's selectGridRow. Its screen
 * position is kept in the FindWin table of the log DataSet, in a row keyed by the What title. The
 * position is read in the constructor and written back to PrivEko.Log.xml on each move. On
 * closing, the dialog returns the search text and direction to the grid through ResetFindForm. The
 * grid's DataSource must be a DataView, because the search casts it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PrivEko
{
	public class frmFind : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrompt;
		public System.Windows.Forms.TextBox txtInputText;
		private System.Windows.Forms.GroupBox grpBox;
		public System.Windows.Forms.RadioButton rbtnSearchDown;
		private System.Windows.Forms.RadioButton rbtnSearchUp;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Button btnClose;
		private MyDataGrid dataGrid;
		private DataSet dsLog;
		/// <summary>
		/// Index of this dialog's row in FindWin, -1 until the constructor finds or adds one;
		/// logWindowStatus writes only when it is 0 or above.
		/// </summary>
		private Int32 FindWinNr = -1;

		/// <summary>
		/// What is the key of the saved position row in the FindWin table; the first row whose
		/// Title matches is used. The constructor shows the form itself.
		/// </summary>
		public frmFind(String SearchText, bool SearchDown, String What, MyDataGrid DataGrid, DataSet DsLog)
		{
			dsLog  = DsLog;
			for(Int32 i = 0; i < dsLog.Tables["FindWin"].Rows.Count; i++)
			{
				if(Convert.ToString(dsLog.Tables["FindWin"].Rows[i]["Title"]) == What)
				{
					FindWinNr = i;
					break;
				}
			}
			if(FindWinNr >= 0)
			{
				StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				this.Left = Convert.ToInt32(dsLog.Tables["FindWin"].Rows[FindWinNr]["Xpos"]);
				this.Top  = Convert.ToInt32(dsLog.Tables["FindWin"].Rows[FindWinNr]["Ypos"]);
			}
			else
			{
				StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
				// A new row gets only its Title; Xpos and Ypos are filled by logWindowStatus once
				// the form moves.
				DataRow DataRow = dsLog.Tables["FindWin"].NewRow();
				DataRow["Title"] = What;
				dsLog.Tables["FindWin"].Rows.Add(DataRow);
				// Rows.Add appends, so the new row is the last one.
				FindWinNr = dsLog.Tables["FindWin"].Rows.Count - 1;
				dsLog.WriteXml(System.Windows.Forms.Application.StartupPath + "\\PrivEko.Log.xml");
			}
			// Runs after the start position is chosen, so the Move events of Left and Top are not
			// yet handled; the designer code sets Manual, so the chosen position is set again.
			FormStartPosition startPosition = StartPosition;
			InitializeComponent();
			StartPosition = startPosition;
			this.Text = "Private Ekonomi: Sök '" + What + "'";
		    dataGrid = DataGrid;
			txtInputText.Text = SearchText;
			rbtnSearchDown.Checked = SearchDown;
			rbtnSearchUp.Checked   = !SearchDown;
			// Show opens the form modeless, so constructing it is enough and the caller is not
			// blocked.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmFind));
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtInputText = new System.Windows.Forms.TextBox();
			this.btnFind = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpBox = new System.Windows.Forms.GroupBox();
			this.rbtnSearchUp = new System.Windows.Forms.RadioButton();
			this.rbtnSearchDown = new System.Windows.Forms.RadioButton();
			this.grpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(8, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(104, 16);
			this.lblPrompt.TabIndex = 0;
			this.lblPrompt.Text = "Sök efter";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtInputText
			// 
			this.txtInputText.Location = new System.Drawing.Point(136, 8);
			this.txtInputText.Name = "txtInputText";
			this.txtInputText.Size = new System.Drawing.Size(280, 20);
			this.txtInputText.TabIndex = 1;
			this.txtInputText.Text = "";
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(160, 64);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(75, 24);
			this.btnFind.TabIndex = 2;
			this.btnFind.Text = "Sök";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(256, 64);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Stäng";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// grpBox
			// 
			this.grpBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.rbtnSearchUp,
																				 this.rbtnSearchDown});
			this.grpBox.Location = new System.Drawing.Point(8, 32);
			this.grpBox.Name = "grpBox";
			this.grpBox.Size = new System.Drawing.Size(112, 72);
			this.grpBox.TabIndex = 4;
			this.grpBox.TabStop = false;
			this.grpBox.Text = "Sökriktning";
			// 
			// rbtnSearchUp
			// 
			this.rbtnSearchUp.Location = new System.Drawing.Point(8, 16);
			this.rbtnSearchUp.Name = "rbtnSearchUp";
			this.rbtnSearchUp.Size = new System.Drawing.Size(64, 24);
			this.rbtnSearchUp.TabIndex = 1;
			this.rbtnSearchUp.Text = "Uppåt";
			// 
			// rbtnSearchDown
			// 
			this.rbtnSearchDown.Checked = true;
			this.rbtnSearchDown.Location = new System.Drawing.Point(8, 40);
			this.rbtnSearchDown.Name = "rbtnSearchDown";
			this.rbtnSearchDown.Size = new System.Drawing.Size(64, 24);
			this.rbtnSearchDown.TabIndex = 0;
			this.rbtnSearchDown.TabStop = true;
			this.rbtnSearchDown.Text = "Nedåt";
			// 
			// frmFind
			// 
			this.AcceptButton = this.btnFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(426, 112);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.grpBox,
																		  this.btnClose,
																		  this.btnFind,
																		  this.txtInputText,
																		  this.lblPrompt});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFind";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFind_Closing);
			this.Move += new System.EventHandler(this.frmFind_Move);
			this.grpBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			// Empty search text does nothing, not even the not-found message.
			if(txtInputText.Text != "")
			{
				Boolean Found = false;
				if(rbtnSearchDown.Checked == true)
				{
					// Downward search starts at the row below the current one and stops at the
					// last row, without wrapping. Each row is matched on all of its column values
					// joined together, ignoring case.
					if((dataGrid.CurrentRowIndex + 1) < ((DataView)dataGrid.DataSource).Count)
					{
						// Example: with 10 rows and current row 9, the guard fails, nothing is
						// searched and the not-found message appears.
						for(Int32 i = dataGrid.CurrentRowIndex + 1; i < ((DataView)dataGrid.DataSource).Count; i++)
						{
							String StringDataRow = "";
							Object[] ItemArray = ((DataView)dataGrid.DataSource)[i].Row.ItemArray;
							for(Int32 j = 0; j < ItemArray.Length; j++)
							{
								// Convert.ToString turns DBNull into an empty string, so null
								// cells add nothing. Cells are joined without a separator, so "ab"
								// matches adjacent cells "a" and "b".
								StringDataRow += Convert.ToString(ItemArray[j]);
							}
							// Both sides are upper-cased with the current culture before IndexOf,
							// which gives the case-insensitive match.
							if(StringDataRow.ToUpper().IndexOf(txtInputText.Text.ToUpper()) >= 0)
							{
								Found = true;
								dataGrid.selectGridRow(i);
								break;
							}
						}
					}
				}
				else
				{
					// Upward search starts at the row above the current one, so nothing is
					// searched from the first row.
					if(dataGrid.CurrentRowIndex > 0)
					{
						// Example: from current row 5 this checks rows 4, 3, 2, 1, 0 in that order
						// and stops at the first match.
						for(Int32 i = dataGrid.CurrentRowIndex - 1 ; i >= 0; i--)
						{
							String StringDataRow = "";
							Object[] ItemArray = ((DataView)dataGrid.DataSource)[i].Row.ItemArray;
							for(Int32 j = 0; j < ItemArray.Length; j++)
							{
								StringDataRow += Convert.ToString(ItemArray[j]);
							}
							if(StringDataRow.ToUpper().IndexOf(txtInputText.Text.ToUpper()) >= 0)
							{
								Found = true;
								dataGrid.selectGridRow(i);
								break;
							}
						}
					}

				}
				// Also reached when the guard skipped the loop, at the last row going down or the
				// first row going up.
				if(Found == false)
				{
					MessageBox.Show(this, "Den sökta texten hittades inte", "Privat Ekonomi",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, so frmFind_Closing returns the search state when the dialog
			// closes through this button.
			Close();
		}

		private void frmFind_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Hands the last search text and direction back to the grid for the next time the
			// dialog opens.
			dataGrid.ResetFindForm(txtInputText.Text, rbtnSearchDown.Checked);
		}

		/// <summary>
		/// Every move rewrites the whole log file. Write failures are ignored so that dragging the
		/// window is never stopped by them.
		/// </summary>
		private void logWindowStatus()
		{
			try
			{
				if(FindWinNr >= 0)
				{
					// Left and Top are screen coordinates, read back in the constructor to place
					// the form manually.
					dsLog.Tables["FindWin"].Rows[FindWinNr]["Xpos"] = this.Left;
					dsLog.Tables["FindWin"].Rows[FindWinNr]["Ypos"] = this.Top;
					dsLog.WriteXml(System.Windows.Forms.Application.StartupPath + "\\PrivEko.Log.xml");
				}
			}
			catch
			{
			}
		}

		private void frmFind_Move(object sender, System.EventArgs e)
		{
			// Move fires for each position change while dragging, so logWindowStatus runs many
			// times per drag.
			logWindowStatus();
		}
	}
}
