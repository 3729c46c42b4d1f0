/*
 * Adds a syntax highlighter, an autocomplete menu and two popup-menu commands to the base script
 * editor: reformatting the selected JSON and inserting a freshly generated ObjectId. Table and
 * method names handed in are copied once and given to both the completion source and the
 * highlighter, and then the whole text is highlighted again. Each command can be reached from the
 * popup menu or by a hotkey. The hotkeys raise CustomAction1 or CustomAction2, and OnCustomAction
 * routes these to the same handlers the menu items use. The highlighter also serves as the
 * autocomplete switch: autocomplete counts as enabled whenever the editor has a SyntaxHighlighter
 * set.
 */
using FastColoredTextBoxNS;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using MongoDB.Bson;
using MongoDB.Bson.IO;

/// <summary>
/// Script editor with syntax highlighting, autocomplete and JSON helpers.
/// </summary>
public partial class ScriptEditorControl : ScriptEditorControlBase
{
	/// <summary>
	/// SetAutocompleteEnabled puts this one instance back in or takes it out.
	/// </summary>
	private readonly DbSyntaxHighlighter autocompletesyntax;
	private readonly CompletionSource fieldSource;
	private readonly BarButtonItem formatJsonItem;
	private readonly BarButtonItem newObjectIdItem;
	private readonly AutocompleteMenu autocompleteMenu;
	
	public ScriptEditorControl()
	{
		//
		// The InitializeComponent() call is required for Windows Forms designer support.
		//
		InitializeComponent();
		
		autocompletesyntax = new DbSyntaxHighlighter();
		this.GetEditor().SyntaxHighlighter = autocompletesyntax;
		
		autocompleteMenu = new AutocompleteMenu(this.GetEditor());
		autocompleteMenu.Font = new System.Drawing.Font(this.GetEditor().Font.FontFamily, this.GetEditor().Font.Size);
		autocompleteMenu.AutoPopup = true;
		autocompleteMenu.ImageList = ilAutocomplete;
		autocompleteMenu.SearchPattern = Keywords.SearchPattern;
		
		this.fieldSource = new CompletionSource();
		this.autocompleteMenu.Items.SetAutocompleteItemProvider(this.fieldSource);
		
		this.formatJsonItem = new BarButtonItem(menuBarManager, "Format Selected JSON");
		this.formatJsonItem.ItemPress += new ItemClickEventHandler(this.formatJsonItem_ItemPress);
		this.formatJsonItem.ShortcutKeyDisplayString = "Ctrl+Shift+F";
		// The handlers are later called with null arguments and never read them.
		this.GetEditor().HotkeysMapping[Keys.Control | Keys.Shift | Keys.F] = FastColoredTextBoxNS.FCTBAction.CustomAction1;
		this.GetEditor().CustomAction += new EventHandler<CustomActionEventArgs>(this.OnCustomAction);
		
		this.newObjectIdItem = new BarButtonItem(menuBarManager, "Generate New ObjectId");
		this.newObjectIdItem.ItemPress += new ItemClickEventHandler(this.newObjectIdItem_ItemPress);
		this.newObjectIdItem.ShortcutKeyDisplayString = "Alt+G";
		this.GetEditor().HotkeysMapping[Keys.Alt | Keys.G] = FastColoredTextBoxNS.FCTBAction.CustomAction2;
		
		// Each insert goes just before the popup's last existing link, which leaves the order:
		// format item, ObjectId item, old last link. The true flag opens a new group at the format
		// item.
		this.pmScript.LinksPersistInfo.Insert(this.pmScript.LinksPersistInfo.Count - 1, new LinkPersistInfo(this.formatJsonItem, true));
		this.pmScript.LinksPersistInfo.Insert(this.pmScript.LinksPersistInfo.Count - 1, new LinkPersistInfo(this.newObjectIdItem, false));
	}

	public void RefreshSuggestions()
	{
		this.autocompletesyntax.Highlight(this.GetEditor().Range);
	}
	
