/*
 * Holds a static table of five link descriptors, each built from the Alt modifier, a key letter, a
 * display text and an identifier string.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using System.Windows.Forms;

internal static class LocaleDefinitions
{
    /// <summary>
    /// 全局热键
    /// </summary>
    internal static readonly LinkDescriptor[] Locales =
    {
        new LinkDescriptor("Alt","q","用户命令行工具","mgoUserCmd"),new LinkDescriptor("Alt","W","证书子系统","mgoPaaSCert"),new LinkDescriptor("Alt","E","PaaS账号子系统","mgoPaaSAccount"),new LinkDescriptor ("Alt","R","二进制数据空间器","mgoFileZip"),new LinkDescriptor("Alt","T","邮箱和短信配置器","mgoMailMsgCfg")
    };

}
