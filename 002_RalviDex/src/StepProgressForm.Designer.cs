using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

sealed partial class StepProgressForm : ManagedUserControl, IPageBuilder2, IWidget
{
	protected override Image GetIcon() { return ImageResources7.LoadBitmap37(); }
	public void SetTitle4(string _Host) { lblTitle.Text = string.Format(StringLookup.GetString(-1399739050), _Host); }
	public void ReportError(string _ver, string _type, string _msg)
	{
		PictureBox pic;
		LabelControl lbl;

		if (_ver == StringLookup.GetString(-1399741818))
		{
			pic = pictureBox4;
			lbl = lblInfo6;
		}
		else if (_ver == StringLookup.GetString(-1399741805))
		{
			pic = pictureBox1;
			lbl = lblInfo4;
		}
		else if (_ver == StringLookup.GetString(-1399741779))
		{
			pic = pictureBox2;
			lbl = lblInfo2;
		}
		else if (_ver == StringLookup.GetString(-1399741761))
		{
			pic = pictureBox3;
			lbl = lblInfo8;
		}
		else if (_ver == StringLookup.GetString(-1399741737))
		{
			pic = pictureBox5;
			lbl = lblInfo1;
		}
		else
			return;

		bool autoclr = false;

		if (_type == StringLookup.GetString(-1399741713)) pic.Image = ImageResources7.LoadBitmap05();
		else if (_type == StringLookup.GetString(-1399671521)) pic.Image = ImageResources7.LoadBitmap43();
		else if (_type == StringLookup.GetString(-1399704259)) { pic.Image = ImageResources7.LoadBitmap09(); autoclr = true; }
		else if (_type == StringLookup.GetString(-1399810610)) pic.Image = ImageResources7.LoadBitmap24();
		else return;

		lbl.Appearance.ForeColor = foreClr;

		if (_msg != string.Empty)
		{
			lbl.Text = _msg;

			if (autoclr)
				lbl.Appearance.ForeColor = ThemedForm.GetSuccessForeColor();
		}
	}
	public void SetFlag(string _View, bool _IsNoHistory) { RichLogger.GetTextBox().AppendText(_View + StringLookup.GetString(-1399676686)); RichLogger.GoToLastLine(); }
	protected override DevExpress.XtraBars.BarManager[] GetBarManagers() { return new DevExpress.XtraBars.BarManager[] { barManager1 }; }

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepProgressForm));
		this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
		this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
		this.lblLogsPath = new DevExpress.XtraEditors.LabelControl();
		this.RichLogger = new CodeEditorControl();
		this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
		this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
		this.lblDownload = new DevExpress.XtraEditors.LabelControl();
		this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
		this.lblInfo1 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo7 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo8 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo9 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo2 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo3 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo4 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo5 = new DevExpress.XtraEditors.LabelControl();
		this.lblInfo6 = new DevExpress.XtraEditors.LabelControl();
		this.lblMysql = new DevExpress.XtraEditors.LabelControl();
		this.lblTitle = new DevExpress.XtraEditors.LabelControl();
		this.pictureBox5 = new System.Windows.Forms.PictureBox();
		this.pictureBox3 = new System.Windows.Forms.PictureBox();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.lblHost = new DevExpress.XtraEditors.LabelControl();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.pictureBox4 = new System.Windows.Forms.PictureBox();
		this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
		this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
		this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
		this.repoComboDb = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
		this.panelControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
		this.panelControl2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
		this.panelControl4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repoComboDb)).BeginInit();
		this.SuspendLayout();
		// 
		// panelControl1
		// 
		this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelControl1.Controls.Add(this.panelControl2);
		this.panelControl1.Controls.Add(this.panelControl4);
		this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelControl1.Location = new System.Drawing.Point(0, 0);
		this.panelControl1.Margin = new System.Windows.Forms.Padding(4);
		this.panelControl1.Name = StringLookup.GetString(-1399671170);
		this.panelControl1.Size = new System.Drawing.Size(832, 511);
		this.panelControl1.TabIndex = 0;
		// 
		// panelControl2
		// 
		this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelControl2.Controls.Add(this.lblLogsPath);
		this.panelControl2.Controls.Add(this.RichLogger);
		this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelControl2.Location = new System.Drawing.Point(0, 427);
		this.panelControl2.Margin = new System.Windows.Forms.Padding(4);
		this.panelControl2.Name = StringLookup.GetString(-1399664304);
		this.panelControl2.Size = new System.Drawing.Size(832, 84);
		this.panelControl2.TabIndex = 2;
		// 
		// lblLogsPath
		// 
		this.lblLogsPath.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblLogsPath.Location = new System.Drawing.Point(12, 3);
		this.lblLogsPath.Name = StringLookup.GetString(-1399741709);
		this.lblLogsPath.Size = new System.Drawing.Size(79, 16);
		this.lblLogsPath.TabIndex = 15;
		this.lblLogsPath.Text = StringLookup.GetString(-1399741945);
		// 
		// RichLogger
		// 
		this.RichLogger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.RichLogger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.RichLogger.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
		this.RichLogger.HighlightingEnabled = true;
		this.RichLogger.Location = new System.Drawing.Point(12, 22);
		this.RichLogger.Margin = new System.Windows.Forms.Padding(0);
		this.RichLogger.Name = StringLookup.GetString(-1399741935);
		this.RichLogger.SetReadOnly(true);
		this.RichLogger.SetText(string.Empty);
		this.RichLogger.Size = new System.Drawing.Size(808, 51);
		this.RichLogger.TabIndex = 0;
		// 
		// panelControl4
		// 
		this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.panelControl4.Controls.Add(this.simpleButton3);
		this.panelControl4.Controls.Add(this.lblDownload);
		this.panelControl4.Controls.Add(this.simpleButton1);
		this.panelControl4.Controls.Add(this.lblInfo1);
		this.panelControl4.Controls.Add(this.lblInfo7);
		this.panelControl4.Controls.Add(this.lblInfo8);
		this.panelControl4.Controls.Add(this.lblInfo9);
		this.panelControl4.Controls.Add(this.lblInfo2);
		this.panelControl4.Controls.Add(this.lblInfo3);
		this.panelControl4.Controls.Add(this.lblInfo4);
		this.panelControl4.Controls.Add(this.lblInfo5);
		this.panelControl4.Controls.Add(this.lblInfo6);
		this.panelControl4.Controls.Add(this.lblMysql);
		this.panelControl4.Controls.Add(this.lblTitle);
		this.panelControl4.Controls.Add(this.pictureBox5);
		this.panelControl4.Controls.Add(this.pictureBox3);
		this.panelControl4.Controls.Add(this.pictureBox2);
		this.panelControl4.Controls.Add(this.lblHost);
		this.panelControl4.Controls.Add(this.pictureBox1);
		this.panelControl4.Controls.Add(this.pictureBox4);
		this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelControl4.Location = new System.Drawing.Point(0, 0);
		this.panelControl4.Margin = new System.Windows.Forms.Padding(4);
		this.panelControl4.Name = StringLookup.GetString(-1399741915);
		this.panelControl4.Size = new System.Drawing.Size(832, 427);
		this.panelControl4.TabIndex = 1;
		// 
		// simpleButton3
		// 
		this.simpleButton3.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.simpleButton3.Appearance.Options.UseFont = true;
		this.simpleButton3.Location = new System.Drawing.Point(233, 390);
		this.simpleButton3.Name = StringLookup.GetString(-1399741909);
		this.simpleButton3.Size = new System.Drawing.Size(207, 25);
		this.simpleButton3.TabIndex = 28;
		this.simpleButton3.Text = StringLookup.GetString(-1399671800);
		// 
		// lblDownload
		// 
		this.lblDownload.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblDownload.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblDownload.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblDownload.Location = new System.Drawing.Point(20, 31);
		this.lblDownload.Name = StringLookup.GetString(-1399741896);
		this.lblDownload.Size = new System.Drawing.Size(620, 32);
		this.lblDownload.TabIndex = 27;
		this.lblDownload.Text = StringLookup.GetString(-1399741879);
		// 
		// simpleButton1
		// 
		this.simpleButton1.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.simpleButton1.Appearance.Options.UseFont = true;
		this.simpleButton1.Location = new System.Drawing.Point(20, 390);
		this.simpleButton1.Name = StringLookup.GetString(-1399741692);
		this.simpleButton1.Size = new System.Drawing.Size(207, 25);
		this.simpleButton1.TabIndex = 26;
		this.simpleButton1.Text = StringLookup.GetString(-1399741686);
		// 
		// lblInfo1
		// 
		this.lblInfo1.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo1.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblInfo1.Location = new System.Drawing.Point(80, 343);
		this.lblInfo1.Name = StringLookup.GetString(-1399741650);
		this.lblInfo1.Size = new System.Drawing.Size(560, 16);
		this.lblInfo1.TabIndex = 25;
		this.lblInfo1.Text = StringLookup.GetString(-1399741628);
		// 
		// lblInfo7
		// 
		this.lblInfo7.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo7.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
		this.lblInfo7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		this.lblInfo7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblInfo7.Location = new System.Drawing.Point(80, 324);
		this.lblInfo7.Name = StringLookup.GetString(-1399742310);
		this.lblInfo7.Size = new System.Drawing.Size(560, 16);
		this.lblInfo7.TabIndex = 24;
		this.lblInfo7.Text = StringLookup.GetString(-1399742288);
		// 
		// lblInfo8
		// 
		this.lblInfo8.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo8.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblInfo8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblInfo8.Location = new System.Drawing.Point(80, 281);
		this.lblInfo8.Name = StringLookup.GetString(-1399742251);
		this.lblInfo8.Size = new System.Drawing.Size(560, 32);
		this.lblInfo8.TabIndex = 23;
		this.lblInfo8.Text = StringLookup.GetString(-1399742233);
		// 
		// lblInfo9
		// 
		this.lblInfo9.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo9.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
		this.lblInfo9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		this.lblInfo9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblInfo9.Location = new System.Drawing.Point(80, 262);
		this.lblInfo9.Name = StringLookup.GetString(-1399742053);
		this.lblInfo9.Size = new System.Drawing.Size(560, 16);
		this.lblInfo9.TabIndex = 22;
		this.lblInfo9.Text = StringLookup.GetString(-1399742027);
		// 
		// lblInfo2
		// 
		this.lblInfo2.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo2.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblInfo2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblInfo2.Location = new System.Drawing.Point(80, 221);
		this.lblInfo2.Name = StringLookup.GetString(-1399742001);
		this.lblInfo2.Size = new System.Drawing.Size(560, 16);
		this.lblInfo2.TabIndex = 21;
		this.lblInfo2.Text = StringLookup.GetString(-1399741980);
		// 
		// lblInfo3
		// 
		this.lblInfo3.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo3.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
		this.lblInfo3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		this.lblInfo3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblInfo3.Location = new System.Drawing.Point(80, 202);
		this.lblInfo3.Name = StringLookup.GetString(-1399742164);
		this.lblInfo3.Size = new System.Drawing.Size(560, 16);
		this.lblInfo3.TabIndex = 20;
		this.lblInfo3.Text = StringLookup.GetString(-1399742151);
		// 
		// lblInfo4
		// 
		this.lblInfo4.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo4.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblInfo4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblInfo4.Location = new System.Drawing.Point(80, 159);
		this.lblInfo4.Name = StringLookup.GetString(-1399742111);
		this.lblInfo4.Size = new System.Drawing.Size(560, 32);
		this.lblInfo4.TabIndex = 19;
		this.lblInfo4.Text = StringLookup.GetString(-1399742082);
		// 
		// lblInfo5
		// 
		this.lblInfo5.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo5.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
		this.lblInfo5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		this.lblInfo5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblInfo5.Location = new System.Drawing.Point(80, 140);
		this.lblInfo5.Name = StringLookup.GetString(-1399740680);
		this.lblInfo5.Size = new System.Drawing.Size(560, 16);
		this.lblInfo5.TabIndex = 18;
		this.lblInfo5.Text = StringLookup.GetString(-1399740907);
		// 
		// lblInfo6
		// 
		this.lblInfo6.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblInfo6.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblInfo6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblInfo6.Location = new System.Drawing.Point(80, 99);
		this.lblInfo6.Name = StringLookup.GetString(-1399740880);
		this.lblInfo6.Size = new System.Drawing.Size(560, 16);
		this.lblInfo6.TabIndex = 17;
		this.lblInfo6.Text = StringLookup.GetString(-1399740856);
		// 
		// lblMysql
		// 
		this.lblMysql.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblMysql.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
		this.lblMysql.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		this.lblMysql.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblMysql.Location = new System.Drawing.Point(80, 80);
		this.lblMysql.Name = StringLookup.GetString(-1399740505);
		this.lblMysql.Size = new System.Drawing.Size(560, 16);
		this.lblMysql.TabIndex = 16;
		this.lblMysql.Text = StringLookup.GetString(-1399740481);
		// 
		// lblTitle
		// 
		this.lblTitle.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
		this.lblTitle.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F, System.Drawing.FontStyle.Bold);
		this.lblTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
		this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lblTitle.Location = new System.Drawing.Point(20, 12);
		this.lblTitle.Name = StringLookup.GetString(-1399740436);
		this.lblTitle.Size = new System.Drawing.Size(620, 16);
		this.lblTitle.TabIndex = 14;
		this.lblTitle.Text = StringLookup.GetString(-1399739050);
		// 
		// pictureBox5
		// 
		this.pictureBox5.Image = ImageResources7.LoadBitmap12();
		this.pictureBox5.Location = new System.Drawing.Point(20, 324);
		this.pictureBox5.Name = StringLookup.GetString(-1399740419);
		this.pictureBox5.Size = new System.Drawing.Size(48, 48);
		this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox5.TabIndex = 12;
		this.pictureBox5.TabStop = false;
		// 
		// pictureBox3
		// 
		this.pictureBox3.Image = ImageResources7.LoadBitmap13();
		this.pictureBox3.Location = new System.Drawing.Point(20, 262);
		this.pictureBox3.Name = StringLookup.GetString(-1399740662);
		this.pictureBox3.Size = new System.Drawing.Size(48, 48);
		this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox3.TabIndex = 10;
		this.pictureBox3.TabStop = false;
		// 
		// pictureBox2
		// 
		this.pictureBox2.Image = ImageResources7.LoadBitmap45();
		this.pictureBox2.Location = new System.Drawing.Point(20, 202);
		this.pictureBox2.Name = StringLookup.GetString(-1399740645);
		this.pictureBox2.Size = new System.Drawing.Size(48, 48);
		this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox2.TabIndex = 8;
		this.pictureBox2.TabStop = false;
		// 
		// lblHost
		// 
		this.lblHost.AllowHtmlString = true;
		this.lblHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.lblHost.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10F);
		this.lblHost.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		this.lblHost.Location = new System.Drawing.Point(366, 207);
		this.lblHost.Name = StringLookup.GetString(-1399740617);
		this.lblHost.Size = new System.Drawing.Size(740, 0);
		this.lblHost.TabIndex = 7;
		this.lblHost.Text = StringLookup.GetString(-1399740605);
		// 
		// pictureBox1
		// 
		this.pictureBox1.Image = ImageResources7.LoadBitmap46();
		this.pictureBox1.Location = new System.Drawing.Point(20, 140);
		this.pictureBox1.Name = StringLookup.GetString(-1399740579);
		this.pictureBox1.Size = new System.Drawing.Size(48, 48);
		this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox1.TabIndex = 5;
		this.pictureBox1.TabStop = false;
		// 
		// pictureBox4
		// 
		this.pictureBox4.Image = ImageResources7.LoadBitmap25();
		this.pictureBox4.Location = new System.Drawing.Point(20, 80);
		this.pictureBox4.Name = StringLookup.GetString(-1399740567);
		this.pictureBox4.Size = new System.Drawing.Size(48, 48);
		this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.pictureBox4.TabIndex = 1;
		this.pictureBox4.TabStop = false;
		// 
		// barManager1
		// 
		this.barManager1.DockControls.Add(this.barDockControlTop);
		this.barManager1.DockControls.Add(this.barDockControlBottom);
		this.barManager1.DockControls.Add(this.barDockControlLeft);
		this.barManager1.DockControls.Add(this.barDockControlRight);
		this.barManager1.Form = this;
		this.barManager1.Images = this.imageCollection1;
		this.barManager1.MaxItemId = 9;
		this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repoComboDb});
		// 
		// barDockControlTop
		// 
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlTop.Size = new System.Drawing.Size(832, 0);
		// 
		// barDockControlBottom
		// 
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 511);
		this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlBottom.Size = new System.Drawing.Size(832, 0);
		// 
		// barDockControlLeft
		// 
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
		this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 511);
		// 
		// barDockControlRight
		// 
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(832, 0);
		this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4);
		this.barDockControlRight.Size = new System.Drawing.Size(0, 511);
		// 
		// imageCollection1
		// 
		this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringLookup.GetString(-1399663868))));
		this.imageCollection1.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
		this.imageCollection1.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
		this.imageCollection1.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
		// 
		// repositoryItemCheckEdit1
		// 
		this.repositoryItemCheckEdit1.AutoHeight = false;
		this.repositoryItemCheckEdit1.Name = StringLookup.GetString(-1399663795);
		// 
		// repoComboDb
		// 
		this.repoComboDb.AutoHeight = false;
		this.repoComboDb.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repoComboDb.ImmediatePopup = true;
		this.repoComboDb.Name = StringLookup.GetString(-1399663764);
		this.repoComboDb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		// 
		// StepProgressForm
		// 
		this.ClientSize = new System.Drawing.Size(832, 511);
		this.Controls.Add(this.panelControl1);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Font = new System.Drawing.Font(StringLookup.GetString(-1399670926), 10F);
		this.Margin = new System.Windows.Forms.Padding(4);
		this.Name = StringLookup.GetString(-1399741312);
		this.Text = StringLookup.GetString(-1399741282);
		((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
		this.panelControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
		this.panelControl2.ResumeLayout(false);
		this.panelControl2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
		this.panelControl4.ResumeLayout(false);
		this.panelControl4.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repoComboDb)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	System.ComponentModel.IContainer components;
	DevExpress.XtraEditors.PanelControl panelControl1;
	DevExpress.XtraBars.BarManager barManager1;
	DevExpress.XtraBars.BarDockControl barDockControlTop;
	DevExpress.XtraBars.BarDockControl barDockControlBottom;
	DevExpress.XtraBars.BarDockControl barDockControlLeft;
	DevExpress.XtraBars.BarDockControl barDockControlRight;
	DevExpress.Utils.ImageCollection imageCollection1;
	DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoComboDb;
	DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
	DevExpress.XtraEditors.PanelControl panelControl2;
	DevExpress.XtraEditors.PanelControl panelControl4;
	CodeEditorControl RichLogger;
	System.Windows.Forms.PictureBox pictureBox4;
	System.Windows.Forms.PictureBox pictureBox1;
	System.Windows.Forms.PictureBox pictureBox2;
	DevExpress.XtraEditors.LabelControl lblHost;
	System.Windows.Forms.PictureBox pictureBox3;
	System.Windows.Forms.PictureBox pictureBox5;
	DevExpress.XtraEditors.LabelControl lblLogsPath;
	DevExpress.XtraEditors.LabelControl lblTitle;
	DevExpress.XtraEditors.LabelControl lblInfo6;
	DevExpress.XtraEditors.LabelControl lblMysql;
	DevExpress.XtraEditors.LabelControl lblInfo1;
	DevExpress.XtraEditors.LabelControl lblInfo7;
	DevExpress.XtraEditors.LabelControl lblInfo8;
	DevExpress.XtraEditors.LabelControl lblInfo9;
	DevExpress.XtraEditors.LabelControl lblInfo2;
	DevExpress.XtraEditors.LabelControl lblInfo3;
	DevExpress.XtraEditors.LabelControl lblInfo4;
	DevExpress.XtraEditors.LabelControl lblInfo5;
	DevExpress.XtraEditors.SimpleButton simpleButton1;
	DevExpress.XtraEditors.LabelControl lblDownload;
	DevExpress.XtraEditors.SimpleButton simpleButton3;
}
