/// <summary>Authentication of a connection (None, Basic, Integrated, Certificate); some callers use the same enum for UUID decoding.</summary>
public enum AuthenticationMode
{
	None = 0, Unspecified = 0, const_0 = 0,
	Basic = 1, CSharpLegacy = 1,
	Integrated = 2, JavaLegacy = 2,
	Certificate = 3, PythonLegacy = 3
}
