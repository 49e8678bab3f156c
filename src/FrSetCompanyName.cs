/*
 * Options dialog that loads the company name from the open FrMain into a 50-character box and
 * hands the edit back to it, closing only when FrMain accepts the name.
 */
using System;
using System.Windows.Forms;

namespace cyrilio
{
	/// <summary>
	/// Edits the company name that heads the printed sheet, through the running FrMain.
	/// </summary>
	public class FrSetCompanyName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		/// <summary>
		/// This runs before the constructor body, so a form named "FrMain" must already be open.
		/// </summary>
		private FrMain main = (FrMain)Application.OpenForms["FrMain"];

		public FrSetCompanyName()
		{
			InitializeComponent();
			txtCompanyName.Text = main.getCompanyName();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Company Name：";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.Location = new System.Drawing.Point(15, 35);
			this.txtCompanyName.MaxLength = 50;
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(270, 23);
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(110, 70);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(80, 28);
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(205, 70);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(80, 28);
			this.btCancel.Text = "Cancel";
			// 
			// FrSetCompanyName
			// 
			this.AcceptButton = this.btOK;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(300, 110);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtCompanyName);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrSetCompanyName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btOK_Click(object sender, EventArgs e)
		{
			if (main.setCompanyName(txtCompanyName.Text))
				this.DialogResult = DialogResult.OK;
		}
	}
}
