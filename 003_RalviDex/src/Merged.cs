public class FileEditControl : BaseUserControl
{
    private bool saveMode;
    private System.ComponentModel.IContainer components;
    public DevExpress.XtraEditors.TextEdit edFile;
    private DevExpress.XtraEditors.SimpleButton bFile;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    public FileEditControl ()
    {
        this.InitializeComponent();
        this.edFile.EnabledChanged += new System.EventHandler(this.edFile_EnabledChanged);
    }
    private void edFile_EnabledChanged (object sender, System.EventArgs e)
    {
        this.bFile.Enabled = this.edFile.Enabled;
    }
    private void bFile_Click (object sender, System.EventArgs e)
    {
        if (this.edFile.Text != string.Empty)
        {
            this.openFileDialog.FileName = this.edFile.Text;
            this.saveFileDialog.FileName = this.edFile.Text;
        }
        if (this.saveMode)
        {
            if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.edFile.Text = this.saveFileDialog.FileName;
                return;
            }
        }
        else
        {
            if (this.openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!this.openFileDialog.Multiselect)
                {
                    this.edFile.Text = this.openFileDialog.FileName;
                    return;
                }
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                foreach (string fileName in this.openFileDialog.FileNames)
                {
                    if (stringBuilder.Length != 0)
                    {
                        stringBuilder.Append(";");
                    }
                    stringBuilder.Append(fileName);
                }
                this.edFile.Text = stringBuilder.ToString();
            }
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public DevExpress.XtraEditors.TextEdit GetEditor ()
    {
        return this.edFile;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string GetFilePath ()
    {
        return this.edFile.Text;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetFilePath (string value)
    {
        this.edFile.Text = value;
        if (value == string.Empty)
        {
            return;
        }
        try
        {
            string[] array = value.Split(new char[]
			{
				';'
			}, System.StringSplitOptions.RemoveEmptyEntries);
            string firstPath = (array.Length != 0) ? array[0] : value;
            this.openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(firstPath);
            this.saveFileDialog.InitialDirectory = this.openFileDialog.InitialDirectory;
        }
        catch (System.ArgumentException)
        {
        }
        catch (System.IO.PathTooLongException)
        {
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string GetFilter ()
    {
        if (!this.saveMode)
        {
            return this.openFileDialog.Filter;
        }
        return this.saveFileDialog.Filter;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetFilter (string value)
    {
        this.openFileDialog.Filter = value;
        this.saveFileDialog.Filter = value;
    }
    public void SetDefaultExtension (string value)
    {
        this.openFileDialog.DefaultExt = value;
        this.saveFileDialog.DefaultExt = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool GetSaveMode ()
    {
        return this.saveMode;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetSaveMode(bool value)
    {
        this.saveMode = value;
        this.bFile.Image = ((!this.saveMode) ? FileEditResources.GetOpenFileImage() : FileEditResources.GetSaveFileImage());
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string GetInitialDirectory ()
    {
        if (!this.saveMode)
        {
            return this.openFileDialog.InitialDirectory;
        }
        return this.saveFileDialog.InitialDirectory;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetInitialDirectory (string value)
    {
        this.openFileDialog.InitialDirectory = value;
        this.saveFileDialog.InitialDirectory = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public bool GetMultiselect ()
    {
        return this.openFileDialog.Multiselect;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetMultiselect (bool value)
    {
        this.openFileDialog.Multiselect = value;
    }
    protected override void Dispose (bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent ()
    {
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.edFile = new DevExpress.XtraEditors.TextEdit();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.bFile = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.edFile.Properties)).BeginInit();
        base.SuspendLayout();
        this.openFileDialog.Filter = "All files|*.*";
        this.edFile.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.edFile.EditValue = "";
        this.edFile.Location = new System.Drawing.Point(0, 0);
        this.edFile.Name = "edFile";
        this.edFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.edFile.Properties.Appearance.Options.UseFont = true;
        this.edFile.Properties.Appearance.Options.UseTextOptions = true;
        this.edFile.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
        this.edFile.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.edFile.Properties.AppearanceFocused.Options.UseTextOptions = true;
        this.edFile.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
        this.edFile.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.edFile.Properties.AutoHeight = false;
        this.edFile.Size = new System.Drawing.Size(409, 23);
        this.edFile.TabIndex = 13;
        this.bFile.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
        this.bFile.Appearance.Options.UseFont = true;
        this.bFile.CausesValidation = false;
        this.bFile.Dock = System.Windows.Forms.DockStyle.Right;
        this.bFile.Image = FileEditResources.GetOpenFileImage();
        this.bFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.bFile.Location = new System.Drawing.Point(409, 0);
        this.bFile.Name = "bFile";
        this.bFile.Size = new System.Drawing.Size(21, 25);
        this.bFile.TabIndex = 14;
        this.bFile.Click += new System.EventHandler(this.bFile_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(this.bFile);
        base.Controls.Add(this.edFile);
        base.Name = "FileEditControl";
        base.Size = new System.Drawing.Size(430, 25);
        ((System.ComponentModel.ISupportInitialize)(this.edFile.Properties)).EndInit();
        base.ResumeLayout(false);
    }
}
[System.ComponentModel.ToolboxItem(true)]
public class WizardInfoPanel : BaseUserControl
{
    private System.Collections.Specialized.StringCollection comments;
    private int commentIndex;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl laWizardCaption;
    protected System.Windows.Forms.Panel paInfoPanel;
    protected DevExpress.XtraEditors.LabelControl laComment;
    public WizardInfoPanel ()
    {
        this.InitializeComponent();
        this.comments = new System.Collections.Specialized.StringCollection();
    }
    private void ShowCurrentComment ()
    {
        if (this.commentIndex >= 0 && this.commentIndex < this.comments.Count)
        {
            this.laComment.Text = this.comments[this.commentIndex];
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string GetWizardCaption ()
    {
        return this.laWizardCaption.Text;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetWizardCaption (string value)
    {
        this.laWizardCaption.Text = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public System.Collections.Specialized.StringCollection GetComments ()
    {
        return this.comments;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetComments(System.Collections.Specialized.StringCollection value)
    {
        this.comments = value;
        this.ShowCurrentComment();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public int GetCommentIndex ()
    {
        return this.commentIndex;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetCommentIndex(int value)
    {
        this.commentIndex = value;
        this.ShowCurrentComment();
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string GetComment ()
    {
        return this.laComment.Text;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetComment (string value)
    {
        this.laComment.Text = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public System.Drawing.Font GetWizardCaptionFont ()
    {
        return this.laWizardCaption.Font;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetWizardCaptionFont (System.Drawing.Font value)
    {
        this.laWizardCaption.Font = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public System.Drawing.Font GetCommentFont ()
    {
        return this.laComment.Font;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void SetCommentFont (System.Drawing.Font value)
    {
        this.laComment.Font = value;
    }
    protected override void Dispose (bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent ()
    {
        this.paInfoPanel = new System.Windows.Forms.Panel();
        this.laComment = new DevExpress.XtraEditors.LabelControl();
        this.laWizardCaption = new DevExpress.XtraEditors.LabelControl();
        this.paInfoPanel.SuspendLayout();
        base.SuspendLayout();
        this.paInfoPanel.BackColor = System.Drawing.SystemColors.Window;
        this.paInfoPanel.Controls.Add(this.laComment);
        this.paInfoPanel.Controls.Add(this.laWizardCaption);
        this.paInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.paInfoPanel.Location = new System.Drawing.Point(0, 0);
        this.paInfoPanel.Name = "paInfoPanel";
        this.paInfoPanel.Size = new System.Drawing.Size(505, 60);
        this.paInfoPanel.TabIndex = 6;
        this.laComment.Location = new System.Drawing.Point(40, 34);
        this.laComment.Name = "laComment";
        this.laComment.Size = new System.Drawing.Size(68, 13);
        this.laComment.TabIndex = 1;
        this.laComment.Text = "Comment text";
        this.laWizardCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
        this.laWizardCaption.Appearance.Options.UseFont = true;
        this.laWizardCaption.Location = new System.Drawing.Point(20, 8);
        this.laWizardCaption.Name = "laWizardCaption";
        this.laWizardCaption.Size = new System.Drawing.Size(95, 13);
        this.laWizardCaption.TabIndex = 0;
        this.laWizardCaption.Text = "[Wizard Caption]";
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(this.paInfoPanel);
        base.Name = "WizardInfoPanel";
        base.Size = new System.Drawing.Size(505, 60);
        this.paInfoPanel.ResumeLayout(false);
        this.paInfoPanel.PerformLayout();
        base.ResumeLayout(false);
    }
}
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCode()]
internal class FileEditResources
{
    private static System.Resources.ResourceManager resourceManager;
    private static System.Globalization.CultureInfo resourceCulture;
    internal FileEditResources ()
    {
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static System.Resources.ResourceManager GetResourceManager()
    {
        if (FileEditResources.resourceManager == null)
        {
            FileEditResources.resourceManager = new System.Resources.ResourceManager("Class414", typeof(FileEditResources).Assembly);
        }
        return FileEditResources.resourceManager;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static System.Globalization.CultureInfo GetCulture()
    {
        return FileEditResources.resourceCulture;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static void SetCulture(System.Globalization.CultureInfo value)
    {
        FileEditResources.resourceCulture = value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static System.Drawing.Bitmap GetFolderIcon()
    {
        return (System.Drawing.Bitmap)FileEditResources.GetResourceManager().GetObject("folder", FileEditResources.resourceCulture);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static System.Drawing.Bitmap GetOpenFileImage()
    {
        return (System.Drawing.Bitmap)FileEditResources.GetResourceManager().GetObject("open_file", FileEditResources.resourceCulture);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static System.Drawing.Bitmap GetSaveFileImage()
    {
        return (System.Drawing.Bitmap)FileEditResources.GetResourceManager().GetObject("save_file", FileEditResources.resourceCulture);
    }
}
[System.AttributeUsage(System.AttributeTargets.Class)]
public class ClassIdAttribute : System.Attribute
{
    private int id;
    public ClassIdAttribute (int id)
    {
        this.SetId(id);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public int GetId ()
    {
        return this.id;
    }
    [System.Runtime.CompilerServices.SpecialName]
    private void SetId (int value)
    {
        this.id = value;
    }
}
internal sealed class ObjectWriter : ISettingsWriter
{
    private readonly ILogWriter2 writer;
    private readonly IStringSettings cryptor;
    public ObjectWriter (ILogWriter2 customWriter, IStringSettings cryptor)
    {
        if (customWriter == null)
        {
            throw new System.ArgumentNullException("customWriter");
        }
        this.writer = customWriter;
        this.cryptor = cryptor;
    }
    public void WriteObject (string name, IEntityWriter entity)
    {
        int classVer;
        ObjectWriter.GetClassVersion(entity.GetType(), out classVer);
        this.writer.BeginVersionedElement(name, classVer);
        entity.SaveTo(this);
        this.writer.EndElement();
    }
    public void WriteObjectList<T> (string name, System.Collections.Generic.IList<T> collection) where T : IEntityWriter
    {
        this.writer.BeginCollection(name, collection.Count);
        for (int i = 0; i < collection.Count; i++)
        {
            this.WriteObject(ItemNames.GetItemName(i), collection[i]);
        }
        this.writer.EndCollection();
    }
    public void WriteStringList (string name, System.Collections.Generic.IList<string> collection)
    {
        this.writer.BeginCollection(name, collection.Count);
        for (int i = 0; i < collection.Count; i++)
        {
            this.WriteString(ItemNames.GetItemName(i), collection[i], false);
        }
        this.writer.EndCollection();
    }
    public void WriteString (string name, string value, bool obfuscate = false)
    {
        if (obfuscate && value != null)
        {
            if (this.cryptor == null)
            {
                throw new CryptorNotDefinedException();
            }
            this.writer.WriteNullableString(name, this.cryptor.Encrypt(value));
            return;
        }
        else
        {
            this.writer.WriteNullableString(name, value);
        }
    }
    public void WriteStringIfNotEmpty (string name, string value, bool skipEmpty, bool obfuscate = false)
    {
        if (!skipEmpty || !string.IsNullOrEmpty(value))
        {
            this.WriteString(name, value, obfuscate);
        }
    }
    public void WriteInt (string name, int value, bool skipZero)
    {
        if (!skipZero || value != 0)
        {
            this.WriteInteger(name, value);
        }
    }
    public void WriteUInt (string name, uint value, bool skipZero)
    {
        if (!skipZero || value != 0u)
        {
            this.WriteInteger(name, value);
        }
    }
    public void WriteLong (string name, long value, bool skipZero)
    {
        if (!skipZero || value != 0L)
        {
            this.WriteInteger(name, value);
        }
    }
    public void WriteDouble (string name, double value, bool skipZero)
    {
        if (!skipZero || value != 0.0)
        {
            this.WriteString(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
        }
    }
    public void WriteBool (string name, bool value)
    {
        this.WriteInt(name, value ? 1 : 0, false);
    }
    public void WriteColor (string name, System.Drawing.Color value)
    {
        this.WriteInt(name, value.ToArgb(), false);
    }
    public void WriteDateTime (string name, System.DateTime value)
    {
        this.WriteString(name, value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", System.Globalization.CultureInfo.InvariantCulture), false);
    }
    public void WriteDate (string name, System.DateTime value)
    {
        this.WriteString(name, value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), false);
    }
    public void WriteTimeSpan (string name, System.TimeSpan value)
    {
        this.WriteLong(name, value.Ticks, false);
    }
    public void WriteObjectValue (string name, object value)
    {
        this.WriteString(name, value.ToString(), false);
    }
    public void WriteDecimal (string name, decimal value)
    {
        this.WriteString(name, value.ToString(System.Globalization.CultureInfo.InvariantCulture), false);
    }
    public void WriteGuid (string name, System.Guid value)
    {
        this.WriteString(name, value.ToString(), false);
    }
    private void WriteInteger (string name, object value)
    {
        if (value is short)
        {
            this.writer.WriteNullableString(name, ((short)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        else
        {
            if (value is int)
            {
                this.writer.WriteNullableString(name, ((int)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                if (value is long)
                {
                    this.writer.WriteNullableString(name, ((long)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                else
                {
                    if (value is ushort)
                    {
                        this.writer.WriteNullableString(name, ((ushort)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else
                    {
                        if (value is uint)
                        {
                            this.writer.WriteNullableString(name, ((uint)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            if (!(value is ulong))
                            {
                                throw new NotIntegerException(value);
                            }
                            this.writer.WriteNullableString(name, ((ulong)value).ToString(System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
        }
    }
    private static void GetClassVersion(System.Type type, out int classVer)
    {
        object[] customAttributes = type.GetCustomAttributes(typeof(ClassIdAttribute), false);
        classVer = ((customAttributes.Length != 0) ? ((ClassIdAttribute)customAttributes[0]).GetId() : 0);
    }
}
public class CustomSerializableMissingException : System.ApplicationException
{
    public CustomSerializableMissingException (object customObject) : base(string.Format("The class {0} should realize ICustomSerializable interface!", customObject.GetType()))
    {
    }
}
public class ClassNotFoundException : System.ApplicationException
{
    public ClassNotFoundException (string fullType) : base(string.Format("Unable to find {0} class!", fullType))
    {
    }
}
public class DeserializeClassException : System.ApplicationException
{
    public DeserializeClassException (System.Type type, System.Exception exception) : base(string.Format("Unable to deserialize class '{0}': {1}", type.FullName, exception.Message), exception)
    {
    }
}
public class CryptorNotDefinedException : System.ApplicationException
{
    public CryptorNotDefinedException () : base("Unable to crypt\\decrypt value: Cryptor isn't defined")
    {
    }
}
public class NotIntegerException : System.ApplicationException
{
    public NotIntegerException (object classType) : base(string.Format("'{0}' is not Integer", classType.GetType().ToString()))
    {
    }
}
internal static class ItemNames
{
    internal static string GetItemName (int index)
    {
        return "Item" + ItemNames.IndexToString(index);
    }
    internal static string IndexToString (int index)
    {
        return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    internal static int StringToIndex (string value)
    {
        return System.Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
    }
}
internal static class TypeNames
{
    internal static string ValueName = "value";
    internal static string GetTypeName (object value)
    {
        if (value is bool)
        {
            return "bool";
        }
        if (value is System.DateTime)
        {
            return "DateTime";
        }
        if (value is string)
        {
            return "string";
        }
        if (value is long)
        {
            return "Int64";
        }
        if (value is ulong)
        {
            return "UInt64";
        }
        if (value is int)
        {
            return "Int32";
        }
        if (value is uint)
        {
            return "UInt32";
        }
        if (value is short)
        {
            return "Int16";
        }
        if (value is ushort)
        {
            return "UInt16";
        }
        if (value is double)
        {
            return "Double";
        }
        if (!(value is float))
        {
            throw new System.ApplicationException(string.Format("{0} type in collections isn't supported!", value.GetType().ToString()));
        }
        return "Single";
    }
}
internal sealed class ObjectReader : ISettingsStore
{
    private readonly IConfigReader reader;
    private readonly IStringSettings cryptor;
    public ObjectReader (IConfigReader customReader, IStringSettings cryptor)
    {
        if (customReader == null)
        {
            throw new System.ArgumentNullException("customReader");
        }
        this.reader = customReader;
        this.cryptor = cryptor;
    }
    public void ReadObject (IEntityWriter entity, string name, bool raiseKeyError = false)
    {
        int version;
        int count;
        if (!this.reader.TryReadHeader(name, out version, out count))
        {
            if (raiseKeyError)
            {
                throw new ObjectIdentNotFoundException(name);
            }
            return;
        }
        else
        {
            try
            {
                entity.LoadFrom(this, version);
            }
            finally
            {
                this.reader.ExitElement();
            }
        }
    }
    public decimal ReadDecimal (string name)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return System.Convert.ToDecimal(text, System.Globalization.CultureInfo.InvariantCulture);
    }
    public short ReadInt16 (string name, short defaultValue)
    {
        return this.ReadIntegerOrDefault<short>(name, defaultValue);
    }
    public System.Guid ReadGuid (string name)
    {
        return new System.Guid(this.ReadString(name, false));
    }
    public byte ReadByte(string name, byte defaultValue)
    {
        return this.ReadIntegerOrDefault<byte>(name, defaultValue);
    }
    public void ReadObjectList<T> (System.Collections.Generic.IList<T> collection, string name) where T : IEntityWriter, new()
    {
        collection.Clear();
        int version;
        int count;
        if (!this.reader.TryReadHeader(name, out version, out count))
        {
            return;
        }
        try
        {
            for (int i = 0; i < count; i++)
            {
                T t = System.Activator.CreateInstance<T>();
                this.ReadObject(t, ItemNames.GetItemName(i), false);
                collection.Add(t);
            }
        }
        finally
        {
            this.reader.ExitElement();
        }
    }
    public void ReadStringList (System.Collections.Generic.IList<string> collection, string name)
    {
        collection.Clear();
        int version;
        int count;
        if (!this.reader.TryReadHeader(name, out version, out count))
        {
            return;
        }
        try
        {
            for (int i = 0; i < count; i++)
            {
                string item = this.ReadStringOrDefault(ItemNames.GetItemName(i), string.Empty, false);
                collection.Add(item);
            }
        }
        finally
        {
            this.reader.ExitElement();
        }
    }
    public bool TryReadString (string name, ref string value, bool deobfuscate = false)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text))
        {
            return false;
        }
        if (deobfuscate && text != null)
        {
            if (this.cryptor == null)
            {
                throw new CryptorNotDefinedException();
            }
            value = (this.cryptor.IsEncrypted(text) ? this.cryptor.Decrypt(text) : text);
        }
        else
        {
            value = text;
        }
        return true;
    }
    public string ReadStringOrDefault (string name, string defaultValue, bool deobfuscate = false)
    {
        string result = "";
        if (!this.TryReadString(name, ref result, deobfuscate))
        {
            return defaultValue;
        }
        return result;
    }
    public string ReadString (string name, bool deobfuscate = false)
    {
        string result = "";
        if (!this.TryReadString(name, ref result, deobfuscate))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return result;
    }
    public bool TryReadInt (string name, ref int value)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text))
        {
            return false;
        }
        value = System.Convert.ToInt32(text, System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }
    public int ReadInt32 (string name, int defaultValue)
    {
        return this.ReadIntegerOrDefault<int>(name, defaultValue);
    }
    public int ReadInt (string name)
    {
        int result = 0;
        if (!this.TryReadInt(name, ref result))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return result;
    }
    public uint ReadUInt32(string name, uint defaultValue)
    {
        return this.ReadIntegerOrDefault<uint>(name, defaultValue);
    }
    public long ReadInt64 (string name, long defaultValue)
    {
        return this.ReadIntegerOrDefault<long>(name, defaultValue);
    }
    private T ReadIntegerOrDefault<T>(string name, T defaultValue)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text))
        {
            return defaultValue;
        }
        System.Type valueType = typeof(T);
        if (valueType == typeof(byte))
        {
            return (T)((object)System.Convert.ToByte(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (valueType == typeof(short))
        {
            return (T)((object)System.Convert.ToInt16(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (valueType == typeof(int))
        {
            return (T)((object)System.Convert.ToInt32(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (valueType == typeof(long))
        {
            return (T)((object)System.Convert.ToInt64(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (valueType == typeof(ushort))
        {
            return (T)((object)System.Convert.ToUInt16(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (valueType == typeof(uint))
        {
            return (T)((object)System.Convert.ToUInt32(text, System.Globalization.CultureInfo.InvariantCulture));
        }
        if (!(valueType == typeof(ulong)))
        {
            throw new NotIntegerException(valueType);
        }
        return (T)((object)System.Convert.ToUInt64(text, System.Globalization.CultureInfo.InvariantCulture));
    }
    public bool TryReadDouble (string name, ref double value)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text))
        {
            return false;
        }
        value = System.Convert.ToDouble(text, System.Globalization.CultureInfo.InvariantCulture);
        return true;
    }
    public bool ReadBool (string name)
    {
        bool result = false;
        if (!this.TryReadBool(name, ref result))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return result;
    }
    public bool TryReadBool (string name, ref bool value)
    {
        int num = 0;
        if (!this.TryReadInt(name, ref num))
        {
            return false;
        }
        value = (num == 1);
        return true;
    }
    public bool ReadBoolOrDefault (string name, bool defaultValue)
    {
        bool result = false;
        if (!this.TryReadBool(name, ref result))
        {
            return defaultValue;
        }
        return result;
    }
    public System.Drawing.Color ReadColor (string name, System.Drawing.Color defaultValue)
    {
        int argb = 0;
        if (!this.TryReadInt(name, ref argb))
        {
            return defaultValue;
        }
        return System.Drawing.Color.FromArgb(argb);
    }
    public bool TryReadDateTime (string name, ref System.DateTime value)
    {
        return this.TryReadDateTimeExact(name, "yyyy-MM-dd HH:mm:ss.FFFFFFF", ref value);
    }
    public System.DateTime ReadDateOrDefault (string name, System.DateTime defaultValue)
    {
        System.DateTime dateTime = default(System.DateTime);
        if (!this.TryReadDateTimeExact(name, "yyyy-MM-dd", ref dateTime))
        {
            return defaultValue;
        }
        return dateTime;
    }
    public System.DateTime ReadDateTime (string name)
    {
        System.DateTime result = default(System.DateTime);
        if (!this.TryReadDateTime(name, ref result))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return result;
    }
    public System.DateTime ReadDateTimeOrDefault (string name, System.DateTime defaultValue)
    {
        System.DateTime result = default(System.DateTime);
        if (!this.TryReadDateTime(name, ref result))
        {
            return defaultValue;
        }
        return result;
    }
    public System.TimeSpan ReadTimeSpan (string name, System.TimeSpan defaultValue)
    {
        return new System.TimeSpan(this.ReadInt64(name, defaultValue.Ticks));
    }
    public int ReadEnumInt (string name, System.Type datatype)
    {
        string text;
        if (this.reader.TryReadValue(name, out text) && text.Length > 0)
        {
            return (int)System.Enum.Parse(datatype, text, true);
        }
        return 0;
    }
    public T ReadEnumOrDefault<T>(string name, T defaultValue)
    {
        string text;
        if (this.reader.TryReadValue(name, out text) && text.Length > 0)
        {
            try
            {
                return (T)((object)System.Enum.Parse(typeof(T), text, true));
            }
            catch (System.ArgumentException)
            {
            }
        }
        return defaultValue;
    }
    public T ReadEnum<T>(string name)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text) || string.IsNullOrEmpty(text))
        {
            throw new PropertyIdentNotFoundException(name);
        }
        return (T)((object)System.Enum.Parse(typeof(T), text, true));
    }
    private bool TryReadDateTimeExact (string name, string format, ref System.DateTime value)
    {
        string text;
        if (!this.reader.TryReadValue(name, out text))
        {
            return false;
        }
        System.DateTime dateTime;
        if (System.DateTime.TryParseExact(text, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateTime))
        {
            value = dateTime;
        }
        else
        {
            value = System.Convert.ToDateTime(text, System.Globalization.CultureInfo.InvariantCulture);
        }
        return true;
    }
}
public class ObjectIdentNotFoundException : System.ApplicationException
{
    public ObjectIdentNotFoundException (string name) : base(string.Format("Unable to deserialize object: Ident '{0}' not found!", name))
    {
    }
}
public class PropertyIdentNotFoundException : System.ApplicationException
{
    public PropertyIdentNotFoundException (string propertyName) : base(string.Format("Unable to deserialize property: Ident '{0}' not found!", propertyName))
    {
    }
}
