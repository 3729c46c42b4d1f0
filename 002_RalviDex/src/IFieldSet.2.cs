/// <summary>
/// The second option of the connection panel (the one bound to SQL Server authentication).
/// </summary>
internal partial interface IFieldSet
{
	CheckBinding GetFieldValue();
}
