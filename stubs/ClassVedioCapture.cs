// Stand-in for the camera: a drawn live picture with a running count and the time, in place of
// the video capture device.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace cyrilio
{
	public class ClassVedioCapture
	{
		private PictureBox box;
		private Bitmap frame;
		private Bitmap captured;
		private Timer timer;
		private int count = 0;

		/// <summary>
		/// Connects the device and shows its live picture in the box.
		/// </summary>
		public void Initialize(PictureBox box, int width, int height)
		{
			this.box = box;
			frame = new Bitmap(width, height);
			timer = new Timer();
			timer.Interval = 100;
			timer.Tick += new EventHandler(this.timer_Tick);
			timer.Start();
			this.timer_Tick(null, null);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			count++;
			using (Graphics g = Graphics.FromImage(frame))
			{
				g.Clear(Color.FromArgb(count * 7 % 256, 90, 120));
				g.DrawString("Frame " + count + "  " + DateTime.Now.ToString("HH:mm:ss.f"), SystemFonts.DefaultFont, Brushes.White, 10, 10);
			}
			box.Image = frame;
			box.Invalidate();
		}

		public void UnLoad()
		{
			if (timer == null)
				return;
			timer.Dispose();
			timer = null;
			box.Image = null;
		}

		/// <summary>
		/// Takes the current frame and puts it on the clipboard.
		/// </summary>
		public void CopyToClipBorad()
		{
			if (timer == null)
				return;
			captured = (Bitmap)frame.Clone();
			Clipboard.SetImage(captured);
		}

		public Image getCaptureImage()
		{
			return captured == null ? null : (Image)captured.Clone();
		}

		public void SaveToDIB(string path)
		{
			if (captured != null)
				captured.Save(path, ImageFormat.Bmp);
		}

		public int ShowSettingDialog()
		{
			if (timer == null)
				return 0;
			MessageBox.Show("Video source: stand-in camera, " + frame.Width + " x " + frame.Height, "Video Source");
			return 1;
		}
	}
}
