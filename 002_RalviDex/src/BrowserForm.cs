/*
 * Hosts a WebBrowser in a panel, with a top toolbar for home, back, forward and refresh and a
 * bottom status bar that shows the address. It starts with only the waiting label visible and the
 * browser hidden. Rename stores the start address, shows it in the status bar, swaps the label for
 * the browser and navigates. Relabel hides the label and shows the info banner with the given text
 * instead. Home returns to the address stored by the last Rename.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// Navegador em tela
/// </summary>
internal sealed class BrowserForm : ManagedUserControl, IRenamable, IWidget
{
    /// <summary>
    /// Endereço inicial
    /// </summary>
    private string m_Url;

    private IContainer components;

    private PanelControl m_PanelControl;

    private BarManager barManager;

    private Bar bar3;

    private BarDockControl barDockControlTop;

    private BarDockControl barDockControlBottom;

    private BarDockControl barDockControlLeft;

    private BarDockControl barDockControlRight;

    private ImageCollection imageCollection1;

    private RepositoryItemComboBox m_Combox;

    private RepositoryItemCheckEdit repositoryItemCheckEdit2;

    private Bar m_StatusBar;

    private BarStaticItem barStaticItemFullText;

    private BarButtonItem barButtonItemRefresh;

    private WebBrowser m_WebBrowser;

    private BarButtonItem barButtonItemHome;

    private BarButtonItem barButtonItemBack;

    private BarButtonItem barButtonItemForward;

    private InfoBanner m_InfoBanner;

    private BarStaticItem barStaticItem1;

    private LabelControl m_Waiting;

    /// <summary>
    /// Inicializa uma nova instância
    /// </summary>
    public BrowserForm()
    {
        // The status caption set in the designer is cleared, so the status bar stays blank until
        // Rename. The three Visible settings give the initial waiting view.
        InitializeComponent();
        barStaticItemFullText.Caption = string.Empty;
        m_InfoBanner.Visible = false;
        m_Waiting.Visible = true;
        m_WebBrowser.Visible = false;
    }

    /// <summary>
    /// Retorna a imagem padrão
    /// </summary>
    /// <returns></returns>
    protected override Image GetIcon()
    {
        return ImageResources7.LoadBitmap15();
    }

    /// <summary>
    /// Navega para o endereço
    /// </summary>
    /// <param name="url">Endereço</param>
    public void Rename(string url)
    {
        // Kept so the Home button can navigate back to this address later.
        m_Url = url;
        barStaticItemFullText.Caption = url;
        // The label sits at (40,40) inside the panel the browser fills, so it is hidden before the
        // browser is shown.
        m_Waiting.Visible = false;
        m_WebBrowser.Visible = true;
        m_WebBrowser.Navigate(url);
    }

    /// <summary>
    /// Mostra uma informação no lugar do navegador
    /// </summary>
    /// <param name="text">Informação</param>
    public void Relabel(string text)
    {
        // Only the waiting label is hidden here; the browser's visibility is left as it is.
        m_Waiting.Visible = false;
        m_InfoBanner.Visible = true;
        m_InfoBanner.InfoText = text;
    }

    /// <summary>
    /// Volta para o endereço inicial
    /// </summary>
    /// <param name="sender">Origem</param>
    /// <param name="e">Argumentos do evento</param>
    private void OnHomeClick(object sender, ItemClickEventArgs e)
    {
        m_WebBrowser.Navigate(m_Url);
    }

    /// <summary>
    /// Volta para a página anterior
    /// </summary>
    /// <param name="sender">Origem</param>
    /// <param name="e">Argumentos do evento</param>
    private void OnBackClick(object sender, ItemClickEventArgs e)
    {
        m_WebBrowser.GoBack();
    }

    /// <summary>
    /// Avança para a próxima página
    /// </summary>
    /// <param name="sender">Origem</param>
    /// <param name="e">Argumentos do evento</param>
    private void OnForwardClick(object sender, ItemClickEventArgs e)
    {
        m_WebBrowser.GoForward();
    }

    /// <summary>
    /// Atualiza a página
    /// </summary>
    /// <param name="sender">Origem</param>
    /// <param name="e">Argumentos do evento</param>
    private void OnRefreshClick(object sender, ItemClickEventArgs e)
    {
        m_WebBrowser.Refresh();
    }

    /// <summary>
    /// Gerenciadores de barras
    /// </summary>
    /// <returns></returns>
    protected override BarManager[] GetBarManagers()
    {
        // This is the one BarManager in the control, and it owns both the toolbar and the status
        // bar.
        return new BarManager[] { barManager };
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
    /// Init and layout are suspended while the controls, bars and the four button ItemClick
    /// handlers are set up, then resumed at the end. The button ImageIndex values point into
    /// imageCollection1. On the status bar, the address item is 500 wide and the spring item takes
    /// the remaining width.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(BrowserForm));
        m_PanelControl = new PanelControl();
        m_Waiting = new LabelControl();
        m_InfoBanner = new InfoBanner();
        m_WebBrowser = new WebBrowser();
        barManager = new BarManager();
        bar3 = new Bar();
        barButtonItemHome = new BarButtonItem();
        barButtonItemBack = new BarButtonItem();
        barButtonItemForward = new BarButtonItem();
        barButtonItemRefresh = new BarButtonItem();
        m_StatusBar = new Bar();
        barStaticItemFullText = new BarStaticItem();
        barStaticItem1 = new BarStaticItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        imageCollection1 = new ImageCollection();
        repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
        m_Combox = new RepositoryItemComboBox();
        ((ISupportInitialize)m_PanelControl).BeginInit();
        m_PanelControl.SuspendLayout();
        ((ISupportInitialize)barManager).BeginInit();
        ((ISupportInitialize)imageCollection1).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit2).BeginInit();
        ((ISupportInitialize)m_Combox).BeginInit();
        SuspendLayout();

        m_PanelControl.BorderStyle = BorderStyles.NoBorder;
        m_PanelControl.Controls.Add(m_Waiting);
        m_PanelControl.Controls.Add(m_InfoBanner);
        m_PanelControl.Controls.Add(m_WebBrowser);
        m_PanelControl.Dock = DockStyle.Fill;
        m_PanelControl.Location = new Point(0, 26);
        m_PanelControl.Name = StringLookup.GetString(-1399671170);
        m_PanelControl.Size = new Size(691, 454);
        m_PanelControl.TabIndex = 0;

        m_Waiting.Appearance.Font = new Font(StringLookup.GetString(-1399672646), 10F, FontStyle.Bold);
        m_Waiting.Location = new Point(40, 40);
        m_Waiting.Name = StringLookup.GetString(-1399743480);
        m_Waiting.Size = new Size(245, 16);
        m_Waiting.TabIndex = 3;
        m_Waiting.Text = StringLookup.GetString(-1399743459);

        m_InfoBanner.Location = new Point(40, 40);
        m_InfoBanner.Margin = new Padding(4);
        m_InfoBanner.Name = StringLookup.GetString(-1399743421);
        m_InfoBanner.Size = new Size(550, 80);
        m_InfoBanner.TabIndex = 2;

        m_WebBrowser.Dock = DockStyle.Fill;
        m_WebBrowser.Location = new Point(0, 0);
        m_WebBrowser.MinimumSize = new Size(20, 20);
        m_WebBrowser.Name = StringLookup.GetString(-1399701821);
        m_WebBrowser.Size = new Size(691, 454);
        m_WebBrowser.TabIndex = 1;

        barManager.Bars.AddRange(new Bar[] { bar3, m_StatusBar });
        barManager.Categories.AddRange(new BarManagerCategory[] { new BarManagerCategory(StringLookup.GetString(-1399667531), new Guid(StringLookup.GetString(-1399667528))) });
        barManager.DockControls.Add(barDockControlTop);
        barManager.DockControls.Add(barDockControlBottom);
        barManager.DockControls.Add(barDockControlLeft);
        barManager.DockControls.Add(barDockControlRight);
        barManager.Form = this;
        barManager.Images = imageCollection1;
        barManager.Items.AddRange(new BarItem[] { barStaticItemFullText, barButtonItemRefresh, barButtonItemBack, barButtonItemForward, barButtonItemHome, barStaticItem1 });
        barManager.MaxItemId = 16;
        barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit2, m_Combox });
        barManager.StatusBar = m_StatusBar;

        bar3.BarName = StringLookup.GetString(-1399664020);
        bar3.CanDockStyle = BarCanDockStyle.Top;
        bar3.DockCol = 0;
        bar3.DockRow = 0;
        bar3.DockStyle = BarDockStyle.Top;
        bar3.FloatLocation = new Point(49, 167);
        bar3.FloatSize = new Size(46, 24);
        bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemHome), new LinkPersistInfo(barButtonItemBack), new LinkPersistInfo(barButtonItemForward), new LinkPersistInfo(barButtonItemRefresh) });
        bar3.OptionsBar.AllowQuickCustomization = false;
        bar3.OptionsBar.DisableClose = true;
        bar3.OptionsBar.DisableCustomization = true;
        bar3.OptionsBar.DrawDragBorder = false;
        bar3.OptionsBar.UseWholeRow = true;
        bar3.Text = StringLookup.GetString(-1399664020);

        barButtonItemHome.Caption = StringLookup.GetString(-1399743407);
        barButtonItemHome.CategoryGuid = new Guid(StringLookup.GetString(-1399667528));
        barButtonItemHome.Id = 14;
        barButtonItemHome.ImageIndex = 6;
        barButtonItemHome.Name = StringLookup.GetString(-1399743388);
        barButtonItemHome.ItemClick += new ItemClickEventHandler(OnHomeClick);

        barButtonItemBack.Caption = StringLookup.GetString(-1399743383);
        barButtonItemBack.CategoryGuid = new Guid(StringLookup.GetString(-1399667528));
        barButtonItemBack.Id = 12;
        barButtonItemBack.ImageIndex = 8;
        barButtonItemBack.Name = StringLookup.GetString(-1399743361);
        barButtonItemBack.ItemClick += new ItemClickEventHandler(OnBackClick);

        barButtonItemForward.Caption = StringLookup.GetString(-1399743090);
        barButtonItemForward.CategoryGuid = new Guid(StringLookup.GetString(-1399667528));
        barButtonItemForward.Id = 13;
        barButtonItemForward.ImageIndex = 7;
        barButtonItemForward.Name = StringLookup.GetString(-1399743073);
        barButtonItemForward.ItemClick += new ItemClickEventHandler(OnForwardClick);

        barButtonItemRefresh.Caption = StringLookup.GetString(-1399655044);
        barButtonItemRefresh.CategoryGuid = new Guid(StringLookup.GetString(-1399667528));
        barButtonItemRefresh.Id = 9;
        barButtonItemRefresh.ImageIndex = 0;
        barButtonItemRefresh.Name = StringLookup.GetString(-1399741053);
        barButtonItemRefresh.ItemClick += new ItemClickEventHandler(OnRefreshClick);

        m_StatusBar.BarName = StringLookup.GetString(-1399667444);
        m_StatusBar.CanDockStyle = BarCanDockStyle.Bottom;
        m_StatusBar.DockCol = 0;
        m_StatusBar.DockRow = 0;
        m_StatusBar.DockStyle = BarDockStyle.Bottom;
        m_StatusBar.FloatLocation = new Point(70, 651);
        m_StatusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barStaticItemFullText), new LinkPersistInfo(barStaticItem1) });
        m_StatusBar.OptionsBar.AllowQuickCustomization = false;
        m_StatusBar.OptionsBar.DisableClose = true;
        m_StatusBar.OptionsBar.DisableCustomization = true;
        m_StatusBar.OptionsBar.DrawDragBorder = false;
        m_StatusBar.OptionsBar.UseWholeRow = true;
        m_StatusBar.Text = StringLookup.GetString(-1399667428);

        barStaticItemFullText.Caption = StringLookup.GetString(-1399743058);
        barStaticItemFullText.Id = 8;
        barStaticItemFullText.Name = StringLookup.GetString(-1399740997);
        barStaticItemFullText.TextAlignment = StringAlignment.Near;
        barStaticItemFullText.Width = 500;

        barStaticItem1.AutoSize = BarStaticItemSize.Spring;
        barStaticItem1.Id = 15;
        barStaticItem1.Name = StringLookup.GetString(-1399703038);
        barStaticItem1.TextAlignment = StringAlignment.Near;
        barStaticItem1.Width = 32;

        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = DockStyle.Top;
        barDockControlTop.Location = new Point(0, 0);
        barDockControlTop.Size = new Size(691, 26);

        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = DockStyle.Bottom;
        barDockControlBottom.Location = new Point(0, 480);
        barDockControlBottom.Size = new Size(691, 21);

        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = DockStyle.Left;
        barDockControlLeft.Location = new Point(0, 26);
        barDockControlLeft.Size = new Size(0, 454);

        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = DockStyle.Right;
        barDockControlRight.Location = new Point(691, 26);
        barDockControlRight.Size = new Size(0, 454);

        imageCollection1.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringLookup.GetString(-1399663868));
        imageCollection1.Images.SetKeyName(0, StringLookup.GetString(-1399701949));
        imageCollection1.Images.SetKeyName(1, StringLookup.GetString(-1399701923));
        imageCollection1.Images.SetKeyName(2, StringLookup.GetString(-1399701899));
        imageCollection1.Images.SetKeyName(3, StringLookup.GetString(-1399663843));
        imageCollection1.Images.SetKeyName(4, StringLookup.GetString(-1399706678));
        imageCollection1.Images.SetKeyName(5, StringLookup.GetString(-1399600828));
        imageCollection1.Images.SetKeyName(8, StringLookup.GetString(-1399663825));

        repositoryItemCheckEdit2.AutoHeight = false;
        repositoryItemCheckEdit2.Name = StringLookup.GetString(-1399663795);

        m_Combox.AutoHeight = false;
        m_Combox.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        m_Combox.ImmediatePopup = true;
        m_Combox.Name = StringLookup.GetString(-1399663764);
        m_Combox.TextEditStyle = TextEditStyles.DisableTextEditor;

        AutoScaleMode = AutoScaleMode.None;
        Controls.Add(m_PanelControl);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Font = new Font(StringLookup.GetString(-1399670926), 10F);
        Name = StringLookup.GetString(-1399743056);
        Size = new Size(691, 501);
        ((ISupportInitialize)m_PanelControl).EndInit();
        m_PanelControl.ResumeLayout(false);
        m_PanelControl.PerformLayout();
        ((ISupportInitialize)barManager).EndInit();
        ((ISupportInitialize)imageCollection1).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit2).EndInit();
        ((ISupportInitialize)m_Combox).EndInit();
        ResumeLayout(false);
    }
}
