/// <summary>
/// Declares an editor lifecycle: Open and Close, plus three actions, Apply, Revert and Commit, each
/// with a bool Can check. It also exposes Text and an Enum72 Mode. Its subscription pairs cover
/// Closing, which takes Delegate11, and Changed and Applied, which share Delegate10.
/// </summary>
internal interface IInputController
{
	void Open();

	void Close();

	/// <summary>
	/// Each action has a matching Can method, so a caller can test whether the action is allowed
	/// before calling it.
	/// </summary>
	void Apply();

	bool CanApply();

	void Revert();

	bool CanRevert();

	void Commit();

	bool CanCommit();

	[System.Runtime.CompilerServices.SpecialName]
	string Text();

	[System.Runtime.CompilerServices.SpecialName]
	Enum72 Mode();

	[System.Runtime.CompilerServices.SpecialName]
	void AddClosing(Delegate11 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveClosing(Delegate11 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void AddChanged(Delegate10 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveChanged(Delegate10 handler);

	/// <summary>
	/// Changed and Applied share Delegate10, so one handler method can serve both.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	void AddApplied(Delegate10 handler);

	[System.Runtime.CompilerServices.SpecialName]
	void RemoveApplied(Delegate10 handler);
}
