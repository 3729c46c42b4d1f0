/*
 * A WinForms user control that implements ICollectionValidationView by showing validation options
 * and switching a tab control between empty, wait, error and result pages. The binder constructor
 * wraps the two check boxes and the validate button in bindings and puts a data viewer inside the
 * result panel. The getters return these objects.
 */
using DevExpress.Utils;

internal partial class CollectionValidationControl : System.Windows.Forms.UserControl, ICollectionValidationView
{
    private readonly ICheckBinding fullModeOption;
    private readonly ICheckBinding scanDataModeOption;
    private readonly IColumnView validateAction;
    private readonly DataViewerControl dataViewer;
    #region Initialization

    /// <summary>
    /// This constructor leaves the bindings and the viewer null. Only the binder constructor sets
    /// them.
    /// </summary>
    public CollectionValidationControl()
    {
        InitializeComponent();
        // With the tab headers hidden, the user cannot pick a page, so code alone chooses which
        // page shows. The control starts on the empty page.
        tcResult.ShowTabHeader = DefaultBoolean.False;
        tcResult.SelectedTabPage = tpEmpty;
    }

    /// <summary>
    /// Initializes the <see cref="CollectionValidationControl"/>.
    /// </summary>
    /// <param name="binder">The control binder.</param>
    public CollectionValidationControl(IControlBinder binder): this()
    {
        fullModeOption = binder.CreateCheckBinding(edFullMode, null);
        scanDataModeOption = binder.CreateCheckBinding(edScandataMode, null);
        validateAction = binder.CreateSimpleButtonBinding(bValidate);
        // The viewer fills paOutput, so it is visible only while the result page is selected.
        dataViewer = new DataViewerControl(binder) { Parent = paOutput, Dock = System.Windows.Forms.DockStyle.Fill };
    }

   #endregion
   #region Interface methods

   public void ShowWaitPage()
   {
      tcResult.SelectedTabPage = tpWait;
   }

   public void ShowErrorPage(string message)
   {
      // The message is set before the page switch, so the error page appears with the new text.
      laDataError.Text = message;
      tcResult.SelectedTabPage = tpError;
   }

   public void ShowResultPage()
   {
      tcResult.SelectedTabPage = tpResult;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public ICheckBinding GetFullModeOption()
   {
      return fullModeOption;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public ICheckBinding GetScanDataModeOption()
   {
      return scanDataModeOption;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public IColumnView GetValidateAction()
   {
      return validateAction;
   }


   [System.Runtime.CompilerServices.SpecialName]
   public IDocumentWriter GetDataViewer()
   {
      return dataViewer;
   }

   #endregion

}
