/*
 * Tests SSH connection settings by subscribing a test routine to an event host obtained from the
 * container's IContainerProvider. The routine connects with either a private key file or a
 * password, then disconnects.
 */
using System;
using Renci.SshNet;

public class SshConnectionTester : IModelWriter
{
	private readonly IDiContainer container;

	private IEventHost testHost;

	public SshConnectionTester(IDiContainer diContainer)
	{
		if (diContainer == null)
		{
			throw new ArgumentNullException("diContainer");
		}
		this.container = diContainer;
	}

	public void WriteModel(ConnectionOptions options)
	{
		// The context object carries the options into the handler that runs later, when the host
		// raises it.
		SshConnectionTester.TestConnectionContext context = new SshConnectionTester.TestConnectionContext();
		context.options = options;
		IContainerProvider provider = this.container.imethod_4<IContainerProvider>();
		this.testHost = provider.GetContainer();
		// The host is made active and unlocked before the handler is attached.
		this.testHost.SetIsActive(true);
		this.testHost.SetIsLocked(false);
		this.testHost.Subscribe(new ConnectionTestHandler(context.RunTest));
	}

	private sealed class TestConnectionContext
	{
		public ConnectionOptions options;

		internal void RunTest(IOutputSink output)
		{
			output.Write("Testing SSH connection...", false);
			// When method_12 is true, key authentication uses the key file from method_14 and the
			// passphrase from method_16. Otherwise method_10 is passed as the password. The value
			// of method_6 is narrowed to int for the port.
			SshClient sshClient = this.options.method_12() ? new SshClient(this.options.method_4(), (int)this.options.method_6(), this.options.method_8(), new PrivateKeyFile[]
			{
				new PrivateKeyFile(this.options.method_14(), this.options.method_16())
			}) : new SshClient(this.options.method_4(), (int)this.options.method_6(), this.options.method_8(), this.options.method_10());
			// Connect throws on failure, so the success line is written only after a connection
			// has been made.
			sshClient.Connect();
			output.Write("SSH connection successful!", false);
			sshClient.Disconnect();
		}
	}
}
