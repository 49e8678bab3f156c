/*
 * Shows one image, zoomed to fit with its proportions kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cyrilio
{
	/// <summary>
	/// Shows one photo large.
	/// </summary>
	public class Frpreview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picPreview;

		public Frpreview(Image img)
		{
			InitializeComponent();
			// The box holds the caller's Image object itself, not a copy.
			picPreview.Image = img;
		}

		private void InitializeComponent()
		{
			this.picPreview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// picPreview
			// 
			this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picPreview.Name = "picPreview";
			this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// Frpreview
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.picPreview);
			this.Name = "Frpreview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preview";
			((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
