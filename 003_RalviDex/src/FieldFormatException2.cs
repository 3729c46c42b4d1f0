/*
 * Exception whose message quotes the field label, e.g. "'Size' field format is incorrect."
 */
using System;

internal class FieldFormatException2 : Exception
{
	internal FieldFormatException2(string fieldName) : base(string.Format("'{0}' field format is incorrect.", fieldName))
	{
	}
}