	protected override void OnPopupOpening()
	{
		base.OnPopupOpening();
		// Formatting needs a writable editor and a selection that is not only whitespace.
		this.formatJsonItem.Enabled = !this.IsReadOnly() && this.GetEditor().SelectedText.Trim() != string.Empty;
		this.newObjectIdItem.Enabled = !this.IsReadOnly();
	}
	
	private void formatJsonItem_ItemPress(object sender, ItemClickEventArgs e)
	{
		// Checked again here because the hotkey path skips the popup's Enabled logic.
		if (this.GetEditor().SelectedText.Trim() != string.Empty)
		{
			var converter = new BsonConverter();

			try
			{
				Place start ;
				if (this.GetEditor().Selection.Start.iLine < this.GetEditor().Selection.End.iLine)
				{
					start = this.GetEditor().Selection.Start;
				}
				else if (this.GetEditor().Selection.Start.iLine == this.GetEditor().Selection.End.iLine)
				{
					start = (this.GetEditor().Selection.Start.iChar <= this.GetEditor().Selection.End.iChar) ? this.GetEditor().Selection.Start : this.GetEditor().Selection.End;
				}
				else
				{
					start = this.GetEditor().Selection.End;
				}
				
				// An empty trim array removes leading whitespace.
				string json = converter.ReformatJson(this.GetEditor().SelectedText, start.iChar).TrimStart(new char[0]);
				this.GetEditor().SelectedText = json;
			}
			catch (Exception ex)
			{
				// A parse failure leaves the selection untouched and shows the exception message.
				InformationDialogForm informationDialogForm = new InformationDialogForm(this.ParentForm);
				informationDialogForm.ShowInformation(string.Format("Unable to parse selected text.\r\nError: {0}", ex.Message));
			}
		}
	}
	
	private void newObjectIdItem_ItemPress(object sender, ItemClickEventArgs e)
	{
		var query = new BsonObjectId(ObjectId.GenerateNewId()).ToJson();
		this.GetEditor().SelectedText = query;
	}
	
	private void OnCustomAction(object sender, CustomActionEventArgs e)
	{
	    switch(e.Action)
	    {
	        case FastColoredTextBoxNS.FCTBAction.CustomAction2:
	            this.newObjectIdItem_ItemPress(null, null);
	            break;
	        case FastColoredTextBoxNS.FCTBAction.CustomAction1:
	            this.formatJsonItem_ItemPress(null, null);
	            break;
	    }
	}
	
	public bool GetAutoRefresh()
	{
		// The getter and setter use MinimalMode directly, with no inversion.
		return this.autocompletesyntax.MinimalMode;
	}
	
	public void SetAutoRefresh(bool value)
	{
		this.autocompletesyntax.MinimalMode = value;
	}
	
	public bool IsAutocompleteEnabled()
	{
		// True for any highlighter that is set, not only autocompletesyntax.
		return !(this.GetEditor().SyntaxHighlighter == null);
	}
	
	public void SetAutocompleteEnabled(bool enabled)
	{
		this.GetEditor().SyntaxHighlighter = (enabled ? this.autocompletesyntax : null);
	}
	
	public void SetKeywords(System.Collections.Generic.IEnumerable<string> tableNames)
	{
		// The enumerable is read once into a list so both consumers get the same names.
		var list = new System.Collections.Generic.List<string>(tableNames);
		this.fieldSource.SetTableNames(list);
		this.autocompletesyntax.SetTableNames(list);
		
		// Highlights the whole text again so names already typed pick up the new keywords.
		this.RefreshSuggestions();
	}
	
	public void SetKeywordCollection(System.Collections.Generic.ICollection<string> methodNames)
	{
		var list = new System.Collections.Generic.List<string>(methodNames);
		this.fieldSource.SetProcedureNames(list);
		this.autocompletesyntax.SetMethodNames(list);
		
		this.RefreshSuggestions();
	}
	
	public override System.Drawing.Font Font {
		get {
			return base.Font;
		}
		set {
			// The menu is null until the constructor creates it, so a Font set before that point
			// only reaches the base.
			if (this.autocompleteMenu != null) {
				this.autocompleteMenu.Font = value;
			}
			base.Font = value;
		}
	}
}
