  /// <summary>
  /// Holds a signature string that Rebuild sets before calling Refresh2, while Execute only calls
  /// Refreshed. The schedule notifier's action copies the signature to the Windows Forms clipboard
  /// and does nothing when the signature is null or empty.
  /// </summary>
  internal class CopyViewModel : CommandBase, IRequestPipeline, IScheduledItem
  {
    private readonly ChangeNotifier schedule;
    private string signature;

    public CopyViewModel()
    {
      this.schedule = new ChangeNotifier(new ActionHandler(this.CopyToClipboard));
    }

    public void Rebuild(string value)
    {
      this.SetSignature(value);
      this.Refresh2();
    }

    public override void Execute()
    {
      this.Refreshed();
    }

    public string Signature()
    {
      return this.signature;
    }

    private void SetSignature(string value)
    {
      this.signature = value;
    }

    public ChangeNotifier Schedule()
    {
      return this.schedule;
    }

    private void CopyToClipboard()
    {
      if (string.IsNullOrEmpty(this.Signature()))
      {
        return;
      }
      System.Windows.Forms.Clipboard.SetText(this.Signature());
    }
  }
