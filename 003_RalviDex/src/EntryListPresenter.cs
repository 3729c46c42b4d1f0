/*
 * Specializes the dialog presenter for a collection model. The constructor binds four owner values
 * to view controls as integer, flag, selection and read-only text, and hooks a member-change
 * handler that pushes the model's members to the view. RebindViews removes that handler after the
 * base removes its own.
 */
using System.Linq;

internal class EntryListPresenter : DialogPresenterBase<IEntityCollectionEvents, IRecordSet2>, IPresenter<IEntityCollectionEvents, IRecordSet2>, ILoadablePresenter<IEntityCollectionEvents, IRecordSet2>, IPairSource<IEntityCollectionEvents, IRecordSet2>, IEditorFactory {
	public EntryListPresenter(IEntityCollectionEvents collectionEvents, IRecordSet2 recordSet, IBindingSource windowManagerPresenter) : base(collectionEvents, recordSet, windowManagerPresenter) {
		ModelBinder.BindInteger(First.GetOwnerSet(), Second.imethod_21());
		ModelBinder.BindFlag(First.GetOwnerName(), Second.imethod_20());
		ModelBinder.BindSelection(First.GetOwnerRole(), Second.imethod_22());
		ModelBinder.BindReadOnlyText(First.GetOwnerRoles(), Second.imethod_23());
		First.AddMemberHandler(new DataChangedHandler(OnMembersChanged));
	}
	
	protected override void RebindViews() {
		base.RebindViews();
		First.RemoveMemberHandler(new DataChangedHandler(OnMembersChanged));
	}
	
	private void OnMembersChanged() {
		// The whole list is rebuilt from GetMembers on every change rather than patched.
		Second.imethod_19(ConvertEntries(First.GetMembers()));
	}
	
	private static System.Collections.Generic.IEnumerable<UsageCounters> ConvertEntries(System.Collections.Generic.IEnumerable<NamespaceActivity> activities) {
		// ToList runs the projection once, so the view gets a fixed list instead of a query that
		// repeats Select on each enumeration; empty input gives an empty list.
		return activities.Select(activity => new UsageCounters(activity.Namespace, activity.Total, activity.Read, activity.Write)).ToList();
	}
}
