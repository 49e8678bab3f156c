/*
 * A modal picker over table main of data/cyrilio.mdb. Loading the form and clicking Search both
 * run btSearch_Click, which reads every row, keeps those whose first or second column holds the
 * search text, and fills the 19-column read-only grid. OK or a double click closes with
 * DialogResult.OK only when a row is selected, and the caller reads the choice from the public
 * dataGridView1.
 */
using System;
using System.Windows.Forms;
using DAO;

namespace cyrilio
{
	/// <summary>
	/// Lists the records of table main, narrowed by Record No or Name, to choose one.
	/// </summary>
	public class FrSearchPatient : System.Windows.Forms.Form
	{
		public System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;

		public FrSearchPatient()
		{
			InitializeComponent();
			// The array must not be longer than the 19 columns made in InitializeComponent, or
			// Columns[i] throws.
			string[] headers = { "Record No", "Name", "Age", "Sex", "Insur", "Home Phone", "Cell Phone", "E-mail", "PostCode", "Mailing Add", "Visit Time", "Sort", "Hyper History", "Exam Prohibited", "Reasons", "Doctor in Charge", "Patient's Statement", "Diagnoses", "Rx" };
			for (int i = 0; i < headers.Length; i++)
				dataGridView1.Columns[i].HeaderText = headers[i];
		}

		private void InitializeComponent()
		{
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btSearch = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(12, 12);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(250, 23);
			// 
			// btSearch
			// 
			this.btSearch.Location = new System.Drawing.Point(270, 10);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(80, 28);
			this.btSearch.Text = "Search";
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.ColumnCount = 19;
			this.dataGridView1.Location = new System.Drawing.Point(12, 45);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReadOnly = true;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new System.Drawing.Size(760, 330);
			this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.btOK_Click);
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(600, 385);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(80, 28);
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(692, 385);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(80, 28);
			this.btCancel.Text = "Cancel";
			// 
			// FrSearchPatient
			// 
			this.AcceptButton = this.btSearch;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(784, 425);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Name = "FrSearchPatient";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Search";
			this.Load += new System.EventHandler(this.btSearch_Click);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Lists the rows whose Record No or Name holds the text, all of them when it is empty.
		/// </summary>
		private void btSearch_Click(object sender, EventArgs e)
		{
			string strText = txtSearch.Text.Trim();
			dataGridView1.Rows.Clear();
			Workspace ws = new DBEngineClass().Workspaces[0];
			Database db = ws.OpenDatabase(Application.StartupPath + "/data/cyrilio.mdb", false, false, ";pwd=DB_PASSWORD");
			Recordset rs = db.OpenRecordset("select * from main", RecordsetTypeEnum.dbOpenDynaset, RecordsetOptionEnum.dbDenyWrite, LockTypeEnum.dbOptimistic);
			for (; !rs.EOF; rs.MoveNext())
			{
				// IndexOf of an empty string returns 0, so an empty box keeps every row; "smi" is
				// found in "Ann Smith" at 4, case ignored.
				if (rs.Fields[0].Value.ToString().IndexOf(strText, StringComparison.OrdinalIgnoreCase) < 0 && rs.Fields[1].Value.ToString().IndexOf(strText, StringComparison.OrdinalIgnoreCase) < 0)
					continue;
				object[] row = new object[rs.Fields.Length];
				for (int i = 0; i < row.Length; i++)
					row[i] = rs.Fields[i].Value;
				dataGridView1.Rows.Add(row);
			}
			rs.Close();
			db.Close();
			ws.Close();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedRows.Count > 0)
				this.DialogResult = DialogResult.OK;
		}
	}
}
