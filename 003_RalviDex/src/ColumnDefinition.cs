/*
 * Describes one CSV column: the element name it maps to, the BSON type its text is parsed as, and
 * whether it goes into the document. The name must not be null.
 */
using System;

internal class ColumnDefinition
{
	internal ColumnDefinition(string name, BsonDataType dataType, bool convertValue)
	{
		if (name == null)
		{
			throw new ArgumentNullException("name");
		}
		this.name = name;
		this.dataType = dataType;
		this.ConvertValue = convertValue;
	}

	internal string Name
	{
		get
		{
			return this.name;
		}
	}

	internal BsonDataType DataType
	{
		get
		{
			return this.dataType;
		}
	}

	/// <summary>
	/// ReadDocument skips columns with this false, but they still count toward the expected field
	/// count.
	/// </summary>
	internal bool ConvertValue
	{
		get
		{
			return this.convertValue;
		}
		set
		{
			this.convertValue = value;
		}
	}

	private readonly string name;

	private readonly BsonDataType dataType;

	private bool convertValue;
}
