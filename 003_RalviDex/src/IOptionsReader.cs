using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Reads named settings back (PropertyReader). Absent entries give the default passed in, or
/// throw where no default is taken.
/// </summary>
public interface IOptionsReader
{
	void imethod_0(IItemVisitor item, string name, bool required = false);

	void imethod_1<T>(IList<T> items, string name) where T : IItemVisitor, new();

	void imethod_2(IList<string> items, string name);

	bool imethod_3(string name, ref string value, bool decrypt = false);

	string imethod_4(string name, string defaultValue, bool decrypt = false);

	string imethod_5(string name, bool decrypt = false);

	bool imethod_6(string name, ref int value);

	int imethod_7(string name, int defaultValue);

	int imethod_8(string name);

	uint imethod_9(string name, uint defaultValue);

	long imethod_10(string name, long defaultValue);

	bool imethod_11(string name, ref double value);

	bool imethod_12(string name);

	bool imethod_13(string name, ref bool value);

	bool imethod_14(string name, bool defaultValue);

	Color imethod_15(string name, Color defaultValue);

	bool imethod_16(string name, ref DateTime value);

	DateTime imethod_17(string name, DateTime defaultValue);

	DateTime imethod_18(string name, DateTime defaultValue);

	DateTime imethod_19(string name);

	TimeSpan imethod_20(string name, TimeSpan defaultValue);

	int imethod_21(string name, Type enumType);

	T imethod_22<T>(string name, T defaultValue);

	T imethod_23<T>(string name);

	decimal imethod_24(string name);

	short imethod_25(string name, short defaultValue);

	Guid imethod_26(string name);

	byte imethod_27(string name, byte defaultValue);
}
