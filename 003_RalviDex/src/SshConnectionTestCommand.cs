/*
 * Tests SSH settings by running a connect-and-disconnect job through a window host obtained from
 * IContextProvider, and writes progress lines to it. The test uses key-file authentication when
 * HasHeader is true and password authentication otherwise.
 */
using System;
using Renci.SshNet;
using Renci.SshNet.Common;

internal class SshConnectionTestCommand : ISshConnectionTestCommand
{
    private readonly IDiContainer diContainer;
    private IWindowHost windowHost;
    public SshConnectionTestCommand(IDiContainer diContainer)
    {
        if (diContainer == null)
        {
            throw new ArgumentNullException("diContainer");
        }
        this.diContainer = diContainer;
    }

    public void Execute(ExportSettings connection)
    {
        IContextProvider provider = diContainer.Resolve<IContextProvider>();
        this.windowHost = provider.GetContext();
        this.windowHost.SetEnabled(true);
        this.windowHost.SetVisible(false);
        this.windowHost.Subscribe(delegate(IWriterHandle writer)
        {
            writer.Write("Testing SSH connection...", false);
            // In SSH.NET these arguments are the host, the port, the user name, and then either a
            // password or key files. Here the key file path comes from Suffix and its passphrase
            // from Pattern.
            SshClient sshClient = (!connection.HasHeader()) ? new SshClient(connection.Prefix(), (int)connection.MaxLength(), connection.Separator(), connection.Terminator()) : new SshClient(connection.Prefix(), (int)connection.MaxLength(), connection.Separator(), new PrivateKeyFile[]
            {
                new PrivateKeyFile(connection.Suffix(), connection.Pattern())
            });
            // Connect throws when the server cannot be reached or rejects the login. The exception
            // is not caught here, so the success line and Disconnect run only after a successful
            // connect.
            sshClient.Connect();
            writer.Write("SSH connection successful!", false);
            sshClient.Disconnect();
        });
    }
}
