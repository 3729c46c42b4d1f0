/*
 * Connects a property-editing model to a configuration view. The constructor binds each model
 * property to its matching view control, fills the selection and gutter choice lists, and
 * subscribes to events on both sides. After that, model changes push the margin choices, active
 * and selected state, categories, endpoints, count and tags into the view. View commits and title
 * edits flow back into the model. The event subscriptions last until the model raises Finished,
 * which detaches them all.
 */
using System.Collections;
using System.Collections.Generic;

internal class ConfigurationPresenter : BasePresenter<IPropertyEditor, IConfigurationView>, IPairSource<IPropertyEditor, IConfigurationView>, IConfigurationPresenter {
	public ConfigurationPresenter( IPropertyEditor model,  IConfigurationView view) : base(model, view) {
		// Header, footer, footnote and the five icon-style controls go through
		// ControlBinder.BindView. Every other property uses ModelBinder, with the call picked by
		// the control's value type: text edits, integer spins, flag checks, or the one colour
		// edit.
		ControlBinder.BindView(this.First.Header(), this.Second.HeaderControl());
		ControlBinder.BindView(this.First.Footer(), this.Second.FooterControl());
		this.Second.SelectionEdit().SetItems(this.First.Keys());
		ModelBinder.BindText(this.First.Selection(), this.Second.SelectionEdit());
		ModelBinder.BindText(this.First.Sections(), this.Second.SectionsEdit());
		ModelBinder.BindText(this.First.Content(), this.Second.ContentEdit());
		ModelBinder.BindInteger(this.First.Border(), this.Second.BorderSpin());
		ModelBinder.BindText(this.First.Padding(), this.Second.PaddingEdit());
		ModelBinder.BindText(this.First.Prefix(), this.Second.PrefixEdit());
		ModelBinder.BindText(this.First.Suffix(), this.Second.SuffixEdit());
		ModelBinder.BindText(this.First.Margin(), this.Second.MarginEdit());
		ModelBinder.BindFlag(this.First.Layout(), this.Second.LayoutCheck());
		ModelBinder.BindFlag(this.First.Template(), this.Second.TemplateCheck());
		ModelBinder.BindText(this.First.Caption(), this.Second.CaptionEdit());
		ModelBinder.BindText(this.First.Summary(), this.Second.SummaryEdit());
		ModelBinder.BindText(this.First.Description(), this.Second.DescriptionEdit());
		ModelBinder.BindFlag(this.First.Wrapper(), this.Second.WrapperCheck());
		ModelBinder.BindText(this.First.Banner(), this.Second.BannerEdit());
		ControlBinder.BindView(this.First.Footnote(), this.Second.FootnoteControl());
		ModelBinder.BindInteger(this.First.Tint(), this.Second.TintSpin());
		ModelBinder.BindInteger(this.First.Shade(), this.Second.ShadeSpin());
		ModelBinder.BindText(this.First.Frame(), this.Second.FrameEdit());
		ModelBinder.BindText(this.First.Gutter(), this.Second.GutterEdit());
		this.Second.GutterEdit().SetItems(this.First.Aliases());
		ModelBinder.BindFlag(this.First.Mark(), this.Second.MarkCheck());
		ModelBinder.BindText(this.First.Ribbon(), this.Second.RibbonEdit());
		ModelBinder.BindInteger(this.First.Stripe(), this.Second.StripeSpin());
		ModelBinder.BindText(this.First.Cover(), this.Second.CoverEdit());
		ModelBinder.BindText(this.First.Plate(), this.Second.PlateEdit());
		ModelBinder.BindFlag(this.First.Badge(), this.Second.BadgeCheck());
		ModelBinder.BindText(this.First.Seal(), this.Second.SealEdit());
		ModelBinder.BindText(this.First.Stamp(), this.Second.StampEdit());
		ControlBinder.BindView(this.First.Icon(), this.Second.IconControl());
		ControlBinder.BindView(this.First.Glyph(), this.Second.GlyphControl());
		ControlBinder.BindView(this.First.Symbol(), this.Second.SymbolControl());
		ControlBinder.BindView(this.First.Emblem(), this.Second.EmblemControl());
		ControlBinder.BindView(this.First.Crest(), this.Second.CrestControl());
		ModelBinder.BindText(this.First.Groups(), this.Second.GroupsEdit());
		ModelBinder.BindFlag(this.First.Anchor(), this.Second.AnchorCheck());
		ModelBinder.BindColor(this.First.Pivot(), this.Second.PivotColorEdit());
		ModelBinder.BindText(this.First.Handle(), this.Second.HandleEdit());
		// Handlers are attached only after every binding exists, and the same five are detached
		// together in OnFinished.
		this.First.Finished += new FinishedHandler2(this.OnFinished);
		this.First.AddPicked(new ChangedHandler(this.OnPicked));
		this.First.AddResized(new ResizedHandler(this.OnResized));
		this.Second.AddCommitHandler(new CommitHandler2(this.OnCommit));
		this.Second.AddTitleHandler(new TitleHandler2(this.OnTitle));
	}

