/*
 * A path text box with a docked browse button that opens either a save or an open file dialog,
 * depending on the save-mode flag, and writes the chosen path back into the box. Setters write the
 * filter, default extension and initial directory to both dialogs. Getters read from whichever
 * dialog the current mode would show. The button follows the text box's enabled and visible state.
 */
using System;
using System.IO;

internal sealed class PathBrowserControl : PlaceholderPanel
{
	private bool SaveDialog;
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.SimpleButton SimpleButton1;
	private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
	private System.Windows.Forms.SaveFileDialog SaveFileDialog1;
	public DevExpress.XtraEditors.TextEdit pathEdit;

	public PathBrowserControl()
	{
		InitializeComponent();
		pathEdit.EnabledChanged += delegate(object? _, EventArgs _)
		{
			SimpleButton1.Enabled = pathEdit.Enabled;
		};
		pathEdit.VisibleChanged += delegate(object? _, EventArgs _)
		{
			SimpleButton1.Visible = pathEdit.Visible;
		};
	}

	public DevExpress.XtraEditors.TextEdit GetPathEditor()
	{
		return pathEdit;
	}

	public string GetPath()
	{
		return pathEdit.Text;
	}

	/// <summary>
	/// Only the first ';'-separated entry sets the dialogs' starting folder: for
	/// "C:\a\x.txt;C:\b\y.txt" it is "C:\a". Empty text returns early, and an invalid or overlong
	/// path leaves the previous initial directory in place.
	/// </summary>
	public void SetPath(string value)
	{
		pathEdit.Text = value;
		if (value == string.Empty)
		{
			return;
		}

		try
		{
			var dirs = value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			var firstDir = dirs.Length == 0 ? value : dirs[0];

			OpenFileDialog1.InitialDirectory = Path.GetDirectoryName(firstDir);
			SaveFileDialog1.InitialDirectory = OpenFileDialog1.InitialDirectory; // #i die Dir aus dem TextBox übernehmen
		}
		catch (ArgumentException)
		{ }
		catch (PathTooLongException)
		{ }
	}

	public string GetFilter()
	{
		return SaveDialog ? SaveFileDialog1.Filter : OpenFileDialog1.Filter;
	}

	public void SetFilter(string value)
	{
		OpenFileDialog1.Filter = value;
		SaveFileDialog1.Filter = value;
	}

	public string GetDefaultExtension()
	{
		return SaveDialog ? SaveFileDialog1.DefaultExt : OpenFileDialog1.DefaultExt;
	}

	public void SetDefaultExtension(string value)
	{
		OpenFileDialog1.DefaultExt = value;
		SaveFileDialog1.DefaultExt = value;
	}

	public bool IsSaveMode()
	{
		return SaveDialog;
	}

	/// <summary>
	/// Also swaps the button bitmap to match the mode.
	/// </summary>
	public void SetSaveMode(bool value)
	{
		SaveDialog = value;
		SimpleButton1.Image = SaveDialog ? ImageResources6.GetBitmapTertiary() : ImageResources6.GetBitmapSecondary();
	}

	public string GetInitialDirectory()
	{
		return SaveDialog ? SaveFileDialog1.InitialDirectory : OpenFileDialog1.InitialDirectory;
	}

	public void SetInitialDirectory(string value)
	{
		OpenFileDialog1.InitialDirectory = value;
		SaveFileDialog1.InitialDirectory = value;
	}

	/// <summary>
	/// This setting affects only the open dialog; save mode still yields a single file name.
	/// </summary>
	[System.ComponentModel.DefaultValue(false)]
	public bool MultiSelect
	{
		get
		{
			return OpenFileDialog1.Multiselect;
		}
		set
		{
			OpenFileDialog1.Multiselect = value;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// A click pre-fills both dialogs with the current text. Multiple open-dialog selections are
	/// joined with ';', the same separator that SetPath splits on.
	/// </summary>
	private void InitializeComponent()
	{
		OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
		SimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
		pathEdit = new DevExpress.XtraEditors.TextEdit();
		((System.ComponentModel.ISupportInitialize)pathEdit.Properties).BeginInit();
		SuspendLayout();
		// 
		// OpenFileDialog1
		// 
		OpenFileDialog1.Filter = "All Files|*.*";
		// 
		// SaveFileDialog1
		// 
		SaveFileDialog1.OverwritePrompt = false;
		// 
		// SimpleButton1
		// 
		SimpleButton1.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		SimpleButton1.Appearance.Options.UseFont = true;
		SimpleButton1.CausesValidation = false;
		SimpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
		SimpleButton1.Image = ImageResources6.GetBitmapSecondary();
		SimpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
		SimpleButton1.Location = new System.Drawing.Point(409, 0);
		SimpleButton1.Name = "selectBrowseDir";
		SimpleButton1.Size = new System.Drawing.Size(21, 25);
		SimpleButton1.TabIndex = 14;
		SimpleButton1.Click += delegate(object? _, EventArgs _)
		{
			if (pathEdit.Text != string.Empty)
			{
				OpenFileDialog1.FileName = pathEdit.Text;
				SaveFileDialog1.FileName = pathEdit.Text;
			}
			if (SaveDialog)
			{
				if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					pathEdit.Text = SaveFileDialog1.FileName;
				}
			}
			else
			{
				if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (OpenFileDialog1.Multiselect)
					{
						var br = new System.Text.StringBuilder();
						foreach (var filename in OpenFileDialog1.FileNames)
						{
							if (br.Length != 0)
							{
								br.Append(';');
							}

							br.Append(filename);
						}
						pathEdit.Text = br.ToString();
					}
					else
					{
						pathEdit.Text = OpenFileDialog1.FileName;
					}
				}
			}
		};
		// 
		// pathEdit
		// 
		pathEdit.Dock = System.Windows.Forms.DockStyle.Fill;
		pathEdit.EditValue = string.Empty;
		pathEdit.Location = new System.Drawing.Point(0, 0);
		pathEdit.Name = "Edit1";
		pathEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10f);
		pathEdit.Properties.Appearance.Options.UseFont = true;
		pathEdit.Properties.Appearance.Options.UseTextOptions = true;
		pathEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
		pathEdit.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		pathEdit.Properties.AppearanceFocused.Options.UseTextOptions = true;
		pathEdit.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
		pathEdit.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		pathEdit.Properties.AutoHeight = false;
		pathEdit.Size = new System.Drawing.Size(409, 25);
		pathEdit.TabIndex = 15;
		// 
		// PathBrowserControl
		// 
		Controls.Add(pathEdit);
		Controls.Add(SimpleButton1);
		Name = "CtlExtendedEdit";
		Size = new System.Drawing.Size(430, 25);
		((System.ComponentModel.ISupportInitialize)pathEdit.Properties).EndInit();
		ResumeLayout(false);
	}
}
