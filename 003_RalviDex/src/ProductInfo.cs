/// <summary>
/// Supplies fixed product metadata as constant strings for two editions. The abstract base
/// overrides the shared properties and adds the extension and dialog filter for saved MapReduce
/// files. The two edition classes differ in their registry key path. The free edition also
/// overrides the support address, so its value replaces the base one.
/// </summary>
public abstract class ProductInfoBase : ProductInfoRoot, IAppSettings, IAppSettingsExtended {

    protected ProductInfoBase() {
    }

    #region Common
    public override string CompanyName { get { return "Example Software Ltd"; } }
    public override string ProductDescription { get { return "NoSQL Manager for MongoDB By:JSmith 独家汉化 blog.jsmith.example 请勿非法违规和商业使用 只可用于学习 如有违规 请自负"; } }
    public override string WebsiteUrl { get { return "www.docstore-admin.example"; } }
    public override string FeaturesUrl { get { return "www.docstore-admin.example/mongodb-manager-features"; } }
    public override string SupportUrl { get { return "www.docstore-admin.example/support"; } }
    public override string NewsPageUrl { get { return "www.docstore-admin.example/news"; } }
    public override string NewsFeedUrl { get { return "http://www.docstore-admin.example/script/mongonews.html"; } }
    public override string InstallerUrl { get { return "http://www.docstore-admin.example/files/ralvidexpro_inst.exe"; } }
    public override string FeatureRequestUrl { get { return "www.docstore-admin.example/feature-request"; } }
    /// <summary>
    /// Every edition returns true, since neither subclass overrides this property.
    /// </summary>
    public override bool CheckForUpdates { get { return true; } }
    public override string MaintenanceUrl { get { return "https://www.docstore-admin.example/maintenance-renewal"; } }
    #endregion Common

    #region MapReduce
    public string FileExtension { get { return @".mrfxml"; } }
    /// <summary>
    /// File dialogs take a filter as pipe-separated pairs of label and pattern. This one has two
    /// pairs: one for saved files and one for all files.
    /// </summary>
    public string FileFilter { get { return "MapReduce Files (*.mrfxml)|*.mrfxml| All Files (*.*)|*.*"; } }
    #endregion
}

public class FreeEditionInfo : ProductInfoBase {

    /// <summary>
    /// Both editions return the same product code, so this does not tell them apart.
    /// RegistryKeyPath does.
    /// </summary>
    protected override string ProductCode() {
        return "ralvidex";
    }

    protected override string ProductName {
        get { return "NoSQL Manager for MongoDB"; }
    }

    public override string RegistryKeyPath {
        // The path is under the HKEY_CURRENT_USER hive, so values kept there are per user.
        get { return @"HKEY_CURRENT_USER\Software\Example Software Ltd\NoSQL Manager for MongoDB Free"; }
    }

    public override string BaseUrl {
        get { return "www.docstore-admin.example"; }
    }

    public override string PurchaseUrl {
        get { return "www.docstore-admin.example/purchase"; }
    }

    /// <summary>
    /// Replaces the support address from the base class for this edition only. The other edition
    /// inherits the base value.
    /// </summary>
    public override string SupportUrl {
        get { return "www.vendor-portal.example/support"; }
    }
}

public class ProEditionInfo : ProductInfoBase {

    protected override string ProductCode() {
        return "ralvidex";
    }

    public override string RegistryKeyPath {
        get { return @"HKEY_CURRENT_USER\Software\Example Software Ltd\NoSQL Manager for MongoDB Pro"; }
    }

    public override string BaseUrl {
        get { return "www.docstore-admin.example"; }
    }

    public override string PurchaseUrl {
        get { return "www.docstore-admin.example/purchase"; }
    }

    protected override string ProductName {
        get { return "NoSQL Manager for MongoDB"; }
    }

}
