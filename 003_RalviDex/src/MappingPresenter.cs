/*
 * Presents a mapping model in a document-browser window. The constructor hands the model's results
 * and the view's selection to a new FilterPresenter and subscribes to mode changes and to
 * validation of the Top and Right edits. It then binds each model property to its view control and
 * fills six of the text controls with the available fields. Mode events set the title or message,
 * or reset the Bounds choices and value. Validating Top applies the model and validating Right
 * cancels it.
 */
using System;
using System.Windows.Forms;
using MongoDB.Bson;

internal class MappingPresenter : WindowPresenterBase2<IMappingModel, IDocumentBrowser>, ILoadablePresenter<IMappingModel, IDocumentBrowser>, IPairSource<IMappingModel, IDocumentBrowser>, IMappingPresenter {
	public MappingPresenter( IMappingModel model,  IDocumentBrowser view,  IBindingSource bindingSource) : base(model, view, bindingSource) {
		// The FilterPresenter is not kept in a field; it keeps working through the handlers that
		// WriteRecord registers on the results.
		FilterPresenter filterPresenter = new FilterPresenter();
		filterPresenter.WriteRecord(model.Results(), view.Selection);
		this.First.AddModeHandler(new ModeHandler(this.OnModeChanged));
		this.Second.Top.AddEditValidatedHandler(new ActionHandler2(this.OnTopValidated));
		this.Second.Right.AddEditValidatedHandler(new ActionHandler2(this.OnRightValidated));
		ControlBinder.BindView(this.First.LeftModel(), this.Second.Left);
		ModelBinder.BindText(this.First.BoundsText(), this.Second.Bounds);
		ModelBinder.BindFlag(this.First.EntriesFlag(), this.Second.Entries);
		ModelBinder.BindInteger(this.First.AlignmentValue(), this.Second.Alignment);
		ModelBinder.BindText(this.First.PaddingText(), this.Second.Padding);
		ModelBinder.BindText(this.First.DisplayText(), this.Second.Text);
		ModelBinder.BindText(this.First.TooltipText(), this.Second.Tooltip);
		ModelBinder.BindText(this.First.BackgroundText(), this.Second.Background);
		this.Second.Background.SetItems(this.First.AvailableFields());
		ModelBinder.BindText(this.First.ForegroundText(), this.Second.Foreground);
		this.Second.Foreground.SetItems(this.First.AvailableFields());
		ModelBinder.BindText(this.First.BorderText(), this.Second.Border);
		this.Second.Border.SetItems(this.First.AvailableFields());
		ModelBinder.BindText(this.First.PrimaryText(), this.Second.Primary);
		this.Second.Primary.SetItems(this.First.AvailableFields());
		ModelBinder.BindText(this.First.SecondaryText(), this.Second.Secondary);
		this.Second.Secondary.SetItems(this.First.AvailableFields());
		ModelBinder.BindText(this.First.AccentText(), this.Second.Accent);
		this.Second.Accent.SetItems(this.First.AvailableFields());
	}

	private void OnModeChanged( ModeEventArgs value) {
		switch(value.GetMode()) {
		case ModeKind.Title: {
			this.Second.SetTitle(this.First.StatusText());
			break;
		}
		case ModeKind.Message: {
			this.Second.SetMessage(this.First.StatusText());
			break;
		}
		// Items are refilled before the value is reassigned, so the reloaded value is set against
		// the current field list.
		case ModeKind.Reset: {
			this.Second.Bounds.SetItems(this.First.AvailableFields());
			this.Second.Bounds.Value = this.First.BoundsText().GetValue();
			break;
		}
		// Any mode other than Title, Message or Reset throws.
		default: {
			  throw new ArgumentOutOfRangeException();
		}
		}
	}

	/// <summary>
	/// Fills the Bounds and Padding choice lists; the constructor fills neither of them.
	/// </summary>
	protected override void CreateBindings() {
		this.Second.Bounds.SetItems(this.First.AvailableFields());
		this.Second.Padding.SetItems(this.First.PaddingItems());
	}

	protected override void RebindViews() {
	}

	private void OnTopValidated( ITextEdit edit) {
		this.First.Apply();
	}

	private void OnRightValidated( ITextEdit edit) {
		this.First.Cancel();
	}
}
