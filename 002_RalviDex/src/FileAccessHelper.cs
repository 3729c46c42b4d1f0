using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

internal static class FileAccessHelper
{
	/// <summary>
	/// Builds an Allow Write rule for the Everyone SID, adds it to the file's security descriptor
	/// and applies the descriptor to the file.
	/// </summary>
	public static void GrantEveryoneWrite(string path)
	{
		FileSystemAccessRule rule = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Write, AccessControlType.Allow);
		FileInfo file = new FileInfo(path);
		FileSecurity security = file.GetAccessControl();
		security.AddAccessRule(rule);
		file.SetAccessControl(security);
	}
}
