/*
 * Adds database highlighting, completion and two commands to the script editor: formatting the
 * selected JSON and inserting a new ObjectId. The constructor attaches a DatabaseSyntaxHighlighter
 * to the control returned by method_9 and wraps that control in a CodeEditor fed by a
 * CompletionSource. It then adds both commands to the pmScript menu and to hotkeys routed through
 * CustomAction. Name lists go to both the completion source and the highlighter, followed by a
 * full re-highlight.
 */
using FastColoredTextBoxNS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using MongoDB.Bson;

internal partial class ScriptEditorControl : ScriptEditorControlBase
{
    private readonly DatabaseSyntaxHighlighter highlighter;
    private readonly CompletionSource completionSource;
    private readonly BarButtonItem formatJsonItem;
    private readonly BarButtonItem generateObjectIdItem;

    public ScriptEditorControl()
    {
        // Must run first: it creates ilAutocomplete, which the CodeEditor receives below.
        InitializeComponent_1();
        this.highlighter = new DatabaseSyntaxHighlighter();
        this.method_9().SyntaxHighlighter = this.highlighter;
        var text = new CodeEditor(this.method_9())
        {
            Font = new Font(this.method_9().Font.FontFamily, this.method_9().Font.Size)
        };
        text.method_13(true);
        text.method_31(this.ilAutocomplete);
        text.method_3(Keywords.string_0);
        this.completionSource = new CompletionSource();
        text.method_26().method_35(this.completionSource);
        this.formatJsonItem = new BarButtonItem(this.barManager_0, "Format Selected JSON");
        this.formatJsonItem.ItemPress += new ItemClickEventHandler(this.formatJsonItem_ItemPress);
        this.formatJsonItem.ShortcutKeyDisplayString = "Ctrl+Shift+F";
        // Ctrl+Shift+F and Alt+G map to CustomAction1 and CustomAction2, which OnCustomAction
        // turns into calls to the matching menu handlers.
        this.method_9().HotkeysMapping[Keys.Shift | Keys.Control | Keys.F] = FastColoredTextBoxNS.FCTBAction.CustomAction1;
        this.method_9().CustomAction += new EventHandler<CustomActionEventArgs>(this.OnCustomAction);
        this.generateObjectIdItem = new BarButtonItem(this.barManager_0, "Generate New ObjectId");
        this.generateObjectIdItem.ItemPress += new ItemClickEventHandler(this.generateObjectIdItem_ItemPress);
        this.generateObjectIdItem.ShortcutKeyDisplayString = "Alt+G";
        this.method_9().HotkeysMapping[Keys.Alt | Keys.G] = FastColoredTextBoxNS.FCTBAction.CustomAction2;
        // Each insert goes before the last existing link, so links A, B, Last become A, B, Format,
        // ObjectId, Last, with a group separator before Format.
        this.pmScript.LinksPersistInfo.Insert(this.pmScript.LinksPersistInfo.Count - 1, new DevExpress.XtraBars.LinkPersistInfo(this.formatJsonItem, true));
        this.pmScript.LinksPersistInfo.Insert(this.pmScript.LinksPersistInfo.Count - 1, new DevExpress.XtraBars.LinkPersistInfo(this.generateObjectIdItem, false));
    }

    public void RefreshHighlighting()
    {
        this.highlighter.HighlightDefault(this.method_9().Range);
    }

    protected override void UpdateCommandState()
    {
        base.UpdateCommandState();
        // Both commands are disabled while method_11 returns true; formatting also needs a
        // selection with non-whitespace text.
        this.formatJsonItem.Enabled = !this.method_11() && (this.method_9().SelectedText.Trim() != string.Empty);
        this.generateObjectIdItem.Enabled = !this.method_11();
    }

    private void formatJsonItem_ItemPress(object sender, ItemClickEventArgs e)
    {
        if (this.method_9().SelectedText.Trim() == string.Empty)
        {
            return;
        }
        var bsonConverter = new BsonConverter();
        try
        {
            Place nativeInterval;
            if (this.method_9().Selection.Start.iLine < this.method_9().Selection.End.iLine)
            {
                nativeInterval = this.method_9().Selection.Start;
            }
            else if (this.method_9().Selection.Start.iLine == this.method_9().Selection.End.iLine)
            {
                nativeInterval = this.method_9().Selection.Start.iChar <= this.method_9().Selection.End.iChar ? this.method_9().Selection.Start : this.method_9().Selection.End;
            }
            else
            {
                nativeInterval = this.method_9().Selection.End;
            }
            // The text is replaced only after conversion succeeds, so on an exception the
            // selection stays unchanged and the error is shown in a dialog.
            string text = bsonConverter.method_12(this.method_9().SelectedText, nativeInterval.iChar).TrimStart(new char[0]);
            this.method_9().SelectedText = text;
        }
        catch (Exception exception)
        {
            var informationDialogForm = new InformationDialogForm(this.ParentForm);
            informationDialogForm.ShowInformation(string.Format("Unable to parse selected text.\r\nError: {0}", exception.Message));
        }
    }

    private void generateObjectIdItem_ItemPress(object sender, ItemClickEventArgs e)
    {
        // Replaces the current selection with the JSON form of a freshly generated ObjectId.
        string text = new BsonObjectId(ObjectId.GenerateNewId()).ToJson<BsonObjectId>();
        this.method_9().SelectedText = text;
    }

    private void OnCustomAction(object sender, CustomActionEventArgs e)
    {
        switch (e.Action)
        {
            case FastColoredTextBoxNS.FCTBAction.CustomAction2:
            {
                // The handlers ignore sender and arguments, so null is passed.
                this.generateObjectIdItem_ItemPress(null, null);
                return;
            }
            case FastColoredTextBoxNS.FCTBAction.CustomAction1:
            {
                this.formatJsonItem_ItemPress(null, null);
                return;
            }
        }
    }

    public bool GetHighlightingEnabled()
    {
        return this.highlighter.GetMinimal();
    }

    public void SetHighlightingEnabled(bool value)
    {
        this.highlighter.SetMinimal(value);
    }

    public bool GetLanguageAttached()
    {
        return this.method_9().SyntaxHighlighter != null;
    }

    public void SetLanguageAttached(bool value)
    {
        // Detaching only clears the reference; the same highlighter instance is reattached later.
        this.method_9().SyntaxHighlighter = value ? this.highlighter : null;
    }

    public void AddCompletionNames(IEnumerable<string> names)
    {
        // Copied once so the sequence is enumerated a single time and both receivers get the same
        // list.
        var list = new List<string>(names);
        this.completionSource.SetTableNames(list);
        this.highlighter.SetTableNames(list);
        this.RefreshHighlighting();
    }

    public void RemoveCompletionNames(IEnumerable<string> names)
    {
        var list = new List<string>(names);
        // Passes the names to SetProcedureNames of both the completion source and the highlighter,
        // then re-highlights the whole text.
        this.completionSource.SetProcedureNames(list);
        this.highlighter.SetProcedureNames(list);
        this.RefreshHighlighting();
    }
}
