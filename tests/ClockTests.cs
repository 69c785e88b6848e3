/*
 * Tests the clock control on its own and inside its window. It covers painting, the clamp on
 * updates per second, the setup dialog's OK and its question on closing after an edit, and how the
 * clock window's settings, size and position reach the journal and come back after a restart.
 * Painting is checked by counting pixels of distinct colours in the control's rendering, so the
 * chosen colours must appear only where the tested part is drawn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PrivEko.Tests
{
	public class ClockTests : UiTest
	{
		/// <summary>
		/// Counts pixels whose ARGB value equals c exactly. Blended edge pixels of the same shade
		/// are not counted.
		/// </summary>
		static int Count(Bitmap b, Color c)
		{
			int n = 0;
			for (int x = 0; x < b.Width; x++)
				for (int y = 0; y < b.Height; y++)
					if (b.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
			return n;
		}

		/// <summary>
		/// DrawToBitmap renders the control at its current size into the bitmap, so the control
		/// never has to be shown.
		/// </summary>
		static Bitmap Paint(ClockCtrl.ClockCtrl clock)
		{
			Bitmap b = new Bitmap(clock.Width, clock.Height);
			clock.DrawToBitmap(b, new Rectangle(0, 0, clock.Width, clock.Height));
			return b;
		}

		[Fact]
		public void FacePaintsScaleHandsAndColours()
		{
			ClockCtrl.ClockCtrl clock = new ClockCtrl.ClockCtrl();
			clock.Size = new Size(200, 200);
			clock.ClockFaceColor = Color.Blue;
			clock.ClockScaleColor = Color.Yellow;
			clock.ClockSecondHandColor = Color.Lime;
			Bitmap standard = Paint(clock);
			// More than 15,000 of the 40,000 pixels must be face colour.
			Assert.True(Count(standard, Color.Blue) > 15000);
			Assert.True(Count(standard, Color.Yellow) > 0);
			// The second hand is off by default, so not one pixel may be Lime.
			Assert.Equal(0, Count(standard, Color.Lime));

			clock.clockEUclock = true;
			clock.ClockShowSecondHand = true;
			Bitmap eu = Paint(clock);
			// The EU face draws its scale differently, so only a change in the yellow count is
			// required, not a particular count.
			Assert.NotEqual(Count(standard, Color.Yellow), Count(eu, Color.Yellow));
			Assert.True(Count(eu, Color.Lime) > 0);
		}

		[Fact]
		public void UpdatesPerSecondAreClampedToOneToTwentyFive()
		{
			ClockCtrl.ClockCtrl clock = new ClockCtrl.ClockCtrl();
			clock.ClockShowSecondHand = true;
			clock.ClockUpdatesPerSecond = 30;
			// 30 is clamped to the upper bound 25, and the timer interval follows as 1000 / 25 =
			// 40 ms.
			Assert.Equal(25, clock.ClockUpdatesPerSecond);
			Assert.Equal(40, Ui.Get<Timer>(clock, "timer").Interval);
			clock.ClockUpdatesPerSecond = 0;
			// 0 is raised to the lower bound 1.
			Assert.Equal(1, clock.ClockUpdatesPerSecond);
		}

		[Fact]
		public void SetupOkWritesEverySettingToTheClock()
		{
			ClockCtrl.ClockCtrl clock = new ClockCtrl.ClockCtrl();
			Ui.Expect("frmClockSetup", f =>
			{
				((RadioButton)Ui.Find(f, "rbEUclock")).Checked = true;
				((CheckBox)Ui.Find(f, "chkShowSecondHand")).Checked = true;
				((NumericUpDown)Ui.Find(f, "numUpdatesPerSecond")).Value = 5;
				// The colour is set on the dialog's own clockCtrl, so after OK it must be copied
				// back to the clock.
				Ui.Get<ClockCtrl.ClockCtrl>(f, "clockCtrl").ClockFaceColor = Color.Green;
				Ui.Click(f, "btnOK");
			});
			clock.Setup();
			Ui.Done();
			Assert.True(clock.clockEUclock);
			Assert.True(clock.ClockShowSecondHand);
			Assert.Equal(5, clock.ClockUpdatesPerSecond);
			Assert.Equal(Color.Green, clock.ClockFaceColor);
			// OK after edits asks no question.
			Assert.Empty(Ui.Messages);
		}

		[Fact]
		public void ClosingAfterAnEditAsksAndAnUntouchedDialogDoesNot()
		{
			ClockCtrl.ClockCtrl clock = new ClockCtrl.ClockCtrl();
			// Cancel keeps the dialog open, No then discards. Under Mono the Cancel button, which
			// both closes and sets DialogResult, asks twice.
			Ui.Expect("frmClockSetup", f => { ((CheckBox)Ui.Find(f, "chkShowSecondHand")).Checked = true; Ui.Click(f, "btnCancel"); });
			// These two Cancel answers match the two questions the comment above describes, and
			// each keeps the dialog open.
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Cancel));
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Cancel));
			// A second btnCancel, answered No, closes the dialog and discards the edit.
			Ui.Expect("frmClockSetup", f => Ui.Click(f, "btnCancel"), true);
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.No));
			new ClockCtrl.frmClockSetup(clock).ShowDialog();
			Ui.Done();
			Assert.False(clock.ClockShowSecondHand);
			// Yes saves.
			Ui.Expect("frmClockSetup", f => { ((CheckBox)Ui.Find(f, "chkShowSecondHand")).Checked = true; Ui.Click(f, "btnCancel"); });
			Ui.Expect("MessageBox", Ui.Answer(DialogResult.Yes));
			new ClockCtrl.frmClockSetup(clock).ShowDialog();
			Assert.True(clock.ClockShowSecondHand);
			// Four answers so far: two Cancel and one No in the first dialog, and one Yes in the
			// second.
			Assert.Equal(4, Ui.Messages.Count);
			// Untouched: no question.
			Ui.Expect("frmClockSetup", f => Ui.Click(f, "btnCancel"));
			new ClockCtrl.frmClockSetup(clock).ShowDialog();
			// The untouched dialog closes without asking, so the count stays at 4.
			Assert.Equal(4, Ui.Messages.Count);
		}

		[Fact]
		public void ClockWindowKeepsItsSettingsSizeAndPositionAcrossARestart()
		{
			frmMain main = Ui.Start(null);
			Ui.Get<ToolStripButton>(main, "toolStripBtnClock").PerformClick();
			frmClock clock = Ui.Open<frmClock>();
			ClockCtrl.ClockCtrl ctrl = Ui.Get<ClockCtrl.ClockCtrl>(clock, "clockCtrl");
			Ui.Expect("frmClockSetup", f =>
			{
				((RadioButton)Ui.Find(f, "rbStandardClock")).Checked = true;
				Ui.Get<ClockCtrl.ClockCtrl>(f, "clockCtrl").ClockBorderColor = Color.Red;
				Ui.Click(f, "btnOK");
			});
			// A double click on the clock opens its setup dialog.
			Ui.Call(ctrl, "OnDoubleClick", EventArgs.Empty);
			Ui.Done();
			clock.Location = new Point(100, 120);
			clock.Size = new Size(250, 260);
			DataSet journal = new DataSet();
			// ReadXml without a schema reads every value as a string, hence "false", "100" and
			// "260". The row already holds the new position and height, so moves and resizes are
			// journalled as they happen.
			journal.ReadXml(Ui.Journal);
			DataRow row = journal.Tables["Clocks"].Rows[0];
			Assert.Equal("false", row["EUClock"]);
			Assert.Equal("100", row["Xpos"]);
			Assert.Equal("260", row["Height"]);

			// A closed clock's row is taken by the next clock, with its settings.
			clock.Close();
			// Closing marks the clock's row Closed instead of removing it.
			Assert.True(Convert.ToBoolean(Ui.Log(main).Tables["Clocks"].Rows[0]["Closed"]));
			Ui.Get<ToolStripButton>(main, "toolStripBtnClock").PerformClick();
			clock = Ui.Open<frmClock>();
			// The new clock reuses that row and takes its settings, so there is still one row and
			// the standard face chosen above.
			Assert.Equal(1, Ui.Log(main).Tables["Clocks"].Rows.Count);
			Assert.False(Ui.Get<ClockCtrl.ClockCtrl>(clock, "clockCtrl").clockEUclock);

			// A clock open at exit comes back at the next start.
			main.Close();
			Ui.Reset();
			Ui.Restart();
			clock = Ui.Open<frmClock>();
			ctrl = Ui.Get<ClockCtrl.ClockCtrl>(clock, "clockCtrl");
			Assert.False(ctrl.clockEUclock);
			// Colours are compared by ARGB, because a colour read back never equals the named
			// Color.Red.
			Assert.Equal(Color.Red.ToArgb(), ctrl.ClockBorderColor.ToArgb());
			Assert.Equal(new Point(100, 120), clock.Location);
			Assert.Equal(new Size(250, 260), clock.Size);
		}
	}
}
