/*
 * Maps read preference modes to two spellings: names with spaces, such as "Primary preferred", and
 * names without spaces, such as "PrimaryPreferred". Formatting throws for an undefined mode.
 * Parsing ignores case and does not throw for unknown text.
 */
using System;

internal static class ValueConverter
{
	internal static string ToDisplayName(ReplicaSetPreferenceInput mode)
	{
		switch (mode)
		{
		case ReplicaSetPreferenceInput.Primary:
			return "Primary";
		case ReplicaSetPreferenceInput.PrimaryPreferred:
			return "Primary preferred";
		case ReplicaSetPreferenceInput.Secondary:
			return "Secondary";
		case ReplicaSetPreferenceInput.SecondaryPreferred:
			return "Secondary preferred";
		case ReplicaSetPreferenceInput.Nearest:
			return "Nearest";
		}
		throw new ArgumentOutOfRangeException("mode");
	}

	/// <summary>
	/// Text that matches nothing falls through every test and returns Primary. So "SECONDARY
	/// preferred" gives SecondaryPreferred, but "secondary-preferred" gives Primary. A null value
	/// fails at ToLowerInvariant.
	/// </summary>
	internal static ReplicaSetPreferenceInput ParseDisplayName(string value)
	{
		string a = value.ToLowerInvariant();
		if (!(a == "primary"))
		{
			if (!(a == "primary preferred"))
			{
				if (!(a == "secondary"))
				{
					if (!(a == "secondary preferred"))
					{
						if (a == "nearest")
						{
							return ReplicaSetPreferenceInput.Nearest;
						}
					}
					else
					{
						return ReplicaSetPreferenceInput.SecondaryPreferred;
					}
				}
				else
				{
					return ReplicaSetPreferenceInput.Secondary;
				}
			}
			else
			{
				return ReplicaSetPreferenceInput.PrimaryPreferred;
			}
		}
		return ReplicaSetPreferenceInput.Primary;
	}

	internal static string ToDriverName(ReplicaSetPreferenceInput mode)
	{
		switch (mode)
		{
		case ReplicaSetPreferenceInput.Primary:
			return "Primary";
		case ReplicaSetPreferenceInput.PrimaryPreferred:
			return "PrimaryPreferred";
		case ReplicaSetPreferenceInput.Secondary:
			return "Secondary";
		case ReplicaSetPreferenceInput.SecondaryPreferred:
			return "SecondaryPreferred";
		case ReplicaSetPreferenceInput.Nearest:
			return "Nearest";
		}
		throw new ArgumentOutOfRangeException("mode");
	}

	/// <summary>
	/// Uses the same fallback to Primary, but only the spellings without spaces match, so "Primary
	/// preferred" here gives Primary.
	/// </summary>
	internal static ReplicaSetPreferenceInput ParseDriverName(string value)
	{
		string a = value.ToLowerInvariant();
		if (!(a == "primary"))
		{
			if (!(a == "primarypreferred"))
			{
				if (!(a == "secondary"))
				{
					if (!(a == "secondarypreferred"))
					{
						if (a == "nearest")
						{
							return ReplicaSetPreferenceInput.Nearest;
						}
					}
					else
					{
						return ReplicaSetPreferenceInput.SecondaryPreferred;
					}
				}
				else
				{
					return ReplicaSetPreferenceInput.Secondary;
				}
			}
			else
			{
				return ReplicaSetPreferenceInput.PrimaryPreferred;
			}
		}
		return ReplicaSetPreferenceInput.Primary;
	}
}
