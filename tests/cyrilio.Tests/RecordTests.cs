/*
 * Tests of record handling in FrMain: the Record No issued at start, the fallback to a temp photo
 * folder, saving every field to table main and updating the same row, refusing an empty or
 * repeated Record No, the save prompt of New, and the chosen photo folder kept in baseInfo.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace cyrilio.Tests
{
	public class RecordTests
	{
		[Fact]
		public void StartIssuesANewRecordNoAndFallsBackToTemp()
		{
			FrMain f = null;
			var seen = Ui.Answer(() => f = Ui.Open());
			Assert.Empty(seen);
			// The new Record No is expected to be the start time as yyyyMMddHHmmss, at most 5 s
			// old, and opening raises no message.
			DateTime no = DateTime.ParseExact(Ui.Get<TextBox>(f, "txtRecordNo").Text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
			Assert.InRange((DateTime.Now - no).TotalSeconds, 0, 5);
			Assert.True(Directory.Exists(Ui.Dir + "/temp"));

			// a saved folder that can't be made: temp is made in its place
			Ui.Answer(() => Ui.Menu(f, "储存文件夹ToolStripMenuItem"), Ui.PickFolder(Ui.Dir + "/cyrilio.mdb/photos"));
			f.Close();
			// With temp removed and the stored folder unusable, the restart must warn once with
			// "Can't find the path" and make temp again.
			Directory.Delete(Ui.Dir + "/temp", true);
			seen = Ui.Answer(() => f = Ui.Open(false));
			Assert.StartsWith("Can't find the path", Assert.Single(seen));
			Assert.True(Directory.Exists(Ui.Dir + "/temp"));
			f.Close();
		}

		[Fact]
		public void SaveInsertsEveryFieldThenUpdatesTheSameRow()
		{
			FrMain f = Ui.Open();
			string no = Ui.Get<TextBox>(f, "txtRecordNo").Text;
			string[] boxes = { "txtName", "txtAge", "txtInsurNo", "txtHomePhone", "txtCellPhone", "txtEMail", "txtPostcode", "txtAddress", "txtSort", "txtExam", "txtReason", "txtDoctor", "rtxtStatement", "rtxtDiagnoses", "rtxtRx" };
			foreach (string b in boxes)
				Ui.Get<TextBoxBase>(f, b).Text = b + " value";
			Ui.Get<ComboBox>(f, "combSex").SelectedIndex = 1;
			Ui.Get<ComboBox>(f, "combType").SelectedIndex = 2;
			Ui.Click(f, "btSave");
			string[] row = Assert.Single(Ui.Rows("main"));
			// The expected row is all 19 columns of main in table order, the order of
			// FrSearchPatient's headers; index 1 of combSex is "Female", index 2 of combType is
			// "Vist2", and Visit Time is the picker's text.
			Assert.Equal(new[] { no, "txtName value", "txtAge value", "Female", "txtInsurNo value", "txtHomePhone value", "txtCellPhone value", "txtEMail value", "txtPostcode value", "txtAddress value", Ui.Get<DateTimePicker>(f, "dtVisitTime").Text, "Vist2", "txtSort value", "txtExam value", "txtReason value", "txtDoctor value", "rtxtStatement value", "rtxtDiagnoses value", "rtxtRx value" }, row);

			Ui.Get<TextBox>(f, "txtName").Text = "Changed";
			Ui.Click(f, "btSave");
			// Still one row after the second Save, with the same Record No, so that Save updated
			// the row rather than inserting one.
			row = Assert.Single(Ui.Rows("main"));
			Assert.Equal(no, row[0]);
			Assert.Equal("Changed", row[1]);
			f.Close();
		}

		[Fact]
		public void SaveWithoutRecordNoWritesNothing()
		{
			FrMain f = Ui.Open();
			Ui.Get<TextBox>(f, "txtRecordNo").Text = "";
			var seen = Ui.Answer(() => Ui.Click(f, "btSave"));
			Assert.Equal(new[] { "Record No Can't be null！" }, seen);
			Assert.Empty(Ui.Rows("main"));
			f.Close();
		}

		[Fact]
		public void ManualRecordNoRefusesOneInUse()
		{
			FrMain f = Ui.Open();
			TextBox txtRecordNo = Ui.Get<TextBox>(f, "txtRecordNo");
			string used = txtRecordNo.Text;
			Ui.Click(f, "btSave");
			// leaving the read-only box keeps the record's own number
			Assert.Empty(Ui.Answer(() => Ui.Raise(txtRecordNo, "OnLeave", EventArgs.Empty)));
			Assert.Equal(used, txtRecordNo.Text);
			Ui.Get<CheckBox>(f, "chkManual").Checked = true;
			Assert.False(txtRecordNo.ReadOnly);
			txtRecordNo.Text = used;
			// With manual entry ticked, leaving the box on a number already in main warns and
			// empties the box.
			var seen = Ui.Answer(() => Ui.Raise(txtRecordNo, "OnLeave", EventArgs.Empty));
			Assert.Equal(new[] { "The Record No already exist!" }, seen);
			Assert.Equal("", txtRecordNo.Text);

			// Unticking is expected to issue a fresh number and make the box read-only again.
			Ui.Get<CheckBox>(f, "chkManual").Checked = false;
			Assert.NotEqual("", txtRecordNo.Text);
			Assert.True(txtRecordNo.ReadOnly);
			f.Close();
		}

		[Fact]
		public void NewAsksToSaveThenClears()
		{
			FrMain f = Ui.Open();
			TextBox txtRecordNo = Ui.Get<TextBox>(f, "txtRecordNo");
			txtRecordNo.Text = "1";
			Ui.Get<TextBox>(f, "txtName").Text = "Ann";
			// With unsaved edits, New asks "Save the Record？"; OK saves Ann, then the fields clear
			// and a number other than "1" is issued.
			var seen = Ui.Answer(() => Ui.Click(f, "btNew"), Ui.Reply(DialogResult.OK));
			Assert.Equal(new[] { "Save the Record？" }, seen);
			Assert.Equal("Ann", Assert.Single(Ui.Rows("main"))[1]);
			Assert.Equal("", Ui.Get<TextBox>(f, "txtName").Text);
			Assert.NotEqual("1", txtRecordNo.Text);

			// after a Save, the next new record is asked about again
			Ui.Click(f, "btSave");
			// No prompt right after Save with nothing changed; editing the name brings it back,
			// and OK saves Bob as a further row.
			Assert.Empty(Ui.Answer(() => Ui.Click(f, "btNew")));
			Ui.Get<TextBox>(f, "txtName").Text = "Bob";
			Assert.Equal(new[] { "Save the Record？" }, Ui.Answer(() => Ui.Click(f, "btNew"), Ui.Reply(DialogResult.OK)));
			Assert.Contains(Ui.Rows("main"), r => r[1] == "Bob");
			f.Close();
		}

		[Fact]
		public void SavedFolderTakesThePhotosFromNowOnAndAtNextStart()
		{
			string dir = Ui.Dir + "/photos";
			// The folder is emptied and made again, so a photo from an earlier run can't pass the
			// check.
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			FrMain f = Ui.Open();
			var seen = Ui.Answer(() => Ui.Menu(f, "储存文件夹ToolStripMenuItem"), Ui.PickFolder(dir));
			// The confirmation is expected as the second entry of seen, and the path in row 0,
			// column 1 of baseInfo.
			Assert.Equal("The Image Folder Changed to：" + dir, seen[1]);
			Assert.Equal(dir, Ui.Rows("baseInfo")[0][1]);
			Ui.Click(f, "btnShow");
			Ui.Click(f, "btnShnapShot");
			Assert.True(File.Exists(dir + "/" + Ui.Get<TextBox>(f, "txtRecordNo").Text + "_0.jpg"));
			f.Close();

			f = Ui.Open(false);
			Ui.Get<TextBox>(f, "txtRecordNo").Text = "2";
			Ui.Click(f, "btnShow");
			Ui.Click(f, "btnShnapShot");
			// After a restart the stored folder is still used: the first photo of record 2 is
			// 2_0.jpg there.
			Assert.True(File.Exists(dir + "/2_0.jpg"));
			f.Close();
		}
	}
}
