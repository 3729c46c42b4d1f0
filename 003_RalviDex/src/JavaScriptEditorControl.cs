/*
 * Sets up a FastColoredTextBox editor for JavaScript with an autocomplete menu that pops up as the
 * user types. The constructor runs the designer setup first, then sets the language and builds the
 * menu over the editor, copying its font and the designer's image list. The provider builds one
 * static list of colored query keywords with tooltips and returns it for each request, and the
 * Font override keeps the menu's font in step with the control.
 */
using FastColoredTextBoxNS;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

public class JavaScriptEditorControl : ScriptEditorControlBase
{
	private readonly AutocompleteMenu menu;
	private IContainer components = null;
	private ImageList ilAutocomplete;

	public JavaScriptEditorControl()
	{
		InitializeComponent();

		GetEditor().Language = FastColoredTextBoxNS.Language.JS;

		menu = new AutocompleteMenu(GetEditor());
		menu.Font = new System.Drawing.Font(GetEditor().Font.FontFamily, GetEditor().Font.Size);
		menu.AutoPopup = true;
		menu.ImageList = ilAutocomplete;
		// Characters counted as part of the fragment being completed, so text such as a.b( stays
		// one fragment with its dot and parentheses.
		menu.SearchPattern = @"[\w\$\.\(\)]";

		menu.Items.SetAutocompleteItemProvider(new KeywordCompletionProvider());
	}

	public override System.Drawing.Font Font
	{
		get { return base.Font; }
		set
		{
			// menu stays null until the constructor assigns it after InitializeComponent, so a
			// font set before then reaches only the base control.
			if (menu != null)
				menu.Font = new System.Drawing.Font(value.FontFamily, value.Size);

			base.Font = value;
		}
	}

	#region Dispose & InitializeComponent

	/// <summary>
	/// components owns the ImageList, so disposing it releases the autocomplete icons.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if( disposing && components != null)
			components.Dispose();

		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JavaScriptEditorPanel));
		this.ilAutocomplete = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();
		// 
		// ilAutocomplete
		// 
		this.ilAutocomplete.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAutocomplete.ImageStream")));
		this.ilAutocomplete.TransparentColor = System.Drawing.Color.Transparent;
		this.ilAutocomplete.Images.SetKeyName(0, "function.png");
		this.ilAutocomplete.Images.SetKeyName(1, "table.png");
		// 
		// JavaScriptEditorControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Name = "JavaScriptEditorControl";
		this.ResumeLayout(false);
	}

	#endregion
}

internal class KeywordCompletionProvider : IAutocompleteItemProvider
    {
		private static readonly object _lock = new object();
		/// <summary>
		/// Each entry holds the keyword at index 0 and its tooltip description at index 1, as
		/// AddItems reads them.
		/// </summary>
		private static readonly List<string[]> keywordList = new List<string[]>
			{
				new[] { "from", "Specifies a data source and a range variable (similar to an iteration variable)." },
				new[] { "where", "Filters source elements based on one or more Boolean expressions separated by logical AND and OR operators ( && or || )." },
				new[] { "select", "Specifies the type and shape that the elements in the returned sequence will have when the query is executed." },
				new[] { "group", "Groups query results according to a specified key value." },
				new[] { "into", "Provides an identifier that can serve as a reference to the results of a join, group or select clause." },
				new[] { "orderby", "Sorts query results in ascending or descending order based on the default comparer for the element type." },
				new[] { "join", "Joins two data sources based on an equality comparison between two specified matching criteria." },
				new[] { "let", "Introduces a range variable to store sub-expression results in a query expression." },
				new[] { "in", "Contextual keyword in a join clause." },
				new[] { "on", "Contextual keyword in a join clause." },
				new[] { "equals", "Contextual keyword in a join clause." },
				new[] { "by", "Contextual keyword in a group clause." },
				new[] { "ascending", "Contextual keyword in an orderby clause." },
				new[] { "descending", "Contextual keyword in an orderby clause." },
			};
		
		private static IList<AutocompleteItem> _items;
		
		/// <summary>
		/// Ignores fragment and forced and returns the whole shared list.
		/// </summary>
		public IEnumerator<AutocompleteItem> GetItemEnumerator(string fragment, bool forced)
		{
			EnsureInitialized();
			return _items.GetEnumerator();
		}

		#region Helpers

		/// <summary>
		/// Fills _items on first use; once it is non-null, calls return at the top without taking
		/// the lock.
		/// </summary>
		private static void EnsureInitialized()
		{
			if (_items != null)
				return;
			
			lock (_lock)
			{
				_items = new List<AutocompleteItem>();

				AddItems(_items, keywordList, Color.Blue);
			}
		}

		/// <summary>
		/// The keyword becomes both the item text and the tooltip title, and the description
		/// becomes the tooltip body; EnsureInitialized passes no imageIndex, so these items keep
		/// -1.
		/// </summary>
		private static void AddItems(ICollection<AutocompleteItem> storage, IEnumerable<string[]> keywordList, Color color, int imageIndex = -1)
		{
			foreach (var item in keywordList)
			{
				var autocompleteItem = new ColoredItem(item[0]);
				autocompleteItem.ToolTipTitle = item[0];
				autocompleteItem.ToolTipText = item[1];
				autocompleteItem.ImageIndex = imageIndex;
				autocompleteItem.BackColor = color;
				storage.Add(autocompleteItem);
			}
		}

		#endregion
    }
