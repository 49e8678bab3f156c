/*
 * Tests of the printed sheet. Preview takes the page images out of the print preview dialog, and
 * Photos counts the photos on one page by sampling three columns, so tests can check which photos
 * print and how they spread over pages. Print goes through the Print menu and reads back the text
 * of the PDF that appears in the user's PDF folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace cyrilio.Tests
{
	public class PrintTests
	{
		/// <summary>
		/// Copies of the pages that Print Preview shows.
		/// </summary>
		public static Bitmap[] Preview(FrMain f)
		{
			Bitmap[] pages = null;
			var seen = Ui.Answer(() => Ui.Menu(f, "FileMenuItem_PrintView"), d =>
			{
				// Polls for up to 5 s, 50 tries of 100 ms, since the pages are drawn after the
				// dialog opens; pages stays null if none appear.
				for (int n = 0; n < 50 && pages == null; n++)
				{
					Ui.Wait(100);
					// page_infos is a non-public field of PrintPreviewControl read by reflection;
					// each image is copied into a new Bitmap so it outlives the dialog.
					PreviewPageInfo[] shown = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(((PrintPreviewDialog)d).PrintPreviewControl);
					pages = shown == null ? null : shown.Select(x => new Bitmap(x.Image)).ToArray();
				}
				d.Close();
			});
			Assert.Single(seen);
			return pages;
		}

		/// <summary>
		/// Counts the photos on a page: the tall runs of colour down the middle of each of the
		/// three columns.
		/// </summary>
		public static int Photos(Bitmap page)
		{
			int count = 0;
			for (int col = 0; col < 3; col++)
			{
				int run = 0;
				for (int y = 0; y < page.Height; y++)
				{
					// x is 196, 408 and 620 for the three columns. A pixel is dark when R+G+B is
					// below 600, and a run counts once as it reaches 100 dark rows, so a 150-row
					// photo gives 1 and a 20-row line of text gives 0.
					Color c = page.GetPixel(100 + 96 + col * 212, y);
					run = c.R + c.G + c.B < 600 ? run + 1 : 0;
					if (run == 100)
						count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Where the printer writes its PDF files.
		/// </summary>
		static readonly string dir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/PDF";

		/// <summary>
		/// Prints through the Print menu and returns the text of the PDF that the printer writes.
		/// </summary>
		public static string Print(FrMain f)
		{
			// Starting one second back still accepts a file stamped within the second before the
			// menu click.
			DateTime start = DateTime.Now.AddSeconds(-1);
			Assert.Equal(new[] { "Print" }, Ui.Answer(() => Ui.Menu(f, "FileMenuItem_Print"), Ui.Press("OK")));
			for (int n = 0; n < 300; n++)
			{
				Ui.Wait(100);
				// Only a non-empty PDF newer than start counts, polled up to 300 times 100 ms (30
				// s); the extra 500 ms gives the writer time to finish.
				FileInfo pdf = Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*.pdf").FirstOrDefault(x => x.LastWriteTime > start && x.Length > 0) : null;
				if (pdf == null)
					continue;
				Ui.Wait(500);
				Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
				string text = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				// Deleting the PDF keeps a later Print in the same run from reading this one.
				pdf.Delete();
				return text;
			}
			throw new TimeoutException("no PDF in " + dir);
		}

		static FrMain WithPhotos(int count)
		{
			FrMain f = Ui.Open();
			Ui.Click(f, "btnShow");
			for (int n = 0; n < count; n++)
				Ui.Click(f, "btnShnapShot");
			return f;
		}

		[Fact]
		public void PreviewShowsTheTickedPhotos()
		{
			FrMain f = WithPhotos(4);
			Ui.Get<CheckBox>(f, "chkPre1").Checked = false;
			Assert.Equal(3, Photos(Assert.Single(Preview(f))));
			f.Close();
		}

		[Fact]
		public void PhotosThatDoNotFitGoOnFurtherPages()
		{
			FrMain f = WithPhotos(12);
			Bitmap[] pages = Preview(f);
			// Nine photos fit on a page: 12 give 9 and 3, and 8 more, 20 in all, give 9, 9 and 2.
			Assert.Equal(2, pages.Length);
			Assert.Equal(9, Photos(pages[0]));
			Assert.Equal(3, Photos(pages[1]));

			for (int n = 0; n < 8; n++)
				Ui.Click(f, "btnShnapShot");
			pages = Preview(f);
			Assert.Equal(new[] { 9, 9, 2 }, pages.Select(Photos));
			f.Close();
		}

		[Fact]
		public void LongTextMovesThePhotosOnToTheSecondPage()
		{
			FrMain f = WithPhotos(6);
			// 25 lines of statement take room on page one, so a second page is expected, with the
			// six photos counted over both.
			Ui.Get<RichTextBox>(f, "rtxtStatement").Text = string.Join("\n", Enumerable.Repeat("line", 25));
			Bitmap[] pages = Preview(f);
			Assert.Equal(2, pages.Length);
			Assert.Equal(6, Photos(pages[0]) + Photos(pages[1]));
			f.Close();
		}

		[Fact]
		public void PrintWritesTheSheetToThePrinter()
		{
			FrMain f = Ui.Open();
			Ui.Get<TextBox>(f, "txtName").Text = "Ann Smith";
			Ui.Get<RichTextBox>(f, "rtxtRx").Text = "Amoxicillin";
			string text = Print(f);
			Assert.Contains("Patient Data", text);
			Assert.Contains("Ann Smith", text);
			Assert.Contains("Amoxicillin", text);
			f.Close();
		}

		[Fact]
		public void PreviewAndPrintWorkAgainInTheSameRun()
		{
			FrMain f = WithPhotos(2);
			Assert.Equal(2, Photos(Assert.Single(Preview(f))));
			Assert.Equal(2, Photos(Assert.Single(Preview(f))));
			Assert.Contains("Patient Data", Print(f));
			DateTime start = DateTime.Now;
			Assert.Equal(2, Photos(Assert.Single(Preview(f))));
			// the preview sends nothing to the printer
			Ui.Wait(3000);
			// Any PDF newer than start would mean the last preview reached the printer.
			Assert.DoesNotContain(new DirectoryInfo(dir).GetFiles("*.pdf"), x => x.LastWriteTime > start);
			f.Close();
		}

		[Fact]
		public void PageSetupChangesTheNextPreview()
		{
			FrMain f = Ui.Open();
			Assert.Equal(new[] { "Print" }, Ui.Answer(() => Ui.Menu(f, "FileMenuItem_PrintSet")));
			Ui.Answer(() => Ui.Menu(f, "FileMenuItem_PageSet"), d =>
			{
				Ui.Find<TextBox>(d).First(t => t.Name == "textbox_left").Text = "50";
				Ui.Press("OK")(d);
			});
			// the sheet's left edge moves from 1 inch to the 50 mm margin
			Bitmap page = Assert.Single(Preview(f));
			int left = 0;
			// Steps right from x 0 until some pixel in rows 100 to 399 has R of 128 or less; 50 mm
			// is 196.85 hundredths of an inch, within 190 to 200.
			while (Enumerable.Range(100, 300).All(y => page.GetPixel(left, y).R > 128))
				left++;
			Assert.InRange(left, 190, 200);
			f.Close();
		}
	}
}
