/*
 * Collects a choice between adding specific files or adding masked files from a directory, plus a
 * collection name and an option to drop paths from written names. The constructor builds the
 * DevExpress controls, then wraps each in a binding from the supplied binder, and the public
 * accessors hand those bindings to other code. The browse buttons fill the file and directory
 * editors from standard dialogs, with several chosen files joined by semicolons into one text.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

internal class AddFilesForm : DialogForm, ILayoutSlots, IAccessible
{
	private ICheckBinding addFilesBinding;
	private ITextBinding fileBinding;
	private ICheckBinding selectDirBinding;
	private ITextBinding dirBinding;
	private ITextBinding maskBinding;
	private ITaggable collectionNameBinding;
	private ICheckBinding useFilenamesBinding;
	private System.ComponentModel.IContainer components;
	private LabelControl laDir;
	private CheckEdit ceAddFiles;
	private CheckEdit ceSelectDir;
	private TextEdit edMask;
	private LabelControl laMask;
	private ButtonEdit edFile;
	private LabelControl laFile;
	private ButtonEdit edDir;
	private OpenFileDialog openFileDialog;
	private FolderBrowserDialog folderBrowserDialog;
	private ComboBoxEdit cbCollectionName;
	private LabelControl laCollectionName;
	private CheckEdit edUseFilenames;

	/// <summary>
	/// InitializeComponent must run first, because the bindings are created over controls it
	/// instantiates and those fields are null before it.
	/// </summary>
	public AddFilesForm(IControlBinder binder, Form form_1) : base(binder, form_1)
	{
		this.InitializeComponent();
		this.SetAddFilesBinding(binder.CreateCheckBinding(this.ceAddFiles, null));
		this.SetSelectDirBinding(binder.CreateCheckBinding(this.ceSelectDir, null));
		this.SetFileBinding(binder.CreateButtonEditBinding(this.edFile, null));
		this.SetDirBinding(binder.CreateButtonEditBinding(this.edDir, null));
		this.SetMaskBinding(binder.CreateTextEditBinding(this.edMask, null));
		this.SetCollectionNameBinding(binder.CreateComboEditBinding(this.cbCollectionName, null));
		this.SetUseFilenamesBinding(binder.CreateCheckBinding(this.edUseFilenames, null));
	}

	public ICheckBinding Primary()
	{
		return this.addFilesBinding;
	}

	private void SetAddFilesBinding(ICheckBinding value)
	{
		this.addFilesBinding = value;
	}

	public ITextBinding Secondary()
	{
		return this.fileBinding;
	}

	private void SetFileBinding(ITextBinding value)
	{
		this.fileBinding = value;
	}

	/// <summary>
	/// Returns the file editor's text split on semicolons, the same format OnFileButtonPressed
	/// writes.
	/// </summary>
	public IEnumerable<string> Aliases()
	{
		return this.GetFileNames();
	}

	public ICheckBinding Fallback()
	{
		return this.selectDirBinding;
	}

	private void SetSelectDirBinding(ICheckBinding value)
	{
		this.selectDirBinding = value;
	}

	public ITextBinding Parent()
	{
		return this.dirBinding;
	}

	private void SetDirBinding(ITextBinding value)
	{
		this.dirBinding = value;
	}

	public ITextBinding Root()
	{
		return this.maskBinding;
	}

	private void SetMaskBinding(ITextBinding value)
	{
		this.maskBinding = value;
	}

	public ITaggable Layout()
	{
		return this.collectionNameBinding;
	}

	private void SetCollectionNameBinding(ITaggable value)
	{
		this.collectionNameBinding = value;
	}

	public ICheckBinding Target()
	{
		return this.useFilenamesBinding;
	}

	private void SetUseFilenamesBinding(ICheckBinding value)
	{
		this.useFilenamesBinding = value;
	}

	protected override int GetHelpTopicId()
	{
		return 340;
	}

	private void OnFileButtonPressed(object sender, ButtonPressedEventArgs e)
	{
		// Empty text still splits into one empty string, so the dialog is then seeded with an
		// empty name; otherwise the first listed file is preselected.
		string[] array = this.GetFileNames();
		if (array.Length != 0)
		{
			this.openFileDialog.FileName = array[0];
		}
		// Cancelling leaves the editor's text as it was.
		if (this.openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		string text = string.Empty;
		if (this.openFileDialog.FileNames.Length != 0)
		{
			string[] fileNames = this.openFileDialog.FileNames;
			for (int i = 0; i < fileNames.Length; i++)
			{
				string text2 = fileNames[i];
				// Separators go only between names, so picking a.txt and b.txt yields
				// "a.txt;b.txt" with no trailing semicolon.
				if (text != string.Empty)
				{
					text += ";";
				}
				text += text2;
			}
		}
		else
		{
			text = this.openFileDialog.FileName;
		}
		this.edFile.Text = text;
	}

	private void OnDirButtonClick(object sender, ButtonPressedEventArgs e)
	{
		// The browser is seeded with the current path only when one is typed, and a cancelled
		// dialog keeps the old text.
		if (this.edDir.Text != string.Empty)
		{
			this.folderBrowserDialog.SelectedPath = this.edDir.Text;
		}
		if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		this.edDir.Text = this.folderBrowserDialog.SelectedPath;
	}

	/// <summary>
	/// Entries are neither trimmed nor dropped when empty, so "a;;b" gives three items, the middle
	/// one empty.
	/// </summary>
	private string[] GetFileNames()
	{
		return this.edFile.Text.Split(new char[]
		{
			';'
		});
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// ceAddFiles and ceSelectDir share radio group 0, so checking one clears the other; file mode
	/// starts checked and the mask starts as "*".
	/// </summary>
	private void InitializeComponent()
	{
		DevExpress.Utils.SerializableAppearanceObject dirButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFilesForm));
		DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
		this.laDir = new DevExpress.XtraEditors.LabelControl();
		this.ceAddFiles = new DevExpress.XtraEditors.CheckEdit();
		this.ceSelectDir = new DevExpress.XtraEditors.CheckEdit();
		this.edDir = new DevExpress.XtraEditors.ButtonEdit();
		this.edFile = new DevExpress.XtraEditors.ButtonEdit();
		this.laFile = new DevExpress.XtraEditors.LabelControl();
		this.laMask = new DevExpress.XtraEditors.LabelControl();
		this.edMask = new DevExpress.XtraEditors.TextEdit();
		this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
		this.laCollectionName = new DevExpress.XtraEditors.LabelControl();
		this.cbCollectionName = new DevExpress.XtraEditors.ComboBoxEdit();
		this.edUseFilenames = new DevExpress.XtraEditors.CheckEdit();
		((System.ComponentModel.ISupportInitialize)this.paButtons).BeginInit();
		this.paButtons.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.paMain).BeginInit();
		this.paMain.SuspendLayout();
		this.ceAddFiles.Properties.BeginInit();
		this.ceSelectDir.Properties.BeginInit();
		this.edDir.Properties.BeginInit();
		this.edFile.Properties.BeginInit();
		this.edMask.Properties.BeginInit();
		this.cbCollectionName.Properties.BeginInit();
		this.edUseFilenames.Properties.BeginInit();
		base.SuspendLayout();
		this.paButtons.Location = new System.Drawing.Point(0, 229);
		this.paButtons.Size = new System.Drawing.Size(526, 50);
		this.paButtons.TabIndex = 1;
		this.paMain.Controls.Add(this.edUseFilenames);
		this.paMain.Controls.Add(this.cbCollectionName);
		this.paMain.Controls.Add(this.laCollectionName);
		this.paMain.Controls.Add(this.edMask);
		this.paMain.Controls.Add(this.laMask);
		this.paMain.Controls.Add(this.edFile);
		this.paMain.Controls.Add(this.laFile);
		this.paMain.Controls.Add(this.edDir);
		this.paMain.Controls.Add(this.ceSelectDir);
		this.paMain.Controls.Add(this.ceAddFiles);
		this.paMain.Controls.Add(this.laDir);
		this.paMain.Size = new System.Drawing.Size(526, 229);
		this.paMain.TabIndex = 0;
		this.bOk.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.bOk.Appearance.Options.UseFont = true;
		this.bOk.Location = new System.Drawing.Point(358, 13);
		this.bCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.bCancel.Appearance.Options.UseFont = true;
		this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.bCancel.Location = new System.Drawing.Point(439, 13);
		this.laDir.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laDir.Location = new System.Drawing.Point(36, 130);
		this.laDir.Name = "laDir";
		this.laDir.Size = new System.Drawing.Size(51, 16);
		this.laDir.TabIndex = 6;
		this.laDir.Text = "Directory";
		this.ceAddFiles.EditValue = true;
		this.ceAddFiles.Location = new System.Drawing.Point(10, 44);
		this.ceAddFiles.Name = "ceAddFiles";
		this.ceAddFiles.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.ceAddFiles.Properties.Appearance.Options.UseFont = true;
		this.ceAddFiles.Properties.Caption = "Add selected file(s)";
		this.ceAddFiles.Properties.CheckStyle = CheckStyles.Radio;
		this.ceAddFiles.Properties.RadioGroupIndex = 0;
		this.ceAddFiles.Size = new System.Drawing.Size(221, 21);
		this.ceAddFiles.TabIndex = 2;
		this.ceSelectDir.Location = new System.Drawing.Point(10, 100);
		this.ceSelectDir.Name = "ceSelectDir";
		this.ceSelectDir.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.ceSelectDir.Properties.Appearance.Options.UseFont = true;
		this.ceSelectDir.Properties.Caption = "Add files from directory";
		this.ceSelectDir.Properties.CheckStyle = CheckStyles.Radio;
		this.ceSelectDir.Properties.RadioGroupIndex = 0;
		this.ceSelectDir.Size = new System.Drawing.Size(221, 21);
		this.ceSelectDir.TabIndex = 5;
		this.ceSelectDir.TabStop = false;
		this.edDir.Location = new System.Drawing.Point(120, 127);
		this.edDir.Name = "edDir";
		this.edDir.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edDir.Properties.Appearance.Options.UseFont = true;
		this.edDir.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, (System.Drawing.Image)resources.GetObject("edDir.Properties.Buttons"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), dirButtonAppearance, "", null, null, true)
		});
		this.edDir.Properties.ButtonClick += new ButtonPressedEventHandler(this.OnDirButtonClick);
		this.edDir.Size = new System.Drawing.Size(394, 25);
		this.edDir.TabIndex = 7;
		this.edFile.Location = new System.Drawing.Point(120, 71);
		this.edFile.Name = "edFile";
		this.edFile.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edFile.Properties.Appearance.Options.UseFont = true;
		this.edFile.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, ImageLocation.MiddleCenter, (System.Drawing.Image)resources.GetObject("edFile.Properties.Buttons"), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, "", null, null, true)
		});
		this.edFile.Properties.ButtonPressed += new ButtonPressedEventHandler(this.OnFileButtonPressed);
		this.edFile.Size = new System.Drawing.Size(394, 25);
		this.edFile.TabIndex = 4;
		this.laFile.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laFile.Location = new System.Drawing.Point(36, 74);
		this.laFile.Name = "laFile";
		this.laFile.Size = new System.Drawing.Size(20, 16);
		this.laFile.TabIndex = 3;
		this.laFile.Text = "File";
		this.laMask.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laMask.Location = new System.Drawing.Point(36, 159);
		this.laMask.Name = "laMask";
		this.laMask.Size = new System.Drawing.Size(60, 16);
		this.laMask.TabIndex = 8;
		this.laMask.Text = "Files mask";
		this.edMask.EditValue = "*";
		this.edMask.Location = new System.Drawing.Point(120, 156);
		this.edMask.Name = "edMask";
		this.edMask.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edMask.Properties.Appearance.Options.UseFont = true;
		this.edMask.Size = new System.Drawing.Size(207, 25);
		this.edMask.TabIndex = 9;
		this.openFileDialog.DefaultExt = "*";
		this.openFileDialog.Multiselect = true;
		this.laCollectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.laCollectionName.Location = new System.Drawing.Point(12, 18);
		this.laCollectionName.Name = "laCollectionName";
		this.laCollectionName.Size = new System.Drawing.Size(91, 16);
		this.laCollectionName.TabIndex = 0;
		this.laCollectionName.Text = "Collection name";
		this.cbCollectionName.Location = new System.Drawing.Point(120, 15);
		this.cbCollectionName.Name = "cbCollectionName";
		this.cbCollectionName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.cbCollectionName.Properties.Appearance.Options.UseFont = true;
		this.cbCollectionName.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10f);
		this.cbCollectionName.Properties.AppearanceDropDown.Options.UseFont = true;
		this.cbCollectionName.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.cbCollectionName.Size = new System.Drawing.Size(229, 25);
		this.cbCollectionName.TabIndex = 1;
		this.edUseFilenames.Location = new System.Drawing.Point(10, 196);
		this.edUseFilenames.Name = "edUseFilenames";
		this.edUseFilenames.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		this.edUseFilenames.Properties.Appearance.Options.UseFont = true;
		this.edUseFilenames.Properties.Caption = "Write filenames without the paths";
		this.edUseFilenames.Size = new System.Drawing.Size(276, 21);
		this.edUseFilenames.TabIndex = 10;
		base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.bCancel;
		base.ClientSize = new System.Drawing.Size(526, 279);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		base.HelpButton = true;
		base.Name = "AddFilesForm";
		this.Text = "Add Files";
		((System.ComponentModel.ISupportInitialize)this.paButtons).EndInit();
		this.paButtons.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.paMain).EndInit();
		this.paMain.ResumeLayout(false);
		this.paMain.PerformLayout();
		this.ceAddFiles.Properties.EndInit();
		this.ceSelectDir.Properties.EndInit();
		this.edDir.Properties.EndInit();
		this.edFile.Properties.EndInit();
		this.edMask.Properties.EndInit();
		this.cbCollectionName.Properties.EndInit();
		this.edUseFilenames.Properties.EndInit();
		base.ResumeLayout(false);
	}
}
