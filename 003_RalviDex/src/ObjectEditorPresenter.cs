/// <summary>
/// Presenter for a field list editor. The constructor subscribes to field, width and name events on
/// the model and to resize and closing events on the view, and binds the header, footer, icon,
/// badge, image and text settings. LoadFields does the full refresh and runs both from
/// CreateBindings and on each field change. Width goes in both directions: model to view on
/// WidthChanged, and view to model on Resized. RebindViews removes the five subscriptions.
/// </summary>
internal class ObjectEditorPresenter : WindowPresenterBase2<IObjectEditor, IColumnSettings>, ILoadablePresenter<IObjectEditor, IColumnSettings>, IPairSource<IObjectEditor, IColumnSettings>, IObjectEditorFactory
{
	public ObjectEditorPresenter(IObjectEditor model, IColumnSettings view, IBindingSource bindingSource) : base(model, view, bindingSource)
	{
		First.AddFieldsChanged(new FieldsChangedHandler(OnFieldsChanged));
		First.AddWidthChanged(new WidthChangedHandler(OnWidthChanged));
		First.AddNamesChanged(new NamesChangedHandler(OnNamesChanged));
		ControlBinder.BindView(First.HeaderSource(), Second.Header);
		ControlBinder.BindView(First.FooterSource(), Second.Footer);
		ModelBinder.BindFlag(First.OptionsFlag(), Second.Options);
		ModelBinder.BindFlag(First.ChoicesFlag(), Second.Choices);
		ModelBinder.BindText(First.HintText(), Second.Hint);
		ControlBinder.BindView(First.IconSource(), Second.Icon);
		ControlBinder.BindView(First.BadgeSource(), Second.Badge);
		ModelBinder.BindText(First.CaptionText(), Second.Caption);
		ModelBinder.BindText(First.PrefixText(), Second.Prefix);
		ModelBinder.BindText(First.SuffixText(), Second.Suffix);
		ModelBinder.BindText(First.PlaceholderText(), Second.Placeholder);
		ControlBinder.BindView(First.ImageSource(), Second.Image);
		Second.Resized += new ResizedHandler2(OnResized);
		Second.Closing += new ClosingHandler2(OnClosing);
	}

	protected override void CreateBindings()
	{
		LoadFields();
	}

	protected override void RebindViews()
	{
		First.RemoveFieldsChanged(new FieldsChangedHandler(OnFieldsChanged));
		First.RemoveWidthChanged(new WidthChangedHandler(OnWidthChanged));
		First.RemoveNamesChanged(new NamesChangedHandler(OnNamesChanged));
		Second.Resized -= new ResizedHandler2(OnResized);
		Second.Closing -= new ClosingHandler2(OnClosing);
	}

	private void OnWidthChanged()
	{
		Second.Width = First.GetWidth();
	}

	private void OnFieldsChanged()
	{
		LoadFields();
	}

	private void OnNamesChanged()
	{
		Second.SetFieldNames(First.GetFieldNames());
	}

	private void OnResized()
	{
		First.SetWidth(Second.Width);
	}

	/// <summary>
	/// The closing event's index is used to select that field in the model.
	/// </summary>
	private void OnClosing(int index)
	{
		First.SelectField(index);
	}

	private void LoadFields()
	{
		// Maps every model ProgressState to a FieldItem and collects the results into a list
		// before passing it to the view, then sets the width and field names.
		System.Collections.Generic.List<FieldItem> items = System.Linq.Enumerable.ToList<FieldItem>(System.Linq.Enumerable.Select<ProgressState, FieldItem>(First.GetFields(), new System.Func<ProgressState, FieldItem>(ToFieldItem)));
		Second.SetFields(items);
		Second.Width = First.GetWidth();
		Second.SetFieldNames(First.GetFieldNames());
	}

	private static FieldItem ToFieldItem(ProgressState state)
	{
		// TotalText is empty when Total is zero or negative. Otherwise Total is formatted with the
		// invariant culture, so 1500 becomes "1500" whatever the user's locale.
		return new FieldItem(state.Index){PageText = state.PageText, IsSelected = state.IsSelected, Tag = state.Tag, Notes = state.Notes, TotalText = state.Total > 0L ? state.Total.ToString((System.IFormatProvider) System.Globalization.CultureInfo.InvariantCulture): string.Empty, Name = state.Name, Offset = state.Offset, IsComplete = state.IsComplete, Comment = state.Comment, Path = state.Path, Label = state.Label, PercentText = state.PercentText};
	}
}
