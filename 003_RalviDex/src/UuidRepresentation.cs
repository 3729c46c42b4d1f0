/// <summary>How legacy UUIDs (binary subtype 3) are decoded for display and export.</summary>
public enum UuidRepresentation
{
	Standard = 0, Native = 0, None = 0, const_0 = 0,
	CSharpLegacy = 1, const_1 = 1,
	JavaLegacy = 2, const_2 = 2,
	PythonLegacy = 3, const_3 = 3
}
