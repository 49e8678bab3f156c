/*
 * UI tests of the dialogs FrMain opens: searching for and loading a saved record with its photos,
 * the Options company name that heads the printed sheet, clicking thumbnails to preview, delete or
 * load a photo, and About. The helpers save records through the form's own buttons and drive the
 * search dialog; PrintTests' helpers count the photos on the sheet.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace cyrilio.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Saves a record with this number and name and the given number of photos, then starts a new one.
		/// </summary>
		static void SaveRecord(FrMain f, string no, string name, int photos)
		{
			Ui.Get<TextBox>(f, "txtRecordNo").Text = no;
			Ui.Get<TextBox>(f, "txtName").Text = name;
			Ui.Click(f, "btnShow");
			for (int n = 0; n < photos; n++)
				Ui.Click(f, "btnShnapShot");
			Ui.Click(f, "btSave");
			Ui.Click(f, "btNew");
		}

		/// <summary>
		/// Searches for the text and chooses the first row found, if any.
		/// </summary>
		static int Search(FrMain f, string text)
		{
			// Stays -1 if the callback never runs, which tells a missing dialog apart from an
			// empty result.
			int found = -1;
			Ui.Answer(() => Ui.Menu(f, "查询SToolStripMenuItem"), d =>
			{
				Ui.Get<TextBox>(d, "txtSearch").Text = text;
				Ui.Press("Search")(d);
				DataGridView grid = ((FrSearchPatient)d).dataGridView1;
				found = grid.Rows.Count;
				if (found > 0)
					grid.Rows[0].Selected = true;
				Ui.Press("OK")(d);
				// FrSearchPatient.btOK_Click sets OK only when a row is selected, so with no rows
				// the dialog is still open and is cancelled.
				if (d.DialogResult == DialogResult.None)
					Ui.Press("Cancel")(d);
			});
			return found;
		}

		[Fact]
		public void SearchFillsTheChosenRecordAndItsPhotos()
		{
			FrMain f = Ui.Open();
			SaveRecord(f, "1001", "Ann Smith", 2);
			SaveRecord(f, "1002", "Bob Jones", 0);
			// "smi" finds only "Ann Smith", case ignored; her two photos fill picpre0 and picpre1
			// and leave picpre2 empty.
			Assert.Equal(1, Search(f, "smi"));
			Assert.Equal("1001", Ui.Get<TextBox>(f, "txtRecordNo").Text);
			Assert.Equal("Ann Smith", Ui.Get<TextBox>(f, "txtName").Text);
			Assert.NotNull(Ui.Get<PictureBox>(f, "picpre1").Image);
			Assert.True(Ui.Get<CheckBox>(f, "chkPre1").Checked);
			Assert.Null(Ui.Get<PictureBox>(f, "picpre2").Image);

			Assert.Equal(0, Search(f, "nobody"));
			Assert.Equal("1001", Ui.Get<TextBox>(f, "txtRecordNo").Text);
			f.Close();
		}

		[Fact]
		public void SearchDropsThePreviousPatientsPhotos()
		{
			FrMain f = Ui.Open();
			SaveRecord(f, "1001", "Ann Smith", 0);
			SaveRecord(f, "1002", "Bob Jones", 9);
			Assert.Equal(1, Search(f, "1002"));
			// Bob's nine photos must not stay on screen or on the sheet once Ann, who has none, is
			// loaded.
			Assert.Equal(1, Search(f, "Ann"));
			Assert.Null(Ui.Get<PictureBox>(f, "picpre0").Image);
			Assert.Equal(0, PrintTests.Photos(Assert.Single(PrintTests.Preview(f))));
			f.Close();
		}

		[Fact]
		public void NewStartsTheExtraPhotosAgainAt8()
		{
			FrMain f = Ui.Open();
			SaveRecord(f, "1001", "Ann Smith", 9);
			SaveRecord(f, "1002", "Bob Jones", 9);
			// Photo numbers start again with each new record, so Bob's ninth capture is index 8
			// again, and loading him back prints all nine on one page.
			Assert.True(File.Exists(Ui.Dir + "/temp/1002_8.jpg"));
			Assert.Equal(1, Search(f, "1002"));
			Assert.Equal(9, PrintTests.Photos(Assert.Single(PrintTests.Preview(f))));
			f.Close();
		}

		[Fact]
		public void OptionsSetTheCompanyNameThatHeadsTheSheet()
		{
			FrMain f = Ui.Open();
			Ui.Answer(() => Ui.Menu(f, "选项OToolStripMenuItem"), d =>
			{
				// The trailing space is expected to be trimmed before the name goes to row 0,
				// column 0 of baseInfo.
				Ui.Get<TextBox>(d, "txtCompanyName").Text = "Cedar Dental ";
				Ui.Press("OK")(d);
			});
			Assert.Equal("Cedar Dental", Ui.Rows("baseInfo")[0][0]);
			Ui.Answer(() => Ui.Menu(f, "选项OToolStripMenuItem"), d =>
			{
				Ui.Get<TextBox>(d, "txtCompanyName").Text = "Other";
				Ui.Press("Cancel")(d);
			});
			Assert.Equal("Cedar Dental", Ui.Rows("baseInfo")[0][0]);
			f.Close();

			f = Ui.Open(false);
			// The name is expected to survive a restart and to come directly before the sheet
			// title in the extracted text.
			Assert.StartsWith("Cedar DentalElectronic Patient's Record", PrintTests.Print(f).TrimStart());
			f.Close();
		}

		[Fact]
		public void ThumbnailsPreviewDeleteAndLoad()
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShow");
			Ui.Click(f, "btnShnapShot");
			PictureBox picpre0 = Ui.Get<PictureBox>(f, "picpre0");
			Image shown = null;
			Assert.Equal(new[] { "Preview" }, Ui.Answer(() => Ui.Mouse(picpre0, MouseButtons.Left), d =>
			{
				shown = Ui.Get<PictureBox>(d, "picPreview").Image;
				d.Close();
			}));
			// The preview must show the thumbnail's own Image object.
			Assert.Same(picpre0.Image, shown);

			// A right click on a filled thumbnail answered Yes deletes the photo and disables its
			// tick box.
			Ui.Answer(() => Ui.Mouse(picpre0, MouseButtons.Right), Ui.Reply(DialogResult.Yes));
			Assert.Null(picpre0.Image);
			Assert.False(Ui.Get<CheckBox>(f, "chkPre0").Enabled);

			string file = Ui.Dir + "/loaded.bmp";
			new Bitmap(40, 30).Save(file, ImageFormat.Bmp);
			PictureBox picpre1 = Ui.Get<PictureBox>(f, "picpre1");
			// A right click on an empty thumbnail loads the chosen file, ticks it and saves it to
			// temp as RecordNo_1.jpg.
			Ui.Answer(() => Ui.Mouse(picpre1, MouseButtons.Right), Ui.PickFile(file));
			Assert.Equal(new Size(40, 30), picpre1.Image.Size);
			Assert.True(Ui.Get<CheckBox>(f, "chkPre1").Checked);
			Assert.True(File.Exists(Ui.Dir + "/temp/" + Ui.Get<TextBox>(f, "txtRecordNo").Text + "_1.jpg"));
			f.Close();
		}

		[Fact]
		public void AboutOpensAndCloses()
		{
			FrMain f = Ui.Open();
			Assert.Equal(new[] { "About" }, Ui.Answer(() => Ui.Menu(f, "About"), Ui.Press("OK")));
			f.Close();
		}
	}
}
