/*
 * Adds an Allow rule for write access by the world security identifier to a file's access control
 * list. It reads the current security settings, appends the rule and writes them back.
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

public static class FileAccessHelper {

    public static void GrantEveryoneWriteAccess(string filename) {
        FileSystemAccessRule accessRule = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Write, AccessControlType.Allow);
        FileSecurity fileSecurity = File.GetAccessControl(filename);
        fileSecurity.AddAccessRule(accessRule);
        File.SetAccessControl(filename, fileSecurity);
    }

}
