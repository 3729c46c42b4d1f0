internal static class PropertyBinder {
	/// <summary>
	/// Binds nine feed sets to the view elements at matching positions. Five use selection binding,
	/// four use flag binding.
	/// </summary>
	internal static void CopyProperties(IMapperFeed mapperFeed, IViewModelSource viewModelSource) {
		ModelBinder.BindSelection(mapperFeed.GetRecordSet(), viewModelSource.imethod_0());
		ModelBinder.BindSelection(mapperFeed.GetWriteSet(), viewModelSource.imethod_1());
		ModelBinder.BindFlag(mapperFeed.GetDocumentSet(), viewModelSource.imethod_2());
		ModelBinder.BindSelection(mapperFeed.GetReadSet(), viewModelSource.imethod_3());
		ModelBinder.BindFlag(mapperFeed.GetFilterSet(), viewModelSource.imethod_4());
		ModelBinder.BindSelection(mapperFeed.GetSortSet(), viewModelSource.imethod_5());
		ModelBinder.BindSelection(mapperFeed.GetTargetSet(), viewModelSource.imethod_6());
		ModelBinder.BindFlag(mapperFeed.GetIndexSet(), viewModelSource.imethod_7());
		ModelBinder.BindFlag(mapperFeed.GetKeySet(), viewModelSource.imethod_8());
	}
}
