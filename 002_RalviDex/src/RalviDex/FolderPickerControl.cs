/*
 * Text box with a browse button for choosing a folder; GetPath and SetPath read and write the
 * box's text directly.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalviDex
{
	internal sealed class FolderPickerControl : PlaceholderPanel
	{
		private IContainer components;

		public TextEdit pathBox;

		private SimpleButton browseButton;

		private FolderBrowserDialog folderDialog;

		public FolderPickerControl()
		{
			InitializeComponent();
			folderDialog.RootFolder = Environment.SpecialFolder.MyComputer;
		}

		public TextEdit GetPathBox()
		{
			return pathBox;
		}

		public string GetPath()
		{
			return pathBox.Text;
		}

		public void SetPath(string path)
		{
			pathBox.Text = path;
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
		/// On a browse click, the dialog starts at the typed path when the box is not empty, and
		/// the path is written back only when the dialog returns OK.
		/// </summary>
		private void InitializeComponent()
		{
			browseButton = new SimpleButton();
			pathBox = new TextEdit();
			folderDialog = new FolderBrowserDialog();
			((ISupportInitialize)pathBox.Properties).BeginInit();
			base.SuspendLayout();
			browseButton.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
			browseButton.Appearance.Options.UseFont = true;
			browseButton.CausesValidation = false;
			browseButton.Dock = DockStyle.Right;
			browseButton.Image = ImageResources6.GetBitmapPrimary();
			browseButton.ImageLocation = ImageLocation.TopLeft;
			browseButton.Location = new System.Drawing.Point(409, 0);
			browseButton.Name = StringLookup.GetString(-1399674676);
			browseButton.Size = new System.Drawing.Size(21, 25);
			browseButton.TabIndex = 14;
			browseButton.Click += delegate
			{
				if (pathBox.Text != string.Empty)
				{
					folderDialog.SelectedPath = pathBox.Text;
				}
				if (folderDialog.ShowDialog() == DialogResult.OK)
				{
					pathBox.Text = folderDialog.SelectedPath;
				}
			};
			pathBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			pathBox.Location = new System.Drawing.Point(0, 0);
			pathBox.Name = StringLookup.GetString(-1399674670);
			pathBox.Properties.Appearance.Font = new System.Drawing.Font(StringLookup.GetString(-1399672646), 10f);
			pathBox.Properties.Appearance.Options.UseFont = true;
			pathBox.Size = new System.Drawing.Size(409, 25);
			pathBox.TabIndex = 13;
			folderDialog.ShowNewFolderButton = false;
			base.Controls.Add(browseButton);
			base.Controls.Add(pathBox);
			base.Name = StringLookup.GetString(-1399674655);
			base.Size = new System.Drawing.Size(430, 25);
			((ISupportInitialize)pathBox.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
