/*
 * UI tests of the camera controls of FrMain. Start is expected to give a changing live view, each
 * capture to fill the next of eight ticked thumbnails and save a numbered JPEG, and later captures
 * to add further pictures. Split screen moves the small live view from slot to slot, and device
 * settings need a started device.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace cyrilio.Tests
{
	public class CameraTests
	{
		/// <summary>
		/// Expected file of photo n: the form's strImagePath, then RecordNo_n.jpg, so Record No
		/// 1001 and n 3 give 1001_3.jpg.
		/// </summary>
		static string Photo(FrMain f, int n)
		{
			return Ui.Get<string>(f, "strImagePath") + "/" + Ui.Get<TextBox>(f, "txtRecordNo").Text + "_" + n + ".jpg";
		}

		[Fact]
		public void StartShowsALiveView()
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShow");
			Bitmap view = (Bitmap)Ui.Get<PictureBox>(f, "pictureBoxShow").Image;
			// The same pixel is read again after 300 ms; a view that stops updating fails here.
			Color before = view.GetPixel(1, 1);
			Ui.Wait(300);
			Assert.NotEqual(before, view.GetPixel(1, 1));
			f.Close();
		}

		[Fact]
		public void CaptureFillsTheThumbnailsInTurnThenAddsMore()
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShow");
			for (int n = 0; n < 9; n++)
				Ui.Click(f, "btnShnapShot");
			for (int n = 0; n < 8; n++)
			{
				Assert.NotNull(Ui.Get<PictureBox>(f, "picpre" + n).Image);
				Assert.True(Ui.Get<CheckBox>(f, "chkPre" + n).Checked);
				Assert.True(File.Exists(Photo(f, n)));
			}
			// The ninth capture has no fixed thumbnail: it is expected at index 8 of the array
			// pic, right of picpre7, and saved as _8.jpg.
			PictureBox extra = Ui.Get<PictureBox[]>(f, "pic")[8];
			Assert.NotNull(extra.Image);
			Assert.True(extra.Left > Ui.Get<PictureBox>(f, "picpre7").Right);
			Assert.True(File.Exists(Photo(f, 8)));
			f.Close();
		}

		[Fact]
		public void CaptureBeforeStartAddsNoPhoto()
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShnapShot");
			Assert.Null(Ui.Get<PictureBox>(f, "picpre0").Image);
			Assert.False(File.Exists(Photo(f, 0)));
			f.Close();
		}

		[Fact]
		public void SplitScreenMovesTheLiveViewOnEachCapture()
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShow");
			PictureBox picSplit = Ui.Get<PictureBox>(f, "picSplit");
			Ui.Click(f, "btSplit");
			Assert.False(Ui.Get<PictureBox>(f, "pictureBoxShow").Visible);
			Assert.True(picSplit.Visible);
			Assert.NotNull(picSplit.Image);
			// The small live view is expected first at pictureBox1's place, then, after one
			// capture has filled pictureBox1, at pictureBox2's.
			Assert.Equal(Ui.Get<PictureBox>(f, "pictureBox1").Location, picSplit.Location);

			Ui.Click(f, "btnShnapShot");
			Assert.NotNull(Ui.Get<PictureBox>(f, "pictureBox1").Image);
			Assert.True(Ui.Get<PictureBox>(f, "pictureBox1").Visible);
			Assert.NotNull(Ui.Get<PictureBox>(f, "picpre0").Image);
			Assert.Equal(Ui.Get<PictureBox>(f, "pictureBox2").Location, picSplit.Location);

			Ui.Click(f, "btSplit");
			Assert.True(Ui.Get<PictureBox>(f, "pictureBoxShow").Visible);
			Assert.False(picSplit.Visible);
			Assert.False(Ui.Get<PictureBox>(f, "pictureBox1").Visible);
			f.Close();
		}

		[Fact]
		public void ChooseDeviceNeedsAStartedDevice()
		{
			FrMain f = Ui.Open();
			// Before Start, only the message "setting failed" is expected.
			Assert.Equal(new[] { "setting failed" }, Ui.Answer(() => Ui.Menu(f, "选择视频源ToolStripMenuItem")));
			Ui.Click(f, "btnShow");
			string seen = Assert.Single(Ui.Answer(() => Ui.Menu(f, "选择视频源ToolStripMenuItem")));
			Assert.StartsWith("Video source", seen);
			f.Close();
		}

		[Fact]
		public void CameraButtonCapturesOnce()
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShow");
			// An empty file named snapshot in the working folder is expected to be removed within
			// 1.2 s and to bring exactly one capture.
			File.WriteAllText("snapshot", "");
			Ui.Wait(1200);
			Assert.False(File.Exists("snapshot"));
			Assert.NotNull(Ui.Get<PictureBox>(f, "picpre0").Image);
			Assert.Null(Ui.Get<PictureBox>(f, "picpre1").Image);
			f.Close();
		}
	}
}
