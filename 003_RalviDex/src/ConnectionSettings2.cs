/// <summary>
/// Keeps a server's host and port, plus optional SSH tunnel settings, and writes or reads them as
/// named entries. SaveTo and LoadFrom branch on the same flags in the same order. The SSH entries
/// appear only when UseSsh is true. Within them, either the private key with its passphrase or the
/// password is kept, depending on UseSshPrivateKey. When loading, fields of an unused branch keep
/// the value the object already had, which on a new instance is the constructor default.
/// </summary>
[ClassId(1)]
public class ConnectionSettings2 : IEntityWriter {

    public ConnectionSettings2() {
        Host = "localhost";
        // These port values stand until LoadFrom or a caller replaces them.
        Port = 27017;
        UseSsh = false;
        SshHost = string.Empty;
        SshPort = 22;
        SshUser = string.Empty;
        SshPassword = string.Empty;
        UseSshPrivateKey = false;
        SshPrivateKey = string.Empty;
        SshPassphrase = string.Empty;
    }

    #region IEntityWriter Members

    public void SaveTo(ISettingsWriter optionWriter) {
        optionWriter.WriteString("host", Host, false);
        optionWriter.WriteInt("port", Port, false);
        optionWriter.WriteBool("usessh", UseSsh);
        if (UseSsh) {
            optionWriter.WriteString("sshhost", SshHost, false);
            optionWriter.WriteUInt("sshport", SshPort, false);
            
            optionWriter.WriteStringIfNotEmpty("sshuser", SshUser, true, false);
            optionWriter.WriteBool("sshuseprivatekey", UseSshPrivateKey);
            if (UseSshPrivateKey) {
                optionWriter.WriteString("sshprivatekey", SshPrivateKey, false);
                // The passphrase and the password are the only entries written with the final flag
                // set to true. LoadFrom likewise reads only these two with its last argument true.
                optionWriter.WriteStringIfNotEmpty("sshpassphrase", SshPassphrase, true, true);
            }
            else {
                optionWriter.WriteStringIfNotEmpty("sshpassword", SshPassword, true, true);
            }
        }
    }

    public void LoadFrom(ISettingsStore optionsReader, int classVersion) {
        Host = optionsReader.ReadString("host", false);
        // Host and port are read without defaults, unlike the SSH entries, which fall back to
        // empty strings or the current port.
        Port = optionsReader.ReadInt("port");
        UseSsh = optionsReader.ReadBoolOrDefault("usessh", false);
        if (UseSsh) {
            SshHost = optionsReader.ReadStringOrDefault("sshhost", string.Empty, false);
            // The current SshPort, 22 on a fresh instance, is the fallback when the entry is
            // missing.
            SshPort = optionsReader.ReadUInt32("sshport", SshPort);
            SshUser = optionsReader.ReadStringOrDefault("sshuser", string.Empty, false);
            this.UseSshPrivateKey = optionsReader.ReadBoolOrDefault("sshuseprivatekey", false);
            if (UseSshPrivateKey) {
                SshPrivateKey = optionsReader.ReadStringOrDefault("sshprivatekey", string.Empty, false);
                SshPassphrase = optionsReader.ReadStringOrDefault("sshpassphrase", string.Empty, true);
            }
            else {
                SshPassword = optionsReader.ReadStringOrDefault("sshpassword", string.Empty, true);
            }
        }
    }

    #endregion

    public string Host { get; set; }
    public int Port { get; set; }

    public bool UseSsh { get; set; }
    public string SshHost { get; set; }
    public uint SshPort { get; set; }
    public string SshUser { get; set; }
    public string SshPassword { get; set; }
    public bool UseSshPrivateKey { get; set; }
    public string SshPrivateKey { get; set; }
    public string SshPassphrase { get; set; }
}
