using System;
using System.Windows.Forms;
namespace PrivEko {
	/// <summary>
	/// Constants used to identify transaction
	/// types.
	/// </summary>
	public class Const {
		/// <summary>
		/// A transfer transaction.
		/// </summary>
		public const string TRANSFER = "Överföring";
		/// <summary>
		/// An income transaction.
		/// </summary>
		public const string INCOME = "Inkomst";
		/// <summary>
		/// An expense transaction.
		/// </summary>
		public const string EXPENSE = "Utlägg";
		/// <summary>
		/// A complex expense transaction.
		/// </summary>
		public const string CATEGORY_COMPLEX_EXPENSE = "Komplex Utlägg";
		/// <summary>
		/// Edit simple expense.
		/// </summary>
		public const int EDIT_MODE_SIMPLE_EXPENSE = 1;
		/// <summary>
		/// Edit complex epense/transfer.
		/// </summary>
		public const int EDIT_MODE_COMPLEX_EXPENSE = 2;
		/// <summary>
		/// Edit income transaction.
		/// </summary>
		public const int EDIT_MODE_INCOME = 3;
		/// <summary>
		/// Edit transfer transaction.
		/// </summary>
		public const int EDIT_MODE_TRANSFER = 4;
		/// <summary>
		/// The name of the xml file.
		/// </summary>
		public const String DB_FILE = "PrivEko.xml";
		/// <summary>
		/// Name of the xml log file.
		/// </summary>
		public const String DB_LOG_FILE = "PrivEko.Log.xml";
		/// <summary>
		/// Exit button.
		/// </summary>
		public const int TBTN_EXIT = 1;
		/// <summary>
		/// Goto the first record.
		/// </summary>
		public const int TBTN_FIRST = 3;
		/// <summary>
		/// Page up on list.
		/// </summary>
		public const int TBTN_PGUP = 4;
		/// <summary>
		/// Goto previuos record.
		/// </summary>
		public const int TBTN_PREV = 5;
		/// <summary>
		/// Goto next record.
		/// </summary>
		public const int TBTN_NEXT = 6;
		/// <summary>
		///Page down button.
		/// </summary>
		public const int TBTN_PGDN = 7;
		/// <summary>
		/// Goto last record.
		/// </summary>
		public const int TBTN_LAST = 8;
		/// <summary>
		/// Show find dialog button.
		/// </summary>
		public const int TBTN_FIND = 11;
		/// <summary>
		/// Show search text dialog.
		/// </summary>
		public const int TBTN_FIND_TEXT = 12;
		/// <summary>
		/// Show summary.
		/// </summary>
		public const int TBTN_SUMMARY = 17;
		/// <summary>
		/// Clock button. Like the other TBTN_ values, it must stay distinct from every other
		/// toolbar identifier, and the numbers need not be consecutive.
		/// </summary>
		public const int TBTN_CLOCK = 23;
	}
}
