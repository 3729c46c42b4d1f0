/*
 * Describes one field by name, type name and a required flag, and compares two descriptors. The
 * constructor validates the two strings, and the private setters mean a descriptor cannot change
 * after it is built.
 */
using System;

public class FieldDescriptor
{
    private string fieldName;
    private string fieldType;
    private bool isRequired;

    public FieldDescriptor(string fieldName, string fieldType, bool isRequired)
    {
        // A null or an empty string both raise ArgumentNullException, so callers catching
        // ArgumentException for an empty name still catch it, since it derives from that type.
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
        this.IsRequired = isRequired;
    }

    /// <summary>
    /// All three values must match, and the string == comparison is ordinal and case-sensitive.
    /// Passing null for other throws NullReferenceException, because other.FieldName is read with
    /// no null check.
    /// </summary>
    public bool IsEquivalentTo(FieldDescriptor other) => 
        ((this.FieldName == other.FieldName) && (this.FieldType == other.FieldType)) && (this.IsRequired == other.IsRequired);

    public string FieldName
    {
        get => 
            this.fieldName;
        private set => 
            this.fieldName = value;
    }

    public string FieldType
    {
        get => 
            this.fieldType;
        private set => 
            this.fieldType = value;
    }

    public bool IsRequired
    {
        get => 
            this.isRequired;
        private set => 
            this.isRequired = value;
    }
}
