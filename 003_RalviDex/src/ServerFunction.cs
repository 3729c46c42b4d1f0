/// <summary>
/// Named entity that also stores the function's code, which is empty at construction. Equality and
/// copying extend the base versions with the code, and both cast the argument to ServerFunction, so
/// an argument of another EntityBase type throws InvalidCastException.
/// </summary>
public class ServerFunction : EntityBase
{
	private string code;
	public ServerFunction(string name) : base(name)
	{
		this.SetCode(string.Empty);
	}
	public override bool IsEqualTo(EntityBase other)
	{
		ServerFunction function = (ServerFunction)other;
		return base.IsEqualTo(other) && this.GetCode() == function.GetCode();
	}
	public override void CopyFrom(EntityBase source)
	{
		base.CopyFrom(source);
		ServerFunction function = (ServerFunction)source;
		this.SetCode(function.GetCode());
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal string GetCode()
	{
		return this.code;
	}
	[System.Runtime.CompilerServices.SpecialName]
	internal void SetCode(string code)
	{
		this.code = code;
	}
}
