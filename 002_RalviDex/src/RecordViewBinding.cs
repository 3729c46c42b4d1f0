/*
 * Binds three scope values of the stats provider to the view's first, next and previous load
 * items, once, in the constructor. PushToView is empty, so later model changes are not pushed
 * here.
 */
using System.Windows.Forms;
using FastColoredTextBoxNS;
using MongoDB.Bson;

internal sealed class RecordViewBinding : BindingBase<IStatsProvider, IBindableView>, IRecordViewBinding, IHandlePair<IStatsProvider, IBindableView> {
	public RecordViewBinding(IStatsProvider model, IBindableView data) : base(model, data) {
		BindingExtensions3.BindEditor(GetFirst().GetScopeRows(), GetSecond().LoadFirst());
		BindingExtensions3.BindEditor(GetFirst().GetScopeSpan(), GetSecond().LoadNext());
		BindingExtensions3.BindEditor(GetFirst().GetScopeBounds(), GetSecond().LoadPrevious());
	}

	protected override void PushToView() {
	}
}
