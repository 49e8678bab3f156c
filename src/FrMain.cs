/*
 * Runs a patient record window that shows live video from a capture device, takes photos into a
 * strip of preview slots, stores the typed patient fields in an Access database through DAO and
 * prints them as a report. A capture, from the button or from the 500 ms timer that polls the
 * native IsSnapshot function, fills the first empty slot among picpre0 to picpre7, or else adds an
 * extra box from index 8 in the pic and chk arrays. Each photo is written to strImagePath under
 * the record number, an underscore and its slot index, with a .jpg ending. That shared record
 * number ties the database row to its photo files, so the search menu can reload both. Every
 * database step calls OpenDB and then CloseDB, because both share the PatientWs, PatientDB and
 * PatientRS fields. Printing draws the text and up to three photo rows on page 1, then the
 * remaining photos on later pages, and carries its progress between PrintPage calls in the page
 * and rowsOfImgCanPrint fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DAO;
using System.IO;
using System.Text;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Collections.Generic;

namespace cyrilio
{
	/// <summary>
	/// Holds all state for the one record on screen: the capture object, the preview slots, the DAO
	/// handles and the fields that printing carries from one page call to the next.
	/// </summary>
	public class FrMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnShow;
		private System.Windows.Forms.PictureBox pictureBoxShow;
		private System.Windows.Forms.Button btnForm2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnShnapShot;
		private System.Windows.Forms.PictureBox picpre0;
		private System.Windows.Forms.MenuStrip Mainmenu;
		private System.Windows.Forms.ToolStripMenuItem 打印PToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileMenuItem_Print;
		private System.Windows.Forms.ToolStripMenuItem FileMenuItem_PrintView;
		private System.Windows.Forms.ToolStripMenuItem FileMenuItem_PrintSet;
		private System.Windows.Forms.ToolStripMenuItem 高级AToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 查询SToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 储存文件夹ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 选项OToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 帮组HToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem About;
		private System.Windows.Forms.Panel panel_Viedo;
		private System.Windows.Forms.Panel panel_Info;
		private System.Windows.Forms.Panel panel_preview;
		private System.Windows.Forms.CheckBox chkPre7;
		private System.Windows.Forms.CheckBox chkPre6;
		private System.Windows.Forms.CheckBox chkPre5;
		private System.Windows.Forms.CheckBox chkPre4;
		private System.Windows.Forms.CheckBox chkPre3;
		private System.Windows.Forms.CheckBox chkPre2;
		private System.Windows.Forms.CheckBox chkPre1;
		private System.Windows.Forms.CheckBox chkPre0;
		private System.Windows.Forms.PictureBox picpre7;
		private System.Windows.Forms.PictureBox picpre6;
		private System.Windows.Forms.PictureBox picpre5;
		private System.Windows.Forms.PictureBox picpre4;
		private System.Windows.Forms.PictureBox picpre3;
		private System.Windows.Forms.PictureBox picpre2;
		private System.Windows.Forms.PictureBox picpre1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox group;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btSave;
		private System.Windows.Forms.Button btNew;
		private System.Windows.Forms.TextBox txtAge;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox combSex;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.TextBox txtEMail;
		private System.Windows.Forms.TextBox txtHomePhone;
		private System.Windows.Forms.TextBox txtInsurNo;
		private System.Windows.Forms.TextBox txtCellPhone;
		private System.Windows.Forms.TextBox txtPostcode;
		private System.Windows.Forms.ComboBox combType;
		private System.Windows.Forms.DateTimePicker dtVisitTime;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtReason;
		private System.Windows.Forms.TextBox txtExam;
		private System.Windows.Forms.TextBox txtSort;
		private System.Windows.Forms.TextBox txtDoctor;
		private System.Windows.Forms.RichTextBox rtxtStatement;
		private System.Windows.Forms.RichTextBox rtxtRx;
		private System.Windows.Forms.RichTextBox rtxtDiagnoses;
		private System.Windows.Forms.ToolStripMenuItem FileMenuItem_PageSet;
		private System.Windows.Forms.Timer timer_SnapShot;
		private System.Windows.Forms.TextBox txtRecordNo;
		private System.Windows.Forms.CheckBox chkManual;
		private System.Windows.Forms.Button btSplit;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picSplit;
		private System.Windows.Forms.ToolStripMenuItem 选择视频源ToolStripMenuItem;
		private PrintDocument printDoc;
		/// <summary>
		/// Polled by timer_SnapShot every tick; a return of 1 makes the tick run the same capture
		/// as the Capture button.
		/// </summary>
		[DllImport("cyrilioDLL.dll")]
		public static extern int IsSnapshot();
		[DllImport("user32.dll")]
		private static extern int GetDC(IntPtr hwnd);
		[DllImport("gdi32.dll")]
		private static extern int BitBlt(int hDestDC, int x, int y, int nWidth, int nHeight, int hSrcDC, int xSrc, int ySrc, int dwRop);



		/// <summary>
		/// Draws live video into whichever picture box it was last initialized with; callers UnLoad
		/// it before each new Initialize so that it is retargeted rather than set up twice.
		/// </summary>
		private ClassVedioCapture VC = new ClassVedioCapture();
		/// <summary>
		/// Four-screen tile filled by the last capture, 0 before any capture in that mode;
		/// btnShnapShot_Click moves it through 1 to 4 and back to 1.
		/// </summary>
		private byte quadrant = 0;
		/// <summary>
		/// Next index for an extra preview box beyond the eight fixed slots. ClearPictureBox sets
		/// it back to 8, and a capture skips past indexes whose file already exists.
		/// </summary>
		private byte picNum = 8;
		/// <summary>
		/// Extra preview boxes indexed by photo number from 8 up; lower indexes stay null. pic[i]
		/// and chk[i] are always created and disposed together.
		/// </summary>
		System.Windows.Forms.PictureBox[] pic = new System.Windows.Forms.PictureBox[50];
		System.Windows.Forms.CheckBox[] chk = new System.Windows.Forms.CheckBox[50];
		/// <summary>
		/// Read from baseInfo at load and printed in front of the report title.
		/// </summary>
		private string strCompanyName = "";
		/// <summary>
		/// Folder that every photo file is read from and written to. It comes from baseInfo at load
		/// or from the folder menu, and falls back to temp under the startup folder.
		/// </summary>
		private string strImagePath = "";
		/// <summary>
		/// True once a save of the current record has succeeded; btNew_Click reads it to decide
		/// whether to offer a save first.
		/// </summary>
		private Boolean bSave = false;
		/// <summary>
		/// DAO engine whose first workspace OpenDB uses; the three handles below are replaced on
		/// each OpenDB and closed by CloseDB.
		/// </summary>
		DAO.DBEngine de = new DBEngineClass();
		DAO.Database PatientDB;
		DAO.Workspace PatientWs;
		DAO.Recordset PatientRS;
		/// <summary>
		/// Chooses the branch of the next PrintPage call: 1 for the text page, 2 for photo
		/// continuation pages. It returns to 1 when the last continuation page ends, so the next
		/// print run starts fresh.
		/// </summary>
		private int page = 1;
		private float linesPerPage = 0;
		/// <summary>
		/// Vertical drawing position in page units, moved down after each block that PrintPage
		/// draws.
		/// </summary>
		private float yPosition = 0;
		private int count = 0;
		private string line = null;
		SolidBrush myBrush = new SolidBrush(Color.Black);
		/// <summary>
		/// Created on first use in PrintPage and then kept for later print runs.
		/// </summary>
		private Font TitleFont; //Regular userdefined Font 
		private Font ContentFont; //Regular userdefined Font
		private Font LititleTitleFont; //Regular userdefined Font

		/// <summary>
		/// Photo rows already covered by earlier pages: page 1 sets it to the rows that fit below
		/// the text, and each continuation page adds 3.
		/// </summary>
		int rowsOfImgCanPrint = 0;
		/// <summary>
		/// Total photo rows at three photos per row, computed on page 1 and read again on later
		/// pages.
		/// </summary>
		int rowsOfImg = 0;
		/// <summary>
		/// Last value read from IsSnapshot; set to -100 after a capture runs.
		/// </summary>
		private int bSnapShot = -100;
		/// <summary>
		/// Photos to print, in slot order, rebuilt at the start of each PrintPage call; only the
		/// first j entries are meant for the current run.
		/// </summary>
		Image[] iList = new Image[60];
		string strTemp;
		string[] rtxt;
		/// <summary>
		/// Photo size on paper, set on page 1 and reused by continuation pages, which do not set it
		/// again.
		/// </summary>
		int imgWidth = 0;
		int imgHeight = 0;
		/// <summary>
		/// Space left on page 1 between the Picture Data heading and the strip kept free for the
		/// signature line.
		/// </summary>
		float heighToBot;

		/// <summary>
		/// The PrintPage handler is attached once here, so printing and print preview both draw
		/// through printDoc_PrintPage.
		/// </summary>
		public FrMain()
		{
			InitializeComponent();
			printDoc = new PrintDocument();
			printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrMain));
			this.pictureBoxShow = new System.Windows.Forms.PictureBox();
			this.btnShow = new System.Windows.Forms.Button();
			this.btnForm2 = new System.Windows.Forms.Button();
			this.btnShnapShot = new System.Windows.Forms.Button();
			this.picpre0 = new System.Windows.Forms.PictureBox();
			this.Mainmenu = new System.Windows.Forms.MenuStrip();
			this.打印PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileMenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
			this.FileMenuItem_PrintView = new System.Windows.Forms.ToolStripMenuItem();
			this.FileMenuItem_PrintSet = new System.Windows.Forms.ToolStripMenuItem();
			this.FileMenuItem_PageSet = new System.Windows.Forms.ToolStripMenuItem();
			this.高级AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.查询SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.储存文件夹ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.选项OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.帮组HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.About = new System.Windows.Forms.ToolStripMenuItem();
			this.选择视频源ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel_Viedo = new System.Windows.Forms.Panel();
			this.picSplit = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btSplit = new System.Windows.Forms.Button();
			this.panel_Info = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rtxtRx = new System.Windows.Forms.RichTextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rtxtDiagnoses = new System.Windows.Forms.RichTextBox();
			this.group = new System.Windows.Forms.GroupBox();
			this.rtxtStatement = new System.Windows.Forms.RichTextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.txtDoctor = new System.Windows.Forms.TextBox();
			this.txtReason = new System.Windows.Forms.TextBox();
			this.txtExam = new System.Windows.Forms.TextBox();
			this.txtSort = new System.Windows.Forms.TextBox();
			this.combType = new System.Windows.Forms.ComboBox();
			this.dtVisitTime = new System.Windows.Forms.DateTimePicker();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkManual = new System.Windows.Forms.CheckBox();
			this.txtRecordNo = new System.Windows.Forms.TextBox();
			this.txtPostcode = new System.Windows.Forms.TextBox();
			this.txtCellPhone = new System.Windows.Forms.TextBox();
			this.combSex = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.txtEMail = new System.Windows.Forms.TextBox();
			this.txtHomePhone = new System.Windows.Forms.TextBox();
			this.txtInsurNo = new System.Windows.Forms.TextBox();
			this.txtAge = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btSave = new System.Windows.Forms.Button();
			this.btNew = new System.Windows.Forms.Button();
			this.panel_preview = new System.Windows.Forms.Panel();
			this.chkPre7 = new System.Windows.Forms.CheckBox();
			this.chkPre6 = new System.Windows.Forms.CheckBox();
			this.chkPre5 = new System.Windows.Forms.CheckBox();
			this.chkPre4 = new System.Windows.Forms.CheckBox();
			this.chkPre3 = new System.Windows.Forms.CheckBox();
			this.chkPre2 = new System.Windows.Forms.CheckBox();
			this.chkPre1 = new System.Windows.Forms.CheckBox();
			this.chkPre0 = new System.Windows.Forms.CheckBox();
			this.picpre7 = new System.Windows.Forms.PictureBox();
			this.picpre6 = new System.Windows.Forms.PictureBox();
			this.picpre5 = new System.Windows.Forms.PictureBox();
			this.picpre4 = new System.Windows.Forms.PictureBox();
			this.picpre3 = new System.Windows.Forms.PictureBox();
			this.picpre2 = new System.Windows.Forms.PictureBox();
			this.picpre1 = new System.Windows.Forms.PictureBox();
			this.timer_SnapShot = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre0)).BeginInit();
			this.Mainmenu.SuspendLayout();
			this.panel_Viedo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSplit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.panel_Info.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.group.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel_preview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picpre7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxShow
			// 
			this.pictureBoxShow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxShow.BackgroundImage")));
			this.pictureBoxShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxShow.Location = new System.Drawing.Point(19, 53);
			this.pictureBoxShow.Name = "pictureBoxShow";
			this.pictureBoxShow.Size = new System.Drawing.Size(640, 480);
			this.pictureBoxShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxShow.TabIndex = 0;
			this.pictureBoxShow.TabStop = false;
			// 
			// btnShow
			// 
			this.btnShow.Location = new System.Drawing.Point(210, 8);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(80, 29);
			this.btnShow.TabIndex = 0;
			this.btnShow.Text = "Start(&S)";
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// btnForm2
			// 
			this.btnForm2.Location = new System.Drawing.Point(558, 9);
			this.btnForm2.Name = "btnForm2";
			this.btnForm2.Size = new System.Drawing.Size(61, 29);
			this.btnForm2.TabIndex = 2;
			this.btnForm2.Text = "Form2";
			this.btnForm2.Visible = false;
			this.btnForm2.Click += new System.EventHandler(this.btnForm2_Click);
			// 
			// btnShnapShot
			// 
			this.btnShnapShot.Location = new System.Drawing.Point(324, 8);
			this.btnShnapShot.Name = "btnShnapShot";
			this.btnShnapShot.Size = new System.Drawing.Size(87, 30);
			this.btnShnapShot.TabIndex = 1;
			this.btnShnapShot.Text = "Capture(&C)";
			this.btnShnapShot.Click += new System.EventHandler(this.btnShnapShot_Click);
			// 
			// picpre0
			// 
			this.picpre0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre0.BackgroundImage")));
			this.picpre0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picpre0.Location = new System.Drawing.Point(3, 33);
			this.picpre0.Name = "picpre0";
			this.picpre0.Size = new System.Drawing.Size(80, 60);
			this.picpre0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre0.TabIndex = 5;
			this.picpre0.TabStop = false;
			this.picpre0.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre0_MouseClick);
			// 
			// Mainmenu
			// 
			this.Mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打印PToolStripMenuItem,
            this.高级AToolStripMenuItem,
            this.帮组HToolStripMenuItem,
            this.选择视频源ToolStripMenuItem});
			this.Mainmenu.Location = new System.Drawing.Point(0, 0);
			this.Mainmenu.Name = "Mainmenu";
			this.Mainmenu.Size = new System.Drawing.Size(1016, 24);
			this.Mainmenu.TabIndex = 6;
			this.Mainmenu.Text = "menuStrip1";
			// 
			// 打印PToolStripMenuItem
			// 
			this.打印PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuItem_Print,
            this.FileMenuItem_PrintView,
            this.FileMenuItem_PrintSet,
            this.FileMenuItem_PageSet});
			this.打印PToolStripMenuItem.Name = "打印PToolStripMenuItem";
			this.打印PToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.打印PToolStripMenuItem.Text = "Print(&P)";
			// 
			// FileMenuItem_Print
			// 
			this.FileMenuItem_Print.Name = "FileMenuItem_Print";
			this.FileMenuItem_Print.Size = new System.Drawing.Size(160, 22);
			this.FileMenuItem_Print.Text = "Print(&P)";
			this.FileMenuItem_Print.Click += new System.EventHandler(this.FileMenuItem_Print_Click);
			// 
			// FileMenuItem_PrintView
			// 
			this.FileMenuItem_PrintView.Name = "FileMenuItem_PrintView";
			this.FileMenuItem_PrintView.Size = new System.Drawing.Size(160, 22);
			this.FileMenuItem_PrintView.Text = "PrintPreview(&V)";
			this.FileMenuItem_PrintView.Click += new System.EventHandler(this.FileMenuItem_PrintView_Click);
			// 
			// FileMenuItem_PrintSet
			// 
			this.FileMenuItem_PrintSet.Name = "FileMenuItem_PrintSet";
			this.FileMenuItem_PrintSet.Size = new System.Drawing.Size(160, 22);
			this.FileMenuItem_PrintSet.Text = "PrintSetup(&S)";
			this.FileMenuItem_PrintSet.Click += new System.EventHandler(this.FileMenuItem_PrintSet_Click);
			// 
			// FileMenuItem_PageSet
			// 
			this.FileMenuItem_PageSet.Name = "FileMenuItem_PageSet";
			this.FileMenuItem_PageSet.Size = new System.Drawing.Size(160, 22);
			this.FileMenuItem_PageSet.Text = "PageSetup";
			this.FileMenuItem_PageSet.Click += new System.EventHandler(this.FileMenuItem_PageSet_Click);
			// 
			// 高级AToolStripMenuItem
			// 
			this.高级AToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询SToolStripMenuItem,
            this.储存文件夹ToolStripMenuItem,
            this.选项OToolStripMenuItem});
			this.高级AToolStripMenuItem.Name = "高级AToolStripMenuItem";
			this.高级AToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
			this.高级AToolStripMenuItem.Text = "Advanced(&A)";
			// 
			// 查询SToolStripMenuItem
			// 
			this.查询SToolStripMenuItem.Name = "查询SToolStripMenuItem";
			this.查询SToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.查询SToolStripMenuItem.Text = "Search(&S)";
			this.查询SToolStripMenuItem.Click += new System.EventHandler(this.查询SToolStripMenuItem_Click);
			// 
			// 储存文件夹ToolStripMenuItem
			// 
			this.储存文件夹ToolStripMenuItem.Name = "储存文件夹ToolStripMenuItem";
			this.储存文件夹ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.储存文件夹ToolStripMenuItem.Text = "Saved Folder(&D)";
			this.储存文件夹ToolStripMenuItem.Click += new System.EventHandler(this.储存文件夹ToolStripMenuItem_Click);
			// 
			// 选项OToolStripMenuItem
			// 
			this.选项OToolStripMenuItem.Name = "选项OToolStripMenuItem";
			this.选项OToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
			this.选项OToolStripMenuItem.Text = "Options(&O)";
			this.选项OToolStripMenuItem.Click += new System.EventHandler(this.选项OToolStripMenuItem_Click);
			// 
			// 帮组HToolStripMenuItem
			// 
			this.帮组HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.About});
			this.帮组HToolStripMenuItem.Name = "帮组HToolStripMenuItem";
			this.帮组HToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
			this.帮组HToolStripMenuItem.Text = "Help(&H)";
			// 
			// About
			// 
			this.About.Name = "About";
			this.About.Size = new System.Drawing.Size(118, 22);
			this.About.Text = "About(&A)";
			this.About.Click += new System.EventHandler(this.About_Click);
			// 
			// 选择视频源ToolStripMenuItem
			// 
			this.选择视频源ToolStripMenuItem.Name = "选择视频源ToolStripMenuItem";
			this.选择视频源ToolStripMenuItem.Size = new System.Drawing.Size(113, 20);
			this.选择视频源ToolStripMenuItem.Text = "Choose Device(&S)";
			this.选择视频源ToolStripMenuItem.Click += new System.EventHandler(this.选择视频源ToolStripMenuItem_Click);
			// 
			// panel_Viedo
			// 
			this.panel_Viedo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel_Viedo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Viedo.Controls.Add(this.picSplit);
			this.panel_Viedo.Controls.Add(this.pictureBox4);
			this.panel_Viedo.Controls.Add(this.pictureBox3);
			this.panel_Viedo.Controls.Add(this.pictureBox2);
			this.panel_Viedo.Controls.Add(this.pictureBox1);
			this.panel_Viedo.Controls.Add(this.btSplit);
			this.panel_Viedo.Controls.Add(this.pictureBoxShow);
			this.panel_Viedo.Controls.Add(this.btnShow);
			this.panel_Viedo.Controls.Add(this.btnShnapShot);
			this.panel_Viedo.Controls.Add(this.btnForm2);
			this.panel_Viedo.Location = new System.Drawing.Point(0, 27);
			this.panel_Viedo.Name = "panel_Viedo";
			this.panel_Viedo.Size = new System.Drawing.Size(680, 550);
			this.panel_Viedo.TabIndex = 7;
			// 
			// picSplit
			// 
			this.picSplit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picSplit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picSplit.Location = new System.Drawing.Point(178, 153);
			this.picSplit.Name = "picSplit";
			this.picSplit.Size = new System.Drawing.Size(320, 240);
			this.picSplit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picSplit.TabIndex = 8;
			this.picSplit.TabStop = false;
			this.picSplit.Visible = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox4.Location = new System.Drawing.Point(339, 293);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(320, 240);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 7;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Visible = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox3.Location = new System.Drawing.Point(19, 293);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(320, 240);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 6;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Location = new System.Drawing.Point(339, 53);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(320, 240);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(17, 53);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(320, 240);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// btSplit
			// 
			this.btSplit.Location = new System.Drawing.Point(432, 9);
			this.btSplit.Name = "btSplit";
			this.btSplit.Size = new System.Drawing.Size(110, 30);
			this.btSplit.TabIndex = 3;
			this.btSplit.Text = "Four screen";
			this.btSplit.Click += new System.EventHandler(this.btSplit_Click);
			// 
			// panel_Info
			// 
			this.panel_Info.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_Info.Controls.Add(this.groupBox3);
			this.panel_Info.Controls.Add(this.groupBox4);
			this.panel_Info.Controls.Add(this.group);
			this.panel_Info.Controls.Add(this.groupBox6);
			this.panel_Info.Controls.Add(this.groupBox2);
			this.panel_Info.Controls.Add(this.groupBox1);
			this.panel_Info.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel_Info.Location = new System.Drawing.Point(686, 24);
			this.panel_Info.Name = "panel_Info";
			this.panel_Info.Size = new System.Drawing.Size(330, 712);
			this.panel_Info.TabIndex = 8;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rtxtRx);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox3.Location = new System.Drawing.Point(0, 603);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(326, 105);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Rx ";
			// 
			// rtxtRx
			// 
			this.rtxtRx.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.rtxtRx.Location = new System.Drawing.Point(10, 22);
			this.rtxtRx.MaxLength = 255;
			this.rtxtRx.Name = "rtxtRx";
			this.rtxtRx.Size = new System.Drawing.Size(307, 65);
			this.rtxtRx.TabIndex = 0;
			this.rtxtRx.Text = "";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rtxtDiagnoses);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox4.Location = new System.Drawing.Point(0, 504);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(326, 93);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Diagnoses";
			// 
			// rtxtDiagnoses
			// 
			this.rtxtDiagnoses.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.rtxtDiagnoses.Location = new System.Drawing.Point(10, 22);
			this.rtxtDiagnoses.MaxLength = 255;
			this.rtxtDiagnoses.Name = "rtxtDiagnoses";
			this.rtxtDiagnoses.Size = new System.Drawing.Size(307, 65);
			this.rtxtDiagnoses.TabIndex = 0;
			this.rtxtDiagnoses.Text = "";
			// 
			// group
			// 
			this.group.Controls.Add(this.rtxtStatement);
			this.group.Dock = System.Windows.Forms.DockStyle.Top;
			this.group.Location = new System.Drawing.Point(0, 410);
			this.group.Name = "group";
			this.group.Size = new System.Drawing.Size(326, 94);
			this.group.TabIndex = 3;
			this.group.TabStop = false;
			this.group.Text = "Patient\'s Statement";
			// 
			// rtxtStatement
			// 
			this.rtxtStatement.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.rtxtStatement.Location = new System.Drawing.Point(9, 22);
			this.rtxtStatement.MaxLength = 255;
			this.rtxtStatement.Name = "rtxtStatement";
			this.rtxtStatement.Size = new System.Drawing.Size(307, 65);
			this.rtxtStatement.TabIndex = 0;
			this.rtxtStatement.Text = "";
			this.rtxtStatement.TextChanged += new System.EventHandler(this.rtxtStatement_TextChanged);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.txtDoctor);
			this.groupBox6.Controls.Add(this.txtReason);
			this.groupBox6.Controls.Add(this.txtExam);
			this.groupBox6.Controls.Add(this.txtSort);
			this.groupBox6.Controls.Add(this.combType);
			this.groupBox6.Controls.Add(this.dtVisitTime);
			this.groupBox6.Controls.Add(this.label15);
			this.groupBox6.Controls.Add(this.label16);
			this.groupBox6.Controls.Add(this.label17);
			this.groupBox6.Controls.Add(this.label12);
			this.groupBox6.Controls.Add(this.label13);
			this.groupBox6.Controls.Add(this.label14);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox6.Location = new System.Drawing.Point(0, 274);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(326, 136);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Clinical Data";
			// 
			// txtDoctor
			// 
			this.txtDoctor.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtDoctor.Location = new System.Drawing.Point(271, 103);
			this.txtDoctor.MaxLength = 20;
			this.txtDoctor.Name = "txtDoctor";
			this.txtDoctor.Size = new System.Drawing.Size(52, 23);
			this.txtDoctor.TabIndex = 5;
			// 
			// txtReason
			// 
			this.txtReason.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtReason.Location = new System.Drawing.Point(75, 103);
			this.txtReason.MaxLength = 20;
			this.txtReason.Name = "txtReason";
			this.txtReason.Size = new System.Drawing.Size(73, 23);
			this.txtReason.TabIndex = 4;
			// 
			// txtExam
			// 
			this.txtExam.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtExam.Location = new System.Drawing.Point(120, 74);
			this.txtExam.MaxLength = 50;
			this.txtExam.Name = "txtExam";
			this.txtExam.Size = new System.Drawing.Size(241, 23);
			this.txtExam.TabIndex = 3;
			// 
			// txtSort
			// 
			this.txtSort.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtSort.Location = new System.Drawing.Point(104, 45);
			this.txtSort.MaxLength = 50;
			this.txtSort.Name = "txtSort";
			this.txtSort.Size = new System.Drawing.Size(212, 23);
			this.txtSort.TabIndex = 2;
			// 
			// combType
			// 
			this.combType.FormattingEnabled = true;
			this.combType.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.combType.Items.AddRange(new object[] {
            "First",
            "Vist1",
            "Vist2",
            "Vist3",
            "Vist4",
            "Vist5",
            "Vist6",
            "Vist7",
            "Vist8",
            "Vist9"});
			this.combType.Location = new System.Drawing.Point(255, 16);
			this.combType.Name = "combType";
			this.combType.Size = new System.Drawing.Size(61, 22);
			this.combType.TabIndex = 1;
			this.combType.Text = "First";
			// 
			// dtVisitTime
			// 
			this.dtVisitTime.Location = new System.Drawing.Point(88, 16);
			this.dtVisitTime.Name = "dtVisitTime";
			this.dtVisitTime.Size = new System.Drawing.Size(121, 23);
			this.dtVisitTime.TabIndex = 0;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(150, 106);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(133, 14);
			this.label15.TabIndex = 12;
			this.label15.Text = "Doctor in Charge：";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 77);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(126, 14);
			this.label16.TabIndex = 11;
			this.label16.Text = "Exam Prohibited：";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(208, 20);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(49, 14);
			this.label17.TabIndex = 10;
			this.label17.Text = "Sort：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 106);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(70, 14);
			this.label12.TabIndex = 9;
			this.label12.Text = "Reasons：";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(112, 14);
			this.label13.TabIndex = 8;
			this.label13.Text = "Hyper History：";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(91, 14);
			this.label14.TabIndex = 7;
			this.label14.Text = "Visit Time：";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkManual);
			this.groupBox2.Controls.Add(this.txtRecordNo);
			this.groupBox2.Controls.Add(this.txtPostcode);
			this.groupBox2.Controls.Add(this.txtCellPhone);
			this.groupBox2.Controls.Add(this.combSex);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtAddress);
			this.groupBox2.Controls.Add(this.txtEMail);
			this.groupBox2.Controls.Add(this.txtHomePhone);
			this.groupBox2.Controls.Add(this.txtInsurNo);
			this.groupBox2.Controls.Add(this.txtAge);
			this.groupBox2.Controls.Add(this.txtName);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(0, 48);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(326, 226);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Patient Data";
			// 
			// chkManual
			// 
			this.chkManual.AutoSize = true;
			this.chkManual.Location = new System.Drawing.Point(219, 18);
			this.chkManual.Name = "chkManual";
			this.chkManual.Size = new System.Drawing.Size(68, 18);
			this.chkManual.TabIndex = 23;
			this.chkManual.Text = "Manual";
			this.chkManual.UseVisualStyleBackColor = true;
			this.chkManual.CheckedChanged += new System.EventHandler(this.chkManual_CheckedChanged);
			// 
			// txtRecordNo
			// 
			this.txtRecordNo.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtRecordNo.Location = new System.Drawing.Point(75, 16);
			this.txtRecordNo.MaxLength = 20;
			this.txtRecordNo.Name = "txtRecordNo";
			this.txtRecordNo.ReadOnly = true;
			this.txtRecordNo.Size = new System.Drawing.Size(134, 23);
			this.txtRecordNo.TabIndex = 22;
			this.txtRecordNo.Leave += new System.EventHandler(this.txtRecordNo_LostFocus);
			// 
			// txtPostcode
			// 
			this.txtPostcode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtPostcode.Location = new System.Drawing.Point(255, 161);
			this.txtPostcode.MaxLength = 10;
			this.txtPostcode.Name = "txtPostcode";
			this.txtPostcode.Size = new System.Drawing.Size(61, 23);
			this.txtPostcode.TabIndex = 7;
			// 
			// txtCellPhone
			// 
			this.txtCellPhone.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtCellPhone.Location = new System.Drawing.Point(255, 132);
			this.txtCellPhone.MaxLength = 20;
			this.txtCellPhone.Name = "txtCellPhone";
			this.txtCellPhone.Size = new System.Drawing.Size(62, 23);
			this.txtCellPhone.TabIndex = 5;
			// 
			// combSex
			// 
			this.combSex.FormattingEnabled = true;
			this.combSex.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.combSex.Items.AddRange(new object[] {
            "Male",
            "Female",
            "？"});
			this.combSex.Location = new System.Drawing.Point(220, 74);
			this.combSex.Name = "combSex";
			this.combSex.Size = new System.Drawing.Size(97, 22);
			this.combSex.TabIndex = 2;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(180, 164);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(77, 14);
			this.label11.TabIndex = 21;
			this.label11.Text = "PostCode：";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(179, 135);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(91, 14);
			this.label10.TabIndex = 20;
			this.label10.Text = "Cell Phone：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(180, 77);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(42, 14);
			this.label9.TabIndex = 19;
			this.label9.Text = "Sex：";
			// 
			// txtAddress
			// 
			this.txtAddress.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtAddress.Location = new System.Drawing.Point(104, 190);
			this.txtAddress.MaxLength = 50;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(212, 23);
			this.txtAddress.TabIndex = 8;
			// 
			// txtEMail
			// 
			this.txtEMail.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtEMail.Location = new System.Drawing.Point(74, 161);
			this.txtEMail.MaxLength = 30;
			this.txtEMail.Name = "txtEMail";
			this.txtEMail.Size = new System.Drawing.Size(100, 23);
			this.txtEMail.TabIndex = 6;
			// 
			// txtHomePhone
			// 
			this.txtHomePhone.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtHomePhone.Location = new System.Drawing.Point(88, 132);
			this.txtHomePhone.MaxLength = 20;
			this.txtHomePhone.Name = "txtHomePhone";
			this.txtHomePhone.Size = new System.Drawing.Size(85, 23);
			this.txtHomePhone.TabIndex = 4;
			// 
			// txtInsurNo
			// 
			this.txtInsurNo.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtInsurNo.Location = new System.Drawing.Point(75, 103);
			this.txtInsurNo.MaxLength = 30;
			this.txtInsurNo.Name = "txtInsurNo";
			this.txtInsurNo.Size = new System.Drawing.Size(241, 23);
			this.txtInsurNo.TabIndex = 3;
			// 
			// txtAge
			// 
			this.txtAge.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtAge.Location = new System.Drawing.Point(75, 74);
			this.txtAge.MaxLength = 6;
			this.txtAge.Name = "txtAge";
			this.txtAge.Size = new System.Drawing.Size(99, 23);
			this.txtAge.TabIndex = 1;
			// 
			// txtName
			// 
			this.txtName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
			this.txtName.Location = new System.Drawing.Point(75, 45);
			this.txtName.MaxLength = 20;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(135, 23);
			this.txtName.TabIndex = 0;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(7, 193);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 14);
			this.label8.TabIndex = 9;
			this.label8.Text = "Mailing Add：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(7, 164);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 14);
			this.label7.TabIndex = 8;
			this.label7.Text = "E-ｍail:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 135);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(91, 14);
			this.label6.TabIndex = 7;
			this.label6.Text = "Home Phone：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 106);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 14);
			this.label5.TabIndex = 6;
			this.label5.Text = "Insur：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 77);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 14);
			this.label4.TabIndex = 5;
			this.label4.Text = "Age：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "Name：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(84, 14);
			this.label1.TabIndex = 2;
			this.label1.Text = "Record No：";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btSave);
			this.groupBox1.Controls.Add(this.btNew);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(326, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// btSave
			// 
			this.btSave.Location = new System.Drawing.Point(203, 12);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(85, 29);
			this.btSave.TabIndex = 1;
			this.btSave.Text = "Save";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			this.btSave.LostFocus += new System.EventHandler(this.btSave_LostFocus);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(50, 12);
			this.btNew.Name = "btNew";
			this.btNew.Size = new System.Drawing.Size(82, 29);
			this.btNew.TabIndex = 0;
			this.btNew.Text = "New ";
			this.btNew.UseVisualStyleBackColor = true;
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// panel_preview
			// 
			this.panel_preview.AutoScroll = true;
			this.panel_preview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.panel_preview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel_preview.Controls.Add(this.chkPre7);
			this.panel_preview.Controls.Add(this.chkPre6);
			this.panel_preview.Controls.Add(this.chkPre5);
			this.panel_preview.Controls.Add(this.chkPre4);
			this.panel_preview.Controls.Add(this.chkPre3);
			this.panel_preview.Controls.Add(this.chkPre2);
			this.panel_preview.Controls.Add(this.chkPre1);
			this.panel_preview.Controls.Add(this.chkPre0);
			this.panel_preview.Controls.Add(this.picpre7);
			this.panel_preview.Controls.Add(this.picpre6);
			this.panel_preview.Controls.Add(this.picpre5);
			this.panel_preview.Controls.Add(this.picpre4);
			this.panel_preview.Controls.Add(this.picpre3);
			this.panel_preview.Controls.Add(this.picpre2);
			this.panel_preview.Controls.Add(this.picpre1);
			this.panel_preview.Controls.Add(this.picpre0);
			this.panel_preview.Location = new System.Drawing.Point(0, 583);
			this.panel_preview.Name = "panel_preview";
			this.panel_preview.Size = new System.Drawing.Size(686, 153);
			this.panel_preview.TabIndex = 9;
			// 
			// chkPre7
			// 
			this.chkPre7.AutoSize = true;
			this.chkPre7.Enabled = false;
			this.chkPre7.Location = new System.Drawing.Point(604, 99);
			this.chkPre7.Name = "chkPre7";
			this.chkPre7.Size = new System.Drawing.Size(15, 14);
			this.chkPre7.TabIndex = 7;
			this.chkPre7.UseVisualStyleBackColor = true;
			// 
			// chkPre6
			// 
			this.chkPre6.AutoSize = true;
			this.chkPre6.Enabled = false;
			this.chkPre6.Location = new System.Drawing.Point(518, 99);
			this.chkPre6.Name = "chkPre6";
			this.chkPre6.Size = new System.Drawing.Size(15, 14);
			this.chkPre6.TabIndex = 6;
			this.chkPre6.UseVisualStyleBackColor = true;
			// 
			// chkPre5
			// 
			this.chkPre5.AutoSize = true;
			this.chkPre5.Enabled = false;
			this.chkPre5.Location = new System.Drawing.Point(432, 99);
			this.chkPre5.Name = "chkPre5";
			this.chkPre5.Size = new System.Drawing.Size(15, 14);
			this.chkPre5.TabIndex = 5;
			this.chkPre5.UseVisualStyleBackColor = true;
			// 
			// chkPre4
			// 
			this.chkPre4.AutoSize = true;
			this.chkPre4.Enabled = false;
			this.chkPre4.Location = new System.Drawing.Point(346, 99);
			this.chkPre4.Name = "chkPre4";
			this.chkPre4.Size = new System.Drawing.Size(15, 14);
			this.chkPre4.TabIndex = 4;
			this.chkPre4.UseVisualStyleBackColor = true;
			// 
			// chkPre3
			// 
			this.chkPre3.AutoSize = true;
			this.chkPre3.Enabled = false;
			this.chkPre3.Location = new System.Drawing.Point(260, 99);
			this.chkPre3.Name = "chkPre3";
			this.chkPre3.Size = new System.Drawing.Size(15, 14);
			this.chkPre3.TabIndex = 3;
			this.chkPre3.UseVisualStyleBackColor = true;
			// 
			// chkPre2
			// 
			this.chkPre2.AutoSize = true;
			this.chkPre2.Enabled = false;
			this.chkPre2.Location = new System.Drawing.Point(175, 99);
			this.chkPre2.Name = "chkPre2";
			this.chkPre2.Size = new System.Drawing.Size(15, 14);
			this.chkPre2.TabIndex = 2;
			this.chkPre2.UseVisualStyleBackColor = true;
			// 
			// chkPre1
			// 
			this.chkPre1.AutoSize = true;
			this.chkPre1.Enabled = false;
			this.chkPre1.Location = new System.Drawing.Point(89, 99);
			this.chkPre1.Name = "chkPre1";
			this.chkPre1.Size = new System.Drawing.Size(15, 14);
			this.chkPre1.TabIndex = 1;
			this.chkPre1.UseVisualStyleBackColor = true;
			// 
			// chkPre0
			// 
			this.chkPre0.AutoSize = true;
			this.chkPre0.Enabled = false;
			this.chkPre0.Location = new System.Drawing.Point(10, 99);
			this.chkPre0.Name = "chkPre0";
			this.chkPre0.Size = new System.Drawing.Size(15, 14);
			this.chkPre0.TabIndex = 0;
			this.chkPre0.UseVisualStyleBackColor = true;
			// 
			// picpre7
			// 
			this.picpre7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre7.BackgroundImage")));
			this.picpre7.Location = new System.Drawing.Point(594, 33);
			this.picpre7.Name = "picpre7";
			this.picpre7.Size = new System.Drawing.Size(80, 60);
			this.picpre7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre7.TabIndex = 12;
			this.picpre7.TabStop = false;
			this.picpre7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre7_MouseClick);
			// 
			// picpre6
			// 
			this.picpre6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre6.BackgroundImage")));
			this.picpre6.Location = new System.Drawing.Point(510, 33);
			this.picpre6.Name = "picpre6";
			this.picpre6.Size = new System.Drawing.Size(80, 60);
			this.picpre6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre6.TabIndex = 11;
			this.picpre6.TabStop = false;
			this.picpre6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre6_MouseClick);
			// 
			// picpre5
			// 
			this.picpre5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre5.BackgroundImage")));
			this.picpre5.Location = new System.Drawing.Point(426, 33);
			this.picpre5.Name = "picpre5";
			this.picpre5.Size = new System.Drawing.Size(80, 60);
			this.picpre5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre5.TabIndex = 10;
			this.picpre5.TabStop = false;
			this.picpre5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre5_MouseClick);
			// 
			// picpre4
			// 
			this.picpre4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre4.BackgroundImage")));
			this.picpre4.Location = new System.Drawing.Point(341, 33);
			this.picpre4.Name = "picpre4";
			this.picpre4.Size = new System.Drawing.Size(80, 60);
			this.picpre4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre4.TabIndex = 9;
			this.picpre4.TabStop = false;
			this.picpre4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre4_MouseClick);
			// 
			// picpre3
			// 
			this.picpre3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre3.BackgroundImage")));
			this.picpre3.Location = new System.Drawing.Point(256, 33);
			this.picpre3.Name = "picpre3";
			this.picpre3.Size = new System.Drawing.Size(80, 60);
			this.picpre3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre3.TabIndex = 8;
			this.picpre3.TabStop = false;
			this.picpre3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre3_MouseClick);
			// 
			// picpre2
			// 
			this.picpre2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre2.BackgroundImage")));
			this.picpre2.Location = new System.Drawing.Point(171, 33);
			this.picpre2.Name = "picpre2";
			this.picpre2.Size = new System.Drawing.Size(80, 60);
			this.picpre2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre2.TabIndex = 7;
			this.picpre2.TabStop = false;
			this.picpre2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre2_MouseClick);
			// 
			// picpre1
			// 
			this.picpre1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picpre1.BackgroundImage")));
			this.picpre1.Location = new System.Drawing.Point(87, 33);
			this.picpre1.Name = "picpre1";
			this.picpre1.Size = new System.Drawing.Size(80, 60);
			this.picpre1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picpre1.TabIndex = 6;
			this.picpre1.TabStop = false;
			this.picpre1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpre1_MouseClick);
			// 
			// timer_SnapShot
			// 
			this.timer_SnapShot.Enabled = true;
			this.timer_SnapShot.Interval = 500;
			this.timer_SnapShot.Tick += new System.EventHandler(this.timer_SnapShot_Tick);
			// 
			// FrMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.panel_preview);
			this.Controls.Add(this.panel_Info);
			this.Controls.Add(this.panel_Viedo);
			this.Controls.Add(this.Mainmenu);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.MainMenuStrip = this.Mainmenu;
			this.MaximizeBox = false;
			this.Name = "FrMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bluecrest Electronic Patient\'s Record (Dental) System";
			this.Load += new System.EventHandler(this.FrMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre0)).EndInit();
			this.Mainmenu.ResumeLayout(false);
			this.Mainmenu.PerformLayout();
			this.panel_Viedo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSplit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.panel_Info.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.group.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.panel_preview.ResumeLayout(false);
			this.panel_preview.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picpre7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picpre1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the form on the single-threaded apartment thread that the STAThread attribute
			// asks for, which Windows Forms dialogs such as OpenFileDialog need.
			Application.Run(new FrMain());
		}

		private void btnShow_Click(object sender, System.EventArgs e)
		{
			// Any current capture is unloaded before capture starts again into the full-size
			// pictureBoxShow; an exception from Initialize only shows its message.
			VC.UnLoad();
			try
			{
				VC.Initialize(pictureBoxShow, pictureBoxShow.Width, pictureBoxShow.Height);

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}


		}


		private void btnForm2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens FrSencond as a modeless window. The designer hides btnForm2, so this runs
				// only if the button is made visible.
				FrSencond test = new FrSencond();
				test.Show();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnShnapShot_Click(object sender, System.EventArgs e)
		{
			VC.CopyToClipBorad();
			// Four-screen mode is read from the button caption, which btSplit_Click sets to "One
			// screen" while the tiles show; a change to either caption string has to be made in
			// both places.
			Boolean bSplit = btSplit.Text == "One screen";
			if (bSplit)
			{
				quadrant += 1;
				// quadrant cycles 1, 2, 3, 4, 1, and so on, so each capture fills the next one in
				// turn.
				if (quadrant == 5) quadrant = 1;
				// The captured photo fills the current tile, and the next tile is hidden so the
				// live picSplit box can move onto its spot. For example, after quadrant 2 the
				// photo is in pictureBox2 and live video sits where pictureBox3 was.
				switch (quadrant)
				{
					case 1:
						pictureBox1.Visible = true;
						pictureBox1.Image = VC.getCaptureImage();
						pictureBox2.Visible = false;
						picSplit.Location = pictureBox2.Location;
						break;
					case 2:
						pictureBox2.Visible = true;
						pictureBox2.Image = VC.getCaptureImage();
						pictureBox3.Visible = false;
						picSplit.Location = pictureBox3.Location;
						break;
					case 3:
						pictureBox3.Visible = true;
						pictureBox3.Image = VC.getCaptureImage();
						pictureBox4.Visible = false;
						picSplit.Location = pictureBox4.Location;
						break;
					case 4:
						pictureBox4.Visible = true;
						pictureBox4.Image = VC.getCaptureImage();
						pictureBox1.Visible = false;
						picSplit.Location = pictureBox1.Location;
						break;
				}

			}
			// Each call fills exactly one slot: the chain picks the first empty fixed slot, and
			// the return at the end leaves the loop. The loop repeats only through continue, when
			// an extra index already has a file.
			while (true)
			{
				if (picpre0.Image == null)
				{
					picpre0.Image = VC.getCaptureImage();
					chkPre0.Enabled = true;
					chkPre0.Checked = true;
					// The slot index is part of the file name, so the search menu puts this photo
					// back into the same slot.
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_0.jpg");
				}
				else if (picpre1.Image == null)
				{
					picpre1.Image = VC.getCaptureImage();
					chkPre1.Enabled = true;
					chkPre1.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_1.jpg");
				}
				else if (picpre2.Image == null)
				{
					picpre2.Image = VC.getCaptureImage();
					chkPre2.Enabled = true;
					chkPre2.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_2.jpg");
				}
				else if (picpre3.Image == null)
				{
					picpre3.Image = VC.getCaptureImage();
					chkPre3.Enabled = true;
					chkPre3.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_3.jpg");
				}
				else if (picpre4.Image == null)
				{
					picpre4.Image = VC.getCaptureImage();
					chkPre4.Enabled = true;
					chkPre4.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_4.jpg");
				}
				else if (picpre5.Image == null)
				{
					picpre5.Image = VC.getCaptureImage();
					chkPre5.Enabled = true;
					chkPre5.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_5.jpg");
				}
				else if (picpre6.Image == null)
				{
					picpre6.Image = VC.getCaptureImage();
					chkPre6.Enabled = true;
					chkPre6.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_6.jpg");

				}
				else if (picpre7.Image == null)
				{
					picpre7.Image = VC.getCaptureImage();
					chkPre7.Enabled = true;
					chkPre7.Checked = true;
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_7.jpg");
				}
				else if (File.Exists(strImagePath + "/" + txtRecordNo.Text + "_" + picNum.ToString() + ".jpg"))
				{
					picNum++;
					continue;
				}
				else
				{
					// The new box is placed right of picpre7 in steps of 85 units, 80 wide plus a
					// gap of 5: index 8 at picpre7.Right + 5, index 9 at picpre7.Right + 90.
					pic[picNum] = new PictureBox();
					// The name holds the index, which pic_MouseClick uses to rebuild this photo's
					// file name.
					pic[picNum].Name = picNum.ToString();
					pic[picNum].BackgroundImage = picpre0.BackgroundImage;
					pic[picNum].Visible = true;
					pic[picNum].Top = picpre0.Top;
					if (picNum == 8)
						pic[picNum].Left = picpre7.Right + 5;
					else
						pic[picNum].Left = picpre7.Right + 5 + (picNum - 8) * 85;
					pic[picNum].SizeMode = PictureBoxSizeMode.StretchImage;

					panel_preview.Controls.Add(pic[picNum]);
					pic[picNum].Size = new System.Drawing.Size(80, 60);
					pic[picNum].Image = VC.getCaptureImage();
					// All extra boxes share pic_MouseClick, which finds its box through the
					// sender.
					pic[picNum].MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_MouseClick);
					pic[picNum].Show();


					chk[picNum] = new CheckBox();
					chk[picNum].Visible = true;
					// The check box sits on the same row as the fixed check boxes, 3 units right
					// of its photo's left edge.
					chk[picNum].Top = chkPre0.Top;
					chk[picNum].Left = pic[picNum].Left + 3;
					chk[picNum].AutoSize = true;
					chk[picNum].Checked = true;
					// Saved under picNum before the increment below, so the box, its check box and
					// its file all carry the same index.
					VC.SaveToDIB(strImagePath + "/" + txtRecordNo.Text + "_" + picNum.ToString() + ".jpg");
					panel_preview.Controls.Add(chk[picNum]);
					chk[picNum].Show();
					picNum++;

				}
				return;
			}
		}

		private void About_Click(object sender, System.EventArgs e)
		{
			FrAbout f1 = new FrAbout();
			f1.ShowDialog();
		}

		/// <summary>
		/// InitRecord runs first to give the form a fresh record number. The first baseInfo row
		/// then supplies the company name in field 0 and the image folder in field 1.
		/// </summary>
		private void FrMain_Load(object sender, System.EventArgs e)
		{
			InitRecord();
			this.OpenDB("select * from baseInfo");
			strCompanyName = PatientRS.Fields[0].Value.ToString().Trim();
			strImagePath = PatientRS.Fields[1].Value.ToString().Trim();
			this.CloseDB();

			// An empty folder setting means temp under the startup folder.
			if (strImagePath == "") 
				strImagePath = Application.StartupPath + "/temp";
			// If the folder can't be created, a message is shown and the default temp folder is
			// created and used for this run instead.
			if (!Directory.Exists(strImagePath))
			{
				try
				{
					Directory.CreateDirectory(strImagePath);
				}
				catch
				{

					MessageBox.Show("Can't find the path：" + strImagePath + "。Please check the path。System will use the default path：" + Application.StartupPath + "/temp");
					strImagePath = Application.StartupPath + "/temp";
					Directory.CreateDirectory(strImagePath);
				}
			}

		}

		/// <summary>
		/// Builds a 14-digit number from local time down to the second, with a four-digit year and
		/// then two digits each; two calls within the same second return the same number.
		/// </summary>
		private string getRecordNo()
		{
			// Each part is zero padded, so different times give different numbers.
			return System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Left click opens the photo in Frpreview. Right click asks to clear a filled slot; on an
		/// empty slot it loads a chosen file and writes it out as this slot's photo.
		/// </summary>
		private void picpre0_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre0.Image != null) new Frpreview(picpre0.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre0.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Clearing only empties the slot and disables its check box; the file on
						// disk stays, so a later search loads it again.
						picpre0.Image = null;
						chkPre0.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						// Image.FromFile keeps the chosen file open for as long as this image is
						// in use.
						picpre0.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre0.Enabled = true;
						chkPre0.Checked = true;
						// Written under this slot's name, so the loaded file becomes part of the
						// record and printing includes it while it is ticked.
						picpre0.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_0.jpg");
					}
					fd.Dispose();
				}

			}

		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 1 and its file ending _1.jpg.
		/// </summary>
		private void picpre1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre1.Image != null) new Frpreview(picpre1.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre1.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre1.Image = null;
						chkPre1.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre1.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre1.Enabled = true;
						chkPre1.Checked = true;
						picpre1.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_1.jpg");
					}
					fd.Dispose();
				}
			}
		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 2 and its file ending _2.jpg.
		/// </summary>
		private void picpre2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre2.Image != null) new Frpreview(picpre2.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre2.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre2.Image = null;
						chkPre2.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre2.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre2.Enabled = true;
						chkPre2.Checked = true;
						picpre2.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_2.jpg");
					}
					fd.Dispose();
				}
			}
		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 3 and its file ending _3.jpg.
		/// </summary>
		private void picpre3_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre3.Image != null) new Frpreview(picpre3.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre3.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre3.Image = null;
						chkPre3.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre3.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre3.Enabled = true;
						chkPre3.Checked = true;
						picpre3.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_3.jpg");
					}
					fd.Dispose();
				}
			}
		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 4 and its file ending _4.jpg.
		/// </summary>
		private void picpre4_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre4.Image != null) new Frpreview(picpre4.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre4.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre4.Image = null;
						chkPre4.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre4.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre4.Enabled = true;
						chkPre4.Checked = true;
						picpre4.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_4.jpg");
					}
					fd.Dispose();
				}
			}
		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 5 and its file ending _5.jpg.
		/// </summary>
		private void picpre5_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre5.Image != null) new Frpreview(picpre5.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre5.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre5.Image = null;
						chkPre5.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre5.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre5.Enabled = true;
						chkPre5.Checked = true;
						picpre5.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_5.jpg");
					}
					fd.Dispose();
				}
			}
		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 6 and its file ending _6.jpg.
		/// </summary>
		private void picpre6_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre6.Image != null) new Frpreview(picpre6.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre6.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre6.Image = null;
						chkPre6.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre6.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre6.Enabled = true;
						chkPre6.Checked = true;
						picpre6.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_6.jpg");
					}
					fd.Dispose();
				}
			}
		}

		/// <summary>
		/// Same behavior as picpre0_MouseClick, for slot 7 and its file ending _7.jpg.
		/// </summary>
		private void picpre7_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (picpre7.Image != null) new Frpreview(picpre7.Image).ShowDialog();
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (picpre7.Image != null)
				{
					if (MessageBox.Show("Are you sure to delete the Picture？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						picpre7.Image = null;
						chkPre7.Enabled = false;
					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						picpre7.Image = System.Drawing.Image.FromFile(sfileName);
						chkPre7.Enabled = true;
						chkPre7.Checked = true;
						picpre7.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_7.jpg");
					}
					fd.Dispose();
				}
			}
		}

		private void btNew_Click(object sender, EventArgs e)
		{
			// The save prompt appears only while bSave is false, which is its state for each new
			// record until a save succeeds.
			if (bSave == false)
				if (MessageBox.Show("Save the Record？", "Save", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					// saveRecord has to run before InitRecord below, because it reads the fields
					// that InitRecord clears. The result is not checked, so bSave is reset either
					// way.
					this.saveRecord();
				}
			InitRecord();
			bSave = false;
			// Photos are cleared from the screen only; their files stay under the old record
			// number.
			ClearPictureBox();
			



		}

		/// <summary>
		/// Resets every entry field except dtVisitTime and chkManual, and gives a fresh time-based
		/// number even when manual entry is on.
		/// </summary>
		private void InitRecord()
		{
			txtRecordNo.Text = getRecordNo();
			txtAddress.Text = "";
			txtAge.Text = "";
			txtInsurNo.Text = "";
			txtDoctor.Text = ""; 
			txtSort.Text = "";
			txtExam.Text = "";
			txtHomePhone.Text = "";
			txtEMail.Text = "";
			txtCellPhone.Text = ""; 
			txtName.Text = "";
			txtPostcode.Text = "";
			txtReason.Text = "";  
			combSex.SelectedIndex = 0; 
			combType.SelectedIndex = 0; 
			rtxtDiagnoses.Text = ""; 
			rtxtRx.Text = "";  
			rtxtStatement.Text = ""; 
			
				
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			// bSave stays false when saving fails, so the New button still offers to save.
			if (saveRecord()) bSave = true;
		}

		private void btSave_LostFocus(object sender, EventArgs e)
		{
			// Clears the success text that saveRecord put in the caption once the Save button
			// loses focus.
			groupBox1.Text = "";
		}

		/// <summary>
		/// Inserts or updates the row with the current record number and returns true. The only
		/// check is for an empty number; a database exception leaves the method instead of
		/// returning false.
		/// </summary>
		private Boolean saveRecord()
		{
			if (txtRecordNo.Text == "")
			{
				MessageBox.Show("Record No Can't be null！");
				return false;
			}

			// Single quotes in the number are doubled so the value stays inside the SQL string
			// literal.
			this.OpenDB("select * from main where RecordNo = '" + txtRecordNo.Text.Trim().Replace("'", "''") + "'");  
			// No matching row means a new record, so AddNew; otherwise the existing row is edited
			// in place.
			if (this.PatientRS.RecordCount == 0)
			{
				this.PatientRS.AddNew();
			}
			else
			{
				this.PatientRS.Edit();
			}
			// Fields are written by position 0 to 18, so this order has to match the main table's
			// columns and the grid columns that the search menu reads back.
			PatientRS.Fields[0].Value = txtRecordNo.Text.Trim();
			PatientRS.Fields[1].Value = txtName.Text.Trim();
			PatientRS.Fields[2].Value = txtAge.Text.Trim();
			PatientRS.Fields[3].Value = combSex.Text.Trim();
			PatientRS.Fields[4].Value = txtInsurNo.Text.Trim();
			PatientRS.Fields[5].Value = txtHomePhone.Text.Trim();
			PatientRS.Fields[6].Value = txtCellPhone.Text.Trim();
			PatientRS.Fields[7].Value = txtEMail.Text.Trim();
			PatientRS.Fields[8].Value = txtPostcode.Text.Trim();
			PatientRS.Fields[9].Value = txtAddress.Text.Trim();
			// The visit time is stored as the picker's display text, and the search menu sets it
			// back through Text.
			PatientRS.Fields[10].Value = dtVisitTime.Text.Trim();
			PatientRS.Fields[11].Value = combType.Text.Trim();
			PatientRS.Fields[12].Value = txtSort.Text.Trim();
			PatientRS.Fields[13].Value = txtExam.Text.Trim();
			PatientRS.Fields[14].Value = txtReason.Text.Trim();
			PatientRS.Fields[15].Value = txtDoctor.Text.Trim();
			PatientRS.Fields[16].Value = rtxtStatement.Text.Trim();
			PatientRS.Fields[17].Value = rtxtDiagnoses.Text.Trim();
			PatientRS.Fields[18].Value = rtxtRx.Text.Trim();
			this.PatientRS.Update(1, false);
			this.CloseDB();
			// The success text stays in the group caption until the Save button loses focus.
			groupBox1.Text = "Saved succeed";
			return true;
		}


		/// <summary>
		/// Opens data/cyrilio.mdb under the startup folder in the default workspace and a dynaset
		/// over the query. Each call replaces the three shared handles, so every OpenDB needs a
		/// CloseDB before the next one.
		/// </summary>
		private void OpenDB(string SQLstr)
		{
			string dbstr = System.Windows.Forms.Application.StartupPath + "/data/cyrilio.mdb";
			PatientWs = de.Workspaces[0];
			PatientDB = PatientWs.OpenDatabase(dbstr, false, false, ";pwd=DB_PASSWORD");
			// dbDenyWrite keeps other users from changing the selected rows while this recordset
			// is open.
			PatientRS = PatientDB.OpenRecordset(SQLstr, RecordsetTypeEnum.dbOpenDynaset, RecordsetOptionEnum.dbDenyWrite, LockTypeEnum.dbOptimistic);
		}

		/// <summary>
		/// Closes the recordset, then the database, then the workspace, in the reverse of the order
		/// OpenDB opened them.
		/// </summary>
		private void CloseDB()
		{
			this.PatientRS.Close();
			this.PatientDB.Close();
			this.PatientWs.Close();
		}

		/// <summary>
		/// Reads the name fresh from the first baseInfo row, not from the strCompanyName read at
		/// load.
		/// </summary>
		public string getCompanyName()
		{
			OpenDB("select * from baseInfo");
			string strCN = PatientRS.Fields[0].Value.ToString().Trim();
			CloseDB();
			return strCN;
		}

		/// <summary>
		/// Writes the name only to the database; printing keeps using the strCompanyName read in
		/// FrMain_Load.
		/// </summary>
		public Boolean setCompanyName(string companyName)
		{
			try
			{
				OpenDB("select * from baseInfo");
				// Edits the first row the query returns, the same row that the folder setting and
				// FrMain_Load use.
				PatientRS.Edit();
				PatientRS.Fields[0].Value = companyName.Trim();
				PatientRS.Update(1, false);
				CloseDB();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		private void 选项OToolStripMenuItem_Click(object sender, EventArgs e)
		{
			new FrSetCompanyName().ShowDialog();
		}

		/// <summary>
		/// The chosen folder takes effect at once for captures and loading, and is stored as field
		/// 1 of baseInfo for the next start. Files already saved are not moved.
		/// </summary>
		private void 储存文件夹ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fb = new FolderBrowserDialog();
			if (fb.ShowDialog() == DialogResult.OK)
			{
				OpenDB("select * from baseInfo");
				strImagePath = fb.SelectedPath.Trim();
				PatientRS.Edit();
				PatientRS.Fields[1].Value = strImagePath;
				PatientRS.Update(1, false);
				CloseDB();
				MessageBox.Show("The Image Folder Changed to：" + strImagePath);
			}
			else
			{
				MessageBox.Show("The Image Folder still be：" + strImagePath);
			}
			fb.Dispose();
		}

		/// <summary>
		/// On OK, copies cells 0 to 18 of the first selected grid row into the fields, in the same
		/// order that saveRecord writes them, and then reloads the record's photos from disk.
		/// </summary>
		private void 查询SToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrSearchPatient f1 = new FrSearchPatient();
			if (f1.ShowDialog() == DialogResult.OK)
			{
				txtRecordNo.Text = f1.dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
				txtName.Text = f1.dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
				txtAge.Text = f1.dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
				combSex.Text = f1.dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
				txtInsurNo.Text = f1.dataGridView1.SelectedRows[0].Cells[4].Value.ToString();
				txtHomePhone.Text = f1.dataGridView1.SelectedRows[0].Cells[5].Value.ToString();
				txtCellPhone.Text = f1.dataGridView1.SelectedRows[0].Cells[6].Value.ToString();
				txtEMail.Text = f1.dataGridView1.SelectedRows[0].Cells[7].Value.ToString();
				txtPostcode.Text = f1.dataGridView1.SelectedRows[0].Cells[8].Value.ToString();
				txtAddress.Text = f1.dataGridView1.SelectedRows[0].Cells[9].Value.ToString();
				// The stored display text is parsed back into the picker.
				dtVisitTime.Text = f1.dataGridView1.SelectedRows[0].Cells[10].Value.ToString();
				combType.Text = f1.dataGridView1.SelectedRows[0].Cells[11].Value.ToString();
				txtSort.Text = f1.dataGridView1.SelectedRows[0].Cells[12].Value.ToString();
				txtExam.Text = f1.dataGridView1.SelectedRows[0].Cells[13].Value.ToString();
				txtReason.Text = f1.dataGridView1.SelectedRows[0].Cells[14].Value.ToString();
				txtDoctor.Text = f1.dataGridView1.SelectedRows[0].Cells[15].Value.ToString();
				rtxtStatement.Text = f1.dataGridView1.SelectedRows[0].Cells[16].Value.ToString();
				rtxtDiagnoses.Text = f1.dataGridView1.SelectedRows[0].Cells[17].Value.ToString();
				rtxtRx.Text = f1.dataGridView1.SelectedRows[0].Cells[18].Value.ToString();
				// The previous record's photos are cleared first, so none of them stays on this one.
				ClearPictureBox();
				// Photos are found only by file name in the current image folder. Files saved
				// under another folder do not appear.
				// Each file is read into memory, so it stays free for a new capture to overwrite.
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_0.jpg"))
				{
					picpre0.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_0.jpg")));
					chkPre0.Checked = true;
					chkPre0.Enabled = true;
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_1.jpg"))
				{
					picpre1.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_1.jpg")));
					chkPre1.Checked = true;
					chkPre1.Enabled = true; 
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_2.jpg"))
				{
					picpre2.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_2.jpg")));
					chkPre2.Checked = true;
					chkPre2.Enabled = true; 
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_3.jpg"))
				{
					picpre3.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_3.jpg")));
					chkPre3.Checked = true;
					chkPre3.Enabled = true; 
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_4.jpg"))
				{
					picpre4.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_4.jpg")));
					chkPre4.Checked = true;
					chkPre4.Enabled = true; 
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_5.jpg"))
				{
					picpre5.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_5.jpg")));
					chkPre5.Checked = true;
					chkPre5.Enabled = true; 
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_6.jpg"))
				{
					picpre6.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_6.jpg")));
					chkPre6.Checked = true;
					chkPre6.Enabled = true; 
				}
				if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_7.jpg"))
				{
					picpre7.Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_7.jpg")));
					chkPre7.Checked = true;
					chkPre7.Enabled = true; 
				}

				// Extra photos are loaded from index 8 upward and stop at the first missing
				// number, so any file after a gap is not shown.
				int i = 8;
				while (true)
				{
					if (File.Exists(strImagePath + "/" + txtRecordNo.Text.Trim() + "_" + i.ToString() + ".jpg"))
					{
						pic[i] = new PictureBox();
						pic[i].Name = i.ToString();
						// Uses the same background as the fixed slots, so the extra boxes look
						// like them.
						pic[i].BackgroundImage = picpre0.BackgroundImage;
						pic[i].Visible = true;
						pic[i].Top = picpre0.Top;
						if (i == 8)
							pic[i].Left = picpre7.Right + 5;
						else
							pic[i].Left = picpre7.Right + (i - 8) * 85;
						pic[i].SizeMode = PictureBoxSizeMode.StretchImage;
						panel_preview.Controls.Add(pic[i]);
						pic[i].Size = new System.Drawing.Size(80, 60);
						pic[i].Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath + "/" + txtRecordNo.Text.Trim() + "_" + i.ToString() + ".jpg")));
						pic[i].MouseClick += new System.Windows.Forms.MouseEventHandler(this.pic_MouseClick);
						pic[i].Show();
						chk[i] = new CheckBox();
						chk[i].Visible = true;
						chk[i].Top = chkPre0.Top;
						chk[i].Left = pic[i].Left + 3;
						chk[i].AutoSize = true;
						// Each loaded photo starts ticked, so it is printed unless the user clears
						// the tick.
						chk[i].Checked = true;
						panel_preview.Controls.Add(chk[i]);
						chk[i].Show();
						i++;
					}
					else
						break;
				}
			}
		}

		/// <summary>
		/// Called once per printed or previewed page. page and rowsOfImgCanPrint carry progress
		/// from one call to the next, and setting HasMorePages asks for another call.
		/// </summary>
		private void printDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{

			// Text columns are built by writing lines through strWriter into sbTemp, drawing them,
			// and then emptying sbTemp for the next column.
			StringBuilder sbTemp = new StringBuilder();
			StringWriter strWriter = new StringWriter(sbTemp);
			// Continuation pages keep this left margin as the x position for their photos.
			float clearence = e.MarginBounds.Left;
			float topMargin = e.MarginBounds.Top;
			if (ContentFont == null) ContentFont = new Font("宋体", 10);
			int j = 0;
			#region 获得照片集合
			// iList is rebuilt on every PrintPage call, so every page sees the same order. j ends
			// as the number of photos that are both present and ticked.
			if ((picpre0.Image != null) & chkPre0.Checked)
			{
				iList.SetValue(picpre0.Image, j);
				j++;
			}
			if ((picpre1.Image != null) & chkPre1.Checked)
			{
				iList.SetValue(picpre1.Image, j);
				j++;
			}
			if ((picpre2.Image != null) & chkPre2.Checked)
			{
				iList.SetValue(picpre2.Image, j);
				j++;
			}
			if ((picpre3.Image != null) & chkPre3.Checked)
			{
				iList.SetValue(picpre3.Image, j);
				j++;
			}
			if ((picpre4.Image != null) & chkPre4.Checked)
			{
				iList.SetValue(picpre4.Image, j);
				j++;
			}
			if ((picpre5.Image != null) & chkPre5.Checked)
			{
				iList.SetValue(picpre5.Image, j);
				j++;
			}
			if ((picpre6.Image != null) & chkPre6.Checked)
			{
				iList.SetValue(picpre6.Image, j);
				j++;
			}
			if ((picpre7.Image != null) & chkPre7.Checked)
			{
				iList.SetValue(picpre7.Image, j);
				j++;
			}
			// Extra photos follow the fixed slots in index order; indexes without a check box are
			// skipped.
			for (int i = 7; i < pic.Length; i++)
			{
				if (chk[i] == null)
					continue;
				if ((pic[i].Image != null) & chk[i].Checked)
				{
					iList.SetValue(pic[i].Image, j);
					j++;
				}
			}
			#endregion
			#region 第一页打印
			if (page == 1)
			{
				string header;
				header = strCompanyName + "Electronic Patient's Record (Dental)";
				if (this.TitleFont == null) this.TitleFont = new Font("宋体", 18);
				// Centers the title across the full page width. For example, a page 850 wide and a
				// title 450 wide give a left edge of (850 - 450) / 2 = 200.
				clearence = (e.PageBounds.Size.Width - e.Graphics.MeasureString(header, this.TitleFont).Width) / 2;//居中显示
				topMargin = e.MarginBounds.Top;
				yPosition = topMargin;
				e.Graphics.DrawString(header, this.TitleFont, myBrush, clearence, yPosition, new StringFormat());
				#region Record No Info
				strTemp = "Record No：" + txtRecordNo.Text;
				// Places the record number flush right, 100 units in from the page edge.
				clearence = e.PageBounds.Width - e.Graphics.MeasureString(strTemp, ContentFont).Width - 100;
				yPosition += e.Graphics.MeasureString(header, this.TitleFont).Height;
				e.Graphics.DrawString(strTemp, ContentFont, myBrush, clearence, yPosition, new StringFormat());
				#endregion
				strTemp = "Patient Data";
				clearence = e.MarginBounds.Left;
				yPosition += this.ContentFont.GetHeight(e.Graphics);
				if (LititleTitleFont == null) LititleTitleFont = new Font("宋体", 12);
				e.Graphics.DrawString(strTemp, this.LititleTitleFont, myBrush, clearence, yPosition, new StringFormat());
				// The patient data goes in four columns at the left margin, +200, +300 and +400,
				// all starting at the same y.
				strWriter.WriteLine("Name：" + txtName.Text);
				strWriter.WriteLine("Home Phone：" + txtHomePhone.Text);
				strWriter.WriteLine("Mailing Add：" + txtAddress.Text);
				clearence = e.MarginBounds.Left;
				yPosition += this.LititleTitleFont.GetHeight(e.Graphics);
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				// Emptying the builder starts the next column; strWriter keeps writing into the
				// same builder.
				sbTemp.Remove(0, sbTemp.Length);
				strWriter.WriteLine("Age：" + txtAge.Text);
				strWriter.WriteLine("Cell Phone：" + txtCellPhone.Text);
				clearence = e.MarginBounds.Left + 200;
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				sbTemp.Remove(0, sbTemp.Length);
				strWriter.WriteLine("Sex：" + combSex.Text);
				clearence = e.MarginBounds.Left + 300;
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				sbTemp.Remove(0, sbTemp.Length);
				strWriter.WriteLine("Insur：" + txtInsurNo.Text);
				strWriter.WriteLine("E-mail：" + txtEMail.Text);
				strWriter.WriteLine("PostCode：" + txtPostcode.Text);
				clearence = e.MarginBounds.Left + 400;
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				// Moves down 3.2 content lines, past the tallest column of three lines, before
				// drawing the rule.
				yPosition = yPosition + this.ContentFont.GetHeight(e.Graphics) * 3.2f;
				e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left, (int)yPosition), new Point(e.MarginBounds.Right, (int)yPosition));
				strTemp = "Clinical Data";
				clearence = e.MarginBounds.Left;//縮進
				yPosition += 5;
				e.Graphics.DrawString(strTemp, this.LititleTitleFont, myBrush, clearence, yPosition, new StringFormat());
				sbTemp.Remove(0, sbTemp.Length);
				strWriter.WriteLine("Visit Time：" + dtVisitTime.Text);
				strWriter.WriteLine("Hyper History：" + txtSort.Text);
				strWriter.WriteLine("Exam Prohibited：" + txtExam.Text);
				clearence = e.MarginBounds.Left;
				yPosition += this.LititleTitleFont.GetHeight(e.Graphics);
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				sbTemp.Remove(0, sbTemp.Length);
				strWriter.WriteLine("Sort：" + combType.Text);
				clearence = e.MarginBounds.Left + 200;
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				sbTemp.Remove(0, sbTemp.Length);
				strWriter.WriteLine("Doctor in Charge：" + txtDoctor.Text.Trim());
				strWriter.WriteLine("Reasons：" + txtReason.Text);
				clearence = e.MarginBounds.Left + 400;
				// The third clinical column starts one content line lower than the other two.
				yPosition += this.ContentFont.GetHeight(e.Graphics);
				e.Graphics.DrawString(sbTemp.ToString(), ContentFont, myBrush, clearence, yPosition, new StringFormat());
				yPosition = yPosition + this.ContentFont.GetHeight(e.Graphics) * 2.2f;
				e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left, (int)yPosition), new Point(e.MarginBounds.Right, (int)yPosition));
				strTemp = "Patient's Statement";
				clearence = e.MarginBounds.Left;//縮進
				yPosition += 5;
				e.Graphics.DrawString(strTemp, this.LititleTitleFont, myBrush, clearence, yPosition, new StringFormat());
				// Each line of the box is drawn on its own line, stepping by the subheading font
				// height; an empty box draws only the heading.
				rtxt = rtxtStatement.Lines;      
				for (int i = 0; i < rtxt.Length; i++)
				{
					clearence = e.MarginBounds.Left;
					yPosition += this.LititleTitleFont.GetHeight(e.Graphics);
					e.Graphics.DrawString(rtxt[i], ContentFont, myBrush, clearence, yPosition, new StringFormat());
				}
				yPosition = yPosition + this.ContentFont.GetHeight(e.Graphics) * 1.5f;
				e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left, (int)yPosition), new Point(e.MarginBounds.Right, (int)yPosition));
				strTemp = "Diagnoses";
				clearence = e.MarginBounds.Left;//縮進
				yPosition += 5;
				e.Graphics.DrawString(strTemp, this.LititleTitleFont, myBrush, clearence, yPosition, new StringFormat());
				rtxt = rtxtDiagnoses.Lines;     
				for (int i = 0; i < rtxt.Length; i++)
				{
					clearence = e.MarginBounds.Left;
					yPosition += this.LititleTitleFont.GetHeight(e.Graphics);
					e.Graphics.DrawString(rtxt[i], ContentFont, myBrush, clearence, yPosition, new StringFormat());
				}
				yPosition = yPosition + this.ContentFont.GetHeight(e.Graphics) * 1.5f;
				e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left, (int)yPosition), new Point(e.MarginBounds.Right, (int)yPosition));
				strTemp = "Rx ";
				clearence = e.MarginBounds.Left;//縮進
				yPosition += 5;
				e.Graphics.DrawString(strTemp, this.LititleTitleFont, myBrush, clearence, yPosition, new StringFormat());
				rtxt = rtxtRx.Lines;     
				for (int i = 0; i < rtxt.Length; i++)
				{
					clearence = e.MarginBounds.Left;
					yPosition += this.LititleTitleFont.GetHeight(e.Graphics);
					e.Graphics.DrawString(rtxt[i], ContentFont, myBrush, clearence, yPosition, new StringFormat());
				}
				yPosition = yPosition + this.ContentFont.GetHeight(e.Graphics) * 1.5f;
				e.Graphics.DrawLine(Pens.Black, new Point(e.MarginBounds.Left, (int)yPosition), new Point(e.MarginBounds.Right, (int)yPosition));
				strTemp = "Picture Data";
				clearence = e.MarginBounds.Left;//縮進
				yPosition += 5;
				e.Graphics.DrawString(strTemp, this.LititleTitleFont, myBrush, clearence, yPosition, new StringFormat());

				// 192 by 144 keeps a 4:3 shape. Three photos with two gaps of 20 take 3 * 192 + 40
				// = 616 units across.
				imgWidth = 192;
				imgHeight = 144;
				// Keeps 120 units free at the bottom for the signature line drawn 50 above the
				// page edge.
				heighToBot = e.PageBounds.Height - 120 - yPosition;
				// Whole rows of 144-unit-high images that fit in the space left, at most the three
				// rows that this page draws. For example, 180 units left gives 180/144 = 1 row.
				rowsOfImgCanPrint = Math.Min(Math.Max((int)heighToBot / imgHeight, 0), 3);
				// For example, 7 ticked photos make ceil(7 / 3) = 3 rows.
				rowsOfImg = (int)Math.Ceiling(j / 3f);
				// With 7 photos and room for 1 row, 3 > 1, so page becomes 2 and the next call
				// draws the rest.
				if (rowsOfImg > rowsOfImgCanPrint)//一页打印不下，则分两页打印
				{
					page++;
					e.HasMorePages = true;
				}
				yPosition = yPosition + this.LititleTitleFont.GetHeight(e.Graphics);
				// rowsOfImgCanPrint is at most 3, so only the three row branches below are ever
				// needed.
				for (int i = 0; i < rowsOfImgCanPrint; i++)
				{
					if (i == 0)
					{
						// Each break leaves the for loop, so drawing stops after the last ticked
						// photo.
						if (j < 1) break; e.Graphics.DrawImage(iList[0], clearence, yPosition, imgWidth, imgHeight);
						if (j < 2) break; e.Graphics.DrawImage(iList[1], clearence + imgWidth + 20, yPosition, imgWidth, imgHeight);
						if (j < 3) break; e.Graphics.DrawImage(iList[2], clearence + imgWidth * 2 + 40, yPosition, imgWidth, imgHeight);
					}
					else if (i == 1)
					{
						if (j < 4) break; e.Graphics.DrawImage(iList[3], clearence, yPosition + imgHeight + 20, imgWidth, imgHeight);
						if (j < 5) break; e.Graphics.DrawImage(iList[4], clearence + imgWidth + 20, yPosition + imgHeight + 20, imgWidth, imgHeight);
						if (j < 6) break; e.Graphics.DrawImage(iList[5], clearence + imgWidth * 2 + 40, yPosition + imgHeight + 20, imgWidth, imgHeight);
					}
					else if (i == 2)
					{
						if (j < 7) break; e.Graphics.DrawImage(iList[6], clearence, yPosition + (imgHeight + 20) * 2, imgWidth, imgHeight);
						if (j < 8) break; e.Graphics.DrawImage(iList[7], clearence + imgWidth + 20, yPosition + (imgHeight + 20) * 2, imgWidth, imgHeight);
						if (j < 9) break; e.Graphics.DrawImage(iList[8], clearence + imgWidth * 2 + 40, yPosition + (imgHeight + 20) * 2, imgWidth, imgHeight);
					}
				}
				strTemp = "sign here：______________________";
				clearence = e.MarginBounds.Left;//縮進
				yPosition = e.PageBounds.Height - 50;
				e.Graphics.DrawString(strTemp, this.ContentFont, myBrush, clearence, yPosition, new StringFormat());

			}
			#endregion
			#region 第二页打印
			else if (page == 2)
			{
				// Set back to 1 first, so a run that ends here leaves the next print run starting
				// on page 1.
				page = 1;
				// Rows still left after the rows that the pages before drew.
				int remainRow = rowsOfImg - rowsOfImgCanPrint;
				// This page continues from the first photo that the pages before did not draw.
				int start = rowsOfImgCanPrint * 3;
				// Continuation pages start 50 units below the page top and hold only photos.
				yPosition = e.PageBounds.Top + 50;
				for (int i = 0; i < remainRow; i++)
				{
					if (i == 0)
					{
						// For example, 7 photos with 1 row on page 1: start is 3 and remainRow is
						// 2, so iList[3] to iList[6] are drawn and the check j <= start + 4 stops
						// the loop.
						if (j <= start) break; e.Graphics.DrawImage(iList[start], clearence, yPosition, imgWidth, imgHeight);
						if (j <= start + 1) break; e.Graphics.DrawImage(iList[start + 1], clearence + imgWidth + 20, yPosition, imgWidth, imgHeight);
						if (j <= start + 2) break; e.Graphics.DrawImage(iList[start + 2], clearence + imgWidth * 2 + 40, yPosition, imgWidth, imgHeight);
					}
					else if (i == 1)
					{
						if (j <= start + 3) break; e.Graphics.DrawImage(iList[start + 3], clearence, yPosition + imgHeight + 20, imgWidth, imgHeight);
						if (j <= start + 4) break; e.Graphics.DrawImage(iList[start + 4], clearence + imgWidth + 20, yPosition + imgHeight + 20, imgWidth, imgHeight);
						if (j <= start + 5) break; e.Graphics.DrawImage(iList[start + 5], clearence + imgWidth * 2 + 40, yPosition + imgHeight + 20, imgWidth, imgHeight);
					}
					else if (i == 2)
					{
						if (j <= start + 6) break; e.Graphics.DrawImage(iList[start + 6], clearence, yPosition + (imgHeight + 20) * 2, imgWidth, imgHeight);
						if (j <= start + 7) break; e.Graphics.DrawImage(iList[start + 7], clearence + imgWidth + 20, yPosition + (imgHeight + 20) * 2, imgWidth, imgHeight);
						if (j <= start + 8) break; e.Graphics.DrawImage(iList[start + 8], clearence + imgWidth * 2 + 40, yPosition + (imgHeight + 20) * 2, imgWidth, imgHeight);
					}
				}
				// Rows beyond the three that this page draws go on to the next page, which takes
				// this branch again.
				rowsOfImgCanPrint += 3;
				// For example, 20 photos with 2 rows on page 1: 7 rows in all, 5 remain, this page
				// draws 3, and the next call finds 2 left and ends the run.
				e.HasMorePages = remainRow > 3;
				if (e.HasMorePages)
					page = 2;
				strWriter.Dispose();
				strWriter.Close();
			}
			#endregion
		}


		/// <summary>
		/// Printer choices made here are kept in printDoc's settings and used by the later print
		/// and preview runs; the dialog result is not used.
		/// </summary>
		protected void FileMenuItem_PrintSet_Click(object sender, EventArgs e)
		{
			PrintDialog prnDlg = new PrintDialog();
			prnDlg.Document = printDoc;
			prnDlg.ShowDialog();
		}

		/// <summary>
		/// Margins chosen here change the MarginBounds that PrintPage lays out against.
		/// </summary>
		protected void FileMenuItem_PageSet_Click(object sender, EventArgs e)
		{
			PageSetupDialog pageSetup = new PageSetupDialog();
			pageSetup.Document = printDoc;
			pageSetup.ShowDialog();
		}

		protected void FileMenuItem_PrintView_Click(object sender, EventArgs e)
		{
			PrintPreviewDialog previewDlg = new PrintPreviewDialog();
			previewDlg.Document = printDoc;
			// StandardPrintController renders the pages without a progress dialog.
			printDoc.PrintController = new StandardPrintController();
			try
			{
				previewDlg.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected void FileMenuItem_Print_Click(object sender, EventArgs e)
		{
			PrintDialog prnDlg = new PrintDialog();
			prnDlg.Document = printDoc;
			// Prints only when the dialog is confirmed; page and other print fields keep their
			// values from any earlier run.
			if (prnDlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					printDoc.PrintController = new StandardPrintController();
					printDoc.Print();
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// After an error, the controller is told the job has ended.
					printDoc.PrintController.OnEndPrint(printDoc, new System.Drawing.Printing.PrintEventArgs());
				}
			}
		}

		/// <summary>
		/// The timer is enabled by the designer, so this polling runs every 500 ms from the time
		/// the form is created.
		/// </summary>
		private void timer_SnapShot_Tick(object sender, EventArgs e)
		{
			bSnapShot = IsSnapshot();
			if (bSnapShot == 1)
			{
				btnShnapShot_Click(sender, e);
				// Reset after the capture so the stored value no longer reads 1.
				bSnapShot = -100;
			}

		}

		/// <summary>
		/// Whitens everything outside the rectangle at (xPosition, yPosition) of the given width
		/// and height with 150-alpha white: a band above, one on the left, one below and one on the
		/// right. The drawing is done on a clone, which then replaces the caller's bitmap through
		/// ref.
		/// </summary>
		private void DrawOutCropArea(int xPosition, int yPosition, int width, int height,ref Bitmap _currentBitmap)
		{
			Bitmap bitmap = (Bitmap)_currentBitmap.Clone();
			Graphics graphics = Graphics.FromImage(bitmap);//描绘的界面  
			Brush brush = new System.Drawing.Pen(Color.FromArgb(150, Color.White)).Brush;  //画笔
			Rectangle rect1 = new Rectangle(0, 0, _currentBitmap.Width, yPosition);
			Rectangle rect2 = new Rectangle(0, yPosition, xPosition, height);
			// Its height runs past the bitmap's bottom edge; drawing on the bitmap is clipped to
			// its bounds.
			Rectangle rect3 = new Rectangle(0, yPosition + height, _currentBitmap.Width, _currentBitmap.Height);
			Rectangle rect4 = new Rectangle(xPosition + width, yPosition, _currentBitmap.Width - xPosition - width, height);
			graphics.FillRectangle(brush, rect1);   //填充rect  
			graphics.FillRectangle(brush, rect2);   //填充rect  
			graphics.FillRectangle(brush, rect3);   //填充rect  
			graphics.FillRectangle(brush, rect4);   //填充rect  


			_currentBitmap = (Bitmap)bitmap.Clone();
			
		}

		private void chkManual_CheckedChanged(object sender, EventArgs e)
		{
			if (chkManual.Checked)
			{
				// While the box is editable, txtRecordNo_LostFocus checks a typed number against
				// the table.
				txtRecordNo.ReadOnly = false;
			}
			else
			{
				// Turning manual entry off throws away any typed number and goes back to a
				// time-based one.
				txtRecordNo.Text = this.getRecordNo();
				txtRecordNo.ReadOnly = true;
			}
		}

		/// <summary>
		/// Switches between one live view and four tiles; the button caption is the only record of
		/// which mode is on.
		/// </summary>
		private void btSplit_Click(object sender, EventArgs e)
		{
			if (btSplit.Text == "Four screen")
			{
				btSplit.Text = "One screen";
				pictureBoxShow.Visible = false;
				pictureBox1.Visible = true;
				pictureBox2.Visible = true;
				pictureBox3.Visible = true;
				pictureBox4.Visible = true;
				// Live video moves to the 320 by 240 picSplit box, which is placed over one tile.
				VC.UnLoad();
				picSplit.Visible = true;
				VC.Initialize(picSplit, picSplit.Width, picSplit.Height);
				// Live video takes the first empty tile, or tile 1 when all four hold photos, and
				// the photo in that spot is hidden.
				if (pictureBox1.Image == null)
				{
					pictureBox1.Visible = false;
					picSplit.Location = pictureBox1.Location;
				}
				else if (pictureBox2.Image == null)
				{
					pictureBox2.Visible = false;
					picSplit.Location = pictureBox2.Location;
				}
				else if (pictureBox3.Image == null)
				{
					pictureBox3.Visible = false;
					picSplit.Location = pictureBox3.Location;
				}
				else if (pictureBox4.Image == null)
				{
					pictureBox4.Visible = false;
					picSplit.Location = pictureBox4.Location;
				}
				else
				{
					pictureBox1.Visible = false;
					picSplit.Location = pictureBox1.Location;
				}
			}
			else
			{
				// Tile photos are hidden but kept; only ClearPictureBox empties them.
				VC.UnLoad();
				btSplit.Text = "Four screen";
				pictureBoxShow.Visible = true;
				pictureBox1.Visible = false;
				pictureBox2.Visible = false;
				pictureBox3.Visible = false;
				pictureBox4.Visible = false;
				picSplit.Visible = false;
				VC.Initialize(pictureBoxShow, pictureBoxShow.Width, pictureBoxShow.Height);
			}
		
		}

		/// <summary>
		/// Runs when focus leaves the box; the number is checked only in Manual mode. A number
		/// already in the table is cleared and focus returns to the box.
		/// </summary>
		private void txtRecordNo_LostFocus(object sender, EventArgs e)
		{
			// A read-only box still takes focus, but holds the record's own number.
			if (txtRecordNo.ReadOnly)
				return;
			// An empty box is looked up as well, and the blank number is reported as existing only
			// if such a row is in the table.
			this.OpenDB("select * from main where RecordNo = '" + txtRecordNo.Text.Trim().Replace("'", "''") + "'");  
			if (this.PatientRS.RecordCount != 0)
			{
				MessageBox.Show("The Record No already exist!");
				txtRecordNo.Text = "";
				// Focus goes back to the emptied box, so its next Leave runs this check again.
				txtRecordNo.Focus();
			}
			this.CloseDB();
			
		}

		private void 选择视频源ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int result = VC.ShowSettingDialog();
			// A result of 0 from the settings dialog is reported as a failure; any other value
			// passes silently.
			if (result == 0) MessageBox.Show("setting failed");
		}

		/// <summary>
		/// Shared by every extra box. The box comes from sender, and its Name, set to its index,
		/// builds the file name.
		/// </summary>
		private void pic_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox pb = (PictureBox)sender;
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (pb.Image != null) new Frpreview(pb.Image).ShowDialog();

			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (pb.Image != null)
				{
					if (MessageBox.Show("Are you sure？", "Delete", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Only the image is cleared; the check box stays ticked, and printing
						// skips this box because its image is null.
						pb.Image = null;

					}
				}
				else
				{
					OpenFileDialog fd = new OpenFileDialog();
					fd.Filter = "bmp files|*.bmp|jpeg files|*.jpeg|jpg files|*.jpg|All files (*.*)|*.*";
					if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						string sfileName = fd.FileName;
						pb.Image = System.Drawing.Image.FromFile(sfileName);
						// Written under the box's own index, the same name that a capture at that
						// index uses.
						pb.Image.Save(strImagePath + "/" + txtRecordNo.Text + "_" + pb.Name + ".jpg");
					}
					fd.Dispose();
				}
			}
		}


		/// <summary>
		/// Empties every fixed slot, the four tiles and the extra boxes, and untickets and disables
		/// the fixed check boxes. Photo files on disk are left alone.
		/// </summary>
		private void ClearPictureBox()
		{
			picpre0.Image = null;
			picpre1.Image = null;
			picpre2.Image = null;
			picpre3.Image = null;
			picpre4.Image = null;
			picpre5.Image = null;
			picpre6.Image = null;
			picpre7.Image = null;
			pictureBox1.Image = null;
			pictureBox2.Image = null;
			pictureBox3.Image = null;
			pictureBox4.Image = null;
			chkPre0.Checked = false;
			chkPre1.Checked = false;
			chkPre2.Checked = false;
			chkPre3.Checked = false; 
			chkPre4.Checked = false; 
			chkPre5.Checked = false; 
			chkPre6.Checked = false; 
			chkPre7.Checked = false; 
			chkPre0.Enabled = false;
			chkPre1.Enabled = false;
			chkPre2.Enabled = false;
			chkPre3.Enabled = false;
			chkPre4.Enabled = false;
			chkPre5.Enabled = false;
			chkPre6.Enabled = false;
			chkPre7.Enabled = false;
			// Disposing the extra boxes also removes them from panel_preview. They are forgotten,
			// so the next record's extra photos start again at 8.
			for (int i = 7; i < pic.Length; i++)
			{
				if (pic[i] == null)
					continue;
				pic[i].Dispose();
				chk[i].Dispose();
				pic[i] = null;
				chk[i] = null;
			}
			picNum = 8;

		}

		private void rtxtStatement_TextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Starts SigEmit.exe by name; if it can't be started, the Win32 error is shown as a
		/// message.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			ProcessStartInfo InfoProcessStart = new ProcessStartInfo();
			InfoProcessStart.FileName = "SigEmit.exe";
         
			try
			{
				Process.Start(InfoProcessStart);
			}
			catch (System.ComponentModel.Win32Exception ex)
			{
				MessageBox.Show(ex.Message);
			}


		}

	}
}
