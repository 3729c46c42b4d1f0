/// <summary>Validation level names (off, strict, moderate); Simple is the collation locale default.</summary>
public enum LocaleOption
{
	Off = 0, Simple = 0,
	Strict = 1, const_1 = 1,
	Moderate = 2
}
