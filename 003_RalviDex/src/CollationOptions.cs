/*
 * Holds one set of collation settings with mutable accessors, compares two sets field by field,
 * copies them, and turns them into the BSON document a server expects. Defaults are an empty
 * locale, strength 3, caseFirst const_2 (written as "off") and alternate NonIgnorable. Because the
 * locale starts empty, a freshly built instance serializes to an empty document until a locale is
 * set.
 */
using MongoDB.Bson;

internal class CollationOptions
{
	private bool caseLevel;

	private bool numericOrdering;

	private CollationMaxVariable maxVariable;

	private bool backwards;

	private bool normalization;

	/// <summary>
	/// While this stays empty, ToBsonDocument returns an empty document.
	/// </summary>
	private string locale = string.Empty;

	/// <summary>
	/// Stored without range checking; ToBsonDocument writes whatever value is set.
	/// </summary>
	private int strength = 3;

	private CaseFirstMode caseFirst = CaseFirstMode.const_2;

	private AlternateMode alternate = AlternateMode.NonIgnorable;

	/// <summary>
	/// True for the same reference, or for a non-null instance of exactly the same runtime type
	/// whose nine settings all match, so a subclass instance never matches a base one. Locale uses
	/// ordinal string equality, so "fr" and "FR" differ.
	/// </summary>
	internal bool IsEquivalentTo(CollationOptions other)
	{
		return this == other || (other != null && this.GetType() == other.GetType() && this.Locale() == other.Locale() && this.Strength() == other.Strength() && this.CaseLevel() == other.CaseLevel() && this.CaseFirst() == other.CaseFirst() && this.NumericOrdering() == other.NumericOrdering() && this.Alternate() == other.Alternate() && this.MaxVariable() == other.MaxVariable() && this.Backwards() == other.Backwards() && this.Normalization() == other.Normalization());
	}

	/// <summary>
	/// An empty locale yields an empty document, and "simple" yields only the locale. Any other
	/// locale, such as "fr" with defaults, gives { locale: "fr", caseLevel: false, caseFirst:
	/// "off", strength: 3, numericOrdering: false, normalization: false, backwards: false }.
	/// Alternate and maxVariable are added only when they differ from const_0.
	/// </summary>
	internal BsonDocument ToBsonDocument()
	{
		BsonDocument bsonDocument = new BsonDocument();
		if (this.HasNoLocale())
		{
			return bsonDocument;
		}
		// Keys are kept in insertion order: locale, caseLevel, caseFirst, strength,
		// numericOrdering, the optional alternate and maxVariable, then normalization and
		// backwards.
		bsonDocument.Add("locale", this.Locale());
		if (this.Locale() != "simple")
		{
			bsonDocument.Add("caseLevel", this.CaseLevel());
			// ToCaseFirstString throws ArgumentOutOfRangeException for a value outside its three
			// cases, which aborts the whole conversion.
			bsonDocument.Add("caseFirst", CaseFirstConverter.ToCaseFirstString(this.CaseFirst()));
			bsonDocument.Add("strength", this.Strength());
			bsonDocument.Add("numericOrdering", this.NumericOrdering());
			if (this.Alternate() != AlternateMode.const_0)
			{
				bsonDocument.Add("alternate", CollationAlternateConverter.ToName(this.Alternate()));
			}
			if (this.MaxVariable() != CollationMaxVariable.const_0)
			{
				bsonDocument.Add("maxVariable", CollationMaxVariableConverter.ToName(this.MaxVariable()));
			}
			bsonDocument.Add("normalization", this.Normalization());
			bsonDocument.Add("backwards", this.Backwards());
		}
		return bsonDocument;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal bool HasNoLocale()
	{
		// Compares only with string.Empty, so a locale set to null is not treated as absent.
		return this.Locale() == string.Empty;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal string Locale()
	{
		return this.locale;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetLocale(string value)
	{
		// No validation is done; any string is accepted, including "simple", and it decides which
		// ToBsonDocument branch runs.
		this.locale = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal int Strength()
	{
		return this.strength;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetStrength(int value)
	{
		this.strength = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal bool CaseLevel()
	{
		return this.caseLevel;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetCaseLevel(bool value)
	{
		this.caseLevel = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal CaseFirstMode CaseFirst()
	{
		return this.caseFirst;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetCaseFirst(CaseFirstMode value)
	{
		this.caseFirst = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal bool NumericOrdering()
	{
		return this.numericOrdering;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetNumericOrdering(bool value)
	{
		this.numericOrdering = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal AlternateMode Alternate()
	{
		return this.alternate;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetAlternate(AlternateMode value)
	{
		this.alternate = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal CollationMaxVariable MaxVariable()
	{
		return this.maxVariable;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetMaxVariable(CollationMaxVariable value)
	{
		this.maxVariable = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal bool Backwards()
	{
		return this.backwards;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetBackwards(bool value)
	{
		this.backwards = value;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal bool Normalization()
	{
		return this.normalization;
	}

	[System.Runtime.CompilerServices.CompilerGenerated]
	internal void SetNormalization(bool value)
	{
		this.normalization = value;
	}

	/// <summary>
	/// Leaves every field at its initializer default.
	/// </summary>
	internal CollationOptions()
	{
	}

	/// <summary>
	/// Copies all nine settings through the setters. A null argument throws NullReferenceException
	/// on the first read.
	/// </summary>
	public CollationOptions(CollationOptions other)
	{
		this.SetLocale(other.Locale());
		this.SetStrength(other.Strength());
		this.SetCaseLevel(other.CaseLevel());
		this.SetCaseFirst(other.CaseFirst());
		this.SetNumericOrdering(other.NumericOrdering());
		this.SetAlternate(other.Alternate());
		this.SetMaxVariable(other.MaxVariable());
		this.SetBackwards(other.Backwards());
		this.SetNormalization(other.Normalization());
	}
}
