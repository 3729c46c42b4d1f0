using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Writes named settings (PropertyWriter). The skip flags leave an empty or zero value out, so
/// the reader gives its default.
/// </summary>
public interface IOptionsWriter
{
	void imethod_0(string name, IItemVisitor item);

	void imethod_1<T>(string name, IList<T> items) where T : IItemVisitor;

	void imethod_2(string name, IList<string> items);

	void imethod_3(string name, string value, bool encrypt = false);

	void imethod_4(string name, string value, bool skipEmpty, bool encrypt = false);

	void imethod_5(string name, int value, bool skipZero);

	void imethod_6(string name, uint value, bool skipZero);

	void imethod_7(string name, long value, bool skipZero);

	void imethod_8(string name, double value, bool skipZero);

	void imethod_9(string name, bool value);

	void imethod_10(string name, Color value);

	void imethod_11(string name, DateTime value);

	void imethod_12(string name, DateTime value);

	void imethod_13(string name, TimeSpan value);

	void imethod_14(string name, object value);

	void imethod_15(string name, decimal value);

	void imethod_16(string name, Guid value);
}
