/// <summary>
/// Opens the SQL database import window for the selected tree item.
/// </summary>
internal interface IImportSqlService
{
	void Execute(IItem item);
}
