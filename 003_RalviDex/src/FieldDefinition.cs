using System;

/// <summary>
/// The field's name and type
/// </summary>
internal class FieldDefinition
{
    string fieldName;
    string fieldType;
    bool isNullable;

    public FieldDefinition(string fieldName, string fieldType, bool isNullable = true)
    {
        if (string.IsNullOrEmpty(fieldName))
            throw new ArgumentNullException("fieldName");
        if (string.IsNullOrEmpty(fieldType))
            throw new ArgumentNullException("fieldType");

        this.FieldName = fieldName;
        this.FieldType = fieldType;
        this.IsNullable = isNullable;
    }

    internal string FieldName
    {
        get
        {
            return fieldName;
        }
        set
        {
            fieldName = value;
        }
    }

    internal string FieldType
    {
        get
        {
            return fieldType;
        }
        set
        {
            fieldType = value;
        }
    }

    internal bool IsNullable
    {
        get
        {
            return isNullable;
        }
        set
        {
            isNullable = value;
        }
    }
}
