using System;
using System.IO.Pipes;
using System.Threading.Tasks;

/// <summary>
/// A pair of named pipes used to exchange text messages with another process.
/// </summary>
internal sealed class PipeChannel
{
    private Exception  namedPipeUnhandledException;
    private readonly DescriptorBase namedPipeData;
    /// <summary>
    /// The server pipe receives messages and the client pipe sends them; each takes its name from a
    /// different value of the descriptor.
    /// </summary>
    private readonly NamedPipeServerStream namedPipeServerStream;
    private readonly NamedPipeClientStream namedPipeClientStream;
    private LabelCallback PipeResponseWait;

    /// <summary>
    /// Creates the <see cref="PipeChannel"/> from its pipe names.
    /// </summary>
    /// <param name="namedPipeData"></param>
    internal PipeChannel(DescriptorBase namedPipeData)
    {
        this.namedPipeData = namedPipeData ?? throw new ArgumentNullException(nameof(namedPipeData));
        this.namedPipeServerStream = new NamedPipeServerStream(this.namedPipeData.GetTaggedValue());
        this.namedPipeClientStream = new NamedPipeClientStream(this.namedPipeData.GetPrefixedValue());
    }

    /// <summary>
    /// Starts listening on the server pipe in the background.
    /// </summary>
    internal void StartListening()
    {
        // Listen runs on a pool thread and never throws to the caller; failures are recorded and
        // come out through ThrowIfFailed or GetError.
        Task.Run(this.Listen);
    }

    /// <summary>
    /// Throws the error recorded by the listener, if any.
    /// </summary>
    internal void ThrowIfFailed()
    {
        if (namedPipeUnhandledException != null)
        {
            throw namedPipeUnhandledException;
        }
    }

    private void Receive()
    {
        // Starts with a 10 MiB buffer. A read that fills a whole 10 MiB chunk is taken as a
        // partial message; the buffer grows by another chunk and reading continues at the new
        // offset. For example, after one full read total is 10 MiB and the buffer grows to 20 MiB.
        byte[] highByte = new byte[1024 * 1024 * 10];
        int total = 0;
        int actual = 0;

        while (this.namedPipeServerStream.IsConnected)
        {
            int read = this.namedPipeServerStream.Read(highByte, total, 1024 * 1024 * 10);
            actual += read;

            if (read == 1024 * 1024 * 10)
            {
                total += read;

                if (highByte.Length < total + (1024 * 1024 * 10))
                {
                    Array.Resize(ref highByte, total + (1024 * 1024 * 10));
                }

                continue;
            }

            // A zero-byte read produces no message. Trailing CR and LF are removed, and one
            // reserved text is dropped without calling the handlers.
            if (actual != 0)
            {
                var package = System.Text.Encoding.UTF8.GetString(highByte, 0, actual).TrimEnd('\r', '\n');

                if (package != StringLookup.GetString(-1399405423))
                {
                    // Handlers run on the listener thread, not the UI thread.
                    this.PipeResponseWait?.Invoke(package);
                }
            }

            total = 0;
            actual = 0;
        }
    }

    internal void Connect(int timeOut)
    {
        // Blocks for at most timeOut milliseconds waiting for the other process's server pipe.
        this.namedPipeClientStream.Connect(timeOut);
    }

    internal void Send(string message)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(message);
        this.namedPipeClientStream.Write(bytes, 0, bytes.Length);
    }

    internal void Shutdown()
    {
        if (this.namedPipeServerStream.IsConnected)
        {
            this.namedPipeServerStream.Disconnect();
        }

        this.namedPipeServerStream.Close();
        this.namedPipeClientStream.Close();
    }

    /// <summary>
    /// Gets the error raised while listening, if any.
    /// </summary>
    internal Exception GetError()
    {
        return this.namedPipeUnhandledException;
    }

    private void SetError(Exception exception)
    {
        this.namedPipeUnhandledException = exception;
    }

    /// <summary>
    /// Adds a handler called with each received message.
    /// </summary>
    internal void AddReceivedHandler(LabelCallback handler)
    {
        this.PipeResponseWait += handler;
    }

    /// <summary>
    /// Removes a handler added with <see cref="AddReceivedHandler"/>.
    /// </summary>
    internal void RemoveReceivedHandler(LabelCallback handler)
    {
        this.PipeResponseWait -= handler;
    }

    private void Listen()
    {
        try
        {
            this.namedPipeServerStream.WaitForConnection();
            this.Receive();
        }
        catch (Exception exception)
        {
            // Wraps the cause with a prefix; the listener then stops, and no further messages are
            // received.
            this.SetError(new Exception(StringLookup.GetString(-1399405407) + exception.Message, exception));
        }
    }
}
