/// <summary>
/// The mongorestore window; each binding mirrors a value of the restore settings.
/// </summary>
internal interface ISymbolView : ITimedOperation, IWidget
{
	ITaggable MainBox();

	ITaggable FirstBox();

	ITaggable SecondBox();

	ITaggable ThirdBox();

	ICheckBinding FlagCheck1();

	ICheckBinding FlagCheck2();

	ICheckBinding FlagCheck3();

	ICheckBinding FlagCheck4();

	ICheckBinding FlagCheck5();

	ICheckBinding FlagCheck6();

	ICheckBinding FlagCheck7();

	ICheckBinding FlagCheck8();

	IScriptEditorBinding ExtraTextBox();

	ICheckBinding FlagCheck9();

	ITaggable FourthBox();

	INumericBinding FirstNumberBox();

	INumericBinding SecondNumberBox();

	ICheckBinding FlagCheck10();

	ICheckBinding FlagCheck11();
}
