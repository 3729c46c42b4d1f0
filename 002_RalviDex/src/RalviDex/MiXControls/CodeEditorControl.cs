/*
 * A MongoDB-flavoured code editor built on FastColoredTextBox that adds syntax highlighting, an
 * autocomplete menu with HTML tooltips, and two context-menu commands: reformatting the selected
 * JSON and inserting a freshly generated ObjectId. The constructor wires one
 * CustomSyntaxHighlighter into both the text box and a CodeAutocompleteProvider, so the keyword,
 * type-name and constant lists fed through the public Add methods reach both. Hotkeys are routed
 * through FastColoredTextBox custom actions to the same handlers as the menu buttons. After any
 * list or theme change, OnEditorReset re-highlights the visible range. OnControlDisposed detaches
 * the handlers and providers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using FastColoredTextBoxNS;
using System.Drawing;
using System.Diagnostics;
using TheArtOfDev.HtmlRenderer.WinForms;
using MongoDB.Bson;

namespace RalviDex.MiXControls
{
    internal sealed class CodeEditorControl : CodeEditor, IRefreshable4
    {
        private CustomSyntaxHighlighter highlighter;
        private CodeAutocompleteProvider autocompleteProvider;
        private readonly BarButtonItem formatButton;
        private readonly BarButtonItem insertObjectIdButton;

        private AutocompleteMenu autocompleteMenu;
        private IContainer components;
        private ImageList imageList;

        public CodeEditorControl()
        {
            // Must run first, because the autocomplete menu below takes imageList, which
            // InitializeComponent creates.
            InitializeComponent();
            this.highlighter = new CustomSyntaxHighlighter(GetTextBox());
            GetTextBox().SyntaxHighlighter = highlighter;
            // The menu opens after one matching character and a 100 ms pause, and Tab can accept
            // an item.
            autocompleteMenu = new AutocompleteMenu(GetTextBox())
            {
                AllowTabKey = true,
                ImageList = imageList,
                SearchPattern = ResourceStrings.DefaultText,
                MinFragmentLength = 1,
                AppearInterval = 100
            };
            // The provider receives the same highlighter instance, so the highlighting and
            // completion state stay together.
            autocompleteProvider = new CodeAutocompleteProvider(GetTextBox(), highlighter);
            autocompleteMenu.Items.SetAutocompleteItemProvider(autocompleteProvider);
            var toolTip = new HtmlToolTip
            {
                MaximumSize = new Size(600, 400),
                BaseStylesheet = StringLookup.GetString(-1399788170),
                AllowLinksHandling = true
            };
            // Links in autocomplete tooltips open through the shell, and the click is marked
            // handled.
            toolTip.LinkClicked += (a, b) => { Process.Start(new ProcessStartInfo(b.Link) { UseShellExecute = true }); b.Handled = true; };
            autocompleteMenu.ToolTip = toolTip;
            // Tooltips stay visible for 10000 ms, which is ten seconds.
            autocompleteMenu.ToolTipDuration = 10000;

            formatButton = new BarButtonItem(barManager, StringLookup.GetString(-1399791056))
            {
                ShortcutKeyDisplayString = StringLookup.GetString(-1399791029)
            };
            formatButton.ItemPress += new ItemClickEventHandler(FormatSelection);
            // Ctrl+Shift+F is mapped to CustomAction1, which OnCustomAction routes to
            // FormatSelection.
            GetTextBox().HotkeysMapping[Keys.Control | Keys.Shift | Keys.F] = FCTBAction.CustomAction1;
            GetTextBox().CustomAction += new EventHandler<CustomActionEventArgs>(OnCustomAction);

            insertObjectIdButton = new BarButtonItem(barManager, StringLookup.GetString(-1399791002))
            {
                ShortcutKeyDisplayString = StringLookup.GetString(-1399790982)
            };
            insertObjectIdButton.ItemPress += new ItemClickEventHandler(InsertObjectId);
            // Alt+G is mapped to CustomAction2, which the same CustomAction handler from above
            // routes to InsertObjectId.
            GetTextBox().HotkeysMapping[Keys.Alt | Keys.G] = FCTBAction.CustomAction2;

            GetTextBox().ToolTip = new HtmlToolTip
            {
                MaximumSize = new Size(600, 400),
                BaseStylesheet = StringLookup.GetString(-1399788170)
            };

            // Inserting at Count - 1 places the items before the last existing popup link, so the
            // inherited menu must already hold at least one link. The format item starts a new
            // group, and the ObjectId item lands right after it.
            popupMenu.LinksPersistInfo.Insert(popupMenu.LinksPersistInfo.Count - 1, new LinkPersistInfo(formatButton, true));
            popupMenu.LinksPersistInfo.Insert(popupMenu.LinksPersistInfo.Count - 1, new LinkPersistInfo(insertObjectIdButton));

            GetTextBox().ImeMode = ThemedForm.IsFeatureEnabled() ? ImeMode.On : ImeMode.Off;
        }

        protected override void OnControlDisposed(object a, EventArgs b)
        {
            // Cleanup runs only while the control is not yet disposed, and the base handler is
            // always called afterwards.
            if (!IsDisposed)
            {
                if (GetTextBox() != null)
                {
                    GetTextBox().CustomAction -= new EventHandler<CustomActionEventArgs>(OnCustomAction);
                    GetTextBox().SyntaxHighlighter = null;
                }
                if (autocompleteProvider != null)
                {
                    autocompleteProvider.SetMemberProvider(null);
                }
                if (autocompleteMenu != null)
                {
                    autocompleteMenu.Items.SetAutocompleteItemProvider(null);
                    autocompleteMenu.ToolTip = null;
                    // The provider and tooltip are detached first, so the item collection is
                    // disposed with nothing attached.
                    autocompleteMenu.Items.Dispose();
                }
                highlighter = null;
                autocompleteProvider = null;
                autocompleteMenu = null;
                // Removing a freshly created delegate works because delegates with the same target
                // and method compare equal.
                formatButton.ItemPress -= new ItemClickEventHandler(FormatSelection);
                insertObjectIdButton.ItemPress -= new ItemClickEventHandler(InsertObjectId);
            }
            base.OnControlDisposed(a, b);
        }
        public override void OnEditorReset()
        {
            // Only the currently visible range is re-highlighted, not the whole document.
            highlighter.Highlight(GetTextBox().VisibleRange);
        }

        protected override void OnMenuStateUpdated()
        {
            base.OnMenuStateUpdated();
            // Formatting is offered only when the editor is writable and the selection holds some
            // non-whitespace text.
            formatButton.Enabled = !IsReadOnly() && GetTextBox().SelectedText.Trim() != string.Empty;
            insertObjectIdButton.Enabled = !IsReadOnly();
        }
        protected override void ApplyReadOnly(bool a)
        {
            base.ApplyReadOnly(a);
            // Read-only mode also switches off the autocomplete menu, so no completion can edit
            // the text.
            autocompleteMenu.Enabled = !a;
        }

        protected override void OnToolTipNeeded(ToolTipNeededEventArgs a)
        {
            base.OnToolTipNeeded(a);
            // Takes the fragment around the hovered position that matches the search pattern. If
            // nothing matches there, no tooltip is added.
            Range range = GetTextBox().GetRange(a.Place, a.Place).GetFragment(ResourceStrings.DefaultText);
            if (range.IsEmpty)
            {
                return;
            }

            string lineText = TextRangeHelper.GetLineText(GetTextBox(), a.Place, ResourceStrings.DefaultText, 5);
            // The hovered word and its line context are used to look up an autocomplete item, and
            // the item's tooltip text is reused.
            AutocompleteItem item = autocompleteProvider.FindItem(range.Text, lineText);
            if (item != null)
            {
                a.ToolTipText = item.ToolTipText;
            }
        }

        private void FormatSelection(object a, ItemClickEventArgs e)
        {
            // Whitespace-only selections are ignored, which matches the enabled check in
            // OnMenuStateUpdated.
            if (GetTextBox().SelectedText.Trim() == string.Empty)
            {
                return;
            }

            BsonConverter convertor = new BsonConverter();
            try
            {
                Place place;
                if (GetTextBox().Selection.Start.iLine < GetTextBox().Selection.End.iLine)
                {
                    place = GetTextBox().Selection.Start;
                }
                else if (GetTextBox().Selection.Start.iLine == GetTextBox().Selection.End.iLine)
                {
                    place = GetTextBox().Selection.Start.iChar <= GetTextBox().Selection.End.iChar
                        ? GetTextBox().Selection.Start : GetTextBox().Selection.End;
                }
                else
                {
                    place = GetTextBox().Selection.End;
                }

                // Leading whitespace is trimmed from the reformatted text before it replaces the
                // selection.
                string text = convertor.ReformatJson(GetTextBox().SelectedText, place.iChar).TrimStart();
                GetTextBox().SelectedText = text;
            }
            catch (Exception ex)
            {
                ImageMessageDialog msg = new ImageMessageDialog(ParentForm);
                msg.ShowMessage(StringLookup.GetString(-1399790706) + ex.Message);
            }
        }
        private void InsertObjectId(object a, ItemClickEventArgs e)
        {
            // Generates a new ObjectId and writes its JSON form over the current selection.
            string text = new BsonObjectId(ObjectId.GenerateNewId()).ToJson();
            GetTextBox().SelectedText = text;
        }
        private void OnCustomAction(object a, CustomActionEventArgs e)
        {
            switch (e.Action)
            {
                case FCTBAction.CustomAction1:
                    // The hotkey path passes null arguments, which FormatSelection and
                    // InsertObjectId never read.
                    FormatSelection(null, null);
                    break;
                case FCTBAction.CustomAction2:
                    InsertObjectId(null, null);
                    break;
            }
        }

        #region 属性
        [DefaultValue(false)]
        public bool HighlightingEnabled
        {
            get { return highlighter.IsBracketsDisabled(); }
            set { highlighter.SetBracketsDisabled(value); }
        }

        [DefaultValue(true)]
        public bool HighlightSyntax
        {
            get { return GetTextBox().SyntaxHighlighter != null; }
            set
            {
                if (HighlightSyntax == value)
                {
                    return;
                }

                // Turning highlighting off only detaches the highlighter, so turning it back on
                // reuses the same configured instance.
                GetTextBox().SyntaxHighlighter = value ? highlighter : null;
            }
        }

        [DefaultValue(false)]
        public bool AutocompleteEnabled
        {
            get { return autocompleteProvider.IsInStringContext(); }
            set { autocompleteProvider.SetInStringContext(value); }
        }
        #endregion 属性


        #region 方法
        public void AddKeywords(IEnumerable<string> a)
        {
            // The input is copied into one list, and that list is handed to both the provider and
            // the highlighter.
            List<string> collection = new List<string>(a);
            autocompleteProvider.SetKeywords(collection);
            highlighter.SetKeywords(collection);
            // Re-highlights immediately so the new words take effect on screen.
            OnEditorReset();
        }
        public void AddMethods(IEnumerable<string> a)
        {
            List<string> collection = new List<string>(a);
            autocompleteProvider.SetTypeNames(collection);
            highlighter.SetTypeNames(collection);
            OnEditorReset();
        }
        public void AddSnippets(IEnumerable<string> a)
        {
            List<string> collection = new List<string>(a);
            autocompleteProvider.SetConstants(collection);
            // The same list is treated as constants for completion and as literals for
            // highlighting.
            highlighter.SetLiterals(collection);
            OnEditorReset();
        }
        public void ApplyTheme()
        {
            // Styles are rebuilt first, and the menu colours are then taken from the themed form.
            highlighter.InitStyles();
            autocompleteMenu.BackColor = ThemedForm.GetEditorBackColor();
            autocompleteMenu.SelectedColor = ThemedForm.GetMenuSelectedColor();
            OnEditorReset();
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                // autocompleteMenu is null before the constructor creates it and after disposal
                // cleanup, so the font is forwarded only when the menu exists.
                if (autocompleteMenu != null)
                {
                    autocompleteMenu.Font = value;
                }
                base.Font = value;
            }
        }
        public AutocompleteSource GetAutocompleteSource()
        {
            // Exposes the member provider currently held by the autocomplete provider.
            return autocompleteProvider.MemberProvider();
        }
        public void SetAutocompleteSource(AutocompleteSource schema)
        {
            // Passing null clears the member provider, which is also what the dispose cleanup
            // does.
            autocompleteProvider.SetMemberProvider(schema);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The components container owns imageList, so disposing it releases the
                // autocomplete images.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 方法

        #region InitializeComponent
        /// <summary>
        /// Builds the image list from resources and assigns keys to indexes 0 to 5, with the popup
        /// menu kept in its init phase meanwhile.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CodeEditorControl));
            imageList = new ImageList(components);
            ((ISupportInitialize)(popupMenu)).BeginInit();
            SuspendLayout();
            imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringLookup.GetString(-1399704150));
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, StringLookup.GetString(-1399660003));
            imageList.Images.SetKeyName(1, StringLookup.GetString(-1399659831));
            imageList.Images.SetKeyName(2, StringLookup.GetString(-1399659957));
            imageList.Images.SetKeyName(3, StringLookup.GetString(-1399659934));
            imageList.Images.SetKeyName(4, StringLookup.GetString(-1399659815));
            imageList.Images.SetKeyName(5, StringLookup.GetString(-1399790660));
            Name = StringLookup.GetString(-1399790635);
            ((ISupportInitialize)(popupMenu)).EndInit();
            ResumeLayout(false);
        }
        #endregion InitializeComponent
    }
}
