/*
 * Batch form layout. It takes source item strings and a running flag, and exposes bindings for the
 * source, batch size, retries, three options, timeout, delay, script and browse button.
 */
using System.Collections.Generic;

internal interface IPageBatch : IFormLayout
{
	void AddSourceItems(IEnumerable<string> items);

	void SetRunning(bool running);

	TextBinding SourceSelector();

	SpinBinding BatchSize();

	CheckBinding FirstOptionCheck();

	SpinBinding RetryCount();

	CheckBinding SecondOptionCheck();

	CheckBinding ThirdOptionCheck();

	SpinBinding Timeout();

	SpinBinding Delay();

	TextBinding ScriptMemo();

	IColumnView BrowseButton();
}
