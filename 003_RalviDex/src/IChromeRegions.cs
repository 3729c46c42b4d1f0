using System.Runtime.CompilerServices;

/// <summary>
/// The set-primary window (SetPrimaryReplicaSetMemberForm): member, current and new priority, each bound as text.
/// </summary>
internal interface IChromeRegions : IAccessible
{
	/// <summary>
	/// All three use ITextBinding.
	/// </summary>
	[SpecialName]
	ITextBinding GetReplicaSetMemberBinding();

	[SpecialName]
	ITextBinding GetCurrentPriorityBinding();

	[SpecialName]
	ITextBinding GetNewPriorityBinding();
}
