/// <summary>
/// Token for the semicolon; its base always receives the fixed text ";".
/// </summary>
public class SemicolonToken : ConnectionScheme
{
	public SemicolonToken() : base(";")
	{
	}
}
