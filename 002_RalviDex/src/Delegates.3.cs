/*
 * Declares the callback signatures that the interfaces in this program use for their add/remove
 * handler pairs. Every delegate returns void. Only ClosingHandler and ValueChangedHandler<T> are
 * public. Several share the same parameter list, such as the five taking one string, but each is a
 * distinct type, so a variable of one cannot be assigned to another without wrapping it in a new
 * delegate.
 */
using System.Collections.Generic;

internal delegate void StringHandler2(string value);

internal delegate void FlagsHandler(int index, string text, bool first, bool second);

internal delegate void BoolHandler3(bool value);

internal delegate void ItemHandler3(LegendItem item);

internal delegate void ItemIndexHandler(int index, NamedSetting setting);

internal delegate void VoidHandler2();

internal delegate void StringActionHandler(string value);

internal delegate void ProgressHandler2(int progress, RoleKey key);

internal delegate void CompletedHandler2();

public delegate void ClosingHandler();

internal delegate void ClosedHandler();

internal delegate void NamesHandler(IEnumerable<string> names);

internal delegate void KgHandler(MenuNode node);

internal delegate void AanHandler(ParameterBundle parameters);

internal delegate void RoleChangedHandler2(IRoleSelector selector, int index);

internal delegate void SimpleHandler();

internal delegate void NamedCountHandler(string name, int count);

internal delegate void StartHandler3();

internal delegate void StopHandler2();

internal delegate void TextHandler3(string text);

/// <summary>
/// Both out parameters must be assigned before each handler returns. If several handlers are
/// combined, the caller sees the values from the last one invoked.
/// </summary>
internal delegate void FileChoiceHandler(ImportJob job, out string fileName, out string format);

internal delegate void StringOnlyHandler(string value);

internal delegate void FnHandler(CursorMode mode);

internal delegate void StringNotifyHandler2(string value);

/// <summary>
/// Because T is contravariant (in), a handler written for a base type fits where a derived
/// reference type is expected. For example, a ValueChangedHandler&lt;object&gt; can stand in for a
/// ValueChangedHandler&lt;string&gt;.
/// </summary>
public delegate void ValueChangedHandler<in T>(T value);

internal delegate void AmcHandler(CodeEditor editor, string text);

internal delegate void PlainHandler2();

internal delegate void ReadyHandler();

internal delegate void ExitHandler3();
