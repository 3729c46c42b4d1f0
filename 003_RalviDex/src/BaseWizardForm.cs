/*
 * Hosts wizard steps on a tab control with hidden headers, so a page changes only when code
 * selects it. Callers register pages with AddStep, which stores each page with its header text and
 * an optional page number, and the first registered page is shown at once. ShowPage switches to a
 * registered page. ShowStep does the shared work of selecting the tab and refreshing the header
 * labels. Getters expose the footer buttons, and the two Paint handlers draw gray lines that
 * separate the header and footer from the body.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

internal class BaseWizardForm : BaseDialogForm
{
    /// <summary>
    /// Registered steps in AddStep order; ShowPage searches it by tab page reference, so a page
    /// that was never added cannot be shown.
    /// </summary>
    private readonly List<StepInfo> steps;
    /// <summary>
    /// Pairs a tab page with the header text and page number shown when it is selected.
    /// </summary>
    internal class StepInfo
    {
        #region Variables

        private XtraTabPage tabPage;
        private string description;
        private int number;

        #endregion

        #region Accessors

        public XtraTabPage GetTabPage()
        {
            return tabPage;
        }

        public void SetTabPage(XtraTabPage value)
        {
            tabPage = value;
        }

        public string GetDescription()
        {
            return description;
        }

        public void SetDescription(string value)
        {
            description = value;
        }

        public int GetNumber()
        {
            return number;
        }

        public void SetNumber(int value)
        {
            number = value;
        }

        #endregion
    }
    private const int NoStepNumber = -1;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    protected DevExpress.XtraEditors.LabelControl laWelcome;
    public DevExpress.XtraEditors.SimpleButton bFinish;
    public DevExpress.XtraEditors.SimpleButton bHelp;
    public DevExpress.XtraEditors.SimpleButton bNext;
    public DevExpress.XtraEditors.SimpleButton bCancel;
    public System.Windows.Forms.Panel paFooter;
    public DevExpress.XtraTab.XtraTabPage tpWelcome;
    public System.Windows.Forms.PictureBox pbLogo;
    public System.Windows.Forms.Panel paMain;
    public DevExpress.XtraTab.XtraTabControl tcWizard;
    public DevExpress.XtraTab.XtraTabPage tpFinish;
    public DevExpress.XtraEditors.SimpleButton bBack;
    private System.Windows.Forms.Panel paButtonsAntiDesignBug;
    private DevExpress.XtraEditors.PanelControl paHeader;
    public DevExpress.XtraEditors.LabelControl laStepDescription;
    public DevExpress.XtraEditors.LabelControl laStepCounter;

    #region Constructor, Destructor

    protected BaseWizardForm()
    {
        InitializeComponent();
        steps = new List<StepInfo>();
        // Hides the tab strip so the user cannot jump between pages by clicking headers.
        tcWizard.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
    }  

    #endregion

    #region Event Handlers

    private void paHeader_Paint(object sender, PaintEventArgs e)
    {
        // Height - 1 puts the line on the last visible pixel row, e.g. y = 44 for the 45-pixel
        // header.
        int y = paHeader.Height - 1;
        int x = paHeader.Width;
        e.Graphics.DrawLine(new Pen(Color.Gray, 1), 0, y, x, y);
    }

    private void paFooter_Paint(object sender, PaintEventArgs e)
    {
        int x = paHeader.Width;
        e.Graphics.DrawLine(new Pen(Color.Gray, 1), 0, 0, x, 0);
    }

    #endregion

    #region Private Methods

    private void ShowStep(StepInfo stepInfo, int number = -1)
    {
        tcWizard.SelectedTabPage = stepInfo.GetTabPage();

        laStepDescription.Text = stepInfo.GetDescription();

        // An explicit number wins over the stored one; e.g. AddStep(page, "x") then ShowPage(page,
        // 3) shows "Page 3", while with both left at -1 the label reads "Page -1".
        int step = number != -1 ? number : stepInfo.GetNumber();
        laStepCounter.Text = string.Format("Page {0}", step);
    }  

    #endregion

    #region Public Methods

    public void AddStep(XtraTabPage tabPage, string description, int number = -1)
    {
        StepInfo stepInfo = new StepInfo();
        stepInfo.SetTabPage(tabPage);
        stepInfo.SetDescription(description);
        stepInfo.SetNumber(number);
        steps.Add(stepInfo);

        // Only the first added step is shown automatically; later ones wait for ShowPage.
        if (steps.Count == 1)
        {
            ShowStep(steps[0]);
        }
    }

    public void ShowPage(XtraTabPage tabPage, int number)
    {
        // First match by reference, so with a page added twice the earlier entry's description is
        // used.
        int index = steps.FindIndex(p => p.GetTabPage() == tabPage);
        if (index == -1)
        {
            throw new ApplicationException("Page not found!");
        }

        ShowStep(steps[index], number);
    }

    public SimpleButton GetBackButton()
    {
        return bBack;
    }

    public SimpleButton GetNextButton()
    {
        return bNext;
    }

    public SimpleButton GetFinishButton()
    {
        return bFinish;
    }

    public SimpleButton GetCancelButton()
    {
        return bCancel;
    }
    #endregion

    #region Protected Methods

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }   

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.paFooter = new System.Windows.Forms.Panel();
        this.bHelp = new DevExpress.XtraEditors.SimpleButton();
        this.paButtonsAntiDesignBug = new System.Windows.Forms.Panel();
        this.bCancel = new DevExpress.XtraEditors.SimpleButton();
        this.bNext = new DevExpress.XtraEditors.SimpleButton();
        this.bBack = new DevExpress.XtraEditors.SimpleButton();
        this.bFinish = new DevExpress.XtraEditors.SimpleButton();
        this.paMain = new System.Windows.Forms.Panel();
        this.tcWizard = new DevExpress.XtraTab.XtraTabControl();
        this.tpWelcome = new DevExpress.XtraTab.XtraTabPage();
        this.laWelcome = new DevExpress.XtraEditors.LabelControl();
        this.tpFinish = new DevExpress.XtraTab.XtraTabPage();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.paHeader = new DevExpress.XtraEditors.PanelControl();
        this.laStepDescription = new DevExpress.XtraEditors.LabelControl();
        this.laStepCounter = new DevExpress.XtraEditors.LabelControl();
        this.paFooter.SuspendLayout();
        this.paButtonsAntiDesignBug.SuspendLayout();
        this.paMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tcWizard)).BeginInit();
        this.tcWizard.SuspendLayout();
        this.tpWelcome.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paHeader)).BeginInit();
        this.paHeader.SuspendLayout();
        this.SuspendLayout();
        // 
        // paFooter
        // 
        this.paFooter.Controls.Add(this.bHelp);
        this.paFooter.Controls.Add(this.paButtonsAntiDesignBug);
        this.paFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.paFooter.Location = new System.Drawing.Point(0, 409);
        this.paFooter.Name = "paFooter";
        this.paFooter.Size = new System.Drawing.Size(615, 50);
        this.paFooter.TabIndex = 1;
        this.paFooter.Paint += new System.Windows.Forms.PaintEventHandler(this.paFooter_Paint);
        // 
        // bHelp
        // 
        this.bHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bHelp.Appearance.Options.UseFont = true;
        this.bHelp.Location = new System.Drawing.Point(12, 13);
        this.bHelp.Name = "bHelp";
        this.bHelp.Size = new System.Drawing.Size(75, 25);
        this.bHelp.TabIndex = 4;
        this.bHelp.Text = "Help";
        // 
        // paButtonsAntiDesignBug
        // 
        this.paButtonsAntiDesignBug.BackColor = System.Drawing.Color.Transparent;
        this.paButtonsAntiDesignBug.Controls.Add(this.bCancel);
        this.paButtonsAntiDesignBug.Controls.Add(this.bNext);
        this.paButtonsAntiDesignBug.Controls.Add(this.bBack);
        this.paButtonsAntiDesignBug.Controls.Add(this.bFinish);
        this.paButtonsAntiDesignBug.Dock = System.Windows.Forms.DockStyle.Right;
        this.paButtonsAntiDesignBug.Location = new System.Drawing.Point(256, 0);
        this.paButtonsAntiDesignBug.Name = "paButtonsAntiDesignBug";
        this.paButtonsAntiDesignBug.Size = new System.Drawing.Size(359, 50);
        this.paButtonsAntiDesignBug.TabIndex = 6;
        // 
        // bCancel
        // 
        this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bCancel.Appearance.Options.UseFont = true;
        this.bCancel.Location = new System.Drawing.Point(267, 13);
        this.bCancel.Margin = new System.Windows.Forms.Padding(8);
        this.bCancel.Name = "bCancel";
        this.bCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.bCancel.Size = new System.Drawing.Size(75, 25);
        this.bCancel.TabIndex = 3;
        this.bCancel.Text = "Cancel";
        // 
        // bNext
        // 
        this.bNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.bNext.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bNext.Appearance.Options.UseFont = true;
        this.bNext.Location = new System.Drawing.Point(105, 13);
        this.bNext.Name = "bNext";
        this.bNext.Size = new System.Drawing.Size(75, 25);
        this.bNext.TabIndex = 1;
        this.bNext.Text = "Next>";
        // 
        // bBack
        // 
        this.bBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.bBack.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bBack.Appearance.Options.UseFont = true;
        this.bBack.Location = new System.Drawing.Point(24, 13);
        this.bBack.Name = "bBack";
        this.bBack.Size = new System.Drawing.Size(75, 25);
        this.bBack.TabIndex = 0;
        this.bBack.Text = "<Back";
        // 
        // bFinish
        // 
        this.bFinish.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.bFinish.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.bFinish.Appearance.Options.UseFont = true;
        this.bFinish.Location = new System.Drawing.Point(186, 13);
        this.bFinish.Name = "bFinish";
        this.bFinish.Size = new System.Drawing.Size(75, 25);
        this.bFinish.TabIndex = 2;
        this.bFinish.Text = "Finish";
        // 
        // paMain
        // 
        this.paMain.Controls.Add(this.tcWizard);
        this.paMain.Controls.Add(this.pbLogo);
        this.paMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paMain.Location = new System.Drawing.Point(0, 45);
        this.paMain.Name = "paMain";
        this.paMain.Size = new System.Drawing.Size(615, 364);
        this.paMain.TabIndex = 6;
        // 
        // tcWizard
        // 
        this.tcWizard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tcWizard.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tcWizard.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tcWizard.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.tcWizard.Location = new System.Drawing.Point(150, 0);
        this.tcWizard.LookAndFeel.UseDefaultLookAndFeel = false;
        this.tcWizard.LookAndFeel.UseWindowsXPTheme = true;
        this.tcWizard.Name = "tcWizard";
        this.tcWizard.PaintStyleName = "Flat";
        this.tcWizard.SelectedTabPage = this.tpWelcome;
        this.tcWizard.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
        this.tcWizard.Size = new System.Drawing.Size(465, 364);
        this.tcWizard.TabIndex = 0;
        this.tcWizard.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpWelcome,
            this.tpFinish});
        this.tcWizard.Tag = "2";
        // 
        // tpWelcome
        // 
        this.tpWelcome.Controls.Add(this.laWelcome);
        this.tpWelcome.Name = "tpWelcome";
        this.tpWelcome.Size = new System.Drawing.Size(465, 342);
        this.tpWelcome.Tag = "0";
        this.tpWelcome.Text = "Welcome";
        // 
        // laWelcome
        // 
        this.laWelcome.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laWelcome.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laWelcome.Location = new System.Drawing.Point(12, 16);
        this.laWelcome.Name = "laWelcome";
        this.laWelcome.Size = new System.Drawing.Size(436, 21);
        this.laWelcome.TabIndex = 0;
        this.laWelcome.Text = "Welcome to the %s!";
        // 
        // tpFinish
        // 
        this.tpFinish.Name = "tpFinish";
        this.tpFinish.Size = new System.Drawing.Size(465, 342);
        this.tpFinish.Tag = "100";
        this.tpFinish.Text = "Finish";
        // 
        // pbLogo
        // 
        this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.pbLogo.Dock = System.Windows.Forms.DockStyle.Left;
        this.pbLogo.Location = new System.Drawing.Point(0, 0);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(150, 364);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pbLogo.TabIndex = 5;
        this.pbLogo.TabStop = false;
        // 
        // paHeader
        // 
        this.paHeader.Appearance.BackColor = System.Drawing.Color.White;
        this.paHeader.Appearance.Options.UseBackColor = true;
        this.paHeader.Appearance.Options.UseFont = true;
        this.paHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.paHeader.Controls.Add(this.laStepDescription);
        this.paHeader.Controls.Add(this.laStepCounter);
        this.paHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.paHeader.Location = new System.Drawing.Point(0, 0);
        this.paHeader.LookAndFeel.UseDefaultLookAndFeel = false;
        this.paHeader.LookAndFeel.UseWindowsXPTheme = true;
        this.paHeader.Name = "paHeader";
        this.paHeader.Size = new System.Drawing.Size(615, 45);
        this.paHeader.TabIndex = 1;
        this.paHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.paHeader_Paint);
        // 
        // laStepDescription
        // 
        this.laStepDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laStepDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laStepDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        this.laStepDescription.Location = new System.Drawing.Point(0, 0);
        this.laStepDescription.Name = "laStepDescription";
        this.laStepDescription.Padding = new System.Windows.Forms.Padding(15);
        this.laStepDescription.Size = new System.Drawing.Size(541, 45);
        this.laStepDescription.TabIndex = 4;
        this.laStepDescription.Text = "[step description]";
        // 
        // laStepCounter
        // 
        this.laStepCounter.AllowHtmlString = true;
        this.laStepCounter.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
        this.laStepCounter.Appearance.ForeColor = System.Drawing.Color.Black;
        this.laStepCounter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.laStepCounter.Dock = System.Windows.Forms.DockStyle.Right;
        this.laStepCounter.Location = new System.Drawing.Point(541, 0);
        this.laStepCounter.Name = "laStepCounter";
        this.laStepCounter.Size = new System.Drawing.Size(74, 45);
        this.laStepCounter.TabIndex = 3;
        this.laStepCounter.Text = "<b>(0 of 10)</b>";
        // 
        // BaseWizardForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(615, 459);
        this.Controls.Add(this.paMain);
        this.Controls.Add(this.paHeader);
        this.Controls.Add(this.paFooter);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.Name = "BaseWizardForm";
        this.Text = "Wizard";
        this.paFooter.ResumeLayout(false);
        this.paButtonsAntiDesignBug.ResumeLayout(false);
        this.paMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tcWizard)).EndInit();
        this.tcWizard.ResumeLayout(false);
        this.tpWelcome.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paHeader)).EndInit();
        this.paHeader.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
