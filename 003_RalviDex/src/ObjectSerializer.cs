/*
 * Moves IEntityWriter objects to and from XML in a file or a caller's stream, under a root element
 * named ROOT. Writing pairs an XmlStateWriter with an ObjectWriter. The generic SerializeToFile
 * and SerializeToStream overloads actually read: they fill the passed entity through an
 * XPathStateReader and an ObjectReader. The optional string cipher is passed to both ObjectWriter
 * and ObjectReader.
 */
using System.IO;
using System.Text;

public class ObjectSerializer {
    readonly IStringSettings stringCipher;

    /// <summary>
    /// This constructor leaves stringCipher null, and that null is what ObjectWriter and
    /// ObjectReader receive.
    /// </summary>
    public ObjectSerializer() {
        Encoding = Encoding.UTF8;
    }

    public ObjectSerializer(IStringSettings stringCipher) {
        this.stringCipher = stringCipher;
        Encoding = Encoding.UTF8;
    }

    public void SerializeToFile(string fileName, IEntityWriter entity) {
        XmlStateWriter stateWriter = new XmlStateWriter(fileName, Encoding);
        stateWriter.Open();
        ObjectWriter objectWriter = new ObjectWriter(stateWriter, stringCipher);
        objectWriter.WriteObject("ROOT", entity);
        stateWriter.Close();
    }

    /// <summary>
    /// The caller keeps ownership of the stream. The stream writer is opened with CloseOutput
    /// false, so the stream stays open after Close.
    /// </summary>
    public void SerializeToStream(Stream stream, IEntityWriter entity) {
        XmlStateWriter stateWriter = new XmlStateWriter(stream, Encoding);
        stateWriter.Open();
        ObjectWriter objectWriter = new ObjectWriter(stateWriter, stringCipher);
        objectWriter.WriteObject("ROOT", entity);
        stateWriter.Close();
    }

    public void SerializeToFile<T>(string fileName, T entity) where T : IEntityWriter {
        XPathStateReader stateReader = new XPathStateReader(fileName);
        stateReader.Open();
        try {
            ObjectReader objectReader = new ObjectReader(stateReader, stringCipher);
            objectReader.ReadObject(entity, "ROOT", false);
        }
        finally {
            // Close runs even when ReadObject throws. It clears the reader's navigator stack.
            stateReader.Close();
        }
    }

    public void SerializeToStream<T>(Stream stream, T entity) where T : IEntityWriter {
        XPathStateReader stateReader = new XPathStateReader(stream);
        stateReader.Open();
        try {
            ObjectReader objectReader = new ObjectReader(stateReader, stringCipher);
            objectReader.ReadObject(entity, "ROOT", false);
        }
        finally {
            stateReader.Close();
        }
    }

    public Encoding Encoding { get; set; }
}
