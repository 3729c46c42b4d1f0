/// <summary>
/// Binds nine values of a mapper feed to controls of a view model source through ModelBinder: five
/// selection values go to combo bindings one to five and four flags to check bindings one to four.
/// Going by the code it binds values and keeps no state.
/// </summary>
internal static class PropertyBinder {
	internal static void CopyProperties(IMapperFeed mapperFeed, IViewModelSource viewModelSource) {
		ModelBinder.BindSelection(mapperFeed.GetRecordSet(), viewModelSource.GetComboBinding1());
		ModelBinder.BindSelection(mapperFeed.GetWriteSet(), viewModelSource.GetComboBinding2());
		ModelBinder.BindFlag(mapperFeed.GetDocumentSet(), viewModelSource.GetCheckBinding1());
		ModelBinder.BindSelection(mapperFeed.GetReadSet(), viewModelSource.GetComboBinding3());
		ModelBinder.BindFlag(mapperFeed.GetFilterSet(), viewModelSource.GetCheckBinding2());
		ModelBinder.BindSelection(mapperFeed.GetSortSet(), viewModelSource.GetComboBinding4());
		ModelBinder.BindSelection(mapperFeed.GetTargetSet(), viewModelSource.GetComboBinding5());
		ModelBinder.BindFlag(mapperFeed.GetIndexSet(), viewModelSource.GetCheckBinding3());
		ModelBinder.BindFlag(mapperFeed.GetKeySet(), viewModelSource.GetCheckBinding4());
	}
}
