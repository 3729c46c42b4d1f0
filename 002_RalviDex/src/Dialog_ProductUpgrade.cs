/*
 * Defines a confirmation panel with three DevExpress buttons whose dialog results decide how a
 * hosting modal form closes, plus a holder that rejects a null converter registry and an immutable
 * three-int position with an unset sentinel. InitializeComponent must run before IsResultPending
 * or SetResultPending, since both read the button fields it creates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed class ConfirmationDialog4 : PlaceholderPanel
{
	#region 变量

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public DevExpress.XtraEditors.SimpleButton HelpButton;
	public DevExpress.XtraEditors.SimpleButton CancelButton;
	public DevExpress.XtraEditors.SimpleButton OkButton;
	#endregion

	public ConfirmationDialog4()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	/// <summary>
	/// 检查确定按钮是否尚未设置对话框结果。
	/// </summary>
	/// <returns></returns>
	public  bool IsResultPending()
	{
		// Only the OK button is inspected, so the answer depends on SetResultPending having set
		// both buttons together.
		return OkButton.DialogResult == System.Windows.Forms.DialogResult.None;
	}

	public void SetResultPending(bool pending)
	{
		// With pending true both buttons get DialogResult.None, so clicking them no longer closes
		// a modal form by itself; false restores the OK and Cancel results InitializeComponent
		// assigns.
		this.OkButton.DialogResult = pending ? System.Windows.Forms.DialogResult.None : System.Windows.Forms.DialogResult.OK;
		this.CancelButton.DialogResult = pending ? System.Windows.Forms.DialogResult.None : System.Windows.Forms.DialogResult.Cancel;
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// 清理所有正在使用的资源。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Windows 窗体设计器生成的代码
	/// <summary>
	/// 初始化窗体
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmationDialog4));
        this.HelpButton = new DevExpress.XtraEditors.SimpleButton();
        this.CancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.OkButton = new DevExpress.XtraEditors.SimpleButton();
        this.SuspendLayout();
        // 
        // HelpButton
        // 
        resources.ApplyResources(this.HelpButton, "cancelButton");
        this.HelpButton.Name = "cancelButton";
        // 
        // CancelButton
        // 
        resources.ApplyResources(this.CancelButton, "dontUpgradeButton");
        this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CancelButton.Name = "dontUpgradeButton";
        // 
        // OkButton
        // 
        resources.ApplyResources(this.OkButton, "upgradeButton");
        this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.OkButton.Name = "upgradeButton";
        // 
        // ConfirmationDialog4
        // 
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.HelpButton);
        this.Controls.Add(this.CancelButton);
        this.Controls.Add(this.OkButton);
        this.Name = "Dialog_ProductUpgrade";
        this.Load += new System.EventHandler((sender, e) => { });
        this.ResumeLayout(false);

	}
	#endregion
	#endregion
}

internal sealed class ContextHolder2
{
    private readonly IConverterRegistry _converterRegistry;

    public ContextHolder2(IConverterRegistry converterRegistry)
    {
        _converterRegistry = converterRegistry ?? throw new ArgumentNullException(nameof(converterRegistry));
    }
}

internal sealed class Coordinates
{
    private readonly int _x;
    private readonly int _y;
    private readonly int _z;

    public Coordinates(int x, int y, int z)
    {
        _x = x;
        _y = y;
        _z = z;
    }

    private Coordinates()
    {
        // Only the first value becomes -1; _y and _z keep the default 0. Empty is built with this
        // constructor.
        _x = -1;
    }

    public static Coordinates Empty = new Coordinates();

    public int GetOffset()
    {
        return _x;
    }

    public int GetLine()
    {
        return _y;
    }

    public int GetColumn()
    {
        return _z;
    }

    public bool IsUnset()
    {
        // Checks the first value alone, so new Coordinates(-1, 5, 7) also reports unset.
        return GetOffset() == -1;
    }
}