	/// <summary>
	/// Override of the base presenter's change hook. It refreshes the view state that the
	/// constructor's bindings do not cover: margin choices, active and selected state, categories,
	/// the rebuilt endpoint list, count and tags.
	/// </summary>
	protected override void OnModelChanged() {
		this.Second.MarginEdit().SetItems(this.First.Values());
		this.Second.SetActive(this.First.IsActive());
		this.Second.SetSelected(this.First.IsSelected());
		this.Second.SetCategories(this.First.Categories());
		this.Second.SetEndpoints(this.CreateEndpoints());
		this.Second.SetCount(this.First.Count());
		this.Second.SetTags(this.First.Tags());
	}

	/// <summary>
	/// Unsubscribes every handler added at the end of the constructor, including this one. For the
	/// Finished event, a new delegate for the same method and target compares equal to the one
	/// added, so -= removes it. Links made through ControlBinder and ModelBinder are not undone
	/// here.
	/// </summary>
	private void OnFinished() {
		this.First.Finished -= new FinishedHandler2(this.OnFinished);
		this.First.RemovePicked(new ChangedHandler(this.OnPicked));
		this.First.RemoveResized(new ResizedHandler(this.OnResized));
		this.Second.RemoveCommitHandler(new CommitHandler2(this.OnCommit));
		this.Second.RemoveTitleHandler(new TitleHandler2(this.OnTitle));
	}

	/// <summary>
	/// Only the count is pushed; the endpoint list is left as it is.
	/// </summary>
	private void OnResized() {
		this.Second.SetCount(this.First.Count());
	}

	/// <summary>
	/// Rebuilds the endpoint list from the model's current cells, then refreshes the count.
	/// </summary>
	private void OnPicked() {
		this.Second.SetEndpoints(this.CreateEndpoints());
		this.Second.SetCount(this.First.Count());
	}

	/// <summary>
	/// Reverse direction of the SetCount calls above: the view's count is written into the model
	/// when the view commits.
	/// </summary>
	private void OnCommit() {
		this.First.SetCount(this.Second.GetCount());
	}

	/// <summary>
	/// The view's title text becomes the model's label unchanged.
	/// </summary>
	private void OnTitle( string value) {
		this.First.SetLabel(value);
	}

	/// <summary>
	/// Creates one HostEndpoint per ServerSettings in the model's cells, constructed from that
	/// setting's Id, and copies the setting's values onto the endpoint's properties. With no cells
	/// the result is an empty array. Copying to an array hands the view a fixed snapshot rather
	/// than the list being built.
	/// </summary>
	private IEnumerable<HostEndpoint> CreateEndpoints() {
		List<HostEndpoint> endpoints = new List<HostEndpoint>();
		foreach(ServerSettings settings in this.First.Cells()) {
			HostEndpoint endpoint = new HostEndpoint(settings.Id());
			endpoint.Host = settings.Name();
			endpoint.Port = settings.Port();
			endpoint.UseSsh = settings.IsEnabled();
			endpoint.SshHost = settings.ReplicaSetName();
			endpoint.RetryCount = settings.SshPort();
			endpoint.KeyPath = settings.SshUser();
			endpoint.Passphrase = settings.SshHost();
			endpoint.Compressed = settings.UseSsh();
			endpoint.UserName = settings.SshKeyPath();
			endpoint.Label = settings.SshPassphrase();
			HostEndpoint added = endpoint;
			endpoints.Add(added);
		}
		return endpoints.ToArray();
	}
}
