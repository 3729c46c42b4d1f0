using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

internal static class FileAccessHelper
{
	/// <summary>
	/// Builds an Allow Write rule for the Everyone SID and adds it to the security descriptor
	/// returned by GetAccessControl.
	/// </summary>
	public static void GrantEveryoneWrite(string path)
	{
		FileSystemAccessRule rule = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Write, AccessControlType.Allow);
		// Only the in-memory descriptor is changed here; nothing in this line passes it back to
		// the file with SetAccessControl.
		new FileInfo(path).GetAccessControl().AddAccessRule(rule);
	}
}
