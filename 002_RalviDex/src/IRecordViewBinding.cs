/// <summary>
/// RecordViewBinding as 002 registers it (its name for this presenter was IBindable, which in 003
/// is the window list view).
/// </summary>
internal interface IRecordViewBinding
{
}
