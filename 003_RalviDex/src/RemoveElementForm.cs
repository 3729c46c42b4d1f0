/*
 * Shows a yes/no delete confirmation with a question text and, when allowed, a drop-down choosing
 * the scope: the current document, all documents, or the documents matching the filter query.
 * SelectedMode turns the drop-down text into a NodeState by matching it against the same string
 * constants used as its items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public class RemoveElementForm : DialogForm, INode, IExtendedNode
{
    private bool allowChangeRange;

    /// <summary>
    /// These strings are both the drop-down items and the switch labels in SelectedMode, so
    /// changing one changes the match.
    /// </summary>
    private const string CurrentDocument = "Current document";
    private const string AllDocuments = "All documents in collection";
    private const string CurrentQuery = "Documents matching query criteria on Filter Panel";

    private IContainer components = null;
    public ComboBoxEdit edMode;
    private LabelControl laMode;
    private PanelControl paText;
    private LabelControl laText;
    private DevExpress.XtraEditors.PictureEdit pictureEdit1;

    public RemoveElementForm(IControlFactory controlFactory, Form form) : base(controlFactory, form)
    {
        InitializeComponent();
        LoadModeOptions(false);
    }

    /// <summary>
    /// The parameter shadows the field, so this only rebuilds the item list; the query option is
    /// offered only when it is true.
    /// </summary>
    public void LoadModeOptions(bool allowChangeRange)
    {
        edMode.Properties.Items.Clear();
        edMode.Properties.Items.Add(CurrentDocument);
        edMode.Properties.Items.Add(AllDocuments);

        if (allowChangeRange)
            edMode.Properties.Items.Add(CurrentQuery);

        edMode.Text = CurrentDocument;
    }

    public bool ShowConfirmation(string question, bool allowChangeRange)
    {
        this.allowChangeRange = allowChangeRange;

        laText.Text = question;
        edMode.Text = CurrentDocument;
        // When the scope cannot be changed, the drop-down is hidden and SelectedMode reports the
        // current document.
        laMode.Visible = allowChangeRange;
        edMode.Visible = allowChangeRange;

        // bOk carries DialogResult.OK, so Yes returns true and No or closing returns false.
        return ShowDialog() == DialogResult.OK;
    }

    public NodeState SelectedMode
    {
        get
        {
            // Ignores the drop-down text entirely unless the last ShowConfirmation allowed
            // changing the range.
            if (!allowChangeRange) return NodeState.CurrentDocument;
            switch (edMode.Text)
            {
                case CurrentDocument:
                    return NodeState.CurrentDocument;
                case AllDocuments:
                    return NodeState.AllDocuments;
                case CurrentQuery:
                    return NodeState.CurrentQuery;
                default:
                    // Any text outside the three constants falls back to the current document.
                    return NodeState.CurrentDocument;
            }
        }
        set
        {
            switch (value)
            {
                case NodeState.CurrentDocument:
                    edMode.Text = CurrentDocument;
                    break;
                case NodeState.AllDocuments:
                    edMode.Text = AllDocuments;
                    break;
                case NodeState.CurrentQuery:
                    edMode.Text = CurrentQuery;
                    break;
                default:
                    // Values other than the three handled states are rejected.
                    throw new ArgumentOutOfRangeException("value", value, null);
            }
        }
    }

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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RemoveElementForm));
        edMode = new ComboBoxEdit();
        laMode = new LabelControl();
        paText = new PanelControl();
        laText = new LabelControl();
        pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
        ((ISupportInitialize)paButtons).BeginInit();
        paButtons.SuspendLayout();
        ((ISupportInitialize)paMain).BeginInit();
        paMain.SuspendLayout();
        ((ISupportInitialize)edMode.Properties).BeginInit();
        ((ISupportInitialize)paText).BeginInit();
        paText.SuspendLayout();
        ((ISupportInitialize)pictureEdit1.Properties).BeginInit();
        this.SuspendLayout();
        // 
        // paButtons
        // 
        paButtons.Location = new Point(0, 119);
        paButtons.Size = new Size(545, 50);
        // 
        // paMain
        // 
        paMain.Controls.Add(paText);
        paMain.Controls.Add(edMode);
        paMain.Controls.Add(laMode);
        paMain.Size = new Size(545, 119);
        paMain.TabIndex = 0;
        // 
        // bOk
        // 
        bOk.Appearance.Font = new Font("Tahoma", 10F);
        bOk.Appearance.Options.UseFont = true;
        bOk.DialogResult = DialogResult.OK;
        bOk.Location = new Point(377, 13);
        bOk.TabIndex = 1;
        bOk.Text = "Yes";
        // 
        // bCancel
        // 
        bCancel.Appearance.Font = new Font("Tahoma", 10F);
        bCancel.Appearance.Options.UseFont = true;
        bCancel.DialogResult = DialogResult.Cancel;
        bCancel.Location = new Point(458, 13);
        bCancel.TabIndex = 2;
        bCancel.Text = "No";
        // 
        // edMode
        // 
        edMode.EditValue = "";
        edMode.Location = new Point(108, 82);
        edMode.Margin = new Padding(4);
        edMode.Name = "edMode";
        edMode.Properties.Appearance.Font = new Font("Tahoma", 10F);
        edMode.Properties.Appearance.Options.UseFont = true;
        edMode.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
        edMode.Properties.AppearanceDropDown.Options.UseFont = true;
        edMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        edMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        edMode.Size = new Size(425, 25);
        edMode.TabIndex = 14;
        // 
        // laMode
        // 
        laMode.Appearance.Font = new Font("Tahoma", 10F);
        laMode.Location = new Point(12, 86);
        laMode.Name = "laMode";
        laMode.Size = new Size(67, 16);
        laMode.TabIndex = 13;
        laMode.Text = "Delete from";
        // 
        // paText
        // 
        paText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        paText.Controls.Add(laText);
        paText.Controls.Add(pictureEdit1);
        paText.Dock = DockStyle.Top;
        paText.Location = new Point(0, 0);
        paText.Name = "paText";
        paText.Size = new Size(545, 75);
        paText.TabIndex = 15;
        // 
        // laText
        // 
        laText.Appearance.Font = new Font("Tahoma", 10F);
        laText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        laText.AutoSizeMode = LabelAutoSizeMode.None;
        laText.Dock = DockStyle.Fill;
        laText.Location = new Point(66, 0);
        laText.Margin = new Padding(4);
        laText.Name = "laText";
        laText.Padding = new Padding(0, 0, 21, 0);
        laText.Size = new Size(479, 75);
        laText.TabIndex = 3;
        laText.Text = "Text";
        // 
        // pictureEdit1
        // 
        pictureEdit1.Dock = DockStyle.Left;
        pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
        pictureEdit1.Location = new Point(0, 0);
        pictureEdit1.Margin = new Padding(4);
        pictureEdit1.Name = "pictureEdit1";
        pictureEdit1.Properties.Appearance.BackColor = Color.Transparent;
        pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
        pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        pictureEdit1.Properties.ReadOnly = true;
        pictureEdit1.Size = new Size(66, 75);
        pictureEdit1.TabIndex = 2;
        // 
        // RemoveElementForm
        // 
        AcceptButton = bOk;
        this.AutoScaleDimensions = new SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = bCancel;
        ClientSize = new Size(545, 169);
        this.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        FormBorderStyle = FormBorderStyle.FixedSingle;
        HelpButton = true;
        this.Name = "RemoveElementForm";
        this.Text = "Confirmation";
        ((ISupportInitialize)paButtons).EndInit();
        paButtons.ResumeLayout(false);
        ((ISupportInitialize)paMain).EndInit();
        paMain.ResumeLayout(false);
        paMain.PerformLayout();
        ((ISupportInitialize)edMode.Properties).EndInit();
        ((ISupportInitialize)paText).EndInit();
        paText.ResumeLayout(false);
        ((ISupportInitialize)pictureEdit1.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
