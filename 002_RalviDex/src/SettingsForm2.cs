/*
 * A settings panel with a combo box and its history list, a numeric spinner, two text fields and
 * an optional file section. A checkbox toggles between the password field and the file-path,
 * confirm and browse controls. Edits to the combo, title and password fields raise one change
 * event to subscribers. Getters and setters expose each value as plain strings or an int.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class SettingsForm2 : PlaceholderPanel
{
    #region Fields

    private IContainer components = null;

    public SpinEdit countSpin;
    public ComboBoxEdit categoryCombo;
    public TextEdit titleEdit;
    public TextEdit passwordEdit;
    public LabelControl countLabel;
    public LabelControl categoryLabel;
    public LabelControl titleLabel;
    public LabelControl passwordLabel;
    private SimpleButton btnBrowseCertificate;
    public TextEdit filePathEdit;
    private OpenFileDialog opnCertificateOpenDialog;
    public LabelControl fileLabel;
    public CheckEdit useFileCheck;
    public LabelControl confirmLabel;
    public TextEdit confirmEdit;

    /// <summary>
    /// Only the category, title and password editors raise this event. The spinner, file path,
    /// confirm field and checkbox do not.
    /// </summary>
    private event ObjectHandler _ConnectionSettingsViewChangedAction;

    #endregion

    #region Constructor

    /// <summary>
    /// The password characters are cleared after designer setup. The checkbox handler is then run
    /// once so that the enabled states match the initial unchecked box.
    /// </summary>
    public SettingsForm2()
    {
        InitializeComponent();
        passwordEdit.Properties.PasswordChar = '\0';
        confirmEdit.Properties.PasswordChar = '\0';
        useFileCheck_EditValueChanged();
    }

    #endregion

    #region Methods

    /// <summary>
    /// true sets the character to '\0', which turns masking off; false masks with '*'. Both editors
    /// also use passwordEdit_CustomDisplayText, which shows asterisks in the display text either
    /// way.
    /// </summary>
    public void SetPasswordMask(bool showPassword)
    {
        var passwordChar = showPassword ?
            '\0' :
            '*';

        passwordEdit.Properties.PasswordChar = 
            passwordChar;
        confirmEdit.Properties.PasswordChar = 
            passwordChar;
    }

    private void RaiseConnectionSettingsViewChangedAction(object sender)
    {
        _ConnectionSettingsViewChangedAction?.Invoke(sender);
    }

    private void txt_TextChanged(object sender, EventArgs e)
    {
        RaiseConnectionSettingsViewChangedAction(sender);
    }

    public string GetCategory()
    {
        return categoryCombo.Text;
    }

    public void SetCategory(string serverAddress)
    {
        categoryCombo.Text = serverAddress;
    }

    /// <summary>
    /// The items are copied into a new list, so changing the result does not change the combo. Each
    /// item is cast to string as it is enumerated.
    /// </summary>
    public System.Collections.Generic.IEnumerable<string> GetItems()
    {
        var serverAddressHistory = new System.Collections.Generic.List<string>();

        foreach (string serverAddressItem in categoryCombo.Properties.Items)
        {
            serverAddressHistory.Add(serverAddressItem);
        }

        return serverAddressHistory;
    }

    /// <summary>
    /// The existing items are cleared first. The input is added in order, and duplicates are kept.
    /// </summary>
    public void SetItems(System.Collections.Generic.IEnumerable<string> serverAddressHistory)
    {
        categoryCombo.Properties.Items.Clear();

        foreach (var serverAddressItem in serverAddressHistory)
        {
            categoryCombo.Properties.Items.Add(serverAddressItem);
        }
    }

    /// <summary>
    /// The spinner holds whole numbers from 1 to 70000, starting at 22, so the decimal fits in an
    /// int.
    /// </summary>
    public int GetCount()
    {
        return (int)countSpin.Value;
    }

    public void SetCount(int portNumber)
    {
        countSpin.Value = portNumber;
    }

    public string GetTitle()
    {
        return titleEdit.Text;
    }

    public void SetTitle(string username)
    {
        titleEdit.Text = username;
    }

    public string GetPassword()
    {
        return passwordEdit.Text;
    }

    public void SetPassword(string password)
    {
        passwordEdit.Text = password;
    }

    private void passwordEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
        // A non-string value is shown as empty; for example, "abc" is shown as "***".
        int passwordLength = (e.Value is string passwordValue) ? passwordValue.Length : 0;
        e.DisplayText = new string('*', passwordLength);
    }

    /// <summary>
    /// Checked enables the file label, path, confirm field and browse button, and disables the
    /// password field. Unchecked reverses this.
    /// </summary>
    private void useFileCheck_EditValueChanged()
    {
        bool useCert = !useFileCheck.Checked;
        passwordLabel.Enabled = useCert;
        passwordEdit.Enabled = useCert;

        bool useUsePass = useFileCheck.Checked;
        fileLabel.Enabled = useUsePass;
        filePathEdit.Enabled = useUsePass;
        confirmLabel.Enabled = useUsePass;
        confirmEdit.Enabled = useUsePass;
        btnBrowseCertificate.Enabled = useUsePass;
    }

    /// <summary>
    /// An existing path seeds the dialog. The field changes only when the user confirms with OK.
    /// </summary>
    private void btnBrowseCertificate_Click(object sender, EventArgs e)
    {
        if (filePathEdit.Text != string.Empty)
        {
            opnCertificateOpenDialog.FileName = filePathEdit.Text;
        }

        if (opnCertificateOpenDialog.ShowDialog() == DialogResult.OK)
        {
            filePathEdit.Text =
                opnCertificateOpenDialog.FileName;
        }
    }

    public void AddChangeListener(ObjectHandler action)
    {
        _ConnectionSettingsViewChangedAction += action;
    }

    public void RemoveChangeListener(ObjectHandler action)
    {
        _ConnectionSettingsViewChangedAction -= action;
    }

    /// <summary>
    /// Only the designer container is disposed here. Event subscribers are not detached.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Builds and lays out the controls, and attaches the change, display-text, click and checkbox
    /// handlers that the methods above depend on.
    /// </summary>
    private void InitializeComponent()
    {
        categoryLabel = new DevExpress.XtraEditors.LabelControl();
        categoryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        countLabel = new DevExpress.XtraEditors.LabelControl();
        titleLabel = new DevExpress.XtraEditors.LabelControl();
        titleEdit = new DevExpress.XtraEditors.TextEdit();
        passwordLabel = new DevExpress.XtraEditors.LabelControl();
        passwordEdit = new DevExpress.XtraEditors.TextEdit();
        countSpin = new DevExpress.XtraEditors.SpinEdit();
        btnBrowseCertificate = new DevExpress.XtraEditors.SimpleButton();
        filePathEdit = new DevExpress.XtraEditors.TextEdit();
        fileLabel = new DevExpress.XtraEditors.LabelControl();
        useFileCheck = new DevExpress.XtraEditors.CheckEdit();
        opnCertificateOpenDialog = new OpenFileDialog();
        confirmLabel = new DevExpress.XtraEditors.LabelControl();
        confirmEdit = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)categoryCombo.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)titleEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)passwordEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)countSpin.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)filePathEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)useFileCheck.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)confirmEdit.Properties).BeginInit();
        SuspendLayout();
        // 
        // categoryLabel
        // 
        categoryLabel.Appearance.Font = new Font("Tahoma", 10F);
        categoryLabel.Location = new Point(0, 3);
        categoryLabel.Margin = new Padding(4, 4, 4, 4);
        categoryLabel.Name = "lblServerAddress";
        categoryLabel.Size = new Size(53, 16);
        categoryLabel.TabIndex = 0;
        categoryLabel.Text = "Server_Address : ";
        // 
        // categoryCombo
        // 
        categoryCombo.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        categoryCombo.EditValue = string.Empty;
        categoryCombo.Location = new Point(85, 0);
        categoryCombo.Margin = new Padding(4, 4, 4, 4);
        categoryCombo.Name = "cmbServerAddress";
        categoryCombo.Properties.Appearance.Font = new Font("Tahoma", 10F);
        categoryCombo.Properties.Appearance.Options.UseFont = true;
        categoryCombo.Properties.AppearanceDropDown.Font = new Font("Tahoma", 10F);
        categoryCombo.Properties.AppearanceDropDown.Options.UseFont = true;
        categoryCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        categoryCombo.Size = new Size(284, 25);
        categoryCombo.TabIndex = 1;
        categoryCombo.EditValueChanged += txt_TextChanged;
        // 
        // countLabel
        // 
        countLabel.Appearance.Font = new Font("Tahoma", 10F);
        countLabel.Location = new Point(0, 34);
        countLabel.Margin = new Padding(4, 4, 4, 4);
        countLabel.Name = "lblPort";
        countLabel.Size = new Size(51, 16);
        countLabel.TabIndex = 2;
        countLabel.Text = "Port : ";
        // 
        // titleLabel
        // 
        titleLabel.Appearance.Font = new Font("Tahoma", 10F);
        titleLabel.Location = new Point(0, 65);
        titleLabel.Margin = new Padding(4, 4, 4, 4);
        titleLabel.Name = "lblUsername";
        titleLabel.Size = new Size(26, 16);
        titleLabel.TabIndex = 5;
        titleLabel.Text = "Username : ";
        // 
        // titleEdit
        // 
        titleEdit.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        titleEdit.Location = new Point(85, 62);
        titleEdit.Margin = new Padding(4, 4, 4, 4);
        titleEdit.Name = "txtUsername";
        titleEdit.Properties.Appearance.Font = new Font("Tahoma", 10F);
        titleEdit.Properties.Appearance.Options.UseFont = true;
        titleEdit.Size = new Size(203, 25);
        titleEdit.TabIndex = 6;
        titleEdit.EditValueChanged += txt_TextChanged;
        // 
        // passwordLabel
        // 
        passwordLabel.Appearance.Font = new Font("Tahoma", 10F);
        passwordLabel.Location = new Point(0, 96);
        passwordLabel.Margin = new Padding(4, 4, 4, 4);
        passwordLabel.Name = "lblPassword";
        passwordLabel.Size = new Size(55, 16);
        passwordLabel.TabIndex = 7;
        passwordLabel.Text = "Password : ";
        // 
        // passwordEdit
        // 
        passwordEdit.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        passwordEdit.Location = new Point(85, 93);
        passwordEdit.Margin = new Padding(4, 4, 4, 4);
        passwordEdit.Name = "txtPassword";
        passwordEdit.Properties.Appearance.Font = new Font("Tahoma", 10F);
        passwordEdit.Properties.Appearance.Options.UseFont = true;
        passwordEdit.Size = new Size(203, 25);
        passwordEdit.TabIndex = 8;
        passwordEdit.CustomDisplayText += passwordEdit_CustomDisplayText;
        passwordEdit.EditValueChanged += txt_TextChanged;
        // 
        // countSpin
        // 
        countSpin.EditValue = 22M;
        countSpin.Location = new Point(85, 31);
        countSpin.Margin = new Padding(4, 4, 4, 4);
        countSpin.Name = "spePortNumer";
        countSpin.Properties.Appearance.Font = new Font("Tahoma", 10F);
        countSpin.Properties.Appearance.Options.UseFont = true;
        countSpin.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        countSpin.Properties.IsFloatValue = false;
        countSpin.Properties.Mask.EditMask = "N00";
        countSpin.Properties.MaxValue = new decimal(new int[] { 70000, 0, 0, 0 });
        countSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
        countSpin.Size = new Size(68, 25);
        countSpin.TabIndex = 3;
        // 
        // btnBrowseCertificate
        // 
        btnBrowseCertificate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnBrowseCertificate.Appearance.Font = new Font("Tahoma", 10F);
        btnBrowseCertificate.Appearance.Options.UseFont = true;
        btnBrowseCertificate.CausesValidation = false;
        btnBrowseCertificate.Image = ImageResources6.GetBitmapSecondary();
        btnBrowseCertificate.ImageLocation = ImageLocation.MiddleCenter;
        btnBrowseCertificate.Location = new Point(347, 152);
        btnBrowseCertificate.Name = "btnBrowseCertificate";
        btnBrowseCertificate.Size = new Size(22, 23);
        btnBrowseCertificate.TabIndex = 13;
        btnBrowseCertificate.Click += btnBrowseCertificate_Click;
        // 
        // filePathEdit
        // 
        filePathEdit.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        filePathEdit.Location = new Point(85, 152);
        filePathEdit.Name = "txtCertificatePath";
        filePathEdit.Properties.Appearance.Font = new Font("Tahoma", 10F);
        filePathEdit.Properties.Appearance.Options.UseFont = true;
        filePathEdit.Size = new Size(262, 25);
        filePathEdit.TabIndex = 12;
        // 
        // fileLabel
        // 
        fileLabel.Appearance.Font = new Font("Tahoma", 10F);
        fileLabel.AutoSizeMode = LabelAutoSizeMode.None;
        fileLabel.Location = new Point(0, 154);
        fileLabel.Name = "lblCertificate";
        fileLabel.Size = new Size(81, 20);
        fileLabel.TabIndex = 11;
        fileLabel.Text = "Certificate : ";
        // 
        // useFileCheck
        // 
        useFileCheck.Location = new Point(-2, 125);
        useFileCheck.Name = "chkCertificate";
        useFileCheck.Properties.Appearance.Font = new Font("Tahoma", 10F);
        useFileCheck.Properties.Appearance.Options.UseFont = true;
        useFileCheck.Properties.Caption = "Use Certificate";
        useFileCheck.Size = new Size(371, 21);
        useFileCheck.TabIndex = 10;
        useFileCheck.EditValueChanged += delegate { useFileCheck_EditValueChanged(); };
        // 
        // opnCertificateOpenDialog
        // 
        opnCertificateOpenDialog.FileName = "Certificate";
        opnCertificateOpenDialog.Filter = "Database Connection Certificate Files (*.pem)| *.pem";
        // 
        // confirmLabel
        // 
        confirmLabel.Appearance.Font = new Font("Tahoma", 10F);
        confirmLabel.Location = new Point(0, 185);
        confirmLabel.Margin = new Padding(4, 4, 4, 4);
        confirmLabel.Name = "lblConnectionCertificatePassword";
        confirmLabel.Size = new Size(65, 16);
        confirmLabel.TabIndex = 14;
        confirmLabel.Text = "Certificate Password : ";
        // 
        // confirmEdit
        // 
        confirmEdit.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        confirmEdit.Location = new Point(85, 182);
        confirmEdit.Margin = new Padding(4, 4, 4, 4);
        confirmEdit.Name = "Certificate Password : ";
        confirmEdit.Properties.Appearance.Font = new Font("Tahoma", 10F);
        confirmEdit.Properties.Appearance.Options.UseFont = true;
        confirmEdit.Size = new Size(203, 25);
        confirmEdit.TabIndex = 15;
        confirmEdit.CustomDisplayText += passwordEdit_CustomDisplayText;
        // 
        // SettingsForm2
        // 
        Controls.Add(confirmLabel);
        Controls.Add(confirmEdit);
        Controls.Add(btnBrowseCertificate);
        Controls.Add(filePathEdit);
        Controls.Add(fileLabel);
        Controls.Add(useFileCheck);
        Controls.Add(countSpin);
        Controls.Add(passwordLabel);
        Controls.Add(passwordEdit);
        Controls.Add(titleLabel);
        Controls.Add(titleEdit);
        Controls.Add(countLabel);
        Controls.Add(categoryCombo);
        Controls.Add(categoryLabel);
        Font = new Font("Tahoma", 10F);
        Margin = new Padding(4, 4, 4, 4);
        Name = "ConnectionSettingsView";
        Size = new Size(369, 205);
        ((System.ComponentModel.ISupportInitialize)categoryCombo.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)titleEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)passwordEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)countSpin.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)filePathEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)useFileCheck.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)confirmEdit.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
