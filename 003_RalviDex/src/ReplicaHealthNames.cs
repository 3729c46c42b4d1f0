/// <summary>
/// Maps a member health to display text: Unknown gives an empty string, Up and Down give their
/// names, and any other value throws ArgumentOutOfRangeException.
/// </summary>
internal static class ReplicaHealthNames
{
	#region Methods
	internal static string ToText(MemberHealth value)
	{
		switch (value)
		{
			default:
				throw new System.ArgumentOutOfRangeException("value", value, null);
			case MemberHealth.Unknown:
				return string.Empty;

			case MemberHealth.Up:
				return "Up";

			case MemberHealth.Down:
				return "Down";
		}
	}
	#endregion

}
