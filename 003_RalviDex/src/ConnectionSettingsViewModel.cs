/*
 * Holds editable settings for a server connection with an optional tunnel section, and turns them
 * into test requests. Most editable values are holder objects whose change handler reruns
 * UpdateState, which recomputes field visibility and the checked state of the primary, Corner and
 * Edge commands. Two secret values, tag and rim, show a fixed mask while the real text is kept in
 * caption and signature. Corner builds ServerProperties from what Configure stored and hands it to
 * an IFormControl; Edge builds ExportSettings for an ISshConnectionTestCommand.
 */
using System;
using System.Collections.Generic;
internal class ConnectionSettingsViewModel : CommandBase, ILockableItem, IRequestPipeline
{
    #region 构造函数

    /// <summary>
    /// 创建一个添加服务器视图模型的新实例。
    /// </summary>
    /// <param name="workareaModel">工作区模型。</param>
    /// <param name="diContainer">依赖注入容器。</param>
    /// <exception cref="ArgumentNullException"><paramref name="workareaModel"/> 为 <c>null</c> 或 <paramref name="diContainer"/> 为 <c>null</c>。</exception>
    public ConnectionSettingsViewModel(IWorkspace workareaModel, IDiContainer diContainer)
    {
        if (workareaModel == null)
            throw new ArgumentNullException("workareaModel");
        if (diContainer == null)
            throw new ArgumentNullException("diContainer");

        this.workareaModel = workareaModel;
        this.diContainer = diContainer;
        // Handlers are registered as each holder is created; seal and rim get no change handler,
        // so editing them does not rerun UpdateState.
        glyph = new StringValue();
        Glyph().AddChanging(OnGlyphChanged);
        // emblem starts at 27017 and seal at 22; these are the values shown until the user edits
        // them.
        emblem = new IntSetting(27017);
        Emblem().AddChanging(OnEmblemChanged);
        mark = new BooleanValue();
        Mark().AddChanging(OnMarkChanged);
        stamp = new StringValue();
        Stamp().AddChanging(OnStampChanged);
        seal = new IntSetting(22);
        sticker = new StringValue();
        Sticker().AddChanging(OnStickerChanged);
        this.tag = new StringValue();
        this.tag.AddChanging(OnTagChanged);
        gutter = new BooleanValue();
        Gutter().AddChanging(OnGutterChanged);
        outline = new StringValue();
        Outline().AddChanging(OnOutlineChanged);
        this.rim = new StringValue();
        // Corner wraps TestConnection and Edge wraps TestSshConnection; both must exist before
        // UpdateState runs, because it sets their checked state.
        corner = new ChangeNotifier(TestConnection);
        edge = new ChangeNotifier(TestSshConnection);
        this.caption = string.Empty;
        this.signature = string.Empty;
        // Runs once after every holder exists, so visibility and command states match the initial
        // values; calling it earlier would reach Corner or Edge before they are created.
        UpdateState();
    }

    #endregion

    #region 公共方法

    /// <summary>
    /// 执行命令。
    /// </summary>
    public override void Execute()
    {
        // executed is the only value IsLocked and IsHidden return, and it is set only here, so it
        // stays false unless Execute runs.
        this.executed = true;
        base.Refreshed();
    }

    /// <summary>
    /// 刷新并返回命令是否已执行。
    /// </summary>
    /// <returns>如果已执行则为 <c>true</c>，否则为 <c>false</c>。</returns>
    public bool IsLocked()
    {
        // pinned records which entry point started Refresh2 (false here, true in IsHidden) and is
        // exposed through IsPinned; executed is read after Refresh2 returns.
        this.pinned = false;
        this.Refresh2();
        return this.executed;
    }

    /// <summary>
    /// 刷新并返回命令是否已执行。
    /// </summary>
    /// <returns>如果已执行则为 <c>true</c>，否则为 <c>false</c>。</returns>
    public bool IsHidden()
    {
        this.pinned = true;
        this.Refresh2();
        return this.executed;
    }

    private void UpdateState()
    {
        // Mark gates the tunnel section: Stamp, Seal, Sticker and Gutter are visible only when it
        // is true, tag only when Gutter is also false, Outline only when Gutter is true, and rim
        // follows Outline.IsLoaded().
        this.Stamp().SetIsVisible(this.Mark().Current());
        this.Seal().SetIsVisible(this.Mark().Current());
        this.Sticker().SetIsVisible(this.Mark().Current());
        this.tag.SetIsVisible(this.Mark().Current() && !this.Gutter().Current());
        this.Gutter().SetIsVisible(this.Mark().Current());
        this.Outline().SetIsVisible(this.Mark().Current() && this.Gutter().Current());
        this.rim.SetIsVisible(this.Outline().IsLoaded());

        // flag means the tunnel section is complete. That needs Mark on and Stamp and Sticker
        // filled, plus either Gutter on with Outline filled or Gutter off with tag filled.
        // Example: Mark on, Stamp and Sticker set, Gutter off and tag empty gives false.
        bool flag = this.Mark().Current() &&
            !this.Stamp().IsEmpty() &&
            !this.Sticker().IsEmpty() &&
            (this.Gutter().Current() || !this.tag.IsEmpty()) &&
            (this.Gutter().Current() ? !this.Outline().IsEmpty() : true);

        // The primary command needs Glyph filled and, when Mark is on, a complete tunnel section.
        // With Glyph "db1" and Mark off it is checked whatever the tunnel fields hold. Corner
        // copies this result, while Edge depends on flag alone.
        this.PrimaryCommand().SetChecked(!this.Glyph().IsEmpty() && (!this.Mark().Current() || flag));
        this.Corner().SetChecked(this.PrimaryCommand().IsChecked());
        this.Edge().SetChecked(flag);
    }

