using System;
using System.Windows.Forms;

namespace cyrilio
{
	/// <summary>
	/// The form that the hidden Form2 button opens.
	/// </summary>
	public class FrSencond : System.Windows.Forms.Form
	{
		public FrSencond()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.ClientSize = new System.Drawing.Size(300, 200);
			this.Name = "FrSencond";
			this.Text = "Form2";
		}
	}
}
