using System;
using System.Collections.Generic;
using System.Text;
using MongoDB.Bson;


internal class TopViewModel : ToolRunnerBase, IExtendedStyledControl, IFreewareFeatureAware, IStyledControl
{
   private readonly IntSetting refreshInterval;

   private readonly BooleanValue locksEnabled;

   private readonly StringListValue namespaceFilter;

   private readonly StringValue statusText;

   private RefreshHandler4 refreshed;

   private bool itemsReturned;

   private TopOutputParser parser;

   private readonly List<TopRow> rows;

   private readonly IConnectionInfo appInfo;

   private readonly ILogger2 notFreewareFeatureAction;

   private const string ShowAll = "<show all>";

   public TopViewModel(IWorkspace workspace, IMessageBox messageBox, IErrorLogger errorLogger, IConnectionInfo appInfo, ILogger2 notFreewareFeatureAction) : base(workspace, messageBox, errorLogger)
   {
      if (appInfo == null)
         throw new System.ArgumentNullException("appInfo");

      if (notFreewareFeatureAction == null)
         throw new System.ArgumentNullException("notFreewareFeatureAction");

      this.appInfo = appInfo;
      this.notFreewareFeatureAction = notFreewareFeatureAction;
      this.refreshInterval = new IntSetting();
      this.locksEnabled = new BooleanValue();
      this.LocksEnabled().AddChanging(new ValueChangedHandler<bool>(this.OnLocksEnabledChanging));
      this.namespaceFilter = new StringListValue(string.Empty);
      this.statusText = new StringValue();
      this.rows = new List<TopRow>();
   }

   public override void RaiseCompleted()
   {
      this.RefreshInterval().SetCurrent(this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions().RefreshInterval);

      // Prefers the project server and falls back to the configured connection's server for the
      // database list.
      IServer d5 = this.GetProject() ?? this.GetConfiguration().Server;

      List<string> list = new List<string>() { TopViewModel.ShowAll };
      list.AddRange(d5.Databases.Names());
      this.NamespaceFilter().SetItems(list.ToArray());
      // Preselects the configured database when one exists, otherwise shows all namespaces.
      this.NamespaceFilter().SetCurrent(GetConfiguration() != null ? this.GetConfiguration().Title : TopViewModel.ShowAll);

      base.RaiseCompleted();
      this.GetStartButton().Reset();
   }

   protected override void UpdateButtons()
   {
      base.UpdateButtons();
      this.LocksEnabled().SetIsVisible(this.GetStartButton().IsChecked());
      this.RefreshInterval().SetIsVisible(this.GetStartButton().IsChecked());
      // The namespace filter is hidden in locks mode because those rows are per database, not per
      // namespace.
      this.NamespaceFilter().SetIsVisible(this.GetStartButton().IsChecked() && !this.LocksEnabled().Current());
   }

   protected override bool ValidateExecutable()
   {
      // While IsConnected is true, the tool reports the feature through the logger and does not
      // start.
      if (this.appInfo.IsConnected())
      {
         this.notFreewareFeatureAction.Write("mongotop utility");
         return false;
      }
      // A new parser per run, so column positions and block state from an earlier run never carry
      // over.
      this.parser = new TopOutputParser(this.LocksEnabled().Current());
      this.rows.Clear();

      if (this.refreshed != null)
         this.refreshed();

      this.StatusText().SetCurrent(string.Format("NOTE: mongotop gets result in {0} sec.", this.RefreshInterval().Current()));

      return base.ValidateExecutable();
   }

   protected override void Prepare()
   {
      this.itemsReturned = false;
   }

   /// <summary>
   /// Yields exactly one item per run, so the tool is started once.
   /// </summary>
   protected override bool HasMoreItems()
   {
      if (this.itemsReturned)
         return false;

      this.itemsReturned = true;
      return true;
   }

   protected override string GetExecutableName()
   {
      return "mongotop.exe";
   }

   protected override string GetToolDirectory()
   {
      return this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions().TopUtilityPath;
   }

   protected override void SetToolDirectory(string directory)
   {
      this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions().TopUtilityPath = directory;
   }

   protected override string GetArguments()
   {
      StringBuilder sb = new StringBuilder();
      // The refresh interval is the first argument, given in seconds, for example "5 " before the
      // connection options.
      sb.Append(string.Format("{0} ", this.RefreshInterval().Current()));

      this.AppendProjectInfo(sb);

      if (this.LocksEnabled().Current())
         sb.Append(" --locks");

      return sb.ToString();
   }

   protected override bool CanExecute()
   {
      return true;
   }

   protected override void Finish()
   {
      base.Finish();
      this.GetWorkArea().GetOptions().GetMongoDumpRestoreOptions().RefreshInterval = this.RefreshInterval().Current();
   }

   protected override void OnOutputReceived(string line)
   {
      List<TopRow> _ctops;

      if (this.parser.TryParseLine(line, out _ctops))
      {
         if (_ctops != null)
         {
            this.rows.Clear();
            foreach (TopRow tmp in _ctops)
            {
               // Keeps a row only if its namespace starts with the selected database plus a dot;
               // for example filter "shop" keeps "shop.orders" but not "shopping.x".
               if (!this.LocksEnabled().Current() && this.NamespaceFilter().Current() != TopViewModel.ShowAll && !tmp.NamespaceName.StartsWith(this.NamespaceFilter().Current() + "."))
                  continue;

               this.rows.Add(tmp);
            }
            if (this.refreshed != null)
               this.refreshed();

            this.StatusText().SetCurrent(this.parser.LastRefresh() != string.Empty ? "Last refresh: " + this.parser.LastRefresh() : string.Empty);
         }
         return;
      }

      // Lines the parser does not recognise go to the base handler, for example error text from
      // the tool.
      base.OnOutputReceived(line);
   }

   public IntSetting RefreshInterval()
   {
      return this.refreshInterval;
   }

   public BooleanValue LocksEnabled()
   {
      return this.locksEnabled;
   }

   public StringListValue NamespaceFilter()
   {
      return this.namespaceFilter;
   }

   public StringValue StatusText()
   {
      return this.statusText;
   }

   public IEnumerable<TopRow> Rows()
   {
      return this.rows;
   }

   public void AddRefreshed(RefreshHandler4 handler)
   {
      System.Delegate val = this.refreshed;
      System.Delegate val2;
      do
      {
         val2 = val;
         System.Delegate val3 = global::System.Delegate.Combine(val2, handler);
         val = global::System.Threading.Interlocked.CompareExchange<RefreshHandler4>(ref this.refreshed, (RefreshHandler4)val3, (RefreshHandler4)val2);
      }
      while (val != (object)val2);
   }

   public void RemoveRefreshed(RefreshHandler4 handler)
   {
      System.Delegate val = this.refreshed;
      System.Delegate val2;
      do
      {
         val2 = val;
         System.Delegate val3 = global::System.Delegate.Remove(val2, handler);
         val = global::System.Threading.Interlocked.CompareExchange<RefreshHandler4>(ref this.refreshed, (RefreshHandler4)val3, (RefreshHandler4)val2);
      }
      while (val != (object)val2);
   }

   private void OnLocksEnabledChanging(bool value)
   {
      this.UpdateButtons();
   }
}
