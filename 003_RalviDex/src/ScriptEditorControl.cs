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
		this.GetEditor().method_136(autocompletesyntax);
		
		autocompleteMenu = new AutocompleteMenu(this.GetEditor());
		autocompleteMenu.Font = new System.Drawing.Font(this.GetEditor().Font.FontFamily, this.GetEditor().Font.Size);
		autocompleteMenu.method_13(true);
		autocompleteMenu.method_31(ilAutocomplete);
		autocompleteMenu.method_3(KeywordLists.string_0);
		
		this.fieldSource = new CompletionSource();
		this.autocompleteMenu.method_26().method_35(this.fieldSource);
		
		this.formatJsonItem = new BarButtonItem(menuBarManager, "Format Selected JSON");
		this.formatJsonItem.ItemPress += new ItemClickEventHandler(this.formatJsonItem_ItemPress);
		this.formatJsonItem.ShortcutKeyDisplayString = "Ctrl+Shift+F";
		// The display string only labels the menu item. This mapping makes the key fire
		// CustomAction1, which OnCustomAction routes to the handler.
		this.GetEditor().method_95()[Keys.Control | Keys.Shift | Keys.F] = FastColoredTextBoxNS.FCTBAction.CustomAction1;
		this.GetEditor().method_240(new EventHandler<CustomActionEventArgs>(this.OnCustomAction));
		
		this.newObjectIdItem = new BarButtonItem(menuBarManager, "Generate New ObjectId");
		this.newObjectIdItem.ItemPress += new ItemClickEventHandler(this.newObjectIdItem_ItemPress);
		this.newObjectIdItem.ShortcutKeyDisplayString = "Alt+G";
		this.GetEditor().method_95()[Keys.Alt | Keys.G] = FastColoredTextBoxNS.FCTBAction.CustomAction2;
		
		// Inserting at Count - 1 keeps the existing last link at the end, so the list must already
		// hold one link. The format item starts a group (true) and the ObjectId item follows it.
		this.pmScript.LinksPersistInfo.Insert(this.pmScript.LinksPersistInfo.Count - 1, new LinkPersistInfo(this.formatJsonItem, true));
		this.pmScript.LinksPersistInfo.Insert(this.pmScript.LinksPersistInfo.Count - 1, new LinkPersistInfo(this.newObjectIdItem, false));
	}

	public void RefreshSuggestions()
	{
		this.autocompletesyntax.Highlight(this.GetEditor().method_150());
	}
	
	protected override void OnPopupOpening()
	{
		base.OnPopupOpening();
		this.formatJsonItem.Enabled = !this.IsReadOnly() && this.GetEditor().method_176().Trim() != string.Empty;
		this.newObjectIdItem.Enabled = !this.IsReadOnly();
	}
	
	private void formatJsonItem_ItemPress(object sender, ItemClickEventArgs e)
	{
		// Shortcuts reach this handler without the popup's Enabled check, so the blank-text test
		// is repeated here.
		if (this.GetEditor().method_176().Trim() != string.Empty)
		{
			var converter = new BsonConverter();

			try
			{
				TextPosition start ;
				// Takes the earlier of the two positions: int_1 decides, and int_0 breaks a tie.
				// With (3,7) and (3,2) the second wins, and its int_0 goes to ReformatJson.
				if (this.GetEditor().method_151().method_5().int_1 < this.GetEditor().method_151().method_7().int_1)
				{
					start = this.GetEditor().method_151().method_5();
				}
				else if (this.GetEditor().method_151().method_5().int_1 == this.GetEditor().method_151().method_7().int_1)
				{
					start = (this.GetEditor().method_151().method_5().int_0 <= this.GetEditor().method_151().method_7().int_0) ? this.GetEditor().method_151().method_5() : this.GetEditor().method_151().method_7();
				}
				else
				{
					start = this.GetEditor().method_151().method_7();
				}
				
				// An empty char array makes TrimStart strip leading white space.
				string json = converter.ReformatJson(this.GetEditor().method_176(), start.int_0).TrimStart(new char[0]);
				this.GetEditor().method_177(json);
			}
			catch (Exception ex)
			{
				InformationDialogForm informationDialogForm = new InformationDialogForm(this.ParentForm);
				informationDialogForm.ShowInformation(string.Format("Unable to parse selected text.\r\nError: {0}", ex.Message));
			}
		}
	}
	
	private void newObjectIdItem_ItemPress(object sender, ItemClickEventArgs e)
	{
		var query = new BsonObjectId(ObjectId.GenerateNewId()).ToJson();
		this.GetEditor().method_177(query);
	}
	
	private void OnCustomAction(object sender, CustomActionEventArgs e)
	{
	    switch(e.method_0())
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
		return this.autocompletesyntax.MinimalMode;
	}
	
	public void SetAutoRefresh(bool value)
	{
		this.autocompletesyntax.MinimalMode = value;
	}
	
	public bool IsAutocompleteEnabled()
	{
		return !(this.GetEditor().method_135() == null);
	}
	
	public void SetAutocompleteEnabled(bool enabled)
	{
		this.GetEditor().method_136((enabled ? this.autocompletesyntax : null));
	}
	
	public void SetKeywords(System.Collections.Generic.IEnumerable<string> tableNames)
	{
		// The input is enumerated once, and the same list goes to both fieldSource and the
		// highlighter before refreshing.
		var list = new System.Collections.Generic.List<string>(tableNames);
		this.fieldSource.method_0(list);
		this.autocompletesyntax.SetTableNames(list);
		
		this.RefreshSuggestions();
	}
	
	public void SetKeywordCollection(System.Collections.Generic.ICollection<string> methodNames)
	{
		var list = new System.Collections.Generic.List<string>(methodNames);
		this.fieldSource.method_1(list);
		this.autocompletesyntax.SetMethodNames(list);
		
		this.RefreshSuggestions();
	}
	
	public override System.Drawing.Font Font {
		get {
			return base.Font;
		}
		set {
			// The field is still null if the base constructor or InitializeComponent sets Font
			// before the menu is created.
			if (this.autocompleteMenu != null) {
				this.autocompleteMenu.Font = value;
			}
			base.Font = value;
		}
	}
}
