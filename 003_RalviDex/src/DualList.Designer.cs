using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;

partial class DualList
{
  private System.ComponentModel.IContainer components;

  private DevExpress.XtraEditors.PanelControl pnLeft;
  private DevExpress.XtraEditors.PanelControl pnRight;
  private DevExpress.XtraEditors.SimpleButton bnMoveRightAll;
  private DevExpress.XtraEditors.SimpleButton bnMoveRight;
  private DevExpress.XtraEditors.SimpleButton bnMoveLeft;
  private DevExpress.XtraEditors.SimpleButton bnMoveLeftAll;
  private TreeList tlLeft;
  private TreeList tlRight;
  private TreeListColumn tlcNameLeft;
  private TreeListColumn tlcNameRight;
  private System.Windows.Forms.ImageList ilButtons;

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualList));
    this.pnLeft = new DevExpress.XtraEditors.PanelControl();
    this.tlLeft = new DevExpress.XtraTreeList.TreeList();
    this.tlcNameLeft = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    this.pnRight = new DevExpress.XtraEditors.PanelControl();
    this.tlRight = new DevExpress.XtraTreeList.TreeList();
    this.tlcNameRight = new DevExpress.XtraTreeList.Columns.TreeListColumn();
    this.bnMoveRightAll = new DevExpress.XtraEditors.SimpleButton();
    this.ilButtons = new System.Windows.Forms.ImageList();
    this.bnMoveRight = new DevExpress.XtraEditors.SimpleButton();
    this.bnMoveLeft = new DevExpress.XtraEditors.SimpleButton();
    this.bnMoveLeftAll = new DevExpress.XtraEditors.SimpleButton();
    ((System.ComponentModel.ISupportInitialize)(this.pnLeft)).BeginInit();
    this.pnLeft.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tlLeft)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pnRight)).BeginInit();
    this.pnRight.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.tlRight)).BeginInit();
    this.SuspendLayout();
    // 
    // pnLeft
    // 
    this.pnLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.pnLeft.Controls.Add(this.tlLeft);
    this.pnLeft.Dock = System.Windows.Forms.DockStyle.Left;
    this.pnLeft.Location = new System.Drawing.Point(0, 0);
    this.pnLeft.Name = "pnLeft";
    this.pnLeft.Size = new System.Drawing.Size(198, 244);
    this.pnLeft.TabIndex = 4;
    // 
    // tlLeft
    // 
    this.tlLeft.AllowDrop = true;
    this.tlLeft.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
          this.tlcNameLeft});
    this.tlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tlLeft.Location = new System.Drawing.Point(0, 0);
    this.tlLeft.LookAndFeel.UseDefaultLookAndFeel = false;
    this.tlLeft.LookAndFeel.UseWindowsXPTheme = true;
    this.tlLeft.Name = "tlLeft";
    this.tlLeft.OptionsBehavior.Editable = false;
    this.tlLeft.OptionsSelection.MultiSelect = true;
    this.tlLeft.OptionsView.ShowHorzLines = false;
    this.tlLeft.OptionsView.ShowIndicator = false;
    this.tlLeft.OptionsView.ShowRoot = false;
    this.tlLeft.OptionsView.ShowVertLines = false;
    this.tlLeft.Size = new System.Drawing.Size(198, 244);
    this.tlLeft.TabIndex = 0;
    this.tlLeft.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.tlRight_CustomDrawNodeCell);
    this.tlLeft.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlRight_DragDrop);
    this.tlLeft.DragOver += new System.Windows.Forms.DragEventHandler(this.tlRight_DragOver);
    this.tlLeft.DoubleClick += new System.EventHandler(this.tlRight_DoubleClick);
    this.tlLeft.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlRight_MouseDoubleClick);
    this.tlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlRight_MouseDown);
    // 
    // tlcNameLeft
    // 
    this.tlcNameLeft.Caption = "Name";
    this.tlcNameLeft.FieldName = "Name";
    this.tlcNameLeft.Name = "tlcNameLeft";
    this.tlcNameLeft.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
    this.tlcNameLeft.Visible = true;
    this.tlcNameLeft.VisibleIndex = 0;
    // 
    // pnRight
    // 
    this.pnRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.pnRight.Controls.Add(this.tlRight);
    this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
    this.pnRight.Location = new System.Drawing.Point(236, 0);
    this.pnRight.Name = "pnRight";
    this.pnRight.Size = new System.Drawing.Size(199, 244);
    this.pnRight.TabIndex = 5;
    // 
    // tlRight
    // 
    this.tlRight.AllowDrop = true;
    this.tlRight.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
          this.tlcNameRight});
    this.tlRight.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tlRight.Location = new System.Drawing.Point(0, 0);
    this.tlRight.LookAndFeel.UseDefaultLookAndFeel = false;
    this.tlRight.LookAndFeel.UseWindowsXPTheme = true;
    this.tlRight.Name = "tlRight";
    this.tlRight.OptionsBehavior.Editable = false;
    this.tlRight.OptionsSelection.MultiSelect = true;
    this.tlRight.OptionsView.ShowHorzLines = false;
    this.tlRight.OptionsView.ShowIndicator = false;
    this.tlRight.OptionsView.ShowRoot = false;
    this.tlRight.OptionsView.ShowVertLines = false;
    this.tlRight.Size = new System.Drawing.Size(199, 244);
    this.tlRight.TabIndex = 0;
    this.tlRight.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.tlRight_CustomDrawNodeCell);
    this.tlRight.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlRight_DragDrop);
    this.tlRight.DragOver += new System.Windows.Forms.DragEventHandler(this.tlRight_DragOver);
    this.tlRight.DoubleClick += new System.EventHandler(this.tlRight_DoubleClick);
    this.tlRight.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlRight_MouseDoubleClick);
    this.tlRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlRight_MouseDown);
    // 
    // tlcNameRight
    // 
    this.tlcNameRight.Caption = "Name";
    this.tlcNameRight.FieldName = "Name";
    this.tlcNameRight.Name = "tlcNameRight";
    this.tlcNameRight.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
    this.tlcNameRight.Visible = true;
    this.tlcNameRight.VisibleIndex = 0;
    // 
    // bnMoveRightAll
    // 
    this.bnMoveRightAll.ImageIndex = 2;
    this.bnMoveRightAll.ImageList = this.ilButtons;
    this.bnMoveRightAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
    this.bnMoveRightAll.Location = new System.Drawing.Point(204, 67);
    this.bnMoveRightAll.LookAndFeel.UseDefaultLookAndFeel = false;
    this.bnMoveRightAll.LookAndFeel.UseWindowsXPTheme = true;
    this.bnMoveRightAll.Name = "bnMoveRightAll";
    this.bnMoveRightAll.Size = new System.Drawing.Size(26, 26);
    this.bnMoveRightAll.TabIndex = 6;
    this.bnMoveRightAll.Tag = "0";
    this.bnMoveRightAll.Text = "Move all to right side";
    this.bnMoveRightAll.Click += new System.EventHandler(this.bnMoveLeftAll_Click);
    // 
    // ilButtons
    // 
    this.ilButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtons.ImageStream")));
    this.ilButtons.TransparentColor = System.Drawing.Color.Fuchsia;
    this.ilButtons.Images.SetKeyName(0, "MoveRightIcon.bmp");
    this.ilButtons.Images.SetKeyName(1, "MoveLeftIcon.bmp");
    this.ilButtons.Images.SetKeyName(2, "MoveRightAllIcon.bmp");
    this.ilButtons.Images.SetKeyName(3, "MoveLeftAllIcon.bmp");
    // 
    // bnMoveRight
    // 
    this.bnMoveRight.ImageIndex = 0;
    this.bnMoveRight.ImageList = this.ilButtons;
    this.bnMoveRight.Location = new System.Drawing.Point(204, 95);
    this.bnMoveRight.LookAndFeel.UseDefaultLookAndFeel = false;
    this.bnMoveRight.LookAndFeel.UseWindowsXPTheme = true;
    this.bnMoveRight.Name = "bnMoveRight";
    this.bnMoveRight.Size = new System.Drawing.Size(26, 26);
    this.bnMoveRight.TabIndex = 7;
    this.bnMoveRight.Tag = "1";
    this.bnMoveRight.Text = "Move to right side";
    this.bnMoveRight.Click += new System.EventHandler(this.bnMoveLeftAll_Click);
    // 
    // bnMoveLeft
    // 
    this.bnMoveLeft.ImageIndex = 1;
    this.bnMoveLeft.ImageList = this.ilButtons;
    this.bnMoveLeft.Location = new System.Drawing.Point(204, 123);
    this.bnMoveLeft.LookAndFeel.UseDefaultLookAndFeel = false;
    this.bnMoveLeft.LookAndFeel.UseWindowsXPTheme = true;
    this.bnMoveLeft.Name = "bnMoveLeft";
    this.bnMoveLeft.Size = new System.Drawing.Size(26, 26);
    this.bnMoveLeft.TabIndex = 8;
    this.bnMoveLeft.Tag = "2";
    this.bnMoveLeft.Text = "Move to left side";
    this.bnMoveLeft.Click += new System.EventHandler(this.bnMoveLeftAll_Click);
    // 
    // bnMoveLeftAll
    // 
    this.bnMoveLeftAll.ImageIndex = 3;
    this.bnMoveLeftAll.ImageList = this.ilButtons;
    this.bnMoveLeftAll.Location = new System.Drawing.Point(204, 151);
    this.bnMoveLeftAll.LookAndFeel.UseDefaultLookAndFeel = false;
    this.bnMoveLeftAll.LookAndFeel.UseWindowsXPTheme = true;
    this.bnMoveLeftAll.Name = "bnMoveLeftAll";
    this.bnMoveLeftAll.Size = new System.Drawing.Size(26, 26);
    this.bnMoveLeftAll.TabIndex = 9;
    this.bnMoveLeftAll.Tag = "3";
    this.bnMoveLeftAll.Text = "Move all to left side";
    this.bnMoveLeftAll.Click += new System.EventHandler(this.bnMoveLeftAll_Click);
    // 
    // DualList
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.Controls.Add(this.bnMoveLeftAll);
    this.Controls.Add(this.bnMoveLeft);
    this.Controls.Add(this.bnMoveRight);
    this.Controls.Add(this.bnMoveRightAll);
    this.Controls.Add(this.pnRight);
    this.Controls.Add(this.pnLeft);
    this.Name = "DualList";
    this.Size = new System.Drawing.Size(435, 244);
    this.Resize += new System.EventHandler(this.DualList_Resize);
    ((System.ComponentModel.ISupportInitialize)(this.pnLeft)).EndInit();
    this.pnLeft.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.tlLeft)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.pnRight)).EndInit();
    this.pnRight.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.tlRight)).EndInit();
    this.ResumeLayout(false);

  }
}
