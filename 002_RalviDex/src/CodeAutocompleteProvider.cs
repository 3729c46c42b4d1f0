/*
 * Builds the autocomplete list for a FastColoredTextBox. It joins the current line and the typed
 * fragment, tests them against formatted regular expressions, and draws candidates from the
 * program's static tables. CollectItems chooses the sources. In string context it offers only
 * snippets and entry names. Otherwise the table and keyword checks run together, then views,
 * rules, definitions and locales are tried in turn until one claims the line, and the broad
 * fallback sources are merged only when none does. GetItemEnumerator sorts the result for the
 * menu, while FindItem reuses the same collection to look up one exact entry.
 */
using FastColoredTextBoxNS;

internal sealed class CodeAutocompleteProvider : IAutocompleteItemProvider {
    /// <summary>
    /// Set by the caller through SetInStringContext; when true, CollectItems skips every
    /// regex-driven source.
    /// </summary>
    private bool inStringContext;
    /// <summary>
    /// Optional callback that AddSnippets queries for extra label/value pairs; a null value simply
    /// leaves those out.
    /// </summary>
    private AutocompleteSource memberProvider;
    /// <summary>
    /// These three lists are filled only through SetKeywords, SetTypeNames and SetConstants; until
    /// then they are empty and add no items.
    /// </summary>
    private readonly System.Collections.Generic.List<string> keywords;
    private readonly System.Collections.Generic.List<string> typeNames;
    private readonly System.Collections.Generic.List<string> constants;
    private readonly FastColoredTextBox textBox;
    private readonly CustomSyntaxHighlighter highlighter;

