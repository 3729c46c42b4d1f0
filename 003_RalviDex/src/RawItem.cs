/*
 * Holds one field description: a name, a type given as text, and a nullability flag that defaults
 * to true. Only the constructor checks its input, while the internal setters accept any value.
 */
using System;
using RalviDex;

internal class RawItem
{
	private string fieldName;

	private string fieldType;

	private bool allowNull;

	public RawItem(string fieldName, string fieldType, bool allowNull = true)
	{
		// Empty strings are rejected too, with ArgumentNullException.
		if (string.IsNullOrEmpty(fieldName))
		{
			throw new ArgumentNullException("fieldName");
		}
		if (string.IsNullOrEmpty(fieldType))
		{
			throw new ArgumentNullException("fieldType");
		}
		this.FieldName = fieldName;
		this.FieldType = fieldType;
		this.AllowNull = allowNull;
	}

	internal string FieldName {
		get {
			return this.fieldName;
		}
		set {
			this.fieldName = value;
		}
	}

	internal string FieldType {
		get {
			return this.fieldType;
		}
		set {
			this.fieldType = value;
		}
	}

	internal bool AllowNull {
		get {
			return this.allowNull;
		}
		set {
			this.allowNull = value;
		}
	}
}
