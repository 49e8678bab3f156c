/*
 * A fixed-size About dialog whose label shows Application.ProductName and ProductVersion, read
 * when it is built; OK or Enter closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace cyrilio
{
	/// <summary>
	/// Names the program and its version.
	/// </summary>
	public class FrAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btOK;

		public FrAbout()
		{
			InitializeComponent();
			lblName.Text = Application.ProductName + " " + Application.ProductVersion;
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.btOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(20, 20);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(260, 40);
			// 
			// btOK
			// 
			this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOK.Location = new System.Drawing.Point(110, 70);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(80, 28);
			this.btOK.Text = "OK";
			// 
			// FrAbout
			// 
			this.AcceptButton = this.btOK;
			this.ClientSize = new System.Drawing.Size(300, 110);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrAbout";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