    /// <summary>
    /// Builds tunnel settings from the current field values, using Caption() and Signature() so the
    /// real secrets are passed rather than the mask.
    /// </summary>
    private ExportSettings BuildSshSettings()
    {
        ExportSettings databaseInfoModel = new ExportSettings();
        databaseInfoModel.SetPrefix(this.Stamp().Current());
        // The int is cast to uint in the default unchecked context, so a negative value such as -1
        // becomes 4294967295.
        databaseInfoModel.SetMaxLength((uint)this.Seal().Current());
        databaseInfoModel.SetSeparator(this.Sticker().Current());
        databaseInfoModel.SetTerminator(this.Caption());
        databaseInfoModel.SetHasHeader(this.Gutter().Current());
        databaseInfoModel.SetSuffix(this.Outline().Current());
        databaseInfoModel.SetPattern(this.Signature());
        return databaseInfoModel;
    }

    private void TestSshConnection()
    {
        // A fresh test command is resolved from the container on every call.
        ISshConnectionTestCommand viewModel = this.diContainer.Get<ISshConnectionTestCommand>();
        ExportSettings databaseInfoModel = this.BuildSshSettings();
        viewModel.Execute(databaseInfoModel);
    }

    private void TestConnection()
    {
        // Starts from the properties stored by Configure and forces a standalone cluster type,
        // then overrides the host entry's Host and Port with Glyph and Emblem.
        ServerProperties databaseTemplateData = new ServerProperties(this.properties);
        databaseTemplateData.Settings.ClusterType = ConnectionKind.Standalone;
        ServerConfiguration databaseItemData = databaseTemplateData.Settings.Host;
        databaseItemData.Host = this.Glyph().Current();
        databaseItemData.Port = this.Emblem().Current();

        // Options is reassigned in both branches: with Mark on it gets UseSsl true and the tunnel
        // settings, with Mark off UseSsl false and an empty ExportSettings.
        if (this.Mark().Current())
        {
            databaseItemData.UseSsl = true;
            databaseItemData.Options = this.BuildSshSettings();
        }
        else
        {
            databaseItemData.UseSsl = false;
            databaseItemData.Options = new ExportSettings();
        }

        IFormControl processView = this.diContainer.Get<IFormControl>();
        processView.Attach(databaseTemplateData);
    }

    public bool IsPinned()
    {
        return this.pinned;
    }

    public bool IsFrozen()
    {
        // Reports the workspace's show-passwords-on-input option, not any state of this object.
        return this.workareaModel.GetOptions().GetShowPasswordsOnInput();
    }

    /// <summary>
    /// 设置服务器模板数据。
    /// </summary>
    /// <param name="databaseTemplateData">服务器模板数据。</param>
    public void Configure(ServerProperties databaseTemplateData)
    {
        this.properties = databaseTemplateData;
    }

    public IEnumerable<string> Ribbons()
    {
        return this.workareaModel.GetOptions().GetRecentHosts();
    }

    #endregion

    #region 公有属性

    /// <summary>
    /// 获取主机名称/IP地址。
    /// </summary>
    public StringValue Glyph()
    {
        return this.glyph;
    }

    /// <summary>
    /// 设置主机名称/IP地址。
    /// </summary>
    private void SetGlyph(StringValue newprop)
    {
        this.glyph = newprop;
    }

    /// <summary>
    /// 获取端口。
    /// </summary>
    public IntSetting Emblem()
    {
        return this.emblem;
    }

    /// <summary>
    /// 设置端口。
    /// </summary>
    private void SetEmblem(IntSetting newprop)
    {
        this.emblem = newprop;
    }

    /// <summary>
    /// 获取是否使用SSH隧道。
    /// </summary>
    public BooleanValue Mark()
    {
        return this.mark;
    }

    /// <summary>
    /// 设置是否使用SSH隧道。
    /// </summary>
    private void SetMark(BooleanValue newprop)
    {
        this.mark = newprop;
    }

    /// <summary>
    /// 获取SSH主机。
    /// </summary>
    public StringValue Stamp()
    {
        return this.stamp;
    }

    /// <summary>
    /// 设置SSH主机。
    /// </summary>
    private void SetStamp(StringValue newprop)
    {
        this.stamp = newprop;
    }

