using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace cyrilio.Tests
{
	/// <summary>
	/// Drives FrMain as a user does: a fresh database, the form shown, its buttons and menus
	/// clicked, and each modal window that opens answered from a timer.
	/// </summary>
	static class Ui
	{
		public static readonly string Dir = Application.StartupPath;

		public static FrMain Open(bool fresh = true)
		{
			if (fresh)
			{
				Directory.CreateDirectory(Dir + "/data");
				File.Copy(Dir + "/cyrilio.mdb", Dir + "/data/cyrilio.mdb", true);
				if (Directory.Exists(Dir + "/temp"))
					Directory.Delete(Dir + "/temp", true);
			}
			FrMain f = new FrMain();
			f.Show();
			Application.DoEvents();
			return f;
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		public static void Click(Form f, string name)
		{
			Get<Button>(f, name).PerformClick();
		}

		public static void Menu(Form f, string name)
		{
			Get<ToolStripMenuItem>(f, name).PerformClick();
		}

		/// <summary>
		/// Raises a control's event as a user's mouse or focus does, e.g. Raise(box, "OnMouseClick", args).
		/// </summary>
		public static void Raise(Control c, string on, EventArgs e)
		{
			typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
		}

		public static void Mouse(Control c, MouseButtons button)
		{
			Raise(c, "OnMouseClick", new MouseEventArgs(button, 1, 5, 5, 0));
		}

		/// <summary>
		/// Runs act; the modal windows that open meanwhile go in turn to answers, and any more
		/// are cancelled. Returns each window's message, or its title when it has none.
		/// </summary>
		public static List<string> Answer(Action act, params Action<Form>[] answers)
		{
			List<string> seen = new List<string>();
			List<Form> handled = new List<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && !handled.Contains(x));
				if (dlg == null || handled.Count > 20)
					return;
				handled.Add(dlg);
				FieldInfo text = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				seen.Add(text != null ? (string)text.GetValue(dlg) : dlg.Text);
				// answered from the message loop, where a window that the answer opens is answered in turn
				Action<Form> answer = seen.Count <= answers.Length ? answers[seen.Count - 1] : Reply(DialogResult.Cancel);
				dlg.BeginInvoke(answer, dlg);
			};
			timer.Start();
			try
			{
				act();
			}
			finally
			{
				timer.Dispose();
			}
			return seen;
		}

		public static Action<Form> Reply(DialogResult result)
		{
			return dlg => dlg.DialogResult = result;
		}

		/// <summary>
		/// Clicks the button with this caption in the window.
		/// </summary>
		public static Action<Form> Press(string caption)
		{
			return dlg => Find<Button>(dlg).First(b => b.Text.Replace("&", "") == caption).PerformClick();
		}

		/// <summary>
		/// Picks a file in a file dialog, typed into its file name box.
		/// </summary>
		public static Action<Form> PickFile(string path)
		{
			return dlg =>
			{
				// the file view makes its thumbnails first; closing before that locks Mono's dialog
				Wait(1000);
				Find<ComboBox>(dlg).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Press("Open")(dlg);
			};
		}

		/// <summary>
		/// Picks a folder in a folder dialog.
		/// </summary>
		public static Action<Form> PickFolder(string path)
		{
			return dlg =>
			{
				Get<FolderBrowserDialog>(dlg, "owner").SelectedPath = path;
				dlg.DialogResult = DialogResult.OK;
			};
		}

		public static IEnumerable<T> Find<T>(Control c) where T : Control
		{
			foreach (Control x in c.Controls)
			{
				if (x is T)
					yield return (T)x;
				foreach (T y in Find<T>(x))
					yield return y;
			}
		}

		/// <summary>
		/// Lets the form's timers run for a while.
		/// </summary>
		public static void Wait(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Reads the database file directly, one row a string array.
		/// </summary>
		public static List<string[]> Rows(string table)
		{
			List<string[]> rows = new List<string[]>();
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + Dir + "/data/cyrilio.mdb"))
			{
				conn.Open();
				SqliteDataReader r = new SqliteCommand("select * from " + table, conn).ExecuteReader();
				while (r.Read())
					rows.Add(Enumerable.Range(0, r.FieldCount).Select(i => r.GetValue(i).ToString()).ToArray());
			}
			return rows;
		}
	}
}
