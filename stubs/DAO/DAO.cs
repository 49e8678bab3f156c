// Stand-in for DAO, the COM library of the Access (Jet) database engine: the members that
// cyrilio calls, handing the work to SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace DAO
{
	public enum RecordsetTypeEnum { dbOpenDynaset = 2 }
	public enum RecordsetOptionEnum { dbDenyWrite = 1 }
	public enum LockTypeEnum { dbOptimistic = 3 }

	public interface DBEngine
	{
		Workspace[] Workspaces { get; }
	}

	public class DBEngineClass : DBEngine
	{
		private Workspace[] workspaces = { new Workspace() };

		public Workspace[] Workspaces
		{
			get { return workspaces; }
		}
	}

	public class Workspace
	{
		// The connect string (password) has no meaning for SQLite.
		public Database OpenDatabase(string name, bool exclusive, bool readOnly, string connect)
		{
			SqliteConnection conn = new SqliteConnection("Data Source=" + name + ";FailIfMissing=True");
			conn.Open();
			return new Database(conn);
		}

		public void Close()
		{
		}
	}

	public class Database
	{
		private SqliteConnection conn;

		public Database(SqliteConnection conn)
		{
			this.conn = conn;
		}

		/// <summary>
		/// The type, options and lock arguments are ignored here, so dbDenyWrite and the lock mode
		/// have no effect, while DAO applies them.
		/// </summary>
		public Recordset OpenRecordset(string sql, RecordsetTypeEnum type, RecordsetOptionEnum options, LockTypeEnum lockEdit)
		{
			return new Recordset(conn, sql);
		}

		public void Close()
		{
			conn.Close();
		}
	}

	public class Field
	{
		public object Value;
	}

	/// <summary>
	/// All matching rows are read at once; the current row is edited in Fields and written back
	/// by Update, by its rowid.
	/// </summary>
	public class Recordset
	{
		private SqliteConnection conn;
		private string table;
		private List<string> columns = new List<string>();
		private List<object[]> rows = new List<object[]>();
		private List<long> rowids = new List<long>();
		private int current = 0;
		private bool adding = false;
		public Field[] Fields;

		public Recordset(SqliteConnection conn, string sql)
		{
			this.conn = conn;
			table = Regex.Match(sql, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
			SqliteCommand cmd = new SqliteCommand(Regex.Replace(sql, @"^\s*select\s", "select rowid, ", RegexOptions.IgnoreCase), conn);
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				for (int i = 1; i < reader.FieldCount; i++)
					columns.Add(reader.GetName(i));
				while (reader.Read())
				{
					object[] row = new object[columns.Count];
					for (int i = 0; i < row.Length; i++)
						row[i] = reader.GetValue(i + 1);
					rowids.Add(reader.GetInt64(0));
					rows.Add(row);
				}
			}
			Fields = new Field[columns.Count];
			for (int i = 0; i < Fields.Length; i++)
				Fields[i] = new Field();
			Load();
		}

		/// <summary>
		/// Gives the full row count at once; a DAO dynaset counts only the rows visited so far
		/// until MoveLast.
		/// </summary>
		public int RecordCount
		{
			get { return rows.Count; }
		}

		public bool EOF
		{
			get { return current >= rows.Count; }
		}

		public void MoveNext()
		{
			current++;
			Load();
		}

		private void Load()
		{
			// At EOF the fields read null in this stub, where DAO raises a no-current-record
			// error.
			for (int i = 0; i < Fields.Length; i++)
				Fields[i].Value = EOF ? null : rows[current][i];
		}

		public void AddNew()
		{
			adding = true;
			for (int i = 0; i < Fields.Length; i++)
				Fields[i].Value = null;
		}

		public void Edit()
		{
			adding = false;
		}

		/// <summary>
		/// Inserts the new row after AddNew, else writes the current row back.
		/// </summary>
		public void Update(int type, bool force)
		{
			SqliteCommand cmd = new SqliteCommand(conn);
			string[] names = new string[columns.Count];
			for (int i = 0; i < names.Length; i++)
			{
				names[i] = "@p" + i;
				cmd.Parameters.AddWithValue(names[i], Fields[i].Value);
			}
			if (adding)
			{
				cmd.CommandText = "insert into " + table + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", names) + ")";
			}
			else
			{
				for (int i = 0; i < names.Length; i++)
					names[i] = columns[i] + " = " + names[i];
				cmd.CommandText = "update " + table + " set " + string.Join(", ", names) + " where rowid = @rowid";
				cmd.Parameters.AddWithValue("@rowid", rowids[current]);
			}
			cmd.ExecuteNonQuery();
			adding = false;
		}

		public void Close()
		{
		}
	}
}
