/*
 * Named accessors for five setting keys, each a looked-up string; AllKeys returns them in a fixed
 * order.
 */
namespace RalviDex
{
	internal static class SettingKeys
	{
		public static string HostKey()
		{
			return StringLookup.GetString(-1399672552);
		}

		public static string PortKey()
		{
			return StringLookup.GetString(-1399672531);
		}

		public static string UserKey()
		{
			return StringLookup.GetString(-1399672508);
		}

		public static string PasswordKey()
		{
			return StringLookup.GetString(-1399672497);
		}

		public static string DatabaseKey()
		{
			return StringLookup.GetString(-1399672483);
		}

		public static string[] AllKeys()
		{
			// A new array is built on each call, so a caller can change it without affecting later
			// calls.
			return new string[5]
			{
				HostKey(),
				PortKey(),
				UserKey(),
				PasswordKey(),
				DatabaseKey()
			};
		}
	}
}
