/// <summary>
/// Presenter for a tag list view backed by a labels model. The constructor binds the controls and
/// subscribes three model events and two view events. CreateBindings loads the labels, the aliases
/// and three suggestion lists into the view. RebindViews removes the five subscriptions. Focus
/// events turn each log message into a resource request, and a list request asks the model for its
/// lines. Clearing tags in the view writes the view's tag names back into the model.
/// </summary>
internal class NamedDocumentPresenter : WindowPresenterBase2<INamedLabels, ITagList>, ILoadablePresenter<INamedLabels, ITagList>, IPairSource<INamedLabels, ITagList>, INamedDocumentService
{
	public NamedDocumentPresenter(INamedLabels model, ITagList view, IBindingSource bindingSource) : base(model, view, bindingSource)
	{
		ControlBinder.BindView(First.Heading2(), Second.Layout);
		ControlBinder.BindView(First.Footer2(), Second.Preview);
		ModelBinder.BindText(First.Frame2(), Second.Badges);
		ModelBinder.BindText(First.Border3(), Second.Markers);
		ModelBinder.BindText(First.Margin3(), Second.Annotations);
		ModelBinder.BindText(First.Padding2(), Second.Highlights);
		ModelBinder.BindInteger(First.Brush2(), Second.Progress);
		ModelBinder.BindInteger(First.Pen2(), Second.Timeline);
		ModelBinder.BindFlag(First.Font2(), Second.Items);
		First.AddFocused(new FocusedHandler(OnFocused));
		First.AddAdded(new LabelAddedHandler(OnAdded));
		First.AddCleared(new ClearedHandler(OnCleared));
		Second.Selected += new DatabaseListRequestHandler(OnListRequested);
		Second.Cleared += new ClearedHandler2(OnTagsCleared);
	}

	private void OnFocused(System.Collections.Generic.IEnumerable<LogMessages> messages)
	{
		this.Second.SetTagItems(ToRequests(messages));
	}

	/// <summary>
	/// Builds the whole list before returning it, so the view gets a finished collection instead of
	/// a lazy sequence over the messages.
	/// </summary>
	private static System.Collections.Generic.IEnumerable<ResourceRequest> ToRequests(System.Collections.Generic.IEnumerable<LogMessages> messages)
	{
		System.Collections.Generic.List<ResourceRequest> requests = new System.Collections.Generic.List<ResourceRequest>();
		foreach (LogMessages message in messages)
		{
			requests.Add(ToRequest(message));
		}
		return requests;
	}

	private static ResourceRequest ToRequest(LogMessages message)
	{
		// The checks run in order and the first match wins. A message with both Recursive and
		// HasRange set becomes a recursive request, and a message with none of the three flags set
		// becomes an overwrite request.
		if (message.Recursive)
		{
			return ResourceRequest.CreateRecursive(message.Name);
		}
		if (message.HasRange)
		{
			return ResourceRequest.CreateRange(message.Path, message.Offset, message.Length);
		}
		if (message.HasAlias)
		{
			return ResourceRequest.CreateAliased(message.Path, message.Alias);
		}
		return ResourceRequest.CreateOverwrite(message.Name, message.Overwrite);
	}

	private void OnAdded()
	{
		this.Second.RemoveTags(First.Aliases2());
	}

	private void OnCleared()
	{
		this.Second.ClearTags();
	}

	private void OnListRequested(out System.Collections.Generic.IEnumerable<string> names, out string error)
	{
		// Both out parameters are set on every path. On success the error is string.Empty; if the
		// model throws, the names are an empty array and the error is the exception's message, so
		// the exception does not leave this handler.
		try
		{
			names = First.Lines();
			error = string.Empty;
		}
		catch (System.Exception e)
		{
			names = new string[0];
			error = e.Message;
		}
	}

	private void OnTagsCleared()
	{
		// Copies the view's tag names into the model's labels.
		First.SetLabels(Second.TagNames);
	}

	protected override void CreateBindings()
	{
		Second.AddTags(First.Labels());
		Second.TagNames = First.Aliases2();
		Second.Badges.SetSuggestions(First.Phrases());
		Second.Highlights.SetSuggestions(First.Tokens());
		Second.Annotations.SetSuggestions(First.Keywords());
	}

	protected override void RebindViews()
	{
		First.RemoveFocused(new FocusedHandler(OnFocused));
		First.RemoveAdded(new LabelAddedHandler(OnAdded));
		First.RemoveCleared(new ClearedHandler(OnCleared));
		Second.Selected -= new DatabaseListRequestHandler(OnListRequested);
		Second.Cleared -= new ClearedHandler2(OnTagsCleared);
	}
}
