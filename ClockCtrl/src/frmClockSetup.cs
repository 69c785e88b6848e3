/*
 * Provides a modal dialog that edits a preview copy of a clock control and writes the edited
 * settings back to the caller's control only on OK, or on a Yes answer when the dialog closes. The
 * constructor copies each setting from the passed control into the embedded preview clock, then
 * shows those values in the radio buttons, checkbox, number box and color swatch panels. Each
 * change handler updates the preview at once and sets ClockPropertiesChanged. When the form closes
 * with unsaved changes, the user is asked Yes, No or Cancel, and saveChanges copies the preview
 * back to the caller's control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClockCtrl
{
  public class frmClockSetup : Form
  {
    private IContainer components;
    private ColorDialog colorDialog;
    private Label lblBackColor;
    private Panel panelBackColor;
    private Button btnBackColor;
    private Button btnSecondHandColor;
    private Panel panelSecondHandColor;
    private Label lblSecondHandColor;
    private Button btnTextColor;
    private Panel panelTextColor;
    private Label lblTextColor;
    private Button btnScaleColor;
    private Panel panelScaleColor;
    private Label lblScaleColor;
    private Button btnMinuteHandColor;
    private Panel panelMinuteHandColor;
    private Label lblMinuteHandColor;
    private Button btnLabelsColor;
    private Panel panelLabelsColor;
    private Label lblLabelsColor;
    private Button btnHourHandColor;
    private Panel panelHourHandColor;
    private Label lblHourHandColor;
    private Button btnFaceColor;
    private Panel panelFaceColor;
    private Label lblFaceColor;
    private Button btnBorderColor;
    private Panel panelBorderColor;
    private Label lblBorderColor;
    private CheckBox chkShowSecondHand;
    private Label lblUpdatesPerSecond;
    private GroupBox groupBoxClockTyp;
    private RadioButton rbEUclock;
    private RadioButton rbStandardClock;
    private NumericUpDown numUpdatesPerSecond;
    /// <summary>
    /// Preview clock shown inside the dialog; every edit lands here first, so the caller's clock
    /// stays untouched until saveChanges runs.
    /// </summary>
    private ClockCtrl clockCtrl;
    private Panel panelSeparator;
    private Button btnCancel;
    private Button btnOK;
    /// <summary>
    /// Public so the caller can read it after the dialog closes; it is true once any edit was made
    /// and not declined with No.
    /// </summary>
    public bool ClockPropertiesChanged;
    /// <summary>
    /// Set only by the OK path, so that FormClosing skips the save prompt after an explicit OK.
    /// </summary>
    private bool changesSaved;
    /// <summary>
    /// The caller's clock passed to the constructor; saveChanges is the only code that writes to
    /// it.
    /// </summary>
    private ClockCtrl ClockControl;

    /// <summary>
    /// Disposes the component container only on explicit disposal; base.Dispose then disposes the
    /// form and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires events. Each color row's label, swatch panel and "..." button
    /// share one click handler, so clicking any of them opens the picker. The number box allows 1
    /// to 25. Cancel carries DialogResult.Cancel and is the form's CancelButton, and OK is the
    /// AcceptButton. Handlers attached here also fire when the constructor later sets control
    /// values in code.
    /// </summary>
    private void InitializeComponent()
    {
      this.colorDialog = new System.Windows.Forms.ColorDialog();
      this.lblBackColor = new System.Windows.Forms.Label();
      this.panelBackColor = new System.Windows.Forms.Panel();
      this.btnBackColor = new System.Windows.Forms.Button();
      this.btnSecondHandColor = new System.Windows.Forms.Button();
      this.panelSecondHandColor = new System.Windows.Forms.Panel();
      this.lblSecondHandColor = new System.Windows.Forms.Label();
      this.btnTextColor = new System.Windows.Forms.Button();
      this.panelTextColor = new System.Windows.Forms.Panel();
      this.lblTextColor = new System.Windows.Forms.Label();
      this.btnScaleColor = new System.Windows.Forms.Button();
      this.panelScaleColor = new System.Windows.Forms.Panel();
      this.lblScaleColor = new System.Windows.Forms.Label();
      this.btnMinuteHandColor = new System.Windows.Forms.Button();
      this.panelMinuteHandColor = new System.Windows.Forms.Panel();
      this.lblMinuteHandColor = new System.Windows.Forms.Label();
      this.btnLabelsColor = new System.Windows.Forms.Button();
      this.panelLabelsColor = new System.Windows.Forms.Panel();
      this.lblLabelsColor = new System.Windows.Forms.Label();
      this.btnHourHandColor = new System.Windows.Forms.Button();
      this.panelHourHandColor = new System.Windows.Forms.Panel();
      this.lblHourHandColor = new System.Windows.Forms.Label();
      this.btnFaceColor = new System.Windows.Forms.Button();
      this.panelFaceColor = new System.Windows.Forms.Panel();
      this.lblFaceColor = new System.Windows.Forms.Label();
      this.btnBorderColor = new System.Windows.Forms.Button();
      this.panelBorderColor = new System.Windows.Forms.Panel();
      this.lblBorderColor = new System.Windows.Forms.Label();
      this.chkShowSecondHand = new System.Windows.Forms.CheckBox();
      this.lblUpdatesPerSecond = new System.Windows.Forms.Label();
      this.groupBoxClockTyp = new System.Windows.Forms.GroupBox();
      this.rbEUclock = new System.Windows.Forms.RadioButton();
      this.rbStandardClock = new System.Windows.Forms.RadioButton();
      this.numUpdatesPerSecond = new System.Windows.Forms.NumericUpDown();
      this.clockCtrl = new ClockCtrl();
      this.panelSeparator = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.groupBoxClockTyp.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numUpdatesPerSecond)).BeginInit();
      this.SuspendLayout();
      // 
      // colorDialog
      // 
      this.colorDialog.AnyColor = true;
      this.colorDialog.FullOpen = true;
      this.colorDialog.ShowHelp = true;
      // 
      // lblBackColor
      // 
      this.lblBackColor.Location = new System.Drawing.Point(422, 122);
      this.lblBackColor.Name = "lblBackColor";
      this.lblBackColor.Size = new System.Drawing.Size(115, 13);
      this.lblBackColor.TabIndex = 0;
      this.lblBackColor.Text = "Back color";
      this.lblBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
      // 
      // panelBackColor
      // 
      this.panelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelBackColor.Location = new System.Drawing.Point(551, 114);
      this.panelBackColor.Name = "panelBackColor";
      this.panelBackColor.Size = new System.Drawing.Size(60, 28);
      this.panelBackColor.TabIndex = 1;
      this.panelBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
      // 
      // btnBackColor
      // 
      this.btnBackColor.Location = new System.Drawing.Point(637, 114);
      this.btnBackColor.Name = "btnBackColor";
      this.btnBackColor.Size = new System.Drawing.Size(30, 28);
      this.btnBackColor.TabIndex = 5;
      this.btnBackColor.Text = "...";
      this.btnBackColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnBackColor.UseVisualStyleBackColor = true;
      this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
      // 
      // btnSecondHandColor
      // 
      this.btnSecondHandColor.Location = new System.Drawing.Point(637, 387);
      this.btnSecondHandColor.Name = "btnSecondHandColor";
      this.btnSecondHandColor.Size = new System.Drawing.Size(30, 28);
      this.btnSecondHandColor.TabIndex = 13;
      this.btnSecondHandColor.Text = "...";
      this.btnSecondHandColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnSecondHandColor.UseVisualStyleBackColor = true;
      this.btnSecondHandColor.Click += new System.EventHandler(this.btnSecondHandColor_Click);
      // 
      // panelSecondHandColor
      // 
      this.panelSecondHandColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelSecondHandColor.Location = new System.Drawing.Point(552, 387);
      this.panelSecondHandColor.Name = "panelSecondHandColor";
      this.panelSecondHandColor.Size = new System.Drawing.Size(60, 28);
      this.panelSecondHandColor.TabIndex = 4;
      this.panelSecondHandColor.Click += new System.EventHandler(this.btnSecondHandColor_Click);
      // 
      // lblSecondHandColor
      // 
      this.lblSecondHandColor.Location = new System.Drawing.Point(423, 395);
      this.lblSecondHandColor.Name = "lblSecondHandColor";
      this.lblSecondHandColor.Size = new System.Drawing.Size(115, 13);
      this.lblSecondHandColor.TabIndex = 3;
      this.lblSecondHandColor.Text = "Second hand color";
      this.lblSecondHandColor.Click += new System.EventHandler(this.btnSecondHandColor_Click);
      // 
      // btnTextColor
      // 
      this.btnTextColor.Location = new System.Drawing.Point(637, 285);
      this.btnTextColor.Name = "btnTextColor";
      this.btnTextColor.Size = new System.Drawing.Size(30, 28);
      this.btnTextColor.TabIndex = 10;
      this.btnTextColor.Text = "...";
      this.btnTextColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnTextColor.UseVisualStyleBackColor = true;
      this.btnTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
      // 
      // panelTextColor
      // 
      this.panelTextColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelTextColor.Location = new System.Drawing.Point(551, 285);
      this.panelTextColor.Name = "panelTextColor";
      this.panelTextColor.Size = new System.Drawing.Size(60, 28);
      this.panelTextColor.TabIndex = 7;
      this.panelTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
      // 
      // lblTextColor
      // 
      this.lblTextColor.Location = new System.Drawing.Point(422, 293);
      this.lblTextColor.Name = "lblTextColor";
      this.lblTextColor.Size = new System.Drawing.Size(115, 13);
      this.lblTextColor.TabIndex = 6;
      this.lblTextColor.Text = "Text color";
      this.lblTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
      // 
      // btnScaleColor
      // 
      this.btnScaleColor.Location = new System.Drawing.Point(637, 217);
      this.btnScaleColor.Name = "btnScaleColor";
      this.btnScaleColor.Size = new System.Drawing.Size(30, 28);
      this.btnScaleColor.TabIndex = 8;
      this.btnScaleColor.Text = "...";
      this.btnScaleColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnScaleColor.UseVisualStyleBackColor = true;
      this.btnScaleColor.Click += new System.EventHandler(this.btnScaleColor_Click);
      // 
      // panelScaleColor
      // 
      this.panelScaleColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelScaleColor.Location = new System.Drawing.Point(551, 217);
      this.panelScaleColor.Name = "panelScaleColor";
      this.panelScaleColor.Size = new System.Drawing.Size(60, 28);
      this.panelScaleColor.TabIndex = 13;
      this.panelScaleColor.Click += new System.EventHandler(this.btnScaleColor_Click);
      // 
      // lblScaleColor
      // 
      this.lblScaleColor.Location = new System.Drawing.Point(422, 225);
      this.lblScaleColor.Name = "lblScaleColor";
      this.lblScaleColor.Size = new System.Drawing.Size(115, 13);
      this.lblScaleColor.TabIndex = 12;
      this.lblScaleColor.Text = "Scale color";
      this.lblScaleColor.Click += new System.EventHandler(this.btnScaleColor_Click);
      // 
      // btnMinuteHandColor
      // 
      this.btnMinuteHandColor.Location = new System.Drawing.Point(637, 353);
      this.btnMinuteHandColor.Name = "btnMinuteHandColor";
      this.btnMinuteHandColor.Size = new System.Drawing.Size(30, 28);
      this.btnMinuteHandColor.TabIndex = 12;
      this.btnMinuteHandColor.Text = "...";
      this.btnMinuteHandColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnMinuteHandColor.UseVisualStyleBackColor = true;
      this.btnMinuteHandColor.Click += new System.EventHandler(this.btnMinuteHandColor_Click);
      // 
      // panelMinuteHandColor
      // 
      this.panelMinuteHandColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelMinuteHandColor.Location = new System.Drawing.Point(551, 353);
      this.panelMinuteHandColor.Name = "panelMinuteHandColor";
      this.panelMinuteHandColor.Size = new System.Drawing.Size(60, 28);
      this.panelMinuteHandColor.TabIndex = 16;
      this.panelMinuteHandColor.Click += new System.EventHandler(this.btnMinuteHandColor_Click);
      // 
      // lblMinuteHandColor
      // 
      this.lblMinuteHandColor.Location = new System.Drawing.Point(422, 361);
      this.lblMinuteHandColor.Name = "lblMinuteHandColor";
      this.lblMinuteHandColor.Size = new System.Drawing.Size(115, 13);
      this.lblMinuteHandColor.TabIndex = 15;
      this.lblMinuteHandColor.Text = "Minute hand color";
      this.lblMinuteHandColor.Click += new System.EventHandler(this.btnMinuteHandColor_Click);
      // 
      // btnLabelsColor
      // 
      this.btnLabelsColor.Location = new System.Drawing.Point(637, 251);
      this.btnLabelsColor.Name = "btnLabelsColor";
      this.btnLabelsColor.Size = new System.Drawing.Size(30, 28);
      this.btnLabelsColor.TabIndex = 9;
      this.btnLabelsColor.Text = "...";
      this.btnLabelsColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnLabelsColor.UseVisualStyleBackColor = true;
      this.btnLabelsColor.Click += new System.EventHandler(this.btnLabelsColor_Click);
      // 
      // panelLabelsColor
      // 
      this.panelLabelsColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelLabelsColor.Location = new System.Drawing.Point(551, 251);
      this.panelLabelsColor.Name = "panelLabelsColor";
      this.panelLabelsColor.Size = new System.Drawing.Size(60, 28);
      this.panelLabelsColor.TabIndex = 19;
      this.panelLabelsColor.Click += new System.EventHandler(this.btnLabelsColor_Click);
      // 
      // lblLabelsColor
      // 
      this.lblLabelsColor.Location = new System.Drawing.Point(422, 259);
      this.lblLabelsColor.Name = "lblLabelsColor";
      this.lblLabelsColor.Size = new System.Drawing.Size(115, 13);
      this.lblLabelsColor.TabIndex = 18;
      this.lblLabelsColor.Text = "Labels color";
      this.lblLabelsColor.Click += new System.EventHandler(this.btnLabelsColor_Click);
      // 
      // btnHourHandColor
      // 
      this.btnHourHandColor.Location = new System.Drawing.Point(637, 319);
      this.btnHourHandColor.Name = "btnHourHandColor";
      this.btnHourHandColor.Size = new System.Drawing.Size(30, 28);
      this.btnHourHandColor.TabIndex = 11;
      this.btnHourHandColor.Text = "...";
      this.btnHourHandColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnHourHandColor.UseVisualStyleBackColor = true;
      this.btnHourHandColor.Click += new System.EventHandler(this.btnHourHandColor_Click);
      // 
      // panelHourHandColor
      // 
      this.panelHourHandColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelHourHandColor.Location = new System.Drawing.Point(552, 319);
      this.panelHourHandColor.Name = "panelHourHandColor";
      this.panelHourHandColor.Size = new System.Drawing.Size(60, 28);
      this.panelHourHandColor.TabIndex = 22;
      this.panelHourHandColor.Click += new System.EventHandler(this.btnHourHandColor_Click);
      // 
      // lblHourHandColor
      // 
      this.lblHourHandColor.Location = new System.Drawing.Point(423, 327);
      this.lblHourHandColor.Name = "lblHourHandColor";
      this.lblHourHandColor.Size = new System.Drawing.Size(115, 13);
      this.lblHourHandColor.TabIndex = 21;
      this.lblHourHandColor.Text = "Hour hand color";
      this.lblHourHandColor.Click += new System.EventHandler(this.btnHourHandColor_Click);
      // 
      // btnFaceColor
      // 
      this.btnFaceColor.Location = new System.Drawing.Point(637, 183);
      this.btnFaceColor.Name = "btnFaceColor";
      this.btnFaceColor.Size = new System.Drawing.Size(30, 28);
      this.btnFaceColor.TabIndex = 7;
      this.btnFaceColor.Text = "...";
      this.btnFaceColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnFaceColor.UseVisualStyleBackColor = true;
      this.btnFaceColor.Click += new System.EventHandler(this.btnFaceColor_Click);
      // 
      // panelFaceColor
      // 
      this.panelFaceColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelFaceColor.Location = new System.Drawing.Point(551, 183);
      this.panelFaceColor.Name = "panelFaceColor";
      this.panelFaceColor.Size = new System.Drawing.Size(60, 28);
      this.panelFaceColor.TabIndex = 25;
      this.panelFaceColor.Click += new System.EventHandler(this.btnFaceColor_Click);
      // 
      // lblFaceColor
      // 
      this.lblFaceColor.Location = new System.Drawing.Point(422, 191);
      this.lblFaceColor.Name = "lblFaceColor";
      this.lblFaceColor.Size = new System.Drawing.Size(115, 13);
      this.lblFaceColor.TabIndex = 24;
      this.lblFaceColor.Text = "Face color";
      this.lblFaceColor.Click += new System.EventHandler(this.btnFaceColor_Click);
      // 
      // btnBorderColor
      // 
      this.btnBorderColor.Location = new System.Drawing.Point(637, 148);
      this.btnBorderColor.Name = "btnBorderColor";
      this.btnBorderColor.Size = new System.Drawing.Size(30, 28);
      this.btnBorderColor.TabIndex = 6;
      this.btnBorderColor.Text = "...";
      this.btnBorderColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnBorderColor.UseVisualStyleBackColor = true;
      this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
      // 
      // panelBorderColor
      // 
      this.panelBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelBorderColor.Location = new System.Drawing.Point(551, 148);
      this.panelBorderColor.Name = "panelBorderColor";
      this.panelBorderColor.Size = new System.Drawing.Size(60, 28);
      this.panelBorderColor.TabIndex = 28;
      this.panelBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
      // 
      // lblBorderColor
      // 
      this.lblBorderColor.Location = new System.Drawing.Point(422, 156);
      this.lblBorderColor.Name = "lblBorderColor";
      this.lblBorderColor.Size = new System.Drawing.Size(115, 13);
      this.lblBorderColor.TabIndex = 27;
      this.lblBorderColor.Text = "Border color";
      this.lblBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
      // 
      // chkShowSecondHand
      // 
      this.chkShowSecondHand.AutoSize = true;
      this.chkShowSecondHand.Location = new System.Drawing.Point(551, 23);
      this.chkShowSecondHand.Name = "chkShowSecondHand";
      this.chkShowSecondHand.Size = new System.Drawing.Size(122, 17);
      this.chkShowSecondHand.TabIndex = 3;
      this.chkShowSecondHand.Text = "Show Second Hand";
      this.chkShowSecondHand.UseVisualStyleBackColor = true;
      this.chkShowSecondHand.CheckedChanged += new System.EventHandler(this.chkShowSecondHand_CheckedChanged);
      // 
      // lblUpdatesPerSecond
      // 
      this.lblUpdatesPerSecond.Location = new System.Drawing.Point(422, 87);
      this.lblUpdatesPerSecond.Name = "lblUpdatesPerSecond";
      this.lblUpdatesPerSecond.Size = new System.Drawing.Size(103, 13);
      this.lblUpdatesPerSecond.TabIndex = 32;
      this.lblUpdatesPerSecond.Text = "Updates per second";
      // 
      // groupBoxClockTyp
      // 
      this.groupBoxClockTyp.Controls.Add(this.rbEUclock);
      this.groupBoxClockTyp.Controls.Add(this.rbStandardClock);
      this.groupBoxClockTyp.Location = new System.Drawing.Point(422, 8);
      this.groupBoxClockTyp.Name = "groupBoxClockTyp";
      this.groupBoxClockTyp.Size = new System.Drawing.Size(103, 65);
      this.groupBoxClockTyp.TabIndex = 1;
      this.groupBoxClockTyp.TabStop = false;
      this.groupBoxClockTyp.Text = "Clock typ";
      // 
      // rbEUclock
      // 
      this.rbEUclock.AutoSize = true;
      this.rbEUclock.Location = new System.Drawing.Point(13, 38);
      this.rbEUclock.Name = "rbEUclock";
      this.rbEUclock.Size = new System.Drawing.Size(40, 17);
      this.rbEUclock.TabIndex = 2;
      this.rbEUclock.TabStop = true;
      this.rbEUclock.Text = "EU";
      this.rbEUclock.UseVisualStyleBackColor = true;
      // 
      // rbStandardClock
      // 
      this.rbStandardClock.AutoSize = true;
      this.rbStandardClock.Location = new System.Drawing.Point(13, 15);
      this.rbStandardClock.Name = "rbStandardClock";
      this.rbStandardClock.Size = new System.Drawing.Size(68, 17);
      this.rbStandardClock.TabIndex = 1;
      this.rbStandardClock.TabStop = true;
      this.rbStandardClock.Text = "Standard";
      this.rbStandardClock.UseVisualStyleBackColor = true;
      this.rbStandardClock.CheckedChanged += new System.EventHandler(this.rbStandardClock_CheckedChanged);
      // 
      // numUpdatesPerSecond
      // 
      this.numUpdatesPerSecond.Location = new System.Drawing.Point(551, 83);
      this.numUpdatesPerSecond.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
      this.numUpdatesPerSecond.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numUpdatesPerSecond.Name = "numUpdatesPerSecond";
      this.numUpdatesPerSecond.Size = new System.Drawing.Size(60, 20);
      this.numUpdatesPerSecond.TabIndex = 4;
      this.numUpdatesPerSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.numUpdatesPerSecond.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numUpdatesPerSecond.ValueChanged += new System.EventHandler(this.numUpdatesPerSecond_ValueChanged);
      // 
      // clockCtrl
      // 
      this.clockCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.clockCtrl.ClockBorderColor = System.Drawing.Color.Black;
      this.clockCtrl.clockEUclock = false;
      this.clockCtrl.ClockFaceColor = System.Drawing.Color.Empty;
      this.clockCtrl.ClockHourHandColor = System.Drawing.Color.Black;
      this.clockCtrl.ClockLabelsColor = System.Drawing.Color.Black;
      this.clockCtrl.ClockMinuteHandColor = System.Drawing.Color.Black;
      this.clockCtrl.ClockScaleColor = System.Drawing.Color.Black;
      this.clockCtrl.ClockSecondHandColor = System.Drawing.Color.Red;
      this.clockCtrl.ClockShowSecondHand = false;
      this.clockCtrl.ClockTextColor = System.Drawing.Color.Black;
      this.clockCtrl.ClockUpdatesPerSecond = 1;
      this.clockCtrl.Location = new System.Drawing.Point(8, 8);
      this.clockCtrl.Name = "clockCtrl";
      this.clockCtrl.Size = new System.Drawing.Size(408, 408);
      this.clockCtrl.TabIndex = 0;
      this.clockCtrl.TabStop = false;
      // 
      // panelSeparator
      // 
      this.panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelSeparator.Location = new System.Drawing.Point(8, 420);
      this.panelSeparator.Name = "panelSeparator";
      this.panelSeparator.Size = new System.Drawing.Size(660, 4);
      this.panelSeparator.TabIndex = 37;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(181, 430);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(80, 28);
      this.btnCancel.TabIndex = 14;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(380, 430);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(80, 28);
      this.btnOK.TabIndex = 15;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // frmClockSetup
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(678, 467);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.panelSeparator);
      this.Controls.Add(this.clockCtrl);
      this.Controls.Add(this.numUpdatesPerSecond);
      this.Controls.Add(this.groupBoxClockTyp);
      this.Controls.Add(this.lblUpdatesPerSecond);
      this.Controls.Add(this.chkShowSecondHand);
      this.Controls.Add(this.btnBorderColor);
      this.Controls.Add(this.panelBorderColor);
      this.Controls.Add(this.lblBorderColor);
      this.Controls.Add(this.btnFaceColor);
      this.Controls.Add(this.panelFaceColor);
      this.Controls.Add(this.lblFaceColor);
      this.Controls.Add(this.btnHourHandColor);
      this.Controls.Add(this.panelHourHandColor);
      this.Controls.Add(this.lblHourHandColor);
      this.Controls.Add(this.btnLabelsColor);
      this.Controls.Add(this.panelLabelsColor);
      this.Controls.Add(this.lblLabelsColor);
      this.Controls.Add(this.btnMinuteHandColor);
      this.Controls.Add(this.panelMinuteHandColor);
      this.Controls.Add(this.lblMinuteHandColor);
      this.Controls.Add(this.btnScaleColor);
      this.Controls.Add(this.panelScaleColor);
      this.Controls.Add(this.lblScaleColor);
      this.Controls.Add(this.btnTextColor);
      this.Controls.Add(this.panelTextColor);
      this.Controls.Add(this.lblTextColor);
      this.Controls.Add(this.btnSecondHandColor);
      this.Controls.Add(this.panelSecondHandColor);
      this.Controls.Add(this.lblSecondHandColor);
      this.Controls.Add(this.btnBackColor);
      this.Controls.Add(this.panelBackColor);
      this.Controls.Add(this.lblBackColor);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmClockSetup";
      this.Text = "Clock Setup";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClockSetup_FormClosing);
      this.groupBoxClockTyp.ResumeLayout(false);
      this.groupBoxClockTyp.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numUpdatesPerSecond)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    public frmClockSetup(ClockCtrl clockControl)
    {
      this.InitializeComponent();
      this.ClockControl = clockControl;
      // Copies the caller's settings into the preview first, so the controls set below can be
      // filled from the preview's values.
      this.clockCtrl.clockEUclock = clockControl.clockEUclock;
      this.clockCtrl.ClockShowSecondHand = clockControl.ClockShowSecondHand;
      this.clockCtrl.ClockUpdatesPerSecond = clockControl.ClockUpdatesPerSecond;
      this.clockCtrl.BackColor = clockControl.BackColor;
      this.clockCtrl.ClockBorderColor = clockControl.ClockBorderColor;
      this.clockCtrl.ClockFaceColor = clockControl.ClockFaceColor;
      this.clockCtrl.ClockScaleColor = clockControl.ClockScaleColor;
      this.clockCtrl.ClockLabelsColor = clockControl.ClockLabelsColor;
      this.clockCtrl.ClockTextColor = clockControl.ClockTextColor;
      this.clockCtrl.ClockHourHandColor = clockControl.ClockHourHandColor;
      this.clockCtrl.ClockMinuteHandColor = clockControl.ClockMinuteHandColor;
      this.clockCtrl.ClockSecondHandColor = clockControl.ClockSecondHandColor;

      // Setting these controls fires the CheckedChanged and ValueChanged handlers wired in
      // InitializeComponent, and those handlers set ClockPropertiesChanged to true.
      this.rbEUclock.Checked = clockCtrl.clockEUclock;
      this.rbStandardClock.Checked = !clockCtrl.clockEUclock;
      this.chkShowSecondHand.Checked = clockCtrl.ClockShowSecondHand;
      // NumericUpDown throws if the value lies outside its 1 to 25 range, so the caller's
      // ClockUpdatesPerSecond must fall within it.
      this.numUpdatesPerSecond.Value = clockCtrl.ClockUpdatesPerSecond;
      this.panelBackColor.BackColor = clockCtrl.BackColor;
      this.panelBorderColor.BackColor = clockCtrl.ClockBorderColor;
      this.panelFaceColor.BackColor = clockCtrl.ClockFaceColor;
      this.panelScaleColor.BackColor = clockCtrl.ClockScaleColor;
      this.panelLabelsColor.BackColor = clockCtrl.ClockLabelsColor;
      this.panelTextColor.BackColor = clockCtrl.ClockTextColor;
      this.panelHourHandColor.BackColor = clockCtrl.ClockHourHandColor;
      this.panelMinuteHandColor.BackColor = clockCtrl.ClockMinuteHandColor;
      this.panelSecondHandColor.BackColor = clockCtrl.ClockSecondHandColor;

      // Clears the flag that the control assignments above just raised through their handlers, so
      // a freshly opened dialog counts as unchanged.
      this.ClockPropertiesChanged = false;
      this.changesSaved = false;
    }

    /// <summary>
    /// Only the Standard button is wired. Because both radio buttons share a group box, checking EU
    /// unchecks Standard, which raises this event, so one handler covers both choices.
    /// </summary>
    private void rbStandardClock_CheckedChanged(object sender, EventArgs e)
    {
      this.clockCtrl.clockEUclock = !this.rbStandardClock.Checked;
      ClockPropertiesChanged = true;
    }

    private void chkShowSecondHand_CheckedChanged(object sender, EventArgs e)
    {
      this.clockCtrl.ClockShowSecondHand = this.chkShowSecondHand.Checked;
      ClockPropertiesChanged = true;
    }

    /// <summary>
    /// The picker is seeded with the current swatch color. If the user closes it without choosing,
    /// the colors still match and nothing is marked changed. The other color handlers below follow
    /// the same pattern for their own setting.
    /// </summary>
    private void btnBackColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelBackColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelBackColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelBackColor.BackColor = this.colorDialog.Color;
        // The swatch and the preview clock are updated together so they stay in step; the caller's
        // clock only changes in saveChanges.
        this.clockCtrl.BackColor = this.colorDialog.Color;
      }
    }

    private void btnBorderColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelBorderColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelBorderColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelBorderColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockBorderColor = this.colorDialog.Color;
      }
    }

    private void btnFaceColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelFaceColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelFaceColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelFaceColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockFaceColor = this.colorDialog.Color;
      }
    }

    private void btnScaleColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelScaleColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelScaleColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelScaleColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockScaleColor = this.colorDialog.Color;
      }
    }

    private void btnLabelsColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelLabelsColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelLabelsColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelLabelsColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockLabelsColor = this.colorDialog.Color;
      }
    }

    private void btnTextColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelTextColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelTextColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelTextColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockTextColor = this.colorDialog.Color;
      }
    }

    private void btnHourHandColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelHourHandColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelHourHandColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelHourHandColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockHourHandColor = this.colorDialog.Color;
      }
    }

    private void btnMinuteHandColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelMinuteHandColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelMinuteHandColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelMinuteHandColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockMinuteHandColor = this.colorDialog.Color;
      }
    }

    private void btnSecondHandColor_Click(object sender, EventArgs e)
    {
      this.colorDialog.Color = this.panelSecondHandColor.BackColor;
      this.colorDialog.ShowDialog();
      if (this.panelSecondHandColor.BackColor != this.colorDialog.Color)
      {
        this.ClockPropertiesChanged = true;
        this.panelSecondHandColor.BackColor = this.colorDialog.Color;
        this.clockCtrl.ClockSecondHandColor = this.colorDialog.Color;
      }
    }

    private void numUpdatesPerSecond_ValueChanged(object sender, EventArgs e)
    {
      // The number box has no decimal places, so the conversion yields a whole number from 1 to
      // 25.
      this.clockCtrl.ClockUpdatesPerSecond = Convert.ToInt32(this.numUpdatesPerSecond.Value);
      ClockPropertiesChanged = true;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Close raises FormClosing, which can still ask whether to save unsaved edits and may keep
      // the form open.
      this.Close();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // Saves first and then sets changesSaved before Close, so FormClosing sees the flag and does
      // not ask again.
      saveChanges();
      this.changesSaved = true;
      this.Close();
    }

    private void frmClockSetup_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Asks only when something was edited and OK was not used. Closing through Cancel, the title
      // bar or Escape all reach this check.
      if (ClockPropertiesChanged && (!changesSaved))
      {
        DialogResult result = MessageBox.Show(this, "Clock properties where changed, do You want to save changes?", "Clock", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        switch (result)
        {
          case DialogResult.Cancel:
            {
              // Keeps the dialog open with both flags unchanged, so the next close attempt asks
              // again.
              e.Cancel = true;
              break;
            }
          case DialogResult.Yes:
            {
              // Writes the preview back but leaves ClockPropertiesChanged true, so the caller can
              // tell that settings changed.
              saveChanges();
              break;
            }
          case DialogResult.No:
            {
              // Discards the edits: the caller's clock was never touched, and the cleared flag
              // tells the caller nothing changed.
              ClockPropertiesChanged = false;
              break;
            }
        }
      }
    }

    /// <summary>
    /// Copies all twelve settings from the preview clock to the caller's control, including the
    /// ones that were not edited.
    /// </summary>
    private void saveChanges()
    {
      this.ClockControl.clockEUclock = this.clockCtrl.clockEUclock;
      this.ClockControl.ClockShowSecondHand = this.clockCtrl.ClockShowSecondHand;
      this.ClockControl.ClockUpdatesPerSecond = this.clockCtrl.ClockUpdatesPerSecond;
      this.ClockControl.BackColor = this.clockCtrl.BackColor;
      this.ClockControl.ClockBorderColor = this.clockCtrl.ClockBorderColor;
      this.ClockControl.ClockFaceColor = this.clockCtrl.ClockFaceColor;
      this.ClockControl.ClockScaleColor = this.clockCtrl.ClockScaleColor;
      this.ClockControl.ClockLabelsColor = this.clockCtrl.ClockLabelsColor;
      this.ClockControl.ClockTextColor = this.clockCtrl.ClockTextColor;
      this.ClockControl.ClockHourHandColor = this.clockCtrl.ClockHourHandColor;
      this.ClockControl.ClockMinuteHandColor = this.clockCtrl.ClockMinuteHandColor;
      this.ClockControl.ClockSecondHandColor = this.clockCtrl.ClockSecondHandColor;

    }


  }
}
