/*
 * Drives a task through Start, Finish, Cancel and Fail, sets status text with an importance flag,
 * and offers a completion subscription.
 */
using System;
using System.Runtime.CompilerServices;

public interface ITaskControl
{
	void SetCancelled(bool cancelled);

	void Cancel();

	void SetStatus(string status, bool important);

	void Fail(Exception exception);

	void Start();

	void Finish();

	[SpecialName]
	void AddCompletedHandler(StopHandler handler);

	[SpecialName]
	void RemoveCompletedHandler(StopHandler handler);
}
