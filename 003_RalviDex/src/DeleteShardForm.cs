/*
 * A DevExpress child form that walks the user through removing a shard from a cluster in five
 * numbered steps, each shown as a 48-pixel picture box beside a bold title and a description
 * label, above a read-only command log. Outside code drives it: the binder passed to the
 * constructor wraps the Start and Close buttons into command objects exposed by GetStartCommand
 * and GetCloseCommand. Progress is pushed in through SetShardName, SetStepState and AppendLog. The
 * form only displays state and runs no removal logic itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

public class DeleteShardForm : BaseChildForm, IFileActions, IWidget
{
    /// <summary>
    /// Binding around buStart, set once by the binder constructor and handed out by
    /// GetStartCommand.
    /// </summary>
    private IColumnView startCommand;
    private IColumnView closeCommand;
    /// <summary>
    /// Fore color of laCaption1 as set by the designer, reused to reset step description labels
    /// after an error turned them red.
    /// </summary>
    private readonly Color defaultCaptionColor;
    private IContainer components;
    private PanelControl paMain;
    private BarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private DevExpress.Utils.ImageCollection imageCollection;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private PanelControl paLog;
    private PanelControl paProps;
    /// <summary>
    /// Read-only editor that receives lines from AppendLog.
    /// </summary>
    private ScriptEditorControl edLog;
    private PictureBox pbEnsureBalancer;
    private PictureBox pbRemoveShard;
    private PictureBox pbCheckStatus;
    private DevExpress.XtraEditors.LabelControl laRemoveShard;
    private PictureBox pbMoveData;
    private PictureBox pbFinalization;
    private DevExpress.XtraEditors.LabelControl laLog;
    private DevExpress.XtraEditors.LabelControl laCaption1;
    private DevExpress.XtraEditors.LabelControl laEnsureBalancer2;
    private DevExpress.XtraEditors.LabelControl laEnsureBalancer1;
    private DevExpress.XtraEditors.LabelControl laFinalization2;
    private DevExpress.XtraEditors.LabelControl laFinalization1;
    private DevExpress.XtraEditors.LabelControl laMoveData2;
    private DevExpress.XtraEditors.LabelControl laMoveData1;
    private DevExpress.XtraEditors.LabelControl laCheckStatus2;
    private DevExpress.XtraEditors.LabelControl laCheckStatus1;
    private DevExpress.XtraEditors.LabelControl laRemoveShard2;
    private DevExpress.XtraEditors.LabelControl laRemoveShard1;
    private DevExpress.XtraEditors.SimpleButton buStart;
    private DevExpress.XtraEditors.LabelControl laCaption2;
    private SimpleButton bClose;

    /// <summary>
    /// With this constructor no binder runs, so GetStartCommand and GetCloseCommand return null and
    /// defaultCaptionColor keeps its default value.
    /// </summary>
    public DeleteShardForm()
    {
        InitializeComponent();
    }

    public DeleteShardForm(IControlBinder controlFactory)
    {
        InitializeComponent();
        SetStartCommand(controlFactory.CreateSimpleButtonBinding(buStart));
        SetCloseCommand(controlFactory.CreateSimpleButtonBinding(bClose));
        // Read after InitializeComponent so it holds the designer's color rather than the default.
        defaultCaptionColor = laCaption1.Appearance.ForeColor;
    }

    protected override Image GetIconImage()
    {
        return ImageResources2.GetShardRemoveIcon();
    }

    public void SetShardName(string shardName)
    {
        laCaption1.Text = string.Format("Remove shard '{0}' from the shard cluster", shardName);
    }

    /// <summary>
    /// Maps a step key to that step's picture box and description label, then a state key to an
    /// icon. An unknown step or state returns before anything changes, so keys must match the case
    /// labels exactly, including "EnsureBalanser". For example, ("CheckStatus", "Error", "Timed
    /// out") shows the error icon and sets laCheckStatus2 to "Timed out" in red.
    /// </summary>
    public void SetStepState(string step, string state, string text)
    {
        PictureBox pictureBox;
        DevExpress.XtraEditors.LabelControl label;
        switch (step)
        {
            case "EnsureBalanser":
                pictureBox = pbEnsureBalancer;
                label = laEnsureBalancer2;
                break;
            case "RemoveShard":
                pictureBox = pbRemoveShard;
                label = laRemoveShard2;
                break;
            case "CheckStatus":
                pictureBox = pbCheckStatus;
                label = laCheckStatus2;
                break;
            case "MoveUnshardedData":
                pictureBox = pbMoveData;
                label = laMoveData2;
                break;
            case "FinalizeMigration":
                pictureBox = pbFinalization;
                label = laFinalization2;
                break;
            default:
                return;
        }
        bool isError = false;
        switch (state)
        {
            case "Start":
                pictureBox.Image = ImageResources2.GetCurrent48Icon();
                break;
            case "Success":
                pictureBox.Image = ImageResources2.GetSuccess48Icon();
                break;
            case "Error":
                pictureBox.Image = ImageResources2.GetError48Icon();
                isError = true;
                break;
            case "None":
                pictureBox.Image = ImageResources2.GetNone48Icon();
                break;
            default:
                return;
        }
        // The color is reset on every call, so an empty text on an error leaves the old
        // description in the default color.
        label.Appearance.ForeColor = defaultCaptionColor;
        if (text != string.Empty)
        {
            label.Text = text;
            if (isError)
                label.Appearance.ForeColor = Color.Red;
        }
    }

    public void AppendLog(string text, bool isError)
    {
        // Each entry becomes its own line because CRLF is appended.
        edLog.GetEditor().AppendText(text + "\r\n");
        edLog.ClearAndGoToEnd();
    }

    public IColumnView GetStartCommand()
    {
        return startCommand;
    }

    private void SetStartCommand(IColumnView value)
    {
        startCommand = value;
    }

    public IColumnView GetCloseCommand()
    {
        return closeCommand;
    }

    private void SetCloseCommand(IColumnView value)
    {
        closeCommand = value;
    }

    /// <summary>
    /// Hands the form's single bar manager to the base class.
    /// </summary>
    protected override BarManager[] GetBarManagers()
    {
        return new BarManager[1]
        {
            barManager
        };
    }

    /// <summary>
    /// components owns barManager and imageCollection, which were created with it as their
    /// container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: paProps docks to the top at 427 pixels and paLog fills the rest. Step
    /// pictures start with numbered icons, which SetStepState later replaces.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager e = new ComponentResourceManager(typeof(DeleteShardForm));
        paMain = new PanelControl();
        paLog = new PanelControl();
        laLog = new DevExpress.XtraEditors.LabelControl();
        edLog = new ScriptEditorControl();
        paProps = new PanelControl();
        bClose = new SimpleButton();
        laCaption2 = new DevExpress.XtraEditors.LabelControl();
        buStart = new SimpleButton();
        laFinalization2 = new DevExpress.XtraEditors.LabelControl();
        laFinalization1 = new DevExpress.XtraEditors.LabelControl();
        laMoveData2 = new DevExpress.XtraEditors.LabelControl();
        laMoveData1 = new DevExpress.XtraEditors.LabelControl();
        laCheckStatus2 = new DevExpress.XtraEditors.LabelControl();
        laCheckStatus1 = new DevExpress.XtraEditors.LabelControl();
        laRemoveShard2 = new DevExpress.XtraEditors.LabelControl();
        laRemoveShard1 = new DevExpress.XtraEditors.LabelControl();
        laEnsureBalancer2 = new DevExpress.XtraEditors.LabelControl();
        laEnsureBalancer1 = new DevExpress.XtraEditors.LabelControl();
        laCaption1 = new DevExpress.XtraEditors.LabelControl();
        pbFinalization = new PictureBox();
        pbMoveData = new PictureBox();
        pbCheckStatus = new PictureBox();
        laRemoveShard = new DevExpress.XtraEditors.LabelControl();
        pbRemoveShard = new PictureBox();
        pbEnsureBalancer = new PictureBox();
        barManager = new BarManager(components);
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        imageCollection = new DevExpress.Utils.ImageCollection(components);
        repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
        repositoryItemComboBox1 = new RepositoryItemComboBox();
        ((ISupportInitialize) paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize) paLog).BeginInit();
        paLog.SuspendLayout();
        ((ISupportInitialize) paProps).BeginInit();
        paProps.SuspendLayout();
        ((ISupportInitialize) pbFinalization).BeginInit();
        ((ISupportInitialize) pbMoveData).BeginInit();
        ((ISupportInitialize) pbCheckStatus).BeginInit();
        ((ISupportInitialize) pbRemoveShard).BeginInit();
        ((ISupportInitialize) pbEnsureBalancer).BeginInit();
        ((ISupportInitialize) barManager).BeginInit();
        ((ISupportInitialize) imageCollection).BeginInit();
        ((ISupportInitialize) repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize) repositoryItemComboBox1).BeginInit();
        SuspendLayout();
        paMain.BorderStyle = BorderStyles.NoBorder;
        paMain.Controls.Add(paLog);
        paMain.Controls.Add(paProps);
        paMain.Dock = DockStyle.Fill;
        paMain.Location = new Point(0, 0);
        paMain.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        paMain.LookAndFeel.UseDefaultLookAndFeel = false;
        paMain.Margin = new Padding(4);
        paMain.Name = "paMain";
        paMain.Size = new Size(832, 511);
        paMain.TabIndex = 0;
        paLog.BorderStyle = BorderStyles.NoBorder;
        paLog.Controls.Add(laLog);
        paLog.Controls.Add(edLog);
        paLog.Dock = DockStyle.Fill;
        paLog.Location = new Point(0, 427);
        paLog.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        paLog.LookAndFeel.UseDefaultLookAndFeel = false;
        paLog.Margin = new Padding(4);
        paLog.Name = "paLog";
        paLog.Size = new Size(832, 84);
        paLog.TabIndex = 2;
        laLog.Appearance.Font = new Font("Tahoma", 10f);
        laLog.Location = new Point(12, 3);
        laLog.Name = "laLog";
        laLog.Size = new Size(79, 16);
        laLog.TabIndex = 15;
        laLog.Text = "Command log";
        edLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        edLog.BorderStyle = BorderStyle.FixedSingle;
        edLog.Font = new Font("Microsoft Sans Serif", 10f);
        edLog.SetAutoRefresh(true);
        edLog.Location = new Point(12, 22);
        edLog.Margin = new Padding(0);
        edLog.Name = "edLog";
        edLog.SetReadOnly(true);
        edLog.SetEditorText("");
        edLog.Size = new Size(808, 51);
        edLog.TabIndex = 0;
        paProps.BorderStyle = BorderStyles.NoBorder;
        paProps.Controls.Add(bClose);
        paProps.Controls.Add(laCaption2);
        paProps.Controls.Add(buStart);
        paProps.Controls.Add(laFinalization2);
        paProps.Controls.Add(laFinalization1);
        paProps.Controls.Add(laMoveData2);
        paProps.Controls.Add(laMoveData1);
        paProps.Controls.Add(laCheckStatus2);
        paProps.Controls.Add(laCheckStatus1);
        paProps.Controls.Add(laRemoveShard2);
        paProps.Controls.Add(laRemoveShard1);
        paProps.Controls.Add(laEnsureBalancer2);
        paProps.Controls.Add(laEnsureBalancer1);
        paProps.Controls.Add(laCaption1);
        paProps.Controls.Add(pbFinalization);
        paProps.Controls.Add(pbMoveData);
        paProps.Controls.Add(pbCheckStatus);
        paProps.Controls.Add(laRemoveShard);
        paProps.Controls.Add(pbRemoveShard);
        paProps.Controls.Add(pbEnsureBalancer);
        paProps.Dock = DockStyle.Top;
        paProps.Location = new Point(0, 0);
        paProps.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
        paProps.LookAndFeel.UseDefaultLookAndFeel = false;
        paProps.Margin = new Padding(4);
        paProps.Name = "paProps";
        paProps.Size = new Size(832, 427);
        paProps.TabIndex = 1;
        bClose.Appearance.Font = new Font("Tahoma", 10f);
        bClose.Appearance.Options.UseFont = true;
        bClose.Location = new Point(233, 390);
        bClose.Name = "bClose";
        bClose.Size = new Size(207, 25);
        bClose.TabIndex = 28;
        bClose.Text = "Close";
        laCaption2.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laCaption2.Appearance.Font = new Font("Tahoma", 10f);
        laCaption2.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laCaption2.Location = new Point(20, 31);
        laCaption2.Name = "laCaption2";
        laCaption2.Size = new Size(620, 32);
        laCaption2.TabIndex = 27;
        laCaption2.Text = "To remove a shard you must ensure the shard's data is migrated to the remaining shards in the cluster. This procedure allows to safely migrate data and to remove the shard.";
        buStart.Appearance.Font = new Font("Tahoma", 10f);
        buStart.Appearance.Options.UseFont = true;
        buStart.Location = new Point(20, 390);
        buStart.Name = "buStart";
        buStart.Size = new Size(207, 25);
        buStart.TabIndex = 26;
        buStart.Text = "Start  shard removing";
        laFinalization2.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laFinalization2.Appearance.Font = new Font("Tahoma", 10f);
        laFinalization2.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laFinalization2.Location = new Point(80, 343);
        laFinalization2.Name = "laFinalization2";
        laFinalization2.Size = new Size(560, 16);
        laFinalization2.TabIndex = 25;
        laFinalization2.Text = "Runs removeShard command to clean up all metadata information and finalize the removal.";
        laFinalization1.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laFinalization1.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laFinalization1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        laFinalization1.AutoSizeMode = LabelAutoSizeMode.None;
        laFinalization1.Location = new Point(80, 324);
        laFinalization1.Name = "laFinalization1";
        laFinalization1.Size = new Size(560, 16);
        laFinalization1.TabIndex = 24;
        laFinalization1.Text = "Finalize the Migration";
        laMoveData2.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laMoveData2.Appearance.Font = new Font("Tahoma", 10f);
        laMoveData2.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laMoveData2.Location = new Point(80, 281);
        laMoveData2.Name = "laMoveData2";
        laMoveData2.Size = new Size(560, 32);
        laMoveData2.TabIndex = 23;
        laMoveData2.Text = "If the shard is the primary shard for one or more databases in the cluster, then the shard will have unsharded data. Uses movePrimary command to move the databases to another shard.";
        laMoveData1.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laMoveData1.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laMoveData1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        laMoveData1.AutoSizeMode = LabelAutoSizeMode.None;
        laMoveData1.Location = new Point(80, 262);
        laMoveData1.Name = "laMoveData1";
        laMoveData1.Size = new Size(560, 16);
        laMoveData1.TabIndex = 22;
        laMoveData1.Text = "Move Unsharded Data";
        laCheckStatus2.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laCheckStatus2.Appearance.Font = new Font("Tahoma", 10f);
        laCheckStatus2.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laCheckStatus2.Location = new Point(80, 221);
        laCheckStatus2.Name = "laCheckStatus2";
        laCheckStatus2.Size = new Size(560, 16);
        laCheckStatus2.TabIndex = 21;
        laCheckStatus2.Text = "Runs removeShard command to check the progress of the migration. ";
        laCheckStatus1.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laCheckStatus1.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laCheckStatus1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        laCheckStatus1.AutoSizeMode = LabelAutoSizeMode.None;
        laCheckStatus1.Location = new Point(80, 202);
        laCheckStatus1.Name = "laCheckStatus1";
        laCheckStatus1.Size = new Size(560, 16);
        laCheckStatus1.TabIndex = 20;
        laCheckStatus1.Text = "Check the Status of the Migration";
        laRemoveShard2.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laRemoveShard2.Appearance.Font = new Font("Tahoma", 10f);
        laRemoveShard2.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laRemoveShard2.Location = new Point(80, 159);
        laRemoveShard2.Name = "laRemoveShard2";
        laRemoveShard2.Size = new Size(560, 32);
        laRemoveShard2.TabIndex = 19;
        laRemoveShard2.Text = "Runs the removeShard command. This begins \"draining\" chunks from the shard you are removing to other shards in the cluster.";
        laRemoveShard1.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laRemoveShard1.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laRemoveShard1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        laRemoveShard1.AutoSizeMode = LabelAutoSizeMode.None;
        laRemoveShard1.Location = new Point(80, 140);
        laRemoveShard1.Name = "laRemoveShard1";
        laRemoveShard1.Size = new Size(560, 16);
        laRemoveShard1.TabIndex = 18;
        laRemoveShard1.Text = "Remove Chunks from the Shard";
        laEnsureBalancer2.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laEnsureBalancer2.Appearance.Font = new Font("Tahoma", 10f);
        laEnsureBalancer2.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laEnsureBalancer2.Location = new Point(80, 99);
        laEnsureBalancer2.Name = "laEnsureBalancer2";
        laEnsureBalancer2.Size = new Size(560, 16);
        laEnsureBalancer2.TabIndex = 17;
        laEnsureBalancer2.Text = "To successfully migrate data from a shard, the balancer process must be enabled.";
        laEnsureBalancer1.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laEnsureBalancer1.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laEnsureBalancer1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        laEnsureBalancer1.AutoSizeMode = LabelAutoSizeMode.None;
        laEnsureBalancer1.Location = new Point(80, 80);
        laEnsureBalancer1.Name = "laEnsureBalancer1";
        laEnsureBalancer1.Size = new Size(560, 16);
        laEnsureBalancer1.TabIndex = 16;
        laEnsureBalancer1.Text = "Ensure the Balancer Process is Enabled";
        laCaption1.AllowHtmlTextInToolTip = DefaultBoolean.False;
        laCaption1.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        laCaption1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
        laCaption1.AutoSizeMode = LabelAutoSizeMode.None;
        laCaption1.Location = new Point(20, 12);
        laCaption1.Name = "laCaption1";
        laCaption1.Size = new Size(620, 16);
        laCaption1.TabIndex = 14;
        laCaption1.Text = "Remove shard '{0}' from the shard cluster";
        pbFinalization.Image = ImageResources2.GetFive48Icon();
        pbFinalization.Location = new Point(20, 324);
        pbFinalization.Name = "pbFinalization";
        pbFinalization.Size = new Size(48, 48);
        pbFinalization.SizeMode = PictureBoxSizeMode.AutoSize;
        pbFinalization.TabIndex = 12;
        pbFinalization.TabStop = false;
        pbMoveData.Image = ImageResources2.GetFour48Icon();
        pbMoveData.Location = new Point(20, 262);
        pbMoveData.Name = "pbMoveData";
        pbMoveData.Size = new Size(48, 48);
        pbMoveData.SizeMode = PictureBoxSizeMode.AutoSize;
        pbMoveData.TabIndex = 10;
        pbMoveData.TabStop = false;
        pbCheckStatus.Image = ImageResources2.GetThree48Icon();
        pbCheckStatus.Location = new Point(20, 202);
        pbCheckStatus.Name = "pbCheckStatus";
        pbCheckStatus.Size = new Size(48, 48);
        pbCheckStatus.SizeMode = PictureBoxSizeMode.AutoSize;
        pbCheckStatus.TabIndex = 8;
        pbCheckStatus.TabStop = false;
        laRemoveShard.AllowHtmlString = true;
        laRemoveShard.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        laRemoveShard.Appearance.Font = new Font("Tahoma", 10f);
        laRemoveShard.AutoSizeMode = LabelAutoSizeMode.Vertical;
        laRemoveShard.Location = new Point(366, 207);
        laRemoveShard.Name = "laRemoveShard";
        laRemoveShard.Size = new Size(740, 0);
        laRemoveShard.TabIndex = 7;
        laRemoveShard.Text = "<b></b><br>";
        pbRemoveShard.Image = ImageResources2.GetTwo48Icon();
        pbRemoveShard.Location = new Point(20, 140);
        pbRemoveShard.Name = "pbRemoveShard";
        pbRemoveShard.Size = new Size(48, 48);
        pbRemoveShard.SizeMode = PictureBoxSizeMode.AutoSize;
        pbRemoveShard.TabIndex = 5;
        pbRemoveShard.TabStop = false;
        pbEnsureBalancer.Image = ImageResources2.GetOne48Icon();
        pbEnsureBalancer.Location = new Point(20, 80);
        pbEnsureBalancer.Name = "pbEnsureBalancer";
        pbEnsureBalancer.Size = new Size(48, 48);
        pbEnsureBalancer.SizeMode = PictureBoxSizeMode.AutoSize;
        pbEnsureBalancer.TabIndex = 1;
        pbEnsureBalancer.TabStop = false;
        barManager.DockControls.Add(barDockControlTop);
        barManager.DockControls.Add(barDockControlBottom);
        barManager.DockControls.Add(barDockControlLeft);
        barManager.DockControls.Add(barDockControlRight);
        barManager.Form = this;
        barManager.Images = imageCollection;
        barManager.MaxItemId = 9;
        barManager.RepositoryItems.AddRange(new RepositoryItem[2]
        {
            repositoryItemCheckEdit1,
            repositoryItemComboBox1
        });
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Margin = new Padding(4);
        barDockControlTop.Size = new Size(832, 0);
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 511);
        barDockControlBottom.Margin = new Padding(4);
        barDockControlBottom.Size = new Size(832, 0);
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 0);
        barDockControlLeft.Margin = new Padding(4);
        barDockControlLeft.Size = new Size(0, 511);
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(832, 0);
        barDockControlRight.Margin = new Padding(4);
        barDockControlRight.Size = new Size(0, 511);
        imageCollection.ImageStream = (ImageCollectionStreamer) e.GetObject("ilMain.ImageStream");
        imageCollection.Images.SetKeyName(0, "refresh.png");
        imageCollection.Images.SetKeyName(1, "Symbol Cancel.png");
        imageCollection.Images.SetKeyName(2, "Symbol OK.png");
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        repositoryItemComboBox1.AutoHeight = false;
        repositoryItemComboBox1.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        repositoryItemComboBox1.ImmediatePopup = true;
        repositoryItemComboBox1.Name = "repositoryItemComboBox1";
        repositoryItemComboBox1.TextEditStyle = TextEditStyles.DisableTextEditor;
        AutoScaleDimensions = new SizeF(8f, 16f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(832, 511);
        Controls.Add(paMain);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new Font("Microsoft Sans Serif", 10f);
        Margin = new Padding(4);
        Name = "DeleteShardForm";
        Text = "Remove Shard";
        ((ISupportInitialize) paMain).EndInit();
        paMain.ResumeLayout(false);
        ((ISupportInitialize) paLog).EndInit();
        paLog.ResumeLayout(false);
        paLog.PerformLayout();
        ((ISupportInitialize) paProps).EndInit();
        paProps.ResumeLayout(false);
        paProps.PerformLayout();
        ((ISupportInitialize) pbFinalization).EndInit();
        ((ISupportInitialize) pbMoveData).EndInit();
        ((ISupportInitialize) pbCheckStatus).EndInit();
        ((ISupportInitialize) pbRemoveShard).EndInit();
        ((ISupportInitialize) pbEnsureBalancer).EndInit();
        ((ISupportInitialize) barManager).EndInit();
        ((ISupportInitialize) imageCollection).EndInit();
        ((ISupportInitialize) repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize) repositoryItemComboBox1).EndInit();
        ResumeLayout(false);
    }
}