    /// <summary>
    /// 获取SSH端口。
    /// </summary>
    public IntSetting Seal()
    {
        return this.seal;
    }

    /// <summary>
    /// 设置SSH端口。
    /// </summary>
    private void SetSeal(IntSetting newprop)
    {
        this.seal = newprop;
    }

    /// <summary>
    /// 获取SSH用户名。
    /// </summary>
    public StringValue Sticker()
    {
        return this.sticker;
    }

    /// <summary>
    /// 设置SSH用户名。
    /// </summary>
    private void SetSticker(StringValue newprop)
    {
        this.sticker = newprop;
    }

    /// <summary>
    /// 获取密码数据模型。
    /// </summary>
    StringValue ILockableItem.Tag()
    {
        return this.tag;
    }

    /// <summary>
    /// 获取密码。
    /// </summary>
    public string Caption()
    {
        // While tag still shows the mask the stored caption is returned, otherwise whatever tag
        // holds; after Caption("abc") this returns "abc", and after the user types "xyz" into tag
        // it returns "xyz".
        return this.tag.Current() != "**********"
            ? this.tag.Current()
            : this.caption;
    }

    /// <summary>
    /// 设置密码。
    /// </summary>
    public void Caption(string newprop)
    {
        // Stores the real value and puts the mask into tag, or an empty string when the value is
        // empty, so a non-empty value set here is displayed only as the mask.
        this.caption = newprop;
        this.tag.SetCurrent(newprop == string.Empty
            ? string.Empty
            : "**********");
    }

    /// <summary>
    /// 获取是否使用私钥。
    /// </summary>
    public BooleanValue Gutter()
    {
        return this.gutter;
    }

    /// <summary>
    /// 设置是否使用私钥。
    /// </summary>
    private void SetGutter(BooleanValue newprop)
    {
        this.gutter = newprop;
    }

    /// <summary>
    /// 获取私钥文件。
    /// </summary>
    public StringValue Outline()
    {
        return this.outline;
    }

    /// <summary>
    /// 设置私钥文件。
    /// </summary>
    private void SetOutline(StringValue newprop)
    {
        this.outline = newprop;
    }

    /// <summary>
    /// 获取私钥密码数据模型。
    /// </summary>
    StringValue ILockableItem.Rim()
    {
        return this.rim;
    }

    /// <summary>
    /// 获取私钥密码。
    /// </summary>
    public string Signature()
    {
        // Same mask rule as Caption(), applied to rim and signature.
        return this.rim.Current() != "**********"
            ? this.rim.Current()
            : this.signature;
    }

    /// <summary>
    /// 设置私钥密码。
    /// </summary>
    public void Signature(string newprop)
    {
        this.signature = newprop;
        this.rim.SetCurrent(newprop == string.Empty
            ? string.Empty
            : "**********");
    }

    /// <summary>
    /// 获取[测试连接]命令。
    /// </summary>
    public IToggleControl Corner()
    {
        return this.corner;
    }

    /// <summary>
    /// 设置[测试连接]命令。
    /// </summary>
    private void SetCorner(IToggleControl newprop)
    {
        this.corner = newprop;
    }

    /// <summary>
    /// 获取[测试SSH连接]命令。
    /// </summary>
    public IToggleControl Edge()
    {
        return this.edge;
    }

    /// <summary>
    /// 设置[测试SSH连接]命令。
    /// </summary>
    private void SetEdge(IToggleControl newprop)
    {
        this.edge = newprop;
    }

    #endregion

    private void OnGlyphChanged(string value)
    {
        this.UpdateState();
    }

    private void OnEmblemChanged(int value)
    {
        this.UpdateState();
    }

    private void OnMarkChanged(bool value)
    {
        this.UpdateState();
    }

    private void OnStampChanged(string value)
    {
        this.UpdateState();
    }

    private void OnStickerChanged(string value)
    {
        this.UpdateState();
    }

    private void OnTagChanged(string value)
    {
        this.UpdateState();
    }

    private void OnGutterChanged(bool value)
    {
        this.UpdateState();
    }

    private void OnOutlineChanged(string value)
    {
        this.UpdateState();
    }

    private StringValue glyph;
    private IntSetting emblem;
    private BooleanValue mark;
    private StringValue stamp;
    private IntSetting seal;
    private StringValue sticker;
    private BooleanValue gutter;
    private StringValue outline;
    private IToggleControl corner;
    private IToggleControl edge;

    private readonly IWorkspace workareaModel;
    private readonly IDiContainer diContainer;
    /// <summary>
    /// pinned and executed are the state reported by IsPinned and by IsLocked/IsHidden.
    /// </summary>
    private bool pinned;
    private bool executed;
    private readonly StringValue tag;
    private readonly StringValue rim;
    private string caption;
    /// <summary>
    /// Real secret texts kept behind the mask; both start as empty strings so the getters never
    /// return null before a setter runs.
    /// </summary>
    private string signature;
    private ServerProperties properties;

    /// <summary>
    /// Mask shown in tag and rim in place of a non-empty secret.
    /// </summary>
    private const string PasswordMask = "**********";
}
