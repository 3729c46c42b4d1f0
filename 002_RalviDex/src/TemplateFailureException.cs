/*
 * An exception whose fixed message includes the statement text that failed.
 */
using System;

internal sealed class TemplateFailureException : Exception
{
	internal TemplateFailureException(string statementText)
		: base(string.Format("SQL 명령을 MongoDB Command 형식으로 변환할 수 없습니다. SQL 명령: {0}", statementText))
	{
	}
}
