/// <summary>
/// A settings object that writes itself through an IParameterSetter and reads itself back from an
/// IConfigReader2, given the stored version.
/// </summary>
internal interface IRowSink2
{
	void WriteRowSource(IParameterSetter setter);

	void WriteRowSpan(IConfigReader2 reader, int version);
}
