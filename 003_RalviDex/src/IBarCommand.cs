/// <summary>
/// State shared by every control binding, in the original member order: focus, text, enabled, visible, read-only, state changed.
/// </summary>
public interface IBarCommand
{
	void imethod_0();

	string imethod_1();

	void imethod_2(string text);

	bool imethod_3();

	void imethod_4(bool enabled);

	bool imethod_5();

	void imethod_6(bool visible);

	bool imethod_7();

	void imethod_8(bool readOnly);

	void imethod_9(NotifiedHandler handler);

	void imethod_10(NotifiedHandler handler);
}
