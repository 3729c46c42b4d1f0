/// <summary>
/// Holds a name and a boolean flag that both can be changed. The parameterless constructor starts
/// with an empty name and a false flag.
/// </summary>
public class NamedFlag
{
	private string name;

	private bool flag;

	public NamedFlag()
	{
		this.SetName(string.Empty);
	}

	public NamedFlag(string name, bool flag)
	{
		this.SetName(name);
		this.SetFlag(flag);
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	public bool GetFlag()
	{
		return this.flag;
	}

	public void SetFlag(bool value)
	{
		this.flag = value;
	}
}
