/*
 * An exception that carries an optional object name and document path along with its message and
 * inner exception, and formats them as readable text.
 */
using System;
using System.Text;

internal class ReportedException : Exception, INameProvider
{
	private readonly string objectName;

	private readonly ProductVersion documentPath;

	internal ReportedException(string message, string objectName = "", ProductVersion path = null, Exception innerException = null)
		: base(message, innerException)
	{
		// A null name is rejected, and an empty name means no name was given.
		this.objectName = objectName ?? throw new ArgumentNullException("objectName");
		documentPath = path;
	}

	internal ReportedException(string message, ProductVersion path)
		: this(message, string.Empty, path)
	{
	}

	internal string GetDetail()
	{
		return objectName;
	}

	internal ProductVersion GetContext()
	{
		return documentPath;
	}

	public string GetName()
	{
		StringBuilder stringBuilder = new StringBuilder();
		if (GetDetail() != string.Empty)
		{
			stringBuilder.AppendLine("Object Name: " + GetDetail());
		}
		if (GetContext() != null)
		{
			stringBuilder.AppendLine($"Document Path: {GetContext()}");
		}
		// This line is always added. When there is no inner exception, nothing follows the colon.
		stringBuilder.Append($"Inner Exception: {InnerException}");
		return stringBuilder.ToString();
	}
}
