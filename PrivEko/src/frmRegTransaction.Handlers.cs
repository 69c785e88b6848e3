/*
 * Drives a transaction entry dialog with four modes: simple expense, complex expense with an item
 * grid, income, and transfer. The radio handlers convert the current field values for the new mode
 * and then call a changeScreenTo method, which lays out the controls and sets editMode. OK and
 * Closing go through SaveChanges, which uses RecordIsEmpty and RecordOK and then calls
 * SaveTransaction. SaveTransaction posts to the Accounts and Transactions tables, appends each
 * step to dsLog and writes the log to XML. The shared state is editMode, recordChanged,
 * ctrlInitializationInProgress, transId and amountStartValue. Because every path parses txtAmount
 * with Convert.ToDecimal, AmountFormatOK runs first on the OK, Cancel and Leave paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace PrivEko {
	public partial class frmRegTransaction {
		/// <summary>
		/// Cancel does not decide about saving. Once the amount is valid, closing the form hands
		/// that decision to frmRegTransaction_Closing.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Even Cancel first checks the amount. An unparsable amount restores the last good
			// value and keeps the dialog open, so Closing never parses bad text.
			if(AmountFormatOK()) {
				// Close raises Closing. If there are unsaved edits, Closing asks whether to save,
				// and it can still cancel the close.
				this.Close();
			}
		}

		/// <summary>
		/// Each changeScreenTo method sets editMode. The radio handlers, validation and saving all
		/// branch on editMode, so it must change only through these methods.
		/// </summary>
		private void changeScreenToSimpleExpense()
		{
			// Resized while the To account is still shown: a new transaction comes here before the
			// form is shown, and Mono anchors a control hidden then at the place it had.
			panelSimpleExpenseIncome.Size = new System.Drawing.Size(568, 69);
			// At most one of the two panels is visible at a time. In the simple layout the From
			// account row is shown and the To row is hidden.
			panelSimpleExpenseIncome.Visible = true;
			panelComplexExpense.Visible = false;
			lblFromAccount.Visible = true;
			cmbFromAccount.Visible = true;
			lblToAccount.Visible = false;
			cmbToAccount.Visible = false;
			// The complex panel is unanchored before the form shrinks. Otherwise its bottom/right
			// anchoring would resize it along with the form.
			panelComplexExpense.Anchor = System.Windows.Forms.AnchorStyles.None;
			// The complex layout sets MinimumSize to 592x448. If it were not cleared first, that
			// minimum would block shrinking the height to 284.
			this.MinimumSize = new System.Drawing.Size(0,0);
			// This is the fixed height for a layout with one account row.
			this.Height = 284;
			// The picture goes back to its one-row position. The transfer layout moves it to y 35.
			pictureBox.Location = new System.Drawing.Point(48, 18);
			// Buttons sit 6 px below the visible panel, at one third and two thirds of the form
			// width. For example, with a width of 592, OK goes to x 197 and Cancel to x 394 - 75 =
			// 319.
			btnOK.Location = new System.Drawing.Point(this.Width/3, panelSimpleExpenseIncome.Location.Y+panelSimpleExpenseIncome.Size.Height+6);
			btnCancel.Location = new System.Drawing.Point(this.Width/3*2-btnCancel.Size.Width, panelSimpleExpenseIncome.Location.Y+panelSimpleExpenseIncome.Size.Height+6);
			// FixedDialog stops the user resizing, so frmRegTransaction_Resize has nothing to move
			// in this mode.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			// editMode is assigned last. Callers such as radioButtonSimpleExpense_CheckedChanged
			// switch on the old editMode before calling here.
			editMode = Const.EDIT_MODE_SIMPLE_EXPENSE;
		}

		/// <summary>
		/// Same layout as simple expense, but only the To account is shown. An income is booked on
		/// the account it enters.
		/// </summary>
		private void changeScreenToIncome()
		{
			panelSimpleExpenseIncome.Visible = true;
			panelComplexExpense.Visible = false;
			// This is the mirror of the simple expense layout: From is hidden and To is shown.
			// SaveTransaction and RecordOK read cmbToAccount for income.
			lblFromAccount.Visible = false;
			cmbFromAccount.Visible = false;
			lblToAccount.Visible = true;
			cmbToAccount.Visible = true;
			panelComplexExpense.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.MinimumSize = new System.Drawing.Size(0,0);
			this.Height = 284;
			// Unlike changeScreenToSimpleExpense, this layout sets the panel size after the
			// account rows have changed visibility.
			panelSimpleExpenseIncome.Size = new System.Drawing.Size(568, 69);
			pictureBox.Location = new System.Drawing.Point(48, 18);
			// The OK and Cancel positions use the same formula as the simple layout, so with the
			// 69 px panel the buttons land at the same height.
			btnOK.Location = new System.Drawing.Point(this.Width/3, panelSimpleExpenseIncome.Location.Y+panelSimpleExpenseIncome.Size.Height+6);
			btnCancel.Location = new System.Drawing.Point(this.Width/3*2-btnCancel.Size.Width, panelSimpleExpenseIncome.Location.Y+panelSimpleExpenseIncome.Size.Height+6);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			// From now on RecordOK requires a positive amount and SaveTransaction books it on
			// cmbToAccount.
			editMode = Const.EDIT_MODE_INCOME;
		}

		/// <summary>
		/// Taller layout so both account rows fit, 318 instead of 284.
		/// </summary>
		private void changeScreenToTransfer()
		{
			panelSimpleExpenseIncome.Visible = true;
			panelComplexExpense.Visible = false;
			lblFromAccount.Visible = true;
			cmbFromAccount.Visible = true;
			lblToAccount.Visible = true;
			cmbToAccount.Visible = true;
			panelComplexExpense.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.MinimumSize = new System.Drawing.Size(0,0);
			// 318 is 34 px taller than 284. The extra height makes room for the second account
			// row.
			this.Height = 318;
			// The panel grows from 69 to 98 px, so both the From and To rows are inside it.
			panelSimpleExpenseIncome.Size = new System.Drawing.Size(568, 98);
			// The picture moves down 17 px, from 18 to 35, to match the taller panel.
			pictureBox.Location = new System.Drawing.Point(48, 35);
			// The buttons follow the taller panel. Their y is the panel's Y plus 98 plus 6.
			btnOK.Location = new System.Drawing.Point(this.Width/3, panelSimpleExpenseIncome.Location.Y+panelSimpleExpenseIncome.Size.Height+6);
			btnCancel.Location = new System.Drawing.Point(this.Width/3*2-btnCancel.Size.Width, panelSimpleExpenseIncome.Location.Y+panelSimpleExpenseIncome.Size.Height+6);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			// In this mode RecordOK checks both accounts, and SaveTransaction writes a header row
			// and two posting rows.
			editMode = Const.EDIT_MODE_TRANSFER;
		}

		/// <summary>
		/// Only this mode is resizable. The panel moves into the simple panel's place and is
		/// anchored to Top|Left before the size change, then to all four sides after, so it grows
		/// with the form only from then on.
		/// </summary>
		private void changeScreenToComplexExpense()
		{
			panelSimpleExpenseIncome.Visible = false;
			panelComplexExpense.Visible = true;
			// Anchoring to Top|Left here keeps the panel from stretching while it moves and while
			// the form size is set.
			panelComplexExpense.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
			// The complex panel takes the simple panel's top-left corner, so both layouts start at
			// the same point.
			panelComplexExpense.Location = panelSimpleExpenseIncome.Location;
			// The form size is set here, before the four-way anchor below is applied, so this size
			// change does not stretch the panel.
			this.Size = new System.Drawing.Size(592, 448);
			// The complex layout's starting size becomes the smallest size allowed. Switching away
			// resets MinimumSize to 0,0 before shrinking.
			this.MinimumSize = this.Size;
			// From here on, any user resize also resizes the panel, and frmRegTransaction_Resize
			// moves the buttons below it.
			panelComplexExpense.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			// The buttons sit 6 px below the complex panel, using the same one-third and
			// two-thirds x positions as the other layouts.
			btnOK.Location = new System.Drawing.Point(this.Width/3, panelComplexExpense.Location.Y+panelComplexExpense.Size.Height+6);
			btnCancel.Location = new System.Drawing.Point(this.Width/3*2-btnCancel.Size.Width, panelComplexExpense.Location.Y+panelComplexExpense.Size.Height+6);
			// This is the only layout that sets a Sizable border and enables the Maximize box.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			editMode = Const.EDIT_MODE_COMPLEX_EXPENSE;
			dataGridExpenses.InitializeVerticalScrollBar();
			// Under Mono the grid keeps the rows it had when its list changed while it was hidden.
			dataGridExpenses.Rebind();
			// Refreshed here because ListChanged is ignored until editMode is
			// EDIT_MODE_COMPLEX_EXPENSE, so rows added before the switch are not yet counted.
			txtTotalExpenseUpd();
		}

		private void frmRegTransaction_Resize(object sender, System.EventArgs e)
		{
			// Resizing only matters on the complex screen. The other screens use a fixed border.
			if(radioButtonComplexExpense.Checked) {
				// The complex panel is anchored on all four sides, so its bottom edge moves with
				// the form and the buttons are placed again below it.
				btnOK.Location = new System.Drawing.Point(this.Width/3, panelComplexExpense.Location.Y+panelComplexExpense.Size.Height+6);
				btnCancel.Location = new System.Drawing.Point(this.Width/3*2-btnCancel.Size.Width, panelComplexExpense.Location.Y+panelComplexExpense.Size.Height+6);
				// The border style and Maximize box are set again on every resize while the
				// complex radio button is checked.
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
				this.MaximizeBox = true;
			}
		}

		private void dataGridExpenses_Resize(object sender, System.EventArgs e)
		{
			// The description column takes the width left over. For example, a form width of 592
			// gives a column width of 230, which matches the designer value.
			dataGridTextBoxExpenseColumnDescription.Width = this.Width-362;
		}

        /// <summary>
        /// This builds a frmAbout with the log DataSet and keeps no reference to it.
        /// pictureBox_Click does the same for the other layout.
        /// </summary>
        private void pictureBoxComplexExpense_Click(object sender, System.EventArgs e)
        {
			new frmAbout(dsLog);
        }

        /// <summary>
        /// This is the picture on the simple, income and transfer layout. The complex panel has its
        /// own picture and handler.
        /// </summary>
        private void pictureBox_Click(object sender, System.EventArgs e)
        {
			new frmAbout(dsLog);
        }

        /// <summary>
        /// Each handler returns at once while ctrlInitializationInProgress is set. Setting the flag
        /// itself means that re-checking the old button after a "No" answer does not prompt again.
        /// </summary>
        private void radioButtonSimpleExpense_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires on the button that loses the check as well as on the one that
            // gains it. The Checked test ignores the first case.
            if (!ctrlInitializationInProgress && radioButtonSimpleExpense.Checked)
            {
                // The flag is set before any control changes, so a radio button that is set back
                // in code does not start the conversion again.
                ctrlInitializationInProgress = true;
                // editMode still holds the mode being left, because changeScreenToSimpleExpense
                // assigns the new mode only at its end.
                switch (editMode)
                {
                    // From complex: no prompt when there are 0 or 1 items. A single item's
                    // category carries over. The amount stays negative in both modes.
                    case Const.EDIT_MODE_COMPLEX_EXPENSE: if (dsExpenses2.Tables["tmpExpenses"].Rows.Count <= 1 || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Enkel utlägg’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // After Yes there may be several items. Only when there is exactly
                                // one does its category survive. Otherwise the category starts
                                // blank.
                                if (dsExpenses2.Tables["tmpExpenses"].Rows.Count == 1)
                                {
                                    Load_cmbCategoryTxt(Convert.ToString(dsExpenses2.Tables["tmpExpenses"].Rows[0]["CategoryTxt"]), "Utlägg");
                                }
                                else
                                {
                                    Load_cmbCategoryTxt("", "Utlägg");
                                }
                                // The account chosen on the complex screen is carried over to the
                                // simple From combo box.
                                Load_cmbAccount(cmbFromAccount, cmbFromAccountComplexExpense.Text);
                                changeScreenToSimpleExpense();
                                // recordChanged makes Closing ask about saving even if no field
                                // was typed in after the switch.
                                recordChanged = true;
                            }
                            else
                            {
                                // On No, the previous radio button is checked again. The flag set
                                // above makes that handler return at once.
                                radioButtonComplexExpense.Checked = true;
                            }
                        break;
                    // When no income category is chosen there is nothing to lose, so the switch
                    // happens without asking.
                    case Const.EDIT_MODE_INCOME: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Enkel utlägg’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                Load_cmbCategoryTxt("", "Utlägg");
                                Load_cmbAccount(cmbFromAccount, cmbToAccount.Text);
                                // Income amounts are positive and expenses negative, so the sign
                                // flips. For example, 250,00 becomes -250,00.
                                txtAmount.Text = (-Convert.ToDecimal(txtAmount.Text)).ToString("N");
                                changeScreenToSimpleExpense();
                                recordChanged = true;
                            }
                            else
                            {
                                // Checking Income again here leaves editMode at EDIT_MODE_INCOME
                                // and leaves the fields as they were.
                                radioButtonIncome.Checked = true;
                            }
                        break;
                    // Transfers already use a negative amount and the from account, so only the
                    // category list changes.
                    case Const.EDIT_MODE_TRANSFER: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Enkel utlägg’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Only the category list is reloaded. The From account and the
                                // negative amount carry over unchanged, and the To account is just
                                // hidden.
                                Load_cmbCategoryTxt("", "Utlägg");
                                changeScreenToSimpleExpense();
                                recordChanged = true;
                            }
                            else
                            {
                                // The transfer layout stays as it was, with its To account still
                                // chosen.
                                radioButtonTransfer.Checked = true;
                            }
                        break;
                }
            }
            // Reset outside the if, unlike the other three handlers, which reset it inside.
            ctrlInitializationInProgress = false;
        }

        private void radioButtonComplexExpense_CheckedChanged(object sender, System.EventArgs e)
        {
            // This is the same guard as in the other handlers. Here the flag is cleared inside the
            // if.
            if (!ctrlInitializationInProgress && radioButtonComplexExpense.Checked)
            {
                ctrlInitializationInProgress = true;
                switch (editMode)
                {
                    // From simple: the current category, description and amount become item 1,
                    // unless all three are blank or zero.
                    case Const.EDIT_MODE_SIMPLE_EXPENSE: dsExpenses2.Tables["tmpExpenses"].Clear();
							// The amount text was formatted by AmountFormatOK, so it parses. Blank
							// category and description with an amount of 0,00 leave the grid
							// empty.
							if(cmbCategoryTxt.Text != "" || txtDescription.Text != "" || Convert.ToDecimal(txtAmount.Text) != 0) {
								DataRow trn = dsExpenses2.Tables["tmpExpenses"].NewRow();
								// The first item gets position 1. btnMoveUp_Click and
								// btnMoveDown_Click rely on positions running 1..n in view order.
								trn["TransPos"] = 1;
								trn["CategoryTxt"] = cmbCategoryTxt.Text;
								trn["Description"] = txtDescription.Text;
								trn["Amount"] = Convert.ToDecimal(txtAmount.Text);
								dsExpenses2.Tables["tmpExpenses"].Rows.Add(trn);
							}
							// The simple From account is carried over to the complex From account
							// combo box.
							Load_cmbAccount(cmbFromAccountComplexExpense, cmbFromAccount.Text);
							// The rows were added while editMode was still simple, so ListChanged
							// skipped them. changeScreenToComplexExpense recomputes the total
							// itself.
							changeScreenToComplexExpense();
							recordChanged = true;
                        break;
                    case Const.EDIT_MODE_INCOME: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Komplex utlägg’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
							{
								// The sign is flipped before the item row is built, so the item
								// gets the negative expense amount. The income category is not
								// copied because it would not belong to the expense list.
								txtAmount.Text = (-Convert.ToDecimal(txtAmount.Text)).ToString("N");
								dsExpenses2.Tables["tmpExpenses"].Clear();
								// This check runs after the sign flip. An income of 0,00 becomes
								// -0,00, which still compares equal to 0, so no item is created.
								if(cmbCategoryTxt.Text != "" || txtDescription.Text != "" || Convert.ToDecimal(txtAmount.Text) != 0) {
									DataRow trn = dsExpenses2.Tables["tmpExpenses"].NewRow();
									trn["TransPos"] = 1;
									// The category is always blank here, so RecordOK on the
									// complex screen flags the missing item category until the
									// user sets one.
									trn["CategoryTxt"] = "";
									trn["Description"] = txtDescription.Text;
									trn["Amount"] = Convert.ToDecimal(txtAmount.Text);
									dsExpenses2.Tables["tmpExpenses"].Rows.Add(trn);
								}
								// The account the income entered becomes the account the complex
								// expense is paid from.
								Load_cmbAccount(cmbFromAccountComplexExpense, cmbToAccount.Text);
								changeScreenToComplexExpense();
								recordChanged = true;
							}
							else
							{
								// The income layout stays, and its positive amount is unchanged
								// because the flip above only runs on Yes.
								radioButtonIncome.Checked = true;
							}
						break;
                    case Const.EDIT_MODE_TRANSFER: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Komplex utlägg’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
							{
								// Any items left from an earlier complex session are cleared
								// before the transfer values become item 1.
								dsExpenses2.Tables["tmpExpenses"].Clear();
								if(cmbCategoryTxt.Text != "" || txtDescription.Text != "" || Convert.ToDecimal(txtAmount.Text) != 0) {
									DataRow trn = dsExpenses2.Tables["tmpExpenses"].NewRow();
									trn["TransPos"] = 1;
									// Transfer categories belong to another list, so the item
									// category starts blank.
									trn["CategoryTxt"] = "";
									trn["Description"] = txtDescription.Text;
									// A transfer amount is already negative, so no sign flip is
									// needed here.
									trn["Amount"] = Convert.ToDecimal(txtAmount.Text);
									dsExpenses2.Tables["tmpExpenses"].Rows.Add(trn);
								}
								// The transfer's From account is kept. Its To account is dropped
								// with the transfer layout.
								Load_cmbAccount(cmbFromAccountComplexExpense, cmbFromAccount.Text);
								changeScreenToComplexExpense();
								recordChanged = true;
							}
							else
							{
								radioButtonTransfer.Checked = true;
							}
						break;
                }
                // The flag is cleared only when this handler actually switched or reverted the
                // mode.
                ctrlInitializationInProgress = false;
            }
        }

        private void radioButtonIncome_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!ctrlInitializationInProgress && radioButtonIncome.Checked)
            {
                ctrlInitializationInProgress = true;
                switch (editMode)
                {
                    case Const.EDIT_MODE_SIMPLE_EXPENSE: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Inkomst’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
								// For example, -250,00 becomes 250,00, which matches the positive
								// amount that RecordOK requires for income.
								txtAmount.Text = (-Convert.ToDecimal(txtAmount.Text)).ToString("N");
								// The expense's paying account becomes the account the income
								// enters.
								Load_cmbAccount(cmbToAccount, cmbFromAccount.Text);
                                // The expense category is replaced by a blank choice from the
                                // income category list.
                                Load_cmbCategoryTxt("", "Inkomst");
                                changeScreenToIncome();
                                recordChanged = true;
                            }
                            else
                            {
                                radioButtonSimpleExpense.Checked = true;
                            }
                        break;
                    // No prompt when there are no items, or a single item with no category. The &&
                    // binds tighter than ||, which gives exactly that grouping.
                    case Const.EDIT_MODE_COMPLEX_EXPENSE: if (dsExpenses2.Tables["tmpExpenses"].Rows.Count == 0 || (dsExpenses2.Tables["tmpExpenses"].Rows.Count == 1 && Convert.ToString(dsExpenses2.Tables["tmpExpenses"].Rows[0]["CategoryTxt"]) == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Inkomst’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes))
							{
								// Only the header amount in txtAmount is flipped. The item rows in
								// tmpExpenses are not cleared in this branch.
								txtAmount.Text = (-Convert.ToDecimal(txtAmount.Text)).ToString("N");
								// The complex From account becomes the income's To account.
								Load_cmbAccount(cmbToAccount, cmbFromAccountComplexExpense.Text);
                                Load_cmbCategoryTxt("", "Inkomst");
                                changeScreenToIncome();
                                recordChanged = true;
                            }
                            else
                            {
                                radioButtonComplexExpense.Checked = true;
                            }
                        break;
                    case Const.EDIT_MODE_TRANSFER: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Inkomst’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
							{
								// For example, a transfer of -300,00 becomes an income of 300,00.
								txtAmount.Text = (-Convert.ToDecimal(txtAmount.Text)).ToString("N");
                                // The transfer's From account becomes the income's To account. The
                                // transfer's To account is not used.
                                Load_cmbAccount(cmbToAccount, cmbFromAccount.Text);
                                Load_cmbCategoryTxt("", "Inkomst");
                                changeScreenToIncome();
                                recordChanged = true;
                            }
                            else
                            {
                                radioButtonTransfer.Checked = true;
                            }
                        break;
                }
                ctrlInitializationInProgress = false;
            }
        }

        private void radioButtonTransfer_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!ctrlInitializationInProgress && radioButtonTransfer.Checked)
            {
                ctrlInitializationInProgress = true;
                switch (editMode)
                {
                    case Const.EDIT_MODE_SIMPLE_EXPENSE: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Överföring’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The simple expense's From account and negative amount carry over
                                // unchanged.
                                Load_cmbCategoryTxt("", "Överföring");
                                // The To account starts blank, so RecordOK flags it until the user
                                // picks one.
                                Load_cmbAccount(cmbToAccount, "");
                                changeScreenToTransfer();
                                recordChanged = true;
                            }
                            else
                            {
                                radioButtonSimpleExpense.Checked = true;
                            }
                        break;
                    case Const.EDIT_MODE_COMPLEX_EXPENSE: if (dsExpenses2.Tables["tmpExpenses"].Rows.Count == 0 || (dsExpenses2.Tables["tmpExpenses"].Rows.Count == 1 && Convert.ToString(dsExpenses2.Tables["tmpExpenses"].Rows[0]["CategoryTxt"]) == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Överföring’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes))
                            {
                                Load_cmbCategoryTxt("", "Överföring");
                                // Only the complex From account and the header amount in txtAmount
                                // carry over to the transfer.
                                Load_cmbAccount(cmbFromAccount, cmbFromAccountComplexExpense.Text);
                                changeScreenToTransfer();
                                recordChanged = true;
                            }
                            else
                            {
                                radioButtonComplexExpense.Checked = true;
                            }
                        break;
                    case Const.EDIT_MODE_INCOME: if (cmbCategoryTxt.Text == "" || MessageBox.Show(this, "Vill du ändra transaktionstyp till ’Överföring’, information kommer att förloras", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
							{
                                Load_cmbCategoryTxt("", "Överföring");
                                // For example, 300,00 becomes -300,00, the negative amount that
                                // RecordOK requires for a transfer.
                                txtAmount.Text = (-Convert.ToDecimal(txtAmount.Text)).ToString("N");
                                Load_cmbAccount(cmbFromAccount, cmbToAccount.Text);
                                // A to account is cleared so the user picks it. The income account
                                // becomes the from account.
                                Load_cmbAccount(cmbToAccount, "");
                                changeScreenToTransfer();
                                recordChanged = true;
                            }
                            else
                            {
                                radioButtonIncome.Checked = true;
                            }
                        break;
                }
                ctrlInitializationInProgress = false;
            }
        }

        /// <summary>
        /// This runs for both OK and Cancel, and also when the window is closed by other means.
        /// </summary>
        private void frmRegTransaction_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Prompts only when there are unsaved edits on a non-empty record. Choosing Yes but
            // failing validation keeps the form open.
            if (!RecordIsEmpty() && recordChanged)
            {
                // Yes saves and closes, No closes without saving, and Cancel keeps the form open.
                switch (MessageBox.Show(this, "Avsluta utan att spara, Vill Du spara information?", "Privat Ekonomi", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case System.Windows.Forms.DialogResult.No:
                        // On No nothing is written. SaveTransaction, which does the writing here,
                        // is not called.
                        break;
                    case System.Windows.Forms.DialogResult.Yes:
                        // SaveChanges returns false only when RecordOK fails, and RecordOK has
                        // already shown the reasons.
                        if(!SaveChanges()) {
                            e.Cancel = true;
                        }
                        break;
                    case System.Windows.Forms.DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Rewrites the amount in "N" format using the current culture. On a parse failure it
        /// restores the text from when the box was entered.
        /// </summary>
        private bool AmountFormatOK()
        {
            // The text is rewritten in the culture's number format. For example, with comma
            // decimals "-60" becomes "-60,00", and later code parses that text back.
            try {
                txtAmount.Text = Convert.ToDecimal(txtAmount.Text).ToString("N");
            } catch {
                MessageBox.Show(this, "Velaktigt numeriskt värde", "Privat Ekonomi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				// amountStartValue is the text captured in txtAmount_Enter.
				txtAmount.Text = amountStartValue;
                // Focus goes back to the amount box so the user can correct it at once.
                txtAmount.Focus();
                // Callers such as btnOK_Click and btnCancel_Click stop on false, and the form
                // stays open.
                return(false);
            }
            return(true);
        }

        /// <summary>
        /// Collects every failed rule into one message and shows it once. Expense and transfer
        /// amounts must be below zero, income above zero.
        /// </summary>
        private bool RecordOK()
        {
            // recordOK stays true unless a rule fails. The failed rules are added to s as messages
            // separated by blank lines.
            bool recordOK = true;
            string s = "";
            // A bad amount returns at once. AmountFormatOK has already shown its own message, so
            // no combined message follows.
            if(!AmountFormatOK()) return(false);
            switch (editMode)
            {
                case Const.EDIT_MODE_SIMPLE_EXPENSE: if (txtDescription.Text.Trim() == "")
                        {
                            s += "Beskrivning är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // Zero is rejected too, so an expense must be strictly below zero.
                        if (Convert.ToDecimal(txtAmount.Text) >= 0)
                        {
                            s += "'Belopp' måste vara negativ" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (cmbFromAccount.Text.Trim() == "")
                        {
                            s += "’Från konto’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (cmbCategoryTxt.Text.Trim() == "")
                        {
                            s += "’Grupp’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        break;
                // The complex header needs its own description, separate from each item's
                // description.
                case Const.EDIT_MODE_COMPLEX_EXPENSE: if (txtDescription.Text.Trim() == "")
                        {
                            s += "Beskrivning är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (Convert.ToDecimal(txtAmount.Text) >= 0)
                        {
                            s += "'Belopp' måste vara negativ" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // The complex screen has its own From account combo box, which is the one
                        // checked here.
                        if (cmbFromAccountComplexExpense.Text.Trim() == "")
                        {
                            s += "’Från konto’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // These flags reduce the item checks to one message per kind, however many
                        // rows fail.
                        bool categoryIsNull = false;
                        bool descriptionIsNull = false;
                        bool amountIsNull = false;
                        // Validates only what a grid row would show: a blank category or
                        // description, or an amount of exactly 0.
                        for (int i = 0; i < dataViewExpenses.Count; i++)
                        {
                            // Convert.ToString turns a DBNull into an empty string, so a null
                            // category counts as blank.
                            if (Convert.ToString(dataViewExpenses[i]["CategoryTxt"]) == "")
                            {
                                categoryIsNull = true;
                            }
                            if (Convert.ToString(dataViewExpenses[i]["Description"]) == "")
                            {
                                descriptionIsNull = true;
                            }
                            if (Convert.ToDecimal(dataViewExpenses[i]["Amount"]) == 0)
                            {
                                amountIsNull = true;
                            }
                        }
                        // Even with several blank-category rows, only one message is added.
                        if (categoryIsNull)
                        {
                            s += "'Utläggsgrupp' saknas" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (descriptionIsNull)
                        {
                            s += "'Utläggsbeskrivning' saknas" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (amountIsNull)
                        {
                            s += "'Utläggsbelopp' är noll" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // Both are compared as parsed decimals, so formatting does not matter. For
                        // example, -100,00 against items -60 and -40 passes.
                        if (Convert.ToDecimal(txtAmount.Text) != Convert.ToDecimal(txtTotalExpense.Text))
                        {
                            s += "'Belopp' inte lika med 'Summa utläggspecifikation'" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        break;
                case Const.EDIT_MODE_INCOME: if (txtDescription.Text.Trim() == "")
                        {
                            s += "Beskrivning är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // Zero is rejected, so an income must be strictly above zero.
                        if (Convert.ToDecimal(txtAmount.Text) <= 0)
                        {
                            s += "'Belopp' måste vara positiv" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // Income uses the To account, not the From account.
                        if (cmbToAccount.Text.Trim() == "")
                        {
                            s += "’Till konto’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (cmbCategoryTxt.Text.Trim() == "")
                        {
                            s += "’Grupp’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        break;
                case Const.EDIT_MODE_TRANSFER: if (txtDescription.Text.Trim() == "")
                        {
                            s += "Beskrivning är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (Convert.ToDecimal(txtAmount.Text) >= 0)
                        {
                            s += "'Belopp' måste vara negativ" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        // Both accounts are required for a transfer.
                        if (cmbFromAccount.Text.Trim() == "")
                        {
                            s += "’Från konto’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (cmbToAccount.Text.Trim() == "")
                        {
                            s += "’Till konto’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        if (cmbCategoryTxt.Text.Trim() == "")
                        {
                            s += "’Grupp’ är töm" + "\r\n" + "\r\n";
                            recordOK = false;
                        }
                        break;
            }
            // All failed rules appear together in one box, in the order they were checked.
            if (!recordOK)
            {
                MessageBox.Show(this, s, "Privat Ekonomi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
			return(recordOK);
        }
    
        /// <summary>
        /// Returns true with nothing saved when nothing changed or a new record is still empty. It
        /// returns false only on a validation failure.
        /// </summary>
        private bool SaveChanges()
        {
            // Without changes there is nothing to write, and the result is true.
            if (recordChanged)
            {
                // A new record with nothing entered is treated as a success, so the form can close
                // without a save.
                if (RecordIsEmpty())
                {
                    return(true);
                }
                else if (RecordOK())
                {
                    // recordChanged is cleared after saving, so a later Closing does not prompt
                    // again.
                    SaveTransaction();
					recordChanged = false;
                    return(true);
                }
                else
                {
                    return(false);
                }
            }
            else
            {
                return(true);
            }
        }

        /// <summary>
        /// This marks the form as changed. Nothing here clears the flag except a successful
        /// SaveChanges.
        /// </summary>
        private void RecordChanged(object sender, System.EventArgs e)
        {
            recordChanged = true;
        }

        private void txtAmount_Leave(object sender, System.EventArgs e)
        {
            // The result is ignored. On failure the text has already been reset to
            // amountStartValue, so the parse below reads that text.
            AmountFormatOK();
            if (editMode == Const.EDIT_MODE_COMPLEX_EXPENSE)
            {
                // The difference is recomputed after formatting, because txtTotalExpense is
                // unaffected by the amount box.
                txtDiff.Text = (Convert.ToDecimal(txtAmount.Text) - Convert.ToDecimal(txtTotalExpense.Text)).ToString("N");
            }
        }

        /// <summary>
        /// An edit removes every old row and undoes each one's effect on its account balance, then
        /// inserts the rows again as if new. Each step is appended to the log, which is written to
        /// disk at the end.
        /// </summary>
        private void SaveTransaction()
        {
            // r is a Transactions row, rc an Accounts row and rl a Log row. Each is reused for
            // every step below.
            DataRow r, rc, rl;
            // RecordIsEmpty treats -1 as a new record. Any positive id edits the rows already
            // stored under that id.
            if (transId > 0)
            {
                // The filter is built from the integer id, so every row of the transaction, header
                // and items, comes back.
                DataRow[] result = dsPrivEko.Tables["Transactions"].Select("TransId = " + transId.ToString());
                for (int i = 0; i < result.Length; i++)
                {
                    // Only rows with an Account posted to a balance. Complex item rows and the
                    // transfer header have none, so they are removed without reversal.
                    if (!result[i].IsNull("Account"))
                    {
                        // Find looks up the account by its primary key, which is the account name.
                        rc = dsPrivEko.Tables["Accounts"].Rows.Find(Convert.ToString(result[i]["Account"]));
                        // Subtracting the stored signed amount reverses the original posting. For
                        // example, a stored -50 adds 50 back.
                        rc["Amount"] = Convert.ToDecimal(rc["Amount"]) - Convert.ToDecimal(result[i]["Amount"]);
                        
                        // The log keeps the new balance as text, not the change, so replaying sets
                        // the balance directly.
                        rl = dsLog.Tables["Log"].NewRow();
                        rl["Action"] = "Upd_Account_Amount";
                        rl["Account"] = Convert.ToString(rc["Account"]);
                        rl["Amount"] = Convert.ToString(rc["Amount"]);
                        dsLog.Tables["Log"].Rows.Add(rl);
                    }
                    // Removing a row while iterating the Select result is fine, because the result
                    // is a separate array.
                    dsPrivEko.Tables["Transactions"].Rows.Remove(result[i]);
                }
                // One Del_Transaction entry covers every row removed for this id.
                rl = dsLog.Tables["Log"].NewRow();
                rl["Action"] = "Del_Transaction";
                rl["TransId"] = transId;
                dsLog.Tables["Log"].Rows.Add(rl);
            }
            else
            {
                // A new id is MaxTransId + 1, stored back to Config and logged so replaying the
                // log reproduces it.
                dsPrivEko.Tables["Config"].Rows[0]["MaxTransId"] = Convert.ToInt32(dsPrivEko.Tables["Config"].Rows[0]["MaxTransId"]) + 1;
                // transId now holds the new id. If the same form saves again, it takes the edit
                // path above.
                transId = Convert.ToInt32(dsPrivEko.Tables["Config"].Rows[0]["MaxTransId"]);

                rl = dsLog.Tables["Log"].NewRow();
                rl["Action"] = "Upd_MaxTransId";
                rl["MaxTransId"] = transId;
                dsLog.Tables["Log"].Rows.Add(rl);
            }
            // This is the same editMode that RecordOK validated, so the fields read here have
            // passed its checks.
            switch(editMode)
            {
                case Const.EDIT_MODE_SIMPLE_EXPENSE:
                    rc = dsPrivEko.Tables["Accounts"].Rows.Find(cmbFromAccount.Text);
                    // For example, a balance of 1000 and an amount of -250 give 750.
                    rc["Amount"] = Convert.ToDecimal(rc["Amount"]) + Convert.ToDecimal(txtAmount.Text);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Upd_Account_Amount";
                    rl["Account"] = Convert.ToString(rc["Account"]);
                    rl["Amount"] = Convert.ToString(rc["Amount"]);
                    dsLog.Tables["Log"].Rows.Add(rl);
                    r = dsPrivEko.Tables["Transactions"].NewRow();
                    r["TransId"] = transId;
                    r["TransDate"] = dateTimePickerDate.Value;
                    // A simple expense is a single row at position 0.
                    r["TransPos"] = 0;
                    r["Account"] = cmbFromAccount.Text;
                    r["CategoryTxt"] = cmbCategoryTxt.Text;
                    r["Amount"] = Convert.ToDecimal(txtAmount.Text);
                    r["Description"] = txtDescription.Text;
                    // Here UpdDate is the DateTime itself, not its string form.
                    r["UpdDate"] = DateTime.Now;
                    r["TransTyp"] = "Utlägg";
                    dsPrivEko.Tables["Transactions"].Rows.Add(r);
                    // The log row copies the fields of the row just added, read back from it.
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Add_Transaction";
                    rl["TransId"] = Convert.ToInt32(r["TransId"]);
                    rl["TransPos"] = 0;
                    rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                    rl["Account"] = Convert.ToString(r["Account"]);
                    rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                    rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                    rl["Description"] = Convert.ToString(r["Description"]);
                    rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                    rl["TransTyp"] = "Utlägg";
                    dsLog.Tables["Log"].Rows.Add(rl);
                    break;
                case Const.EDIT_MODE_COMPLEX_EXPENSE:
                    // The whole header amount is posted once. The item rows have no Account, so
                    // they do not change any balance.
                    rc = dsPrivEko.Tables["Accounts"].Rows.Find(cmbFromAccountComplexExpense.Text);
                    rc["Amount"] = Convert.ToDecimal(rc["Amount"]) + Convert.ToDecimal(txtAmount.Text);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Upd_Account_Amount";
                    rl["Account"] = Convert.ToString(rc["Account"]);
                    rl["Amount"] = Convert.ToString(rc["Amount"]);
                    dsLog.Tables["Log"].Rows.Add(rl);
                    r = dsPrivEko.Tables["Transactions"].NewRow();
                    r["TransId"] = transId;
                    r["TransDate"] = dateTimePickerDate.Value;
                    r["TransPos"] = 0;
                    // The header's category is a fixed text. The item rows carry the real
                    // categories.
                    r["CategoryTxt"] = "Komplex Utlägg";
                    r["Account"] = cmbFromAccountComplexExpense.Text;
                    r["Amount"] = Convert.ToDecimal(txtAmount.Text);
                    r["Description"] = txtDescription.Text;
                    // UpdDate is stored as a string in this branch and the branches below it, but
                    // as a DateTime for a simple expense. The log reads it back through Convert.ToDateTime.
                    r["UpdDate"] = DateTime.Now.ToString();
                    r["TransTyp"] = "Utlägg";
                    dsPrivEko.Tables["Transactions"].Rows.Add(r);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Add_Transaction";
                    rl["TransId"] = Convert.ToInt32(r["TransId"]);
                    rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                    rl["TransPos"] = 0;
                    rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                    rl["Account"] = Convert.ToString(r["Account"]);
                    rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                    rl["Description"] = Convert.ToString(r["Description"]);
                    rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                    rl["TransTyp"] = "Utlägg";
                    dsLog.Tables["Log"].Rows.Add(rl);
                    // The view is sorted by TransPos, so the items are saved in the order the user
                    // sees.
                    for (int i = 0; i < dataViewExpenses.Count; i++)
                    {
                        r = dsPrivEko.Tables["Transactions"].NewRow();
                        r["TransId"] = transId;
                        r["TransDate"] = dateTimePickerDate.Value;
                        // The item positions are copied unchanged from the grid, so the order
                        // after saving matches the order the user set.
                        r["TransPos"] = Convert.ToInt32(dataViewExpenses[i]["TransPos"]);
                        r["CategoryTxt"] = Convert.ToString(dataViewExpenses[i]["CategoryTxt"]);
                        r["Amount"] = Convert.ToDecimal(dataViewExpenses[i]["Amount"]);
                        r["Description"] = Convert.ToString(dataViewExpenses[i]["Description"]);
                        r["UpdDate"] = DateTime.Now.ToString();
                        r["TransTyp"] = "Utlägg";
                        dsPrivEko.Tables["Transactions"].Rows.Add(r);
                        rl = dsLog.Tables["Log"].NewRow();
                        rl["Action"] = "Add_Transaction";
                        rl["TransId"] = Convert.ToInt32(r["TransId"]);
                        rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                        rl["TransPos"] = Convert.ToInt32(r["TransPos"]);
                        rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                        rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                        rl["Description"] = Convert.ToString(r["Description"]);
                        rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                        rl["TransTyp"] = "Utlägg";
                        dsLog.Tables["Log"].Rows.Add(rl);
                    }
                    break;
                case Const.EDIT_MODE_INCOME:
                    // Income adds its positive amount to the To account. For example, 1000 plus
                    // 300 gives 1300.
                    rc = dsPrivEko.Tables["Accounts"].Rows.Find(cmbToAccount.Text);
                    rc["Amount"] = Convert.ToDecimal(rc["Amount"]) + Convert.ToDecimal(txtAmount.Text);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Upd_Account_Amount";
                    rl["Account"] = Convert.ToString(rc["Account"]);
                    rl["Amount"] = Convert.ToString(rc["Amount"]);
                    dsLog.Tables["Log"].Rows.Add(rl);
                    r = dsPrivEko.Tables["Transactions"].NewRow();
                    r["TransId"] = transId;
                    r["TransDate"] = dateTimePickerDate.Value;
                    r["TransPos"] = 0;
                    r["Account"] = cmbToAccount.Text;
                    r["CategoryTxt"] = cmbCategoryTxt.Text;
                    r["Amount"] = Convert.ToDecimal(txtAmount.Text);
                    r["Description"] = txtDescription.Text;
                    r["UpdDate"] = DateTime.Now.ToString();
                    // This TransTyp value tells income rows apart from the "Utlägg" and
                    // "Överföring" rows.
                    r["TransTyp"] = "Inkomst";
                    dsPrivEko.Tables["Transactions"].Rows.Add(r);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Add_Transaction";
                    rl["TransId"] = Convert.ToInt32(r["TransId"]);
                    rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                    rl["TransPos"] = 0;
                    rl["Account"] = Convert.ToString(r["Account"]);
                    rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                    rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                    rl["Description"] = Convert.ToString(r["Description"]);
                    rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                    rl["TransTyp"] = "Inkomst";
                    dsLog.Tables["Log"].Rows.Add(rl);
                    break;
                case Const.EDIT_MODE_TRANSFER:
                    rc = dsPrivEko.Tables["Accounts"].Rows.Find(cmbFromAccount.Text);
                    // The amount is negative, so the from account decreases and the to account
                    // increases by the same value. For example, -300 posts -300 and +300.
                    rc["Amount"] = Convert.ToDecimal(rc["Amount"]) + Convert.ToDecimal(txtAmount.Text);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Upd_Account_Amount";
                    rl["Account"] = Convert.ToString(rc["Account"]);
                    rl["Amount"] = Convert.ToString(rc["Amount"]);
                    dsLog.Tables["Log"].Rows.Add(rl);
                    // Subtracting the negative amount raises the To account. For example, 500
                    // minus -300 gives 800.
                    rc = dsPrivEko.Tables["Accounts"].Rows.Find(cmbToAccount.Text);
                    rc["Amount"] = Convert.ToDecimal(rc["Amount"]) - Convert.ToDecimal(txtAmount.Text);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Upd_Account_Amount";
                    rl["Account"] = Convert.ToString(rc["Account"]);
                    rl["Amount"] = Convert.ToString(rc["Amount"]);
                    dsLog.Tables["Log"].Rows.Add(rl);
                    r = dsPrivEko.Tables["Transactions"].NewRow();
                    r["TransId"] = transId;
                    r["TransPos"] = 0;
                    r["TransDate"] = dateTimePickerDate.Value;
                    r["CategoryTxt"] = cmbCategoryTxt.Text;
                    // The header row carries no balance amount. The transfer value is kept as a
                    // positive TransferAmount.
                    r["Amount"] = 0;
                    r["Description"] = txtDescription.Text;
                    r["UpdDate"] = DateTime.Now.ToString();
                    r["TransTyp"] = "Överföring";
                    r["AccountFrom"] = cmbFromAccount.Text;
                    r["AccountTo"] = cmbToAccount.Text;
                    // For example, an amount of -300 is stored as a TransferAmount of 300.
                    r["TransferAmount"] = -Convert.ToDecimal(txtAmount.Text);
                    dsPrivEko.Tables["Transactions"].Rows.Add(r);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Add_Transaction";
                    rl["TransId"] = Convert.ToInt32(r["TransId"]);
                    rl["TransPos"] = 0;
                    rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                    rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                    rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                    rl["Description"] = Convert.ToString(r["Description"]);
                    rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                    rl["TransTyp"] = "Överföring";
                    rl["AccountFrom"] = Convert.ToString(r["AccountFrom"]);
                    rl["AccountTo"] = Convert.ToString(r["AccountTo"]);
                    rl["TransferAmount"] = Convert.ToDecimal(r["TransferAmount"]);
                    dsLog.Tables["Log"].Rows.Add(rl);
                    r = dsPrivEko.Tables["Transactions"].NewRow();
                    r["TransId"] = transId;
                    r["TransPos"] = 1;
                    r["TransDate"] = dateTimePickerDate.Value;
                    // Row 1 holds the From side with the negative amount. The reversal loop above
                    // undoes this on a later edit.
                    r["Account"] = cmbFromAccount.Text;
                    r["CategoryTxt"] = cmbCategoryTxt.Text;
                    r["Amount"] = Convert.ToDecimal(txtAmount.Text);
                    r["Description"] = txtDescription.Text;
                    r["UpdDate"] = DateTime.Now.ToString();
                    r["TransTyp"] = "Överföring";
                    dsPrivEko.Tables["Transactions"].Rows.Add(r);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Add_Transaction";
                    rl["TransId"] = Convert.ToInt32(r["TransId"]);
                    rl["TransPos"] = 1;
                    rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                    rl["Account"] = Convert.ToString(r["Account"]);
                    rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                    rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                    rl["Description"] = Convert.ToString(r["Description"]);
                    rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                    rl["TransTyp"] = "Överföring";
                    dsLog.Tables["Log"].Rows.Add(rl);
                    r = dsPrivEko.Tables["Transactions"].NewRow();
                    r["TransId"] = transId;
                    r["TransPos"] = 2;
                    r["TransDate"] = dateTimePickerDate.Value;
                    r["Account"] = cmbToAccount.Text;
                    r["CategoryTxt"] = cmbCategoryTxt.Text;
                    // Row 2 holds the To side with the positive amount, so rows 1 and 2 add up to
                    // zero.
                    r["Amount"] = -Convert.ToDecimal(txtAmount.Text);
                    r["Description"] = txtDescription.Text;
                    r["UpdDate"] = DateTime.Now.ToString();
                    r["TransTyp"] = "Överföring";
                    dsPrivEko.Tables["Transactions"].Rows.Add(r);
                    rl = dsLog.Tables["Log"].NewRow();
                    rl["Action"] = "Add_Transaction";
                    rl["TransId"] = Convert.ToInt32(r["TransId"]);
                    rl["TransPos"] = 2;
                    rl["TransDate"] = Convert.ToDateTime(r["TransDate"]);
                    rl["Account"] = Convert.ToString(r["Account"]);
                    rl["CategoryTxt"] = Convert.ToString(r["CategoryTxt"]);
                    rl["Amount"] = Convert.ToDecimal(r["Amount"]);
                    rl["Description"] = Convert.ToString(r["Description"]);
                    rl["UpdDate"] = Convert.ToDateTime(r["UpdDate"]);
                    rl["TransTyp"] = "Överföring";
                    dsLog.Tables["Log"].Rows.Add(rl);
                    break;
            }
            // The whole log DataSet is rewritten on every save, including rows from earlier saves.
            dsLog.WriteXml(Application.StartupPath + @"\PrivEko.Log.xml");
        }

        /// <summary>
        /// The form closes only when the amount parses and SaveChanges succeeds.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The amount is formatted first so that SaveChanges parses clean text.
            if(AmountFormatOK() && SaveChanges()) {
                // Closing finds recordChanged false, or an empty record, so it closes without
                // asking.
                this.Close();
            }
        }

        /// <summary>
        /// This does the same as double-clicking the grid.
        /// </summary>
        private void btnChangeShowExpense_Click(object sender, System.EventArgs e)
        {
            ChangeExpeneSpecification();
        }

        private void dataGridExpenses_DoubleClick(object sender, System.EventArgs e)
        {
            ChangeExpeneSpecification();
        }

        /// <summary>
        /// A new item can be added even when the grid is empty, unlike changing or deleting one.
        /// </summary>
        private void btnNewExpense_Click(object sender, System.EventArgs e)
        {
            NewExpeneSpecification();
        }

        private void btnDeleteExpense_Click(object sender, System.EventArgs e)
        {
            DeleteExpeneSpecification();
        }

        /// <summary>
        /// The first argument is true here and false in ChangeExpeneSpecification. There, no
        /// description is passed and the amount is 0.
        /// </summary>
        private void NewExpeneSpecification()
        {
            // The new item's amount is proposed as what remains unallocated, amount minus the item
            // total. For example, -100 and -60 give -40.
            new frmEditExpenseSpecRec(true, dataViewExpenses, dataGridExpenses.CurrentRowIndex, dataGridExpenses, dsPrivEko, this.dsLog, txtDescription.Text, Convert.ToDecimal(txtAmount.Text)-Convert.ToDecimal(txtTotalExpense.Text));
        }

        private void ChangeExpeneSpecification()
        {
            // CurrentRowIndex is -1 when the grid is empty.
            if (dataGridExpenses.CurrentRowIndex >= 0)
            {
                // The dialog receives the view, the row index and the grid, so changes it makes
                // show up through dataViewExpenses.
                new frmEditExpenseSpecRec(false, dataViewExpenses, dataGridExpenses.CurrentRowIndex, dataGridExpenses, dsPrivEko, this.dsLog, "", 0);
            }
        }

        private void DeleteExpeneSpecification()
        {
            // CurrentRowIndex is -1 when the grid is empty; then nothing is asked or deleted.
            if (dataGridExpenses.CurrentRowIndex >= 0 && MessageBox.Show(this, "Vill Du ta bort denna utläggsspecifikation", "Privat Ekonomi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {
                // The previous row is selected after the delete so that a row stays selected,
                // except at index 0.
                int i = dataGridExpenses.CurrentRowIndex;
                // Deleting from the view changes the list, so dataViewExpense_ListChanged updates
                // the totals and marks the record changed.
                dataViewExpenses.Delete(i);
                if (i > 0) i--;
                dataGridExpenses.selectGridRow(i);
            }
        }

        /// <summary>
        /// This is used by Closing and SaveChanges to skip prompting and saving for a new dialog
        /// left untouched.
        /// </summary>
        private bool RecordIsEmpty()
        {
            // Empty only for a new record with nothing chosen, an amount of exactly "0" in N
            // format, and no items.
            if (transId == -1 && cmbCategoryTxt.Text == "" && cmbFromAccount.Text == "" && cmbToAccount.Text == "" && txtAmount.Text == 0.ToString("N") && dataViewExpenses.Count == 0)
                return(true);
            // Any chosen account or category, a non-zero amount, any item, or an existing id makes
            // the record count as non-empty.
            return(false);
        }

        /// <summary>
        /// This sums the items shown in the view and shows both the total and the amount left
        /// unallocated.
        /// </summary>
        private void txtTotalExpenseUpd()
        {
            // A parse failure leaves the previous totals shown instead of raising an error.
            try 
            {
                decimal totalAmount = 0;
                for (int i = 0; i < dataViewExpenses.Count; i++)
                {
                    // For example, items of -60 and -40 give a total of -100.
                    totalAmount += Convert.ToDecimal(dataViewExpenses[i]["Amount"]);
                }
                txtTotalExpense.Text = totalAmount.ToString("N");
                // This parses the total text just written, not totalAmount, so it uses the same
                // rounding as the text shown.
                txtDiff.Text = (Convert.ToDecimal(txtAmount.Text) - Convert.ToDecimal(txtTotalExpense.Text)).ToString("N");
            } 
            catch 
            {
            }
        }

        /// <summary>
        /// This handles every change to dataViewExpenses: adds, edits, deletes and the TransPos
        /// swaps in the move buttons.
        /// </summary>
        private void dataViewExpense_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Changes are ignored while suspendEvents is set or while another mode is active.
            // changeScreenToComplexExpense catches up on entry.
            if (!suspendEvents && editMode == Const.EDIT_MODE_COMPLEX_EXPENSE)
            {
                txtTotalExpenseUpd();
                // Any change to the item list counts as an edit, so Closing will ask about saving.
                recordChanged = true;
            }
        }

        private void btnMoveUp_Click(object sender, System.EventArgs e)
        {
            // Swaps TransPos with the row above. This assumes positions are 1..n in view order, so
            // row cur has TransPos cur+1. The sorted view then reorders the rows.
            if (dataGridExpenses.CurrentRowIndex >= 1) {
                int cur = dataGridExpenses.CurrentRowIndex;
                DataRowView prevRec = dataViewExpenses[cur-1];
                DataRowView curRec = dataViewExpenses[cur];
                // For example, with cur 2 the row above, at position 2, gets 3, and the current
                // row, at position 3, gets 2.
                prevRec["TransPos"] = cur + 1;
                curRec["TransPos"] = cur;
                // The selection follows the moved row to its new index.
                dataGridExpenses.selectGridRow(cur-1);
            }
        }

        private void btnMoveDown_Click(object sender, System.EventArgs e)
        {
            // This is the mirror of moving up. The grid index stays valid after the swap because
            // the view re-sorts immediately.
            if (dataViewExpenses.Count >= 2 && dataGridExpenses.CurrentRowIndex < dataViewExpenses.Count - 1) {
                int cur = dataGridExpenses.CurrentRowIndex;
                DataRowView curRec = dataViewExpenses[cur];
                DataRowView nextRec = dataViewExpenses[cur+1];
                // For example, with cur 0 the current row, at position 1, gets 2, and the next row
                // gets 1.
                curRec["TransPos"] = cur + 2;
                nextRec["TransPos"] = cur + 1;
                // The selection follows the moved row one place down.
                dataGridExpenses.selectGridRow(cur+1);
            }
        }

        private void frmRegTransaction_Load(object sender, System.EventArgs e)
        {
            // Only the complex layout has the item grid, so a row is selected only when the form
            // opens in that mode.
            if(editMode == Const.EDIT_MODE_COMPLEX_EXPENSE) {
                // Starting on row 0 means that change, delete and move act on a row straight away.
                dataGridExpenses.selectGridRow(0);
            }
        }

        /// <summary>
        /// This runs on each entry into the box, so every visit captures a new value to fall back
        /// to.
        /// </summary>
        private void txtAmount_Enter(object sender, System.EventArgs e)
        {
            // Captured on entry so that a bad entry can be reverted to it.
            amountStartValue = txtAmount.Text;
        }
    }
}