    /// <summary>
    /// Both dependencies are required and checked up front; the three word lists start empty.
    /// </summary>
    public CodeAutocompleteProvider(FastColoredTextBox textBox, CustomSyntaxHighlighter highlighter) {
        this.textBox = textBox ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399810284));
        this.highlighter = highlighter ?? throw new System.ArgumentNullException(StringLookup.GetString(-1399810273));
        keywords = new System.Collections.Generic.List<string>();
        typeNames = new System.Collections.Generic.List<string>();
        constants = new System.Collections.Generic.List<string>();
    }

    /// <summary>
    /// The forced flag plays no part; the line text comes from the box's selection through
    /// TextRangeHelper before the candidates are collected and ordered.
    /// </summary>
    public System.Collections.Generic.IEnumerator<AutocompleteItem> GetItemEnumerator(string fragment, bool forced) {
        string lineText = TextRangeHelper.GetSelectionLineText(textBox, ResourceStrings.DefaultText, 5);
        System.Collections.Generic.List<AutocompleteItem> items = CollectItems(fragment, lineText);
        // Ordering has three tiers: snippet items come before everything else, then within each
        // group items whose text starts with the looked-up prefix string sink below the others,
        // and ties fall back to string.CompareTo. For example, of two plain items where only one
        // starts with that prefix, the other comes first even if it sorts later alphabetically.
        // This sort overrides the head-of-list order that AddSnippets builds.
        items.Sort(new System.Comparison<AutocompleteItem>((AutocompleteItem first, AutocompleteItem second) => {
            SnippetTooltipItem firstSnippet = first as SnippetTooltipItem;
            SnippetTooltipItem secondSnippet = second as SnippetTooltipItem;
            if(firstSnippet != null && secondSnippet == null) {
                return -1;
            }

            if(firstSnippet == null && secondSnippet != null) {
                return 1;
            }

            bool firstPrefixed = first.Text.StartsWith(StringLookup.GetString(-1399810270));
            bool secondPrefixed = second.Text.StartsWith(StringLookup.GetString(-1399810270));
            if(firstPrefixed && !secondPrefixed) {
                return 1;
            }

            if(!firstPrefixed & secondPrefixed) {
                return -1;
            }

            return first.Text.CompareTo(second.Text);
        }));
        return items.GetEnumerator();
    }

    /// <summary>
    /// Rebuilds the whole candidate list with text acting as the fragment, so only entries starting
    /// with it survive the filters. It then returns the first item whose Text equals it exactly,
    /// case-sensitively, or null when List.Find finds nothing. The list is unsorted here, so among
    /// duplicates the earliest added wins.
    /// </summary>
    public AutocompleteItem FindItem(string text, string lineText) {
        return CollectItems(text, lineText).Find(new System.Predicate<AutocompleteItem>((AutocompleteItem item) => {
            return item.Text == text;
        }));
    }

    public bool IsInStringContext() {
        return inStringContext;
    }

    public void SetInStringContext(bool value) {
        inStringContext = value;
    }

    /// <summary>
    /// The handled flag decides whether the fallback block runs. Tables and keywords are both tried
    /// without short-circuit, so a line matching the table pattern gets table names plus keywords
    /// and types; each later source runs only if nothing before it claimed the line.
    /// </summary>
    private System.Collections.Generic.List<AutocompleteItem> CollectItems(string fragment, string lineText) {
        System.Collections.Generic.List<AutocompleteItem> items = new System.Collections.Generic.List<AutocompleteItem>();
        if(IsInStringContext()) {
            AddSnippets(fragment, lineText, items);
            AddEntries(fragment, lineText, items, EntryTable.Entries);
        } else {
            bool handled = false;
            if(AddTables(fragment, lineText, items)) {
                handled = true;
            }

            if(AddKeywordsAndTypes(fragment, lineText, items)) {
                handled = true;
            }

            // A source claims the line as soon as its pattern matches, even if no candidate passes
            // the fragment filter, so an empty result still suppresses the fallback.
            if(!handled) {
                handled = AddViews(fragment, lineText, items);
            }

            if(!handled) {
                handled = AddRules(fragment, lineText, items);
            }

            if(!handled) {
                handled = AddDefinitions(fragment, lineText, items);
            }

            if(!handled) {
                handled = AddLocales(fragment, lineText, items);
            }

            // Fallback: independent sources, each with its own guard on lineText, are appended in
            // turn, except snippets, which insert at the head of the list.
            if(!handled) {
                AddSnippets(fragment, lineText, items);
                AddColumns(fragment, lineText, items);
                AddDefaultEntries(fragment, lineText, items);
                AddLocalizedTexts(fragment, lineText, items);
                AddEntries(fragment, lineText, items, EntryTable.Entries);
                AddEntries(fragment, lineText, items, MenuDefinitions.Items);
                AddEntries(fragment, lineText, items, DefaultItemCatalog.Items);
            }
        }

        return items;
    }

    private bool AddTables(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        // The pattern template is formatted with ResourceStrings.DefaultText and tested
        // case-insensitively against the line and fragment joined, so a partly typed word still
        // counts.
        string pattern = string.Format(StringLookup.GetString(-1399810262), ResourceStrings.DefaultText);
        if(!System.Text.RegularExpressions.Regex.Match(lineText + fragment, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success) {
            return false;
        }

        foreach(LinkDescriptor descriptor in TableDefinitions.GetTables()) {
            // An empty fragment lists every table; otherwise a case-insensitive prefix match is
            // required. The other list-based sources use the same filter, except views.
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.List<AutocompleteItem> target = items;
                NamedItem7 item = new NamedItem7(descriptor.GetValue(), descriptor.HasHint(), descriptor.GetGroup(), descriptor.GetHint());
                item.ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetBaseColor();
                target.Add(item);
            }
        }

        return true;
    }

    /// <summary>
    /// Reuses the table pattern, then tries the call pattern only if that failed, so hasGroup is
    /// true only for a call match whose first group captured. Both flags are handed to every
    /// keyword and type item built here.
    /// </summary>
    private bool AddKeywordsAndTypes(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        bool matchedCall, matchedTable, hasGroup;
        string text;
        System.Text.RegularExpressions.Match match;
        string tablePattern = string.Format(StringLookup.GetString(-1399810262), ResourceStrings.DefaultText);
        text = lineText + fragment;
        matchedTable = System.Text.RegularExpressions.Regex.Match(text, tablePattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
        matchedCall = false;
        hasGroup = false;
        if(!matchedTable) {
            string callPattern = string.Format(StringLookup.GetString(-1399810234), ResourceStrings.DefaultText);
            match = System.Text.RegularExpressions.Regex.Match(text, callPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if(match.Success) {
                matchedCall = true;
                hasGroup = match.Groups[1].Success;
            }
        }

        if(matchedTable | matchedCall) {
            foreach(string keyword in keywords) {
                if(fragment == string.Empty || keyword.StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                    System.Collections.Generic.List<AutocompleteItem> target = items;
                    ToolTipBase item = new ToolTipBase(keyword, matchedCall, hasGroup);
                    item.ImageIndex = highlighter.GetColorScheme().GetKeywordImageIndex();
                    item.ForeColor = highlighter.GetColorScheme().GetHighlightColor();
                    target.Add(item);
                }
            }

            foreach(string typeName in typeNames) {
                if(fragment == string.Empty || typeName.StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                    System.Collections.Generic.List<AutocompleteItem> target = items;
                    HelpToolTip item = new HelpToolTip(typeName, matchedCall, hasGroup);
                    item.ImageIndex = highlighter.GetColorScheme().GetTypeImageIndex();
                    item.ForeColor = highlighter.GetColorScheme().GetShadowColor();
                    target.Add(item);
                }
            }
        }

        // True whenever either pattern matched, however many keywords or types passed the filter.
        return matchedTable | matchedCall;
    }

    /// <summary>
    /// Same shape as AddTables, with its own pattern and RuleTable.Rules as the source.
    /// </summary>
    private bool AddRules(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        string pattern = string.Format(StringLookup.GetString(-1399810210), ResourceStrings.DefaultText);
        if(!System.Text.RegularExpressions.Regex.Match(lineText + fragment, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success) {
            return false;
        }

        foreach(LinkDescriptor descriptor in RuleTable.Rules) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.List<AutocompleteItem> target = items;
                ShortOption item = new ShortOption(descriptor.GetValue(), descriptor.HasHint(), descriptor.GetGroup(), descriptor.GetHint());
                item.ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetBaseColor();
                target.Add(item);
            }
        }

        return true;
    }

    private bool AddDefinitions(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        string pattern = string.Format(StringLookup.GetString(-1399810198), ResourceStrings.DefaultText);
        if(!System.Text.RegularExpressions.Regex.Match(lineText + fragment, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success) {
            return false;
        }

        foreach(LinkDescriptor descriptor in DefinitionTable.Definitions) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                items.Add(new NamedSetting2(descriptor.GetValue(), descriptor.HasHint(), descriptor.GetGroup(), descriptor.GetHint()) {
                    ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex(),
                    ForeColor = highlighter.GetColorScheme().GetBaseColor()
                });
            }
        }

        return true;
    }

    /// <summary>
    /// Locale counterpart, reached only when views, rules and definitions all declined the line.
    /// </summary>
    private bool AddLocales(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        string pattern = string.Format(StringLookup.GetString(-1399810938), ResourceStrings.DefaultText);
        if(!System.Text.RegularExpressions.Regex.Match(lineText + fragment, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success) {
            return false;
        }

        foreach(LinkDescriptor descriptor in LocaleDefinitions.Locales) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.List<AutocompleteItem> target = items;
                ServerEntry item = new ServerEntry(descriptor.GetValue(), descriptor.HasHint(), descriptor.GetGroup(), descriptor.GetHint());
                item.ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetBaseColor();
                target.Add(item);
            }
        }

        return true;
    }

    /// <summary>
    /// Runs only when the line ends with its marker string; it returns nothing, so it cannot stop
    /// the other fallback sources.
    /// </summary>
    private void AddDefaultEntries(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        if(!lineText.EndsWith(StringLookup.GetString(-1399810906))) {
            return;
        }

        foreach(LinkDescriptor descriptor in DefaultEntries.Entries) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.List<AutocompleteItem> target = items;
                LongOption item = new LongOption(descriptor.GetValue(), descriptor.HasHint(), descriptor.GetGroup(), descriptor.GetHint());
                item.ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetBaseColor();
                target.Add(item);
            }
        }
    }

    /// <summary>
    /// Skipped when the line ends with the marker that also disables entries and snippets;
    /// otherwise every matching localized text is added with its own image and colour.
    /// </summary>
    private void AddLocalizedTexts(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        if(lineText.EndsWith(StringLookup.GetString(-1399670158))) {
            return;
        }

        foreach(LinkDescriptor descriptor in LocalizedTexts.Entries) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.List<AutocompleteItem> target = items;
                TooltipControl item = new TooltipControl(descriptor.GetValue(), descriptor.GetGroup(), descriptor.GetHint());
                item.ImageIndex = highlighter.GetColorScheme().GetTextImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetTextColor();
                target.Add(item);
            }
        }
    }

    /// <summary>
    /// Claims the line when either of two patterns yields a non-empty name: group 1 of the primary
    /// pattern, or group 2 of the alternate, which is tried only if the primary fails. A successful
    /// match whose group captured nothing still counts as no match.
    /// </summary>
    private bool AddViews(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        string name = string.Empty;
        string text;
        System.Text.RegularExpressions.Match match, alternateMatch;
        string pattern = string.Format(StringLookup.GetString(-1399810891), StringLookup.GetString(-1399810866), ResourceStrings.DefaultText);
        text = lineText + fragment;
        match = System.Text.RegularExpressions.Regex.Match(text, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        if(match.Success) {
            name = match.Groups[1].Value;
        } else {
            string alternatePattern = string.Format(StringLookup.GetString(-1399810862), StringLookup.GetString(-1399810827), ResourceStrings.DefaultText);
            alternateMatch = System.Text.RegularExpressions.Regex.Match(text, alternatePattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if(alternateMatch.Success) {
                name = alternateMatch.Groups[2].Value;
            }
        }

        // The captured name serves only as this gate; the views themselves are not filtered by it.
        if(name == string.Empty) {
            return false;
        }

        foreach(LinkDescriptor descriptor in ViewDefinitions.GetViews()) {
            // Unlike the other sources, views match the fragment anywhere in their value: with
            // fragment "ord", a value "SortOrder" qualifies here though it would fail a prefix
            // test.
            if(fragment == string.Empty || descriptor.GetValue().IndexOf(fragment, System.StringComparison.OrdinalIgnoreCase) != -1) {
                items.Add(new ConnectionOptions4(descriptor.GetValue(), descriptor.GetGroup(), descriptor.GetHint(), descriptor.HasHint()) {
                    ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex(),
                    ForeColor = highlighter.GetColorScheme().GetBaseColor()
                });
            }
        }

        return true;
    }

    /// <summary>
    /// The setters replace contents in place; the readonly list instances stay the same.
    /// </summary>
    internal void SetKeywords(System.Collections.Generic.IEnumerable<string> values) {
        keywords.Clear();
        keywords.AddRange(values);
    }

    internal void SetTypeNames(System.Collections.Generic.IEnumerable<string> values) {
        typeNames.Clear();
        typeNames.AddRange(values);
    }

    internal void SetConstants(System.Collections.Generic.IEnumerable<string> values) {
        constants.Clear();
        constants.AddRange(values);
    }

    /// <summary>
    /// Shared by the string-context branch and by the fallback for three descriptor sources; it
    /// takes an ICollection, so items are only appended.
    /// </summary>
    private void AddEntries(string fragment, string lineText, System.Collections.Generic.ICollection<AutocompleteItem> items, System.Collections.Generic.IEnumerable<LinkDescriptor> descriptors) {
        if(lineText.EndsWith(StringLookup.GetString(-1399670158))) {
            return;
        }

        foreach(LinkDescriptor descriptor in descriptors) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.ICollection<AutocompleteItem> target = items;
                ToolTipItem item = new ToolTipItem(descriptor.GetValue(), descriptor.GetGroup(), descriptor.GetHint());
                item.ImageIndex = highlighter.GetColorScheme().GetEntryImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetBorderColor();
                target.Add(item);
            }
        }
    }

    /// <summary>
    /// Constants and then member-provider results are inserted at the head of the list, in order,
    /// ahead of anything already added. Neither is filtered by fragment here, though the fragment
    /// is passed to the provider.
    /// </summary>
    private void AddSnippets(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        if(lineText.EndsWith(StringLookup.GetString(-1399670158))) {
            return;
        }

        int position = 0;
        bool quoted;
        // The quoted flag comes from a pattern built around a double-quote character and is stored
        // on every snippet this call creates.
        string pattern = string.Format(StringLookup.GetString(-1399811067), '"', StringLookup.GetString(-1399810866));
        quoted = System.Text.RegularExpressions.Regex.Match(lineText + fragment, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Success;
        foreach(string constant in constants) {
            items.Insert(position++, new SnippetTooltipItem(constant, string.Empty, quoted) {
                ImageIndex = highlighter.GetColorScheme().GetSnippetImageIndex(),
                ForeColor = highlighter.GetColorScheme().GetHoverColor()
            });
        }

        // Without a member provider, only the constants are offered.
        if(MemberProvider() == null) {
            return;
        }

        foreach(LabelledValue member in MemberProvider().Invoke(fragment, lineText)) {
            items.Insert(position++, new SnippetTooltipItem(member.GetLabel(), member.GetValue(), quoted) {
                ImageIndex = highlighter.GetColorScheme().GetSnippetImageIndex(),
                ForeColor = highlighter.GetColorScheme().GetHoverColor()
            });
        }
    }

    /// <summary>
    /// Offers column names when the line ends with a given marker and the enclosing call, found by
    /// walking back to its opening parenthesis, is one of seven known function names preceded by
    /// another marker string.
    /// </summary>
    private void AddColumns(string fragment, string lineText, System.Collections.Generic.List<AutocompleteItem> items) {
        string text = lineText;
        if(!text.EndsWith(StringLookup.GetString(-1399811050))) {
            return;
        }

        // The scan starts three characters from the end, so the last two are not examined, with
        // depth 1 for the open call; each ')' raises depth and each '(' lowers it. Because the
        // loop decrements after the match, position ends one before the '(': a '(' at index 10
        // leaves position 9.
        int position = text.Length - 3;
        int depth = 1;
        bool matched;
        for(; depth != 0 && position >= 0; position--) {
            char current = text[position];
            if(current != '(') {
                if(current == ')') {
                    depth++;
                }
            } else {
                depth--;
            }
        }

        // Unbalanced text leaves depth above zero, and position 0 or less means the '(' sits at
        // index 0 or 1; both cases give no columns.
        if(depth != 0 || position <= 0) {
            return;
        }

        // Keeps everything before the '(': in the example above, the first 10 characters are
        // compared against the marker plus each function name, and the first hit ends the search.
        text = text.Substring(0, position + 1);
        string[] functions = new string[] { StringLookup.GetString(-1399694108), StringLookup.GetString(-1399592583), StringLookup.GetString(-1399591578), StringLookup.GetString(-1399593995), StringLookup.GetString(-1399593073), StringLookup.GetString(-1399596085), StringLookup.GetString(-1399596570) };
        matched = false;
        foreach(string function in functions) {
            matched = text.EndsWith(StringLookup.GetString(-1399670158) + function);
            if(matched) {
                break;
            }
        }

        if(!matched) {
            return;
        }

        foreach(LinkDescriptor descriptor in DefaultColumns.GetColumns()) {
            if(fragment == string.Empty || descriptor.GetValue().StartsWith(fragment, System.StringComparison.OrdinalIgnoreCase)) {
                System.Collections.Generic.List<AutocompleteItem> target = items;
                NamedOption item = new NamedOption(descriptor.GetValue(), descriptor.GetGroup(), descriptor.GetHint(), descriptor.HasHint());
                item.ImageIndex = highlighter.GetColorScheme().GetDefinitionImageIndex();
                item.ForeColor = highlighter.GetColorScheme().GetBaseColor();
                target.Add(item);
            }
        }
    }

    /// <summary>
    /// May return null; AddSnippets checks for that before invoking it.
    /// </summary>
    public AutocompleteSource MemberProvider() {
        return memberProvider;
    }

    public void SetMemberProvider(AutocompleteSource provider) {
        memberProvider = provider;
    }
}
