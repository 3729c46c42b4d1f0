using System;
using System.Globalization;
using Microsoft.Win32;

/// <summary>
/// A date kept in the user's registry under the product's storage key, apart from the options
/// file. Read gives DateTime.MinValue when none is stored.
/// </summary>
internal class FirstRunDateStore
{
	private readonly string storageKey;

	private readonly string valueName;

	public FirstRunDateStore(string storageKey) : this(storageKey, "Installed")
	{
	}

	protected FirstRunDateStore(string storageKey, string valueName)
	{
		this.storageKey = storageKey;
		this.valueName = valueName;
	}

	public DateTime Read()
	{
		try
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(this.storageKey))
			{
				string text = (key != null) ? key.GetValue(this.valueName) as string : null;
				DateTime date;
				if (text != null && DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				{
					return date;
				}
			}
		}
		catch
		{
		}
		return DateTime.MinValue;
	}

	public void Write(DateTime date)
	{
		try
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(this.storageKey))
			{
				key.SetValue(this.valueName, date.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
			}
		}
		catch
		{
		}
	}
}
