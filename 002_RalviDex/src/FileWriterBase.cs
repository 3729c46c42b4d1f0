/*
 * Base for processors that write their output to a single file. OnStarting opens the file and
 * OnCompleted closes it, and subclasses write through GetWriter between those two calls. Encoding
 * and overwrite are read when the file opens; time mode and new-line mode are stored for
 * subclasses.
 */
using System;
using System.IO;
using System.Text;

internal abstract class FileWriterBase : DocumentProcessorBase
{
    private Encoding encoding;

    private bool overwrite;

    private TimeKind timeMode;

    private Platform newLineMode;

    private readonly string filePath;

    private FileStream stream;

    private StreamWriter writer;

    protected FileWriterBase(string path)
    {
        if (path == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399676846));
        }
        filePath = path;
        // Defaults are native new lines and UTC time; overwrite stays false and encoding stays
        // null until set.
        SetNewLineMode(Platform.Native);
        SetTimeMode(TimeKind.Utc);
    }

    protected override void OnStarting()
    {
        if (IsOverwrite() && File.Exists(filePath))
        {
            File.Delete(filePath);
        }
        // CreateNew throws IOException if the file exists, so with overwrite off, an existing file
        // makes starting fail. GetEncoding must return non-null here, since StreamWriter rejects a
        // null encoding.
        stream = new FileStream(filePath, FileMode.CreateNew);
        writer = new StreamWriter(stream, GetEncoding());
    }

    protected override void OnCompleted()
    {
        if (writer != null)
        {
            writer.Flush();
            writer.Close();
        }
        // The stream is closed separately because the writer may never have been created.
        stream?.Close();
    }

    public virtual Encoding GetEncoding()
    {
        return encoding;
    }

    public virtual void SetEncoding(Encoding value)
    {
        encoding = value;
    }

    public bool IsOverwrite()
    {
        return overwrite;
    }

    public void SetOverwrite(bool value)
    {
        overwrite = value;
    }

    public TimeKind GetTimeMode()
    {
        return timeMode;
    }

    public void SetTimeMode(TimeKind value)
    {
        timeMode = value;
    }

    public Platform GetNewLineMode()
    {
        return newLineMode;
    }

    public void SetNewLineMode(Platform value)
    {
        newLineMode = value;
    }

    protected StreamWriter GetWriter()
    {
        return writer;
    }
}
