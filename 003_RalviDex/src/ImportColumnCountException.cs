using System;

/// <summary>
/// Exception occurred during file import.
/// </summary>
public class ImportColumnCountException : Exception
{
	public ImportColumnCountException(int iLine, int iExpectedColumns, int iActualColumns)
		: base(string.Format("Wrong columns count at line {0}. Expected {1} columns but {2} columns found.", iLine + 1, iExpectedColumns, iActualColumns))
	{
	}
}
