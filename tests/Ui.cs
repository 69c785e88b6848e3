using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PrivEko.Tests
{
	/// <summary>Each test starts from no windows and leaves none behind.</summary>
	public abstract class UiTest : IDisposable
	{
		public void Dispose()
		{
			Ui.Reset();
		}
	}

	/// <summary>
	/// Drives the program's windows as a user does. A modal dialog blocks the call that opens it,
	/// so the steps for it are queued first; a timer runs each step once its window is open.
	/// </summary>
	static class Ui
	{
		static readonly Queue<Tuple<string, Action<Form>, bool>> steps = new Queue<Tuple<string, Action<Form>, bool>>();
		static readonly HashSet<Form> handled = new HashSet<Form>();
		static readonly List<Form> seen = new List<Form>();
		static Timer timer;
		/// <summary>The texts of the message boxes answered, in order.</summary>
		public static readonly List<string> Messages = new List<string>();

		public static string Dir { get { return Application.StartupPath; } }
		public static string Ledger { get { return Path.Combine(Dir, "PrivEko.xml"); } }
		public static string Journal { get { return Path.Combine(Dir, "PrivEko.Log.xml"); } }

		public const string Seed = @"<PrivEko>
  <Accounts><Account>Bank</Account><Amount>1000</Amount></Accounts>
  <Accounts><Account>Kort</Account><Amount>500</Amount></Accounts>
  <Config><MaxTransId>0</MaxTransId></Config>
  <Category><CategoryTxt>Komplex Utlägg</CategoryTxt><CategoryTyp>Utlägg</CategoryTyp></Category>
  <Category><CategoryTxt>Mat</CategoryTxt><CategoryTyp>Utlägg</CategoryTyp></Category>
  <Category><CategoryTxt>Hyra</CategoryTxt><CategoryTyp>Utlägg</CategoryTyp></Category>
  <Category><CategoryTxt>Lön</CategoryTxt><CategoryTyp>Inkomst</CategoryTyp></Category>
  <Category><CategoryTxt>Sparande</CategoryTxt><CategoryTyp>Överföring</CategoryTyp></Category>
</PrivEko>";

		/// <summary>
		/// Throws away every window of the previous test without closing it (so nothing is
		/// journalled), writes the given ledger (none for a first run) and starts the program.
		/// </summary>
		public static frmMain Start(string ledger)
		{
			Reset();
			File.Delete(Journal);
			File.Delete(Ledger);
			if (ledger != null)
			{
				File.WriteAllText(Ledger, ledger);
			}
			return Restart();
		}

		public static frmMain Restart()
		{
			frmMain main = new frmMain();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Disposes the open windows and the dialogs the steps saw; a form left to the
		/// finalizer crashes Mono at exit.
		/// </summary>
		public static void Reset()
		{
			steps.Clear();
			Messages.Clear();
			failure = null;
			foreach (Form f in Application.OpenForms.Cast<Form>().Concat(seen).ToList())
			{
				f.Dispose();
			}
			handled.Clear();
			seen.Clear();
		}

		/// <summary>
		/// Queues an action for the next window of that Name ("MessageBox" for one); again lets it
		/// act on a window that an earlier step already acted on and that is still open.
		/// </summary>
		public static void Expect(string name, Action<Form> act, bool again = false)
		{
			steps.Enqueue(Tuple.Create(name, act, again));
			idleSince = DateTime.Now;
			if (timer == null)
			{
				timer = new Timer();
				timer.Interval = 50;
				timer.Tick += Tick;
				timer.Start();
			}
		}

		static Exception failure;
		static DateTime idleSince = DateTime.Now;

		/// <summary>
		/// A step that throws, or a modal window that no step answers within ten seconds, fails
		/// the test: the window is disposed so the call that opened it returns.
		/// </summary>
		static void Tick(object sender, EventArgs e)
		{
			Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
			if (modal != null && (DateTime.Now - idleSince).TotalSeconds > 10)
			{
				failure = failure ?? new Exception("No step for " + modal.Name + " " + modal.Text);
				Console.WriteLine(failure.Message + (modal.Name == "" ? " " + Get(modal, "msgbox_text") : ""));
				modal.Dispose();
			}
			if (steps.Count == 0)
			{
				return;
			}
			Tuple<string, Action<Form>, bool> step = steps.Peek();
			// Only the newest window is acted on, so a step never runs under a dialog still open.
			seen.AddRange(Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToList());
			Form form = seen.LastOrDefault(f => !f.IsDisposed && f.Visible);
			if (form != null && (step.Item3 || !handled.Contains(form))
				&& (form.Name == step.Item1 || (step.Item1 == "MessageBox" && form.GetType().Name == "MessageBoxForm")))
			{
				handled.Add(form);
				steps.Dequeue();
				idleSince = DateTime.Now;
				try
				{
					step.Item2(form);
				}
				catch (Exception ex)
				{
					Console.WriteLine("Step for " + step.Item1 + " failed: " + ex);
					failure = failure ?? ex;
					steps.Clear();
					form.Dispose();
				}
			}
		}

		/// <summary>Every queued step has run, and none failed.</summary>
		public static void Done()
		{
			if (failure != null)
			{
				throw new Exception("A step failed", failure);
			}
			if (steps.Count > 0)
			{
				throw new Exception("Steps not run, the first for " + steps.Peek().Item1);
			}
		}

		/// <summary>Answers a message box and keeps its text.</summary>
		public static Action<Form> Answer(DialogResult result)
		{
			return f =>
			{
				Messages.Add(Convert.ToString(Get(f, "msgbox_text")));
				f.DialogResult = result;
				f.Close();
			};
		}

		/// <summary>
		/// Clicks a button once the current timer tick has returned. Mono keeps an exception of a
		/// BeginInvoke call to itself, so it is kept here as the test's failure.
		/// </summary>
		public static void Click(Form form, string button)
		{
			form.BeginInvoke((Action)(() =>
			{
				try
				{
					((Button)Find(form, button)).PerformClick();
				}
				catch (Exception ex)
				{
					Console.WriteLine("Click on " + button + " failed: " + ex);
					failure = failure ?? ex;
				}
			}));
		}

		public static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true)[0];
		}

		public static void Type(Form form, string control, string text)
		{
			Find(form, control).Text = text;
		}

		/// <summary>Reads a field, private ones and those of base classes too.</summary>
		public static object Get(object o, string field)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
				{
					return f.GetValue(o);
				}
			}
			throw new MissingFieldException(o.GetType().Name, field);
		}

		public static T Get<T>(object o, string field)
		{
			return (T)Get(o, field);
		}

		public static object Call(object o, string method, params object[] args)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (m != null)
				{
					return m.Invoke(o, args);
				}
			}
		}

		public static DataSet Data(Form main)
		{
			return Get<DataSet>(main, "dsPrivEko");
		}

		public static DataSet Log(Form main)
		{
			return Get<DataSet>(main, "dsLog");
		}

		public static decimal Balance(Form main, string account)
		{
			return Convert.ToDecimal(Data(main).Tables["Accounts"].Rows.Find(account)["Amount"]);
		}

		/// <summary>The journal as it is on disk, re-read.</summary>
		public static List<string> JournalActions()
		{
			DataSet ds = new DataSet();
			ds.ReadXml(Journal);
			return ds.Tables.Contains("Log")
				? ds.Tables["Log"].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["Action"])).ToList()
				: new List<string>();
		}

		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		/// <summary>
		/// Registers a transaction through frmRegTransaction as the main window's button opens it:
		/// type is the radio button's name, account2 the to-account of a transfer.
		/// </summary>
		public static void NewTransaction(Form main, string type, DateTime date, string description, string amount,
			string account, string category, string account2)
		{
			Expect("frmRegTransaction", f =>
			{
				((RadioButton)Find(f, type)).Checked = true;
				((DateTimePicker)Find(f, "dateTimePickerDate")).Value = date;
				Type(f, "txtDescription", description);
				Type(f, "txtAmount", amount);
				if (type == "radioButtonIncome")
				{
					Type(f, "cmbToAccount", account);
				}
				else
				{
					Type(f, "cmbFromAccount", account);
					Type(f, "cmbToAccount", account2);
				}
				Type(f, "cmbCategoryTxt", category);
				Click(f, "btnOK");
			});
			((Button)Find(main, "btnNewTransaction")).PerformClick();
		}
	}
}
