/*
 * Builds the editor view for one table, with four main tabs. The properties tab holds the name, an
 * index list and validator and collation sub-pages. The data tab holds query, projection, order,
 * limit and skip editors above a hosted data editor. The stats tab hosts a data viewer, and the
 * last tab is for validation. The constructor wraps each toolbar item, button, editor and label in
 * a binding made by the supplied IControlBinder, and getters hand those bindings out, so command
 * logic runs outside this class. Notifications leave through three delegate fields that callers
 * subscribe to, and a shared counter, eventSuppressionLevel, mutes focus and page notifications
 * while the form changes the index list or tabs itself.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using SolbeDex.MongoDB.Common;

namespace RalviDex.UI
{
	/// <summary>
	/// Implements ITreeModel and IWidget on top of BaseObjectEditorForm; tcMain and tpProperties
	/// are not declared here and come from the base form, while every other control is created in
	/// InitializeComponent.
	/// </summary>
	internal class TableEditorForm : BaseObjectEditorForm, ITreeModel, IWidget
	{
		/// <summary>
		/// Invoked by RaiseAction with a TableActionEventArgs when the focused index or the main
		/// tab changes; subscribers attach through AddNodeHandler.
		/// </summary>
		private ActionRequestedHandler2 IndexChanged;

		/// <summary>
		/// Invoked with the zero-based position of the clicked recent-query menu item; subscribers
		/// attach through AddExpandHandler.
		/// </summary>
		private ExpandHandler RowAdded;

		/// <summary>
		/// Asked before the main tab changes, and its out flag decides whether the switch may go
		/// ahead; subscribers attach through AddCollapseHandler.
		/// </summary>
		private CollapseHandler Saved;

		/// <summary>
		/// Builds only the designer layout, so no bindings or hosted controls exist and every
		/// binding getter returns null.
		/// </summary>
		public TableEditorForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Each argument is checked for null before any control is created, and a null argument
		/// throws ArgumentNullException.
		/// </summary>
		public TableEditorForm(IControlBinder viewControlFactory, DataEditorControl dataEditorControl,
			DataViewerControl dataViewerControl)
		{
			if (viewControlFactory == null)
			{
				throw new ArgumentNullException("viewControlFactory");
			}
			if (dataEditorControl == null)
			{
				throw new ArgumentNullException("dataEditorControl");
			}
			if (dataViewerControl == null)
			{
				throw new ArgumentNullException("statsViewControl");
			}
			this.dataEditor = dataEditorControl;
			this.dataViewer = dataViewerControl;

			this.InitializeComponent();

			// With left and right anchoring, the validator editor stretches with tpValidator, and
			// the next statement sets its right margin to the label's left offset; for example, a
			// client width of 779, edValidator.Left of 134 and laValidator.Left of 12 give a width
			// of 779 - 134 - 12 = 633.
			edValidator.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

			edValidator.Size = new Size(tpValidator.ClientSize.Width - edValidator.Left - laValidator.Left,
				edValidator.Height);

			this.tcProperties.SelectedTabPage = this.tpIndexes;

			// The collation editor sits at a fixed offset inside tpCollation and is later returned
			// by GetNodeTooltip.
			CollationEditorControl ccControl = new CollationEditorControl(viewControlFactory);
			ccControl.Parent = this.tpCollation;
			ccControl.Location = new Point(12, 15);

			this.nodeTooltip = ccControl;

			// The validation control fills tpValidation and is returned by GetNodeBinding.
			CollectionValidationControl collValControl = new CollectionValidationControl(viewControlFactory);
			collValControl.Parent = tpValidation;
			collValControl.Dock = DockStyle.Fill;

			this.nodeBinding = collValControl;

			// The data editor starts hidden and becomes visible only when RemoveNamed gets an
			// empty error message.
			this.dataEditor.Parent = this.paData;
			this.dataEditor.Dock = DockStyle.Fill;
			this.dataEditor.Visible = false;
			this.dataEditor.SetBuffered(true);

			// The data viewer fills the stats tab, with its type column switched off.
			this.dataViewer.Parent = this.tpStats;
			this.dataViewer.Dock = DockStyle.Fill;

			this.dataViewer.SetTypeColumnVisible(false);

			// Right-clicking tlIndexes opens pmIndex, which offers the same four index commands as
			// the toolbar.
			this.barManager.SetPopupContextMenu(this.tlIndexes, this.pmIndex);

			// The field names do not describe the controls they wrap, so check this block before
			// changing a getter; for example, branchNode wraps bbDropIndex and leafNode wraps
			// bbCreateNewIndex, and tlIndexes_KeyDown relies on both for Ctrl+Delete and
			// Ctrl+Insert.
			this.leafNode = viewControlFactory.CreateBarItemBinding(this.bbCreateNewIndex);
			this.branchNode = viewControlFactory.CreateBarItemBinding(this.bbDropIndex);
			this.rootNode = viewControlFactory.CreateBarItemBinding(this.bbRefresh);
			this.expandedNode = viewControlFactory.CreateBarItemBinding(this.bbDuplicateIndex);

			this.parentNode = viewControlFactory.CreateTextEditBinding(this.edName, null);
			this.childNode = viewControlFactory.CreateSimpleButtonBinding(this.bRenameTable);
			this.siblingNode = viewControlFactory.CreateBarItemBinding(this.bbApplyChanges);

			// Data-tab bindings cover the record-limit spin item and the next-page, export,
			// import, duplicate and copy commands.
			this.nodeIndex = viewControlFactory.CreateBarSpinEditBinding(this.bbRecLimit);
			this.nodeView = viewControlFactory.CreateBarItemBinding(this.bbNextPage);
			this.nodeFilter = viewControlFactory.CreateBarItemBinding(this.bbExportData);
			this.nodeSorter = viewControlFactory.CreateBarItemBinding(this.bbImportFile);
			this.nodeSelection = viewControlFactory.CreateBarItemBinding(this.bbDuplicateTable);
			this.nodeGroup = viewControlFactory.CreateBarItemBinding(this.bbCopyTable);

			// These bindings cover the wait panel's cancel button and loading label, and the query
			// panel's buttons, hint label and three script editors.
			this.nodeMarker = viewControlFactory.CreateSimpleButtonBinding(this.bCancelLoadingData);
			this.nodeTemplate = viewControlFactory.CreateControlHostBinding(this.laLoadingData);
			this.nodeChildren = viewControlFactory.CreateSimpleButtonBinding(this.bRequeryData);
			this.nodeSiblings = viewControlFactory.CreateSimpleButtonBinding(this.bDiscardQuery);
			this.nodeHierarchy = viewControlFactory.CreateControlHostBinding(this.laQueryHint);
			this.nodeHost = viewControlFactory.CreateScriptEditorBinding(this.edQuery, null);
			this.nodeOwner = viewControlFactory.CreateScriptEditorBinding(this.edProjection, null);
			this.nodeParent = viewControlFactory.CreateScriptEditorBinding(this.edOrder, null);
			this.filterLimit = viewControlFactory.CreateSpinEditBinding(this.edFilterLimit, null);
			this.filterSkip = viewControlFactory.CreateSpinEditBinding(this.edFilterSkip, null);

			this.nodeSource = viewControlFactory.CreateBarItemBinding(this.bbOptions);
			this.nodeLabel = viewControlFactory.CreateBarItemBinding(this.bbViewIndex);

			// Unlike the query editors, the validator editor binding receives its label, and so do
			// the two validation combo boxes below.
			this.nodeDepth = viewControlFactory.CreateScriptEditorBinding(this.edValidator, this.laValidator);

			this.nodeBadge = viewControlFactory.CreateComboEditBinding(edValidationLevel, laValidationLevel);
			this.nodeIcon = viewControlFactory.CreateComboEditBinding(edValidationAction, laValidationAction);

			// In the starting state the query panel is shown with its toggle pressed, no error is
			// shown, and the query/data panel is visible instead of the wait panel.
			this.SetQueryPanelVisible(true);
			this.ShowDataError(string.Empty);
			this.ShowWaitPanel(false);
		}

		/// <summary>
		/// Applies a query panel height stored through SetNodeCount; a stored value of zero or less
		/// leaves the designer height unchanged.
		/// </summary>
		protected override void OnShown()
		{
			base.OnShown();
			if (this.savedQueryPanelHeight > 0)
			{
				this.lpQuery.Height = this.savedQueryPanelHeight;
			}
		}

		/// <summary>
		/// Swaps the wait panel and the query/data panel so that exactly one of them is visible;
		/// Clear and RemoveNamed call it around a data load.
		/// </summary>
		private void ShowWaitPanel(bool waiting)
		{
			if (waiting)
			{
				this.paQueryData.Visible = false;
				this.paWait.Visible = true;
			}
			else
			{
				this.paWait.Visible = false;
				this.paQueryData.Visible = true;
			}
		}

		/// <summary>
		/// A non-empty message, or null, takes the first branch, which shows the error panel and
		/// hides the data editor and hint; an empty string only hides the error panel and leaves
		/// the data editor's visibility to the caller.
		/// </summary>
		private void ShowDataError(string errorMessage)
		{
			if (errorMessage != string.Empty)
			{
				this.laDataError.Text = errorMessage;
				this.dataEditor.Visible = false;
				this.paDataError.Visible = true;
				this.laShowDataHint.Visible = false;
			}
			else
			{
				this.paDataError.Visible = false;
			}
		}

		/// <summary>
		/// Invokes IndexChanged only when it has at least one subscriber.
		/// </summary>
		private void RaiseAction(TableAction action)
		{
			this.IndexChanged?.Invoke(new TableActionEventArgs(action));
		}

		/// <summary>
		/// Compares node Tags by reference, so only the same TableEditorIndex object that
		/// AddEntries stored is matched, and the result is null otherwise; only top-level nodes are
		/// searched, which covers everything because AddEntries appends every node at the root.
		/// </summary>
		private TreeListNode FindNode(TableEditorIndex index)
		{
			return tlIndexes.Nodes.Cast<TreeListNode>().FirstOrDefault((node) => node.Tag == index);
		}

		/// <summary>
		/// Matches on the index Name stored in the Tag, not on the displayed text, using ordinal
		/// string equality; if two indexes share a name, the earlier node wins.
		/// </summary>
		private TreeListNode FindNodeByName(string name)
		{
			return tlIndexes.Nodes.Cast<TreeListNode>().FirstOrDefault((node) => ((TableEditorIndex)node.Tag).Name == name);
		}

		/// <summary>
		/// Keeps the panel, splitter, caption and toggle in step, and the Down check skips writing
		/// back a state the button already has, as when bbQuery_ItemClick calls it.
		/// </summary>
		private void SetQueryPanelVisible(bool visible)
		{
			this.lpQuery.Visible = visible;
			this.spQueryData.Visible = visible;
			this.bbQuery.Caption = (visible ? "Hide Query Panel" : "Show Query Panel");
			if (this.bbQuery.Down != visible)
			{
				this.bbQuery.Down = visible;
			}
		}

		/// <summary>
		/// Ignored while eventSuppressionLevel is non-zero, so AddEntries and AddEntry raise no
		/// IndexChanged; SetCurrentEntry does not raise the counter, so a focus change it causes
		/// does notify, and a null node clears selectedIndex.
		/// </summary>
		private void tlIndexes_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if (this.eventSuppressionLevel != 0)
			{
				return;
			}
			this.selectedIndex = (TableEditorIndex) e.Node?.Tag;
			this.RaiseAction(TableAction.IndexChanged);
		}

		/// <summary>
		/// A false answer from the Saved subscriber cancels the tab switch, and this handler does
		/// not check the suppression counter.
		/// </summary>
		private void tcMain_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
		{
			bool allowed;
			this.Saved(out allowed);
			e.Cancel = !allowed;
		}

		/// <summary>
		/// Switches made through SetEntryState are muted by the counter, so only other switches
		/// raise PageChanged.
		/// </summary>
		private void tcMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (this.eventSuppressionLevel == 0)
			{
				this.RaiseAction(TableAction.PageChanged);
			}
		}

		private void bbExportStatsData_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.dataViewer.Target.Clear();
		}

		/// <summary>
		/// Ctrl+Delete triggers the drop binding, Ctrl+Insert the create binding, and Enter alone
		/// the view binding, each only when its binding reports enabled.
		/// </summary>
		private void tlIndexes_KeyDown(object sender, KeyEventArgs e)
		{
			bool ctrlPressed = (e.Modifiers & Keys.Control) == Keys.Control;
			switch (e.KeyCode)
			{
			case Keys.Delete:
				if (ctrlPressed && this.branchNode.IsEnabled())
				{
					this.branchNode.Clear();
				}
				break;
			case Keys.Insert:
				if (ctrlPressed && this.leafNode.IsEnabled())
				{
					this.leafNode.Clear();
				}
				break;
			case Keys.Return:
				if (this.nodeLabel.IsEnabled())
				{
					this.nodeLabel.Clear();
				}
				break;
			}
		}

		/// <summary>
		/// bbQuery is a check button, so by the time this runs its Down state already holds the
		/// state after the click.
		/// </summary>
		private void bbQuery_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.SetQueryPanelVisible(this.bbQuery.Down);
		}

		/// <summary>
		/// The Tag holds the position that RemoveEntries assigned, and that position goes to the
		/// RowAdded subscriber.
		/// </summary>
		private void recentQueryItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			int queryIndex = (int) e.Item.Tag;
			this.RowAdded(queryIndex);
		}

		private void TableEditorForm_SizeChanged(object sender, EventArgs e)
		{
			this.AdjustQueryPanelHeight();
		}

		private void lpQuery_SizeChanged(object sender, EventArgs e)
		{
			this.AdjustQueryPanelHeight();
		}

		/// <summary>
		/// Clamps the query panel between its own minimum height and the space left after the data
		/// panel's minimum and the splitter; for example, a client height of 527, a minimum of 100
		/// and a 4-pixel splitter cap it at 527 - 100 - 4 = 423. Setting the height raises
		/// lpQuery_SizeChanged again, and that second pass finds the value in range and stops,
		/// while a host with zero height is left alone.
		/// </summary>
		private void AdjustQueryPanelHeight()
		{
			if (this.paQueryData.ClientSize.Height > 0)
			{
				if (this.lpQuery.Height < this.lpQuery.MinimumSize.Height)
				{
					this.lpQuery.Height = this.lpQuery.MinimumSize.Height;
				}
				else if (this.lpQuery.Height >
						 this.paQueryData.ClientSize.Height - this.paData.MinimumSize.Height - this.spQueryData.Height)
				{
					this.lpQuery.Height = this.paQueryData.ClientSize.Height - this.paData.MinimumSize.Height -
										  this.spQueryData.Height;
				}
			}
		}

		private void tlIndexes_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (this.tlIndexes.CalcHitInfo(e.Location).HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell &&
				this.nodeLabel.IsEnabled())
			{
				this.nodeLabel.Clear();
			}
		}

		/// <summary>
		/// Returns a topic number for the selected main tab, and any other tab, including
		/// validation, falls through to the last value.
		/// </summary>
		protected override int GetHelpTopicId()
		{
			if (this.tcMain.SelectedTabPage == this.tpProperties)
			{
				return 130;
			}
			if (this.tcMain.SelectedTabPage == this.tpData)
			{
				return 800;
			}
			if (this.tcMain.SelectedTabPage == this.tpStats)
			{
				return 140;
			}
			return 150;
		}

		/// <summary>
		/// Starts a load by clearing any error and showing the wait panel.
		/// </summary>
		public void Clear()
		{
			this.ShowDataError(string.Empty);
			this.ShowWaitPanel(true);
		}

		/// <summary>
		/// Ends a load by showing either the error or, for an empty message, the data editor; the
		/// last line must come after ShowDataError, which only changes the editor's visibility for
		/// a non-empty message.
		/// </summary>
		public void RemoveNamed(string errorMessage)
		{
			this.laShowDataHint.Visible = false;
			this.ShowWaitPanel(false);
			this.ShowDataError(errorMessage);
			this.dataEditor.Visible = (errorMessage == string.Empty);
		}

		/// <summary>
		/// Rebuilds the recent-queries menu and tags each item with its zero-based position for
		/// recentQueryItem_ItemClick; every link begins a group, and an empty sequence disables the
		/// drop-down button.
		/// </summary>
		public void RemoveEntries(System.Collections.Generic.IEnumerable<string> queries)
		{
			this.pmRecentQueries.ClearLinks();
			int num = 0;
			bool flag = false;
			foreach (string query in queries)
			{
				BarButtonItem barButtonItem = new BarButtonItem(this.barManager, query);
				barButtonItem.Tag = num++;
				barButtonItem.ItemClick += new ItemClickEventHandler(this.recentQueryItem_ItemClick);
				this.pmRecentQueries.ItemLinks.Add(barButtonItem).BeginGroup = true;
				flag = true;
			}
			this.bRecentQueries.Enabled = flag;
		}

		/// <summary>
		/// Gives the same keyword collection to the query, projection and order editors.
		/// </summary>
		public void RemoveNames(System.Collections.Generic.ICollection<string> items)
		{
			this.edQuery.SetKeywordCollection(items);
			this.edProjection.SetKeywordCollection(items);
			this.edOrder.SetKeywordCollection(items);
		}

		/// <summary>
		/// Adds a non-closable notification bar docked at the bottom with a marquee progress item
		/// captioned with message, and stores barId in the bar's Tag so MoveEntryWithFlags can find
		/// it.
		/// </summary>
		public void MoveEntry(int barId, string message)
		{
			Bar bar = new Bar(this.barManager);
			bar.DockStyle = BarDockStyle.Bottom;
			bar.CanDockStyle = BarCanDockStyle.Bottom;
			bar.Tag = barId;
			bar.OptionsBar.UseWholeRow = true;
			bar.OptionsBar.DisableClose = true;
			bar.OptionsBar.DisableCustomization = true;
			bar.OptionsBar.AllowQuickCustomization = false;
			BarEditItem barEditItem = new BarEditItem(this.barManager, this.repositoryItemMarqueeProgressBar1);
			barEditItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			barEditItem.EditHeight = 16;
			barEditItem.Caption = message;
			barEditItem.Width = 250;
			bar.AddItem(barEditItem);
		}

		/// <summary>
		/// Finds the bar by the barId that MoveEntry stored in its Tag, then replaces its items
		/// with a status text showing ilMain image 18 (success) or 19 (error) and a Hide button; if
		/// removeBar is true the bar is removed right away.
		/// </summary>
		public void MoveEntryWithFlags(int barId, string text, bool removeBar, bool isError)
		{
			Bar bar = null;
			int index = -1;
			for (int i = 0; i < this.barManager.Bars.Count; i++)
			{
				if (this.barManager.Bars[i].Tag is int && (int) this.barManager.Bars[i].Tag == barId)
				{
					bar = this.barManager.Bars[i];
					index = i;
					break;
				}
			}
			// A bar with this barId must already exist, created by MoveEntry.
			bar.ItemLinks.Clear();
			BarStaticItem barStaticItem = new BarStaticItem
			{
				Caption = text,
				PaintStyle = BarItemPaintStyle.CaptionGlyph,
				ImageIndex = (isError ? 19 : 18)
			};
			bar.AddItem(barStaticItem);
			BarButtonItem barButtonItem = new BarButtonItem(this.barManager, "Hide");
			barButtonItem.ItemClick += new ItemClickEventHandler(this.hideNotificationItem_ItemClick);
			// The button carries its own bar so the click handler can remove it.
			barButtonItem.Tag = bar;
			bar.AddItem(barButtonItem);
			if (removeBar)
			{
				this.barManager.Bars.RemoveAt(index);
			}
		}

		/// <summary>
		/// Looks up the bar's current index at click time, because other bars may have been removed
		/// since it was added.
		/// </summary>
		private void hideNotificationItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			int index = this.barManager.Bars.IndexOf((Bar) e.Item.Tag);
			this.barManager.Bars.RemoveAt(index);
		}

		/// <summary>
		/// Maps the selected main tab to a TableEditorActivePage value and throws
		/// ArgumentOutOfRangeException when none of the four known pages is selected.
		/// </summary>
		public TableEditorActivePage GetEntryState()
		{
			if (this.tcMain.SelectedTabPage == this.tpProperties)
				return TableEditorActivePage.Properties;
			if (this.tcMain.SelectedTabPage == this.tpData)
				return TableEditorActivePage.Data;
			if (this.tcMain.SelectedTabPage == this.tpStats)
				return TableEditorActivePage.Stats;
			if (this.tcMain.SelectedTabPage != this.tpValidation)
				throw new ArgumentOutOfRangeException();
			return TableEditorActivePage.Validator;
		}

		/// <summary>
		/// The try/finally keeps the suppression counter balanced even when value is out of range.
		/// The query toggle shows only on Data, Refresh on every page except Validator, and stats
		/// export only on Stats. Table and data commands show on Properties and Data, and index
		/// commands only on Properties.
		/// </summary>
		public void SetEntryState(TableEditorActivePage value)
		{
			++this.eventSuppressionLevel;
			try
			{
				switch (value)
				{
					case TableEditorActivePage.Properties:
						this.tcMain.SelectedTabPage = this.tpProperties;
						break;
					case TableEditorActivePage.Data:
						this.tcMain.SelectedTabPage = this.tpData;
						break;
					case TableEditorActivePage.Stats:
						this.tcMain.SelectedTabPage = this.tpStats;
						break;
					case TableEditorActivePage.Validator:
						this.tcMain.SelectedTabPage = this.tpValidation;
						break;
					default:
						throw new ArgumentOutOfRangeException("value");
				}
				this.bbQuery.Visibility = value == TableEditorActivePage.Data
					? BarItemVisibility.Always
					: BarItemVisibility.Never;
				this.bbRefresh.Visibility = value == TableEditorActivePage.Validator
					? BarItemVisibility.Never
					: BarItemVisibility.Always;
				this.bbExportStatsData.Visibility = value == TableEditorActivePage.Stats
					? BarItemVisibility.Always
					: BarItemVisibility.Never;
				var barItemVisibility =
					(value == TableEditorActivePage.Properties ||
					 value == TableEditorActivePage.Data ? BarItemVisibility.Always : BarItemVisibility.Never);
				this.bbExportData.Visibility = barItemVisibility;
				this.bbDuplicateTable.Visibility = barItemVisibility;
				this.bbImportFile.Visibility = barItemVisibility;
				this.bbCopyTable.Visibility = barItemVisibility;
				var indexVisibility = (value == TableEditorActivePage.Properties ? BarItemVisibility.Always : BarItemVisibility.Never);
				this.bbCreateNewIndex.Visibility = indexVisibility;
				this.bbDuplicateIndex.Visibility = indexVisibility;
				this.bbDropIndex.Visibility = indexVisibility;
				this.bbDuplicateIndex.Visibility = indexVisibility;
				this.bbViewIndex.Visibility = indexVisibility;
			}
			finally
			{
				--this.eventSuppressionLevel;
			}
		}

		/// <summary>
		/// Reset and Refresh form a pair: Reset mutes notifications and suspends tree drawing, and
		/// Refresh undoes both, so a Reset without its matching Refresh leaves focus notifications
		/// muted.
		/// </summary>
		public void Reset()
		{
			++this.eventSuppressionLevel;
			this.tlIndexes.BeginUpdate();
		}

		/// <summary>
		/// Declared with new instead of override, so a call made through a Control reference runs
		/// the inherited Refresh and not this method.
		/// </summary>
		public new void Refresh()
		{
			--this.eventSuppressionLevel;
			this.tlIndexes.EndUpdate();
		}

		/// <summary>
		/// Enables or disables the validator and collation sub-pages.
		/// </summary>
		public void SetFlags(bool displayValidator, bool displayCollation)
		{
			this.tpValidator.PageEnabled = displayValidator;
			this.tpCollation.PageEnabled = displayCollation;
		}

		/// <summary>
		/// State image 0 marks a ready index, 1 an index being built without error, and 2 a failed
		/// build, whose name cell shows the error text; for example, index 'a_1' at 40% shows
		/// Creating index 'a_1' (40%)... with image 1, and the Tag keeps the real object for
		/// lookups.
		/// </summary>
		public void AddEntries(System.Collections.Generic.IEnumerable<TableEditorIndex> indexes)
		{
			this.Reset();
			try
			{
				this.tlIndexes.ClearNodes();
				foreach (TableEditorIndex index in indexes)
				{
					TreeListNode node = this.tlIndexes.AppendNode((object) null, (TreeListNode) null);
					node.Tag = index;
					node.StateImageIndex = 0;
					string name = index.Name;
					if (index.IsCreatingNow)
					{
						if (index.IndexError == string.Empty)
						{
							name = TableEditorForm.FormatCreationProgress(index.Name, index.CreationProgress);
							node.StateImageIndex = 1;
						}
						else
						{
							name = string.Format("Error: {0}", index.IndexError);
							node.StateImageIndex = 2;
						}
					}
					node.SetValue(this.tlIndexesName, name);
					node.SetValue(this.tlIndexesKeys, index.Keys);
					node.SetValue(this.tlIndexesType, index.IndexType);
					node.SetValue(this.tlIndexesUnique, index.Unique);
					node.SetValue(this.tlIndexesSparse, index.Sparse);
					node.SetValue(this.tlIndexesVersion, index.Version.ToString());
				}
			}
			finally
			{
				this.Refresh();
			}
		}

		/// <summary>
		/// Removes the node whose Tag is this exact index object, does nothing if none matches, and
		/// is muted so the focus change caused by the deletion raises no IndexChanged.
		/// </summary>
		public void AddEntry(TableEditorIndex index)
		{
			++this.eventSuppressionLevel;
			try
			{
				TreeListNode node = this.FindNode(index);
				if (node == null)
					return;
				this.tlIndexes.DeleteNode(node);
			}
			finally
			{
				--this.eventSuppressionLevel;
			}
		}

		private delegate void IndexProgressHandler(string name, int progress);

		/// <summary>
		/// When called off the UI thread, it queues itself through BeginInvoke and returns at once;
		/// it finds the node by index Name, so a cell that already shows progress text still
		/// matches.
		/// </summary>
		public void AddNamedEntry(string name, int progress)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new TableEditorForm.IndexProgressHandler(this.AddNamedEntry), name, progress);
			}
			else
			{
				++this.eventSuppressionLevel;
				try
				{
					TreeListNode node = this.FindNodeByName(name);
					if (node == null)
						return;
					node.SetValue(this.tlIndexesName, TableEditorForm.FormatCreationProgress(name, progress));
				}
				finally
				{
					--this.eventSuppressionLevel;
				}
			}
		}

		/// <summary>
		/// A progress of zero shows no percentage: ('a_1', 0) gives Creating index 'a_1'..., and
		/// ('a_1', 75) gives Creating index 'a_1' (75%)....
		/// </summary>
		private static string FormatCreationProgress(string name, int progress)
		{
			if (progress == 0)
				return string.Format("Creating index '{0}'...", name);
			return string.Format("Creating index '{0}' ({1}%)...", name, progress);
		}

		protected override Image GetIconImage()
		{
			return ResourceImages.GetTableIcon();
		}

		public TableEditorIndex GetCurrentEntry()
		{
			return this.selectedIndex;
		}

		/// <summary>
		/// Stores value even when it has no node, so GetCurrentEntry can return an index the list
		/// does not show; the focus change is not muted, so it can raise IndexChanged, whose
		/// handler sets selectedIndex from the node's Tag.
		/// </summary>
		public void SetCurrentEntry(TableEditorIndex value)
		{
			this.selectedIndex = value;
			if (value == null)
			{
				this.tlIndexes.SetFocusedNode((TreeListNode) null);
			}
			else
			{
				TreeListNode node = this.FindNode(value);
				if (node == null)
					return;
				this.tlIndexes.SetFocusedNode(node);
			}
		}

		/// <summary>
		/// Wraps bbRefresh; the getters below only return bindings built in the constructor.
		/// </summary>
		private IColumnView rootNode;

		public IColumnView GetRootNode()
		{
			return this.rootNode;
		}

		/// <summary>
		/// Wraps edName.
		/// </summary>
		private ITextBinding parentNode;

		public ITextBinding GetParentNode()
		{
			return this.parentNode;
		}

		/// <summary>
		/// Wraps bRenameTable.
		/// </summary>
		private IColumnView childNode;

		public IColumnView GetChildNode()
		{
			return this.childNode;
		}

		/// <summary>
		/// Wraps bbApplyChanges.
		/// </summary>
		private IColumnView siblingNode;

		public IColumnView GetSiblingNode()
		{
			return this.siblingNode;
		}

		private IColumnView leafNode;

		public IColumnView GetLeafNode()
		{
			return this.leafNode;
		}

		private IColumnView branchNode;

		public IColumnView GetBranchNode()
		{
			return this.branchNode;
		}

		private IColumnView expandedNode;

		public IColumnView GetExpandedNode()
		{
			return this.expandedNode;
		}

		/// <summary>
		/// Wraps the bbRecLimit bar spin edit.
		/// </summary>
		private INumericBinding nodeIndex;

		public INumericBinding GetNodeIndex()
		{
			return this.nodeIndex;
		}

		private IColumnView nodeView;

		public IColumnView GetNodeView()
		{
			return this.nodeView;
		}

		private IColumnView nodeFilter;

		public IColumnView GetNodeFilter()
		{
			return this.nodeFilter;
		}

		private IColumnView nodeSorter;

		public IColumnView GetNodeSorter()
		{
			return this.nodeSorter;
		}

		private IColumnView nodeGroup;

		public IColumnView GetNodeGroup()
		{
			return this.nodeGroup;
		}

		private IColumnView nodeSelection;

		public IColumnView GetNodeSelection()
		{
			return this.nodeSelection;
		}

		private IColumnView nodeMarker;

		public IColumnView GetNodeMarker()
		{
			return this.nodeMarker;
		}

		/// <summary>
		/// Wraps the laLoadingData label.
		/// </summary>
		private IControlBinding nodeTemplate;

		public IControlBinding GetNodeTemplate()
		{
			return this.nodeTemplate;
		}

		/// <summary>
		/// Wraps edQuery, while nodeOwner wraps edProjection and nodeParent wraps edOrder.
		/// </summary>
		private ITextBinding nodeHost;

		public ITextBinding GetNodeHost()
		{
			return this.nodeHost;
		}

		private ITextBinding nodeOwner;

		public ITextBinding GetNodeOwner()
		{
			return this.nodeOwner;
		}

		private ITextBinding nodeParent;

		public ITextBinding GetNodeParent()
		{
			return this.nodeParent;
		}

		private IColumnView nodeChildren;

		public IColumnView GetNodeChildren()
		{
			return this.nodeChildren;
		}

		private IColumnView nodeSiblings;

		public IColumnView GetNodeSiblings()
		{
			return this.nodeSiblings;
		}

		private IControlBinding nodeHierarchy;

		public IControlBinding GetNodeHierarchy()
		{
			return this.nodeHierarchy;
		}

		// Filter limit and skip editors: the tree model binds neither.
		private INumericBinding filterLimit;

		// Filter limit and skip editors: the tree model binds neither.
		private INumericBinding filterSkip;

		/// <summary>
		/// Wraps bbViewIndex, which Enter and a double-click on a cell trigger.
		/// </summary>
		private IColumnView nodeLabel;

		public IColumnView GetNodeLabel()
		{
			return this.nodeLabel;
		}

		/// <summary>
		/// Wraps edValidator together with laValidator.
		/// </summary>
		private IScriptEditorBinding nodeDepth;

		public IScriptEditorBinding GetNodeDepth()
		{
			return this.nodeDepth;
		}

		/// <summary>
		/// Wraps edValidationLevel with its label.
		/// </summary>
		private ITaggable nodeBadge;

		public ITaggable GetNodeBadge()
		{
			return this.nodeBadge;
		}

		/// <summary>
		/// Wraps edValidationAction with its label.
		/// </summary>
		private ITaggable nodeIcon;

		public ITaggable GetNodeIcon()
		{
			return this.nodeIcon;
		}

		/// <summary>
		/// Holds the collation control hosted in tpCollation.
		/// </summary>
		private ICollationEditor nodeTooltip;

		public ICollationEditor GetNodeTooltip()
		{
			return this.nodeTooltip;
		}

		/// <summary>
		/// Holds the validation control docked in tpValidation.
		/// </summary>
		private ICollectionValidationView nodeBinding;

		public ICollectionValidationView GetNodeBinding()
		{
			return this.nodeBinding;
		}

		/// <summary>
		/// The getter reads the live panel height. The setter only stores the value until
		/// OnShown runs.
		/// </summary>
		public int GetNodeCount()
		{
			return this.lpQuery.Height;
		}

		public void SetNodeCount(int value)
		{
			this.savedQueryPanelHeight = value;
		}

		/// <summary>
		/// Reports the toggle's state, which SetQueryPanelVisible keeps in step with the panel.
		/// </summary>
		public bool GetNodeExpanded()
		{
			return this.bbQuery.Down;
		}

		public void SetNodeExpanded(bool value)
		{
			this.SetQueryPanelVisible(value);
		}

		private IColumnView nodeSource;

		public IColumnView GetNodeSource()
		{
			return this.nodeSource;
		}

		/// <summary>
		/// Returns the hosted stats viewer and data editor through their writer interfaces.
		/// </summary>
		public IDocumentWriter GetNodeFactory()
		{
			return this.dataViewer;
		}

		public IBatchWriter GetNodeResolver()
		{
			return this.dataEditor;
		}

		/// <summary>
		/// Each Add/Remove pair changes the subscribers of the delegate field it names.
		/// </summary>
		public void AddNodeHandler(ActionRequestedHandler2 handler)
		{
			this.IndexChanged += handler;
		}

		public void RemoveNodeHandler(ActionRequestedHandler2 handler)
		{
			this.IndexChanged -= handler;
		}

		public void AddExpandHandler(ExpandHandler handler)
		{
			this.RowAdded += handler;
		}

		public void RemoveExpandHandler(ExpandHandler handler)
		{
			this.RowAdded -= handler;
		}

		public void AddCollapseHandler(CollapseHandler handler)
		{
			this.Saved += handler;
		}

		public void RemoveCollapseHandler(CollapseHandler handler)
		{
			this.Saved -= handler;
		}

		/// <summary>
		/// Reports this form's single bar manager to the base class.
		/// </summary>
		protected override BarManager[] GetBarManagers()
		{
			return new BarManager[1]
			{
				this.barManager
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.editorComponents != null)
				this.editorComponents.Dispose();
			base.Dispose(disposing);
		}

		private readonly DataEditorControl dataEditor;
		private readonly DataViewerControl dataViewer;
		/// <summary>
		/// A nesting counter that is positive while the form changes the tree or tabs itself; the
		/// focus and page-change handlers stay silent until it returns to zero.
		/// </summary>
		private int eventSuppressionLevel;
		private TableEditorIndex selectedIndex;
		private int savedQueryPanelHeight;
		private System.ComponentModel.IContainer editorComponents;
		private DevExpress.XtraTab.XtraTabPage tpData;
		private DevExpress.XtraTab.XtraTabPage tpStats;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private DevExpress.XtraTreeList.TreeList tlIndexes;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlIndexesName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlIndexesKeys;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlIndexesUnique;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlIndexesSparse;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlIndexesVersion;
		private DevExpress.Utils.ImageCollection ilMain;
		private BarButtonItem bbCreateNewIndex;
		private BarButtonItem bbDropIndex;
		private PopupMenu pmIndex;
		private Bar mainBar;
		private BarButtonItem bbRefresh;
		private BarButtonItem bbDuplicateIndex;
		private BarButtonItem bbExportStatsData;
		private BarButtonItem bbNextPage;
		private BarEditItem bbRecLimit;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private BarButtonItem bbExportData;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlIndexesType;
		private BarButtonItem bbOptions;
		private BarButtonItem bbDuplicateTable;
		private BarButtonItem bbCopyTable;
		private System.Windows.Forms.Panel paQueryData;
		private DevExpress.XtraEditors.SplitterControl spQueryData;
		private System.Windows.Forms.TableLayoutPanel lpQuery;
		private ScriptEditorControl edOrder;
		private ScriptEditorControl edProjection;
		private DevExpress.XtraEditors.LabelControl laQuery;
		private ScriptEditorControl edQuery;
		private DevExpress.XtraEditors.LabelControl laProjection;
		private DevExpress.XtraEditors.LabelControl laOrder;
		private BarButtonItem bbQuery;
		private DevExpress.XtraEditors.PanelControl paProperties;
		public DevExpress.XtraEditors.TextEdit edName;
		public DevExpress.XtraEditors.LabelControl laName;
		private DevExpress.XtraEditors.PanelControl paWait;
		private DevExpress.XtraEditors.SimpleButton bCancelLoadingData;
		private DevExpress.XtraEditors.LabelControl laLoadingData;
		private DevExpress.XtraEditors.PanelControl paData;
		private DevExpress.XtraEditors.PanelControl paDataError;
		private System.Windows.Forms.PictureBox pbDataError;
		private DevExpress.XtraEditors.LabelControl laDataError;
		private DevExpress.XtraEditors.PanelControl paQueryButtons;
		private DevExpress.XtraEditors.SimpleButton bDiscardQuery;
		private DevExpress.XtraEditors.SimpleButton bRequeryData;
		private PopupMenu pmRecentQueries;
		private DevExpress.XtraEditors.DropDownButton bRecentQueries;
		private DevExpress.XtraEditors.LabelControl laQueryHint;
		private DevExpress.XtraEditors.LabelControl laShowDataHint;
		private BarButtonItem bbImportFile;
		private DevExpress.XtraEditors.SimpleButton bRenameTable;
		private DevExpress.Utils.ImageCollection ilIndexes;
		private BarButtonItem bbViewIndex;
		private BarButtonItem bbApplyChanges;
		private DevExpress.XtraTab.XtraTabControl tcProperties;
		private DevExpress.XtraTab.XtraTabPage tpIndexes;
		private DevExpress.XtraTab.XtraTabPage tpValidator;
		public DevExpress.XtraEditors.ComboBoxEdit edValidationAction;
		private DevExpress.XtraEditors.LabelControl laValidationAction;		
		public DevExpress.XtraEditors.ComboBoxEdit edValidationLevel;
		private DevExpress.XtraEditors.LabelControl laValidationLevel;
		private ScriptEditorControl edValidator;
		public DevExpress.XtraEditors.LabelControl laValidator;
		private DevExpress.XtraTab.XtraTabPage tpCollation;
		private DevExpress.XtraTab.XtraTabPage tpValidation;		
		private RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
		private DevExpress.XtraEditors.LabelControl laLimit;
		private System.Windows.Forms.TableLayoutPanel lpLimit;
		private DevExpress.XtraEditors.LabelControl laSkip;
		private DevExpress.XtraEditors.SpinEdit edFilterLimit;
		private DevExpress.XtraEditors.SpinEdit edFilterSkip;

		/// <summary>
		/// The designer layout gives tcMain the data, stats and validation pages, with tpProperties
		/// already supplied by the base form, wires the tab, tree and resize handlers, and fills
		/// the image lists whose indexes the bar items, buttons and tree state images use.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(TableEditorForm));
			this.tpData = new DevExpress.XtraTab.XtraTabPage();
			this.paQueryData = new System.Windows.Forms.Panel();
			this.paData = new DevExpress.XtraEditors.PanelControl();
			this.laShowDataHint = new DevExpress.XtraEditors.LabelControl();
			this.paDataError = new DevExpress.XtraEditors.PanelControl();
			this.pbDataError = new System.Windows.Forms.PictureBox();
			this.laDataError = new DevExpress.XtraEditors.LabelControl();
			this.spQueryData = new DevExpress.XtraEditors.SplitterControl();
			this.lpQuery = new System.Windows.Forms.TableLayoutPanel();
			this.laLimit = new DevExpress.XtraEditors.LabelControl();
			this.edOrder = new ScriptEditorControl();
			this.edProjection = new ScriptEditorControl();
			this.laQuery = new DevExpress.XtraEditors.LabelControl();
			this.edQuery = new ScriptEditorControl();
			this.laProjection = new DevExpress.XtraEditors.LabelControl();
			this.laOrder = new DevExpress.XtraEditors.LabelControl();
			this.paQueryButtons = new DevExpress.XtraEditors.PanelControl();
			this.laQueryHint = new DevExpress.XtraEditors.LabelControl();
			this.bRecentQueries = new DevExpress.XtraEditors.DropDownButton();
			this.pmRecentQueries = new DevExpress.XtraBars.PopupMenu();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.mainBar = new DevExpress.XtraBars.Bar();
			this.bbRecLimit = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.bbNextPage = new DevExpress.XtraBars.BarButtonItem();
			this.bbQuery = new DevExpress.XtraBars.BarButtonItem();
			this.bbRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.bbExportStatsData = new DevExpress.XtraBars.BarButtonItem();
			this.bbCreateNewIndex = new DevExpress.XtraBars.BarButtonItem();
			this.bbViewIndex = new DevExpress.XtraBars.BarButtonItem();
			this.bbDropIndex = new DevExpress.XtraBars.BarButtonItem();
			this.bbDuplicateIndex = new DevExpress.XtraBars.BarButtonItem();
			this.bbExportData = new DevExpress.XtraBars.BarButtonItem();
			this.bbDuplicateTable = new DevExpress.XtraBars.BarButtonItem();
			this.bbCopyTable = new DevExpress.XtraBars.BarButtonItem();
			this.bbImportFile = new DevExpress.XtraBars.BarButtonItem();
			this.bbOptions = new DevExpress.XtraBars.BarButtonItem();
			this.bbApplyChanges = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.ilMain = new DevExpress.Utils.ImageCollection();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
			this.bDiscardQuery = new DevExpress.XtraEditors.SimpleButton();
			this.bRequeryData = new DevExpress.XtraEditors.SimpleButton();
			this.lpLimit = new System.Windows.Forms.TableLayoutPanel();
			this.laSkip = new DevExpress.XtraEditors.LabelControl();
			this.edFilterLimit = new DevExpress.XtraEditors.SpinEdit();
			this.edFilterSkip = new DevExpress.XtraEditors.SpinEdit();
			this.paWait = new DevExpress.XtraEditors.PanelControl();
			this.bCancelLoadingData = new DevExpress.XtraEditors.SimpleButton();
			this.laLoadingData = new DevExpress.XtraEditors.LabelControl();
			this.tpStats = new DevExpress.XtraTab.XtraTabPage();
			this.tlIndexes = new DevExpress.XtraTreeList.TreeList();
			this.tlIndexesName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlIndexesKeys = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlIndexesType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlIndexesUnique = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlIndexesSparse = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlIndexesVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.ilIndexes = new DevExpress.Utils.ImageCollection();
			this.pmIndex = new DevExpress.XtraBars.PopupMenu();
			this.paProperties = new DevExpress.XtraEditors.PanelControl();
			this.tcProperties = new DevExpress.XtraTab.XtraTabControl();
			this.tpIndexes = new DevExpress.XtraTab.XtraTabPage();
			this.tpValidator = new DevExpress.XtraTab.XtraTabPage();
			this.edValidationAction = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laValidationAction = new DevExpress.XtraEditors.LabelControl();
			this.edValidationLevel = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laValidationLevel = new DevExpress.XtraEditors.LabelControl();
			this.edValidator = new ScriptEditorControl();
			this.laValidator = new DevExpress.XtraEditors.LabelControl();
			this.tpCollation = new DevExpress.XtraTab.XtraTabPage();
			this.bRenameTable = new DevExpress.XtraEditors.SimpleButton();
			this.edName = new DevExpress.XtraEditors.TextEdit();
			this.laName = new DevExpress.XtraEditors.LabelControl();
			this.tpValidation = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
			this.tcMain.SuspendLayout();
			this.tpProperties.SuspendLayout();
			this.tpData.SuspendLayout();
			this.paQueryData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paData)).BeginInit();
			this.paData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paDataError)).BeginInit();
			this.paDataError.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbDataError)).BeginInit();
			this.lpQuery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.paQueryButtons)).BeginInit();
			this.paQueryButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pmRecentQueries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
			this.lpLimit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edFilterLimit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edFilterSkip.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paWait)).BeginInit();
			this.paWait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tlIndexes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ilIndexes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmIndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paProperties)).BeginInit();
			this.paProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcProperties)).BeginInit();
			this.tcProperties.SuspendLayout();
			this.tpIndexes.SuspendLayout();
			this.tpValidator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edValidationAction.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edValidationLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// tcMain
			// 
			this.tcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.tcMain.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.tcMain.Appearance.Options.UseFont = true;
			this.tcMain.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
			this.tcMain.AppearancePage.Header.Options.UseFont = true;
			this.tcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tcMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
			this.tcMain.Location = new System.Drawing.Point(0, 26);
			this.tcMain.LookAndFeel.SkinName = "Black";
			this.tcMain.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tcMain.PaintStyleName = "WindowsXP";
			this.tcMain.SelectedTabPage = this.tpProperties;
			this.tcMain.Size = new System.Drawing.Size(821, 558);
			this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpData,
            this.tpStats,
            this.tpValidation});
			this.tcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcMain_SelectedPageChanged);
			this.tcMain.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tcMain_SelectedPageChanging);
			this.tcMain.Controls.SetChildIndex(this.tpValidation, 0);
			this.tcMain.Controls.SetChildIndex(this.tpProperties, 0);
			this.tcMain.Controls.SetChildIndex(this.tpStats, 0);
			this.tcMain.Controls.SetChildIndex(this.tpData, 0);
			// 
			// tpProperties
			// 
			this.tpProperties.Controls.Add(this.paProperties);
			this.tpProperties.Size = new System.Drawing.Size(813, 527);
			// 
			// tpData
			// 
			this.tpData.Controls.Add(this.paQueryData);
			this.tpData.Controls.Add(this.paWait);
			this.tpData.Name = "tpData";
			this.tpData.Size = new System.Drawing.Size(813, 527);
			this.tpData.Text = "数据";
			// 
			// paQueryData
			// 
			this.paQueryData.BackColor = System.Drawing.SystemColors.Control;
			this.paQueryData.Controls.Add(this.paData);
			this.paQueryData.Controls.Add(this.spQueryData);
			this.paQueryData.Controls.Add(this.lpQuery);
			this.paQueryData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paQueryData.Location = new System.Drawing.Point(0, 0);
			this.paQueryData.Name = "paQueryData";
			this.paQueryData.Size = new System.Drawing.Size(813, 527);
			this.paQueryData.TabIndex = 14;
			// 
			// paData
			// 
			this.paData.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.paData.Controls.Add(this.laShowDataHint);
			this.paData.Controls.Add(this.paDataError);
			this.paData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paData.Location = new System.Drawing.Point(0, 165);
			this.paData.MinimumSize = new System.Drawing.Size(0, 100);
			this.paData.Name = "paData";
			this.paData.Size = new System.Drawing.Size(813, 362);
			this.paData.TabIndex = 5;
			// 
			// laShowDataHint
			// 
			this.laShowDataHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laShowDataHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laShowDataHint.Location = new System.Drawing.Point(21, 21);
			this.laShowDataHint.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laShowDataHint.Name = "laShowDataHint";
			this.laShowDataHint.Size = new System.Drawing.Size(446, 17);
			this.laShowDataHint.TabIndex = 15;
			this.laShowDataHint.Text = "Click Refresh or Requery Data button to retrieve documents";
			// 
			// paDataError
			// 
			this.paDataError.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.paDataError.Controls.Add(this.pbDataError);
			this.paDataError.Controls.Add(this.laDataError);
			this.paDataError.Location = new System.Drawing.Point(20, 6);
			this.paDataError.Name = "paDataError";
			this.paDataError.Size = new System.Drawing.Size(398, 128);
			this.paDataError.TabIndex = 10;
			// 
			// pbDataError
			// 
			this.pbDataError.Image = ImageResources2.GetErrorIcon();
			this.pbDataError.Location = new System.Drawing.Point(15, 15);
			this.pbDataError.Name = "pbDataError";
			this.pbDataError.Size = new System.Drawing.Size(32, 32);
			this.pbDataError.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDataError.TabIndex = 8;
			this.pbDataError.TabStop = false;
			// 
			// laDataError
			// 
			this.laDataError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.laDataError.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laDataError.Appearance.ForeColor = System.Drawing.Color.Red;
			this.laDataError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.laDataError.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
			this.laDataError.Location = new System.Drawing.Point(53, 15);
			this.laDataError.Name = "laDataError";
			this.laDataError.Size = new System.Drawing.Size(340, 32);
			this.laDataError.TabIndex = 7;
			this.laDataError.Text = "Error\r\nerro2\r\n";
			// 
			// spQueryData
			// 
			this.spQueryData.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.spQueryData.Dock = System.Windows.Forms.DockStyle.Top;
			this.spQueryData.Location = new System.Drawing.Point(0, 161);
			this.spQueryData.Name = "spQueryData";
			this.spQueryData.Size = new System.Drawing.Size(813, 4);
			this.spQueryData.TabIndex = 2;
			this.spQueryData.TabStop = false;
			// 
			// lpQuery
			// 
			this.lpQuery.AutoScroll = true;
			this.lpQuery.AutoScrollMinSize = new System.Drawing.Size(100, 0);
			this.lpQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.lpQuery.BackColor = System.Drawing.SystemColors.Control;
			this.lpQuery.ColumnCount = 2;
			this.lpQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.lpQuery.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.lpQuery.Controls.Add(this.laLimit, 0, 3);
			this.lpQuery.Controls.Add(this.edOrder, 1, 2);
			this.lpQuery.Controls.Add(this.edProjection, 1, 1);
			this.lpQuery.Controls.Add(this.laQuery, 0, 0);
			this.lpQuery.Controls.Add(this.edQuery, 1, 0);
			this.lpQuery.Controls.Add(this.laProjection, 0, 1);
			this.lpQuery.Controls.Add(this.laOrder, 0, 2);
			this.lpQuery.Controls.Add(this.paQueryButtons, 1, 4);
			this.lpQuery.Controls.Add(this.lpLimit, 1, 3);
			this.lpQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpQuery.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
			this.lpQuery.Location = new System.Drawing.Point(0, 0);
			this.lpQuery.MinimumSize = new System.Drawing.Size(0, 161);
			this.lpQuery.Name = "lpQuery";
			this.lpQuery.RowCount = 5;
			this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
			this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.lpQuery.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.lpQuery.Size = new System.Drawing.Size(813, 161);
			this.lpQuery.TabIndex = 1;
			this.lpQuery.SizeChanged += new System.EventHandler(this.lpQuery_SizeChanged);
			// 
			// laLimit
			// 
			this.laLimit.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laLimit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laLimit.Location = new System.Drawing.Point(12, 98);
			this.laLimit.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laLimit.Name = "laLimit";
			this.laLimit.Size = new System.Drawing.Size(68, 17);
			this.laLimit.TabIndex = 16;
			this.laLimit.Text = "Limit";
			// 
			// edOrder
			// 
			this.edOrder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edOrder.SetAutocompleteEnabled(true);
			this.edOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.edOrder.SetAutoRefresh(false);
			this.edOrder.Location = new System.Drawing.Point(105, 67);
			this.edOrder.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
			this.edOrder.Name = "edOrder";
			this.edOrder.SetReadOnly(false);
			this.edOrder.SetEditorText("");
			this.edOrder.Size = new System.Drawing.Size(703, 24);
			this.edOrder.TabIndex = 14;
			// 
			// edProjection
			// 
			this.edProjection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edProjection.SetAutocompleteEnabled(true);
			this.edProjection.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.edProjection.SetAutoRefresh(false);
			this.edProjection.Location = new System.Drawing.Point(105, 36);
			this.edProjection.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
			this.edProjection.Name = "edProjection";
			this.edProjection.SetReadOnly(false);
			this.edProjection.SetEditorText("");
			this.edProjection.Size = new System.Drawing.Size(703, 24);
			this.edProjection.TabIndex = 13;
			// 
			// laQuery
			// 
			this.laQuery.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laQuery.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laQuery.Location = new System.Drawing.Point(12, 5);
			this.laQuery.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laQuery.Name = "laQuery";
			this.laQuery.Size = new System.Drawing.Size(68, 17);
			this.laQuery.TabIndex = 9;
			this.laQuery.Text = "Query";
			// 
			// edQuery
			// 
			this.edQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.edQuery.SetAutocompleteEnabled(true);
			this.edQuery.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.edQuery.SetAutoRefresh(false);
			this.edQuery.Location = new System.Drawing.Point(105, 5);
			this.edQuery.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
			this.edQuery.Name = "edQuery";
			this.edQuery.SetReadOnly(false);
			this.edQuery.SetEditorText("");
			this.edQuery.Size = new System.Drawing.Size(703, 24);
			this.edQuery.TabIndex = 10;
			// 
			// laProjection
			// 
			this.laProjection.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laProjection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laProjection.Location = new System.Drawing.Point(12, 36);
			this.laProjection.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laProjection.Name = "laProjection";
			this.laProjection.Size = new System.Drawing.Size(68, 17);
			this.laProjection.TabIndex = 11;
			this.laProjection.Text = "Projection";
			// 
			// laOrder
			// 
			this.laOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laOrder.Location = new System.Drawing.Point(12, 67);
			this.laOrder.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laOrder.Name = "laOrder";
			this.laOrder.Size = new System.Drawing.Size(68, 17);
			this.laOrder.TabIndex = 12;
			this.laOrder.Text = "Order";
			// 
			// paQueryButtons
			// 
			this.paQueryButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.paQueryButtons.Controls.Add(this.laQueryHint);
			this.paQueryButtons.Controls.Add(this.bRecentQueries);
			this.paQueryButtons.Controls.Add(this.bDiscardQuery);
			this.paQueryButtons.Controls.Add(this.bRequeryData);
			this.paQueryButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paQueryButtons.Location = new System.Drawing.Point(105, 130);
			this.paQueryButtons.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
			this.paQueryButtons.Name = "paQueryButtons";
			this.paQueryButtons.Size = new System.Drawing.Size(705, 28);
			this.paQueryButtons.TabIndex = 16;
			// 
			// laQueryHint
			// 
			this.laQueryHint.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laQueryHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laQueryHint.Location = new System.Drawing.Point(396, 0);
			this.laQueryHint.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laQueryHint.Name = "laQueryHint";
			this.laQueryHint.Size = new System.Drawing.Size(208, 25);
			this.laQueryHint.TabIndex = 20;
			this.laQueryHint.Text = "To apply query click Requery Data";
			// 
			// bRecentQueries
			// 
			this.bRecentQueries.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bRecentQueries.Appearance.Options.UseFont = true;
			this.bRecentQueries.DropDownControl = this.pmRecentQueries;
			this.bRecentQueries.Location = new System.Drawing.Point(246, 0);
			this.bRecentQueries.MenuManager = this.barManager;
			this.bRecentQueries.Name = "bRecentQueries";
			this.bRecentQueries.Size = new System.Drawing.Size(135, 25);
			this.bRecentQueries.TabIndex = 19;
			this.bRecentQueries.Text = "最近查询";
			// 
			// pmRecentQueries
			// 
			this.pmRecentQueries.Manager = this.barManager;
			this.pmRecentQueries.Name = "pmRecentQueries";
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar});
			this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("Indexes", new System.Guid("4729d4fa-00c6-440c-b1a0-59c46627cc1d")),
            new DevExpress.XtraBars.BarManagerCategory("Main", new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9")),
            new DevExpress.XtraBars.BarManagerCategory("Data", new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3"))});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Images = this.ilMain;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbCreateNewIndex,
            this.bbDropIndex,
            this.bbRefresh,
            this.bbDuplicateIndex,
            this.bbExportStatsData,
            this.bbNextPage,
            this.bbRecLimit,
            this.bbExportData,
            this.bbOptions,
            this.bbDuplicateTable,
            this.bbCopyTable,
            this.bbQuery,
            this.bbImportFile,
            this.bbViewIndex,
            this.bbApplyChanges});
			this.barManager.MaxItemId = 24;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemProgressBar1,
            this.repositoryItemMarqueeProgressBar1});
			// 
			// mainBar
			// 
			this.mainBar.BarName = "Main";
			this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			this.mainBar.DockCol = 0;
			this.mainBar.DockRow = 0;
			this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRecLimit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbNextPage),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbQuery),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExportStatsData, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCreateNewIndex, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbViewIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDropIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDuplicateIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExportData, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDuplicateTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCopyTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbImportFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbOptions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbApplyChanges, true)});
			this.mainBar.OptionsBar.AllowQuickCustomization = false;
			this.mainBar.OptionsBar.DisableClose = true;
			this.mainBar.OptionsBar.DisableCustomization = true;
			this.mainBar.OptionsBar.DrawDragBorder = false;
			this.mainBar.OptionsBar.UseWholeRow = true;
			this.mainBar.Text = "Main";
			// 
			// bbRecLimit
			// 
			this.bbRecLimit.Caption = "Limit";
			this.bbRecLimit.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
			this.bbRecLimit.Edit = this.repositoryItemSpinEdit1;
			this.bbRecLimit.Id = 11;
			this.bbRecLimit.Name = "bbRecLimit";
			this.bbRecLimit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
			this.bbRecLimit.Width = 77;
			// 
			// repositoryItemSpinEdit1
			// 
			this.repositoryItemSpinEdit1.AutoHeight = false;
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemSpinEdit1.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.IsFloatValue = false;
			this.repositoryItemSpinEdit1.Mask.EditMask = "D";
			this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// bbNextPage
			// 
			this.bbNextPage.Caption = "下一页";
			this.bbNextPage.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
			this.bbNextPage.Id = 10;
			this.bbNextPage.ImageIndex = 10;
			this.bbNextPage.Name = "bbNextPage";
			// 
			// bbQuery
			// 
			this.bbQuery.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbQuery.Caption = "Query";
			this.bbQuery.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
			this.bbQuery.Id = 16;
			this.bbQuery.ImageIndex = 14;
			this.bbQuery.Name = "bbQuery";
			this.bbQuery.ItemClick += new ItemClickEventHandler(this.bbQuery_ItemClick);
			// 
			// bbRefresh
			// 
			this.bbRefresh.Caption = "重载数据";
			this.bbRefresh.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
			this.bbRefresh.Hint = "刷新数据";
			this.bbRefresh.Id = 3;
			this.bbRefresh.ImageIndex = 4;
			this.bbRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5)));
			this.bbRefresh.Name = "bbRefresh";
			// 
			// bbExportStatsData
			// 
			this.bbExportStatsData.Caption = "导出数据";
			this.bbExportStatsData.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
			this.bbExportStatsData.Id = 7;
			this.bbExportStatsData.ImageIndex = 5;
			this.bbExportStatsData.Name = "bbExportStatsData";
			this.bbExportStatsData.ItemClick += new ItemClickEventHandler(this.bbExportStatsData_ItemClick);
			// 
			// bbCreateNewIndex
			// 
			this.bbCreateNewIndex.Caption = "创建索引 (Ctrl+Ins)";
			this.bbCreateNewIndex.CategoryGuid = new System.Guid("4729d4fa-00c6-440c-b1a0-59c46627cc1d");
			this.bbCreateNewIndex.Id = 1;
			this.bbCreateNewIndex.ImageIndex = 3;
			this.bbCreateNewIndex.Name = "bbCreateNewIndex";
			// 
			// bbViewIndex
			// 
			this.bbViewIndex.Caption = "查看索引属性";
			this.bbViewIndex.CategoryGuid = new System.Guid("4729d4fa-00c6-440c-b1a0-59c46627cc1d");
			this.bbViewIndex.Id = 18;
			this.bbViewIndex.ImageIndex = 0;
			this.bbViewIndex.Name = "bbViewIndex";
			// 
			// bbDropIndex
			// 
			this.bbDropIndex.Caption = "删除索引 (Ctrl+Del)";
			this.bbDropIndex.CategoryGuid = new System.Guid("4729d4fa-00c6-440c-b1a0-59c46627cc1d");
			this.bbDropIndex.Id = 2;
			this.bbDropIndex.ImageIndex = 1;
			this.bbDropIndex.Name = "bbDropIndex";
			// 
			// bbDuplicateIndex
			// 
			this.bbDuplicateIndex.Caption = "复制索引";
			this.bbDuplicateIndex.CategoryGuid = new System.Guid("4729d4fa-00c6-440c-b1a0-59c46627cc1d");
			this.bbDuplicateIndex.Id = 6;
			this.bbDuplicateIndex.ImageIndex = 6;
			this.bbDuplicateIndex.Name = "bbDuplicateIndex";
			// 
			// bbExportData
			// 
			this.bbExportData.Caption = "导出数据";
			this.bbExportData.CategoryGuid = new System.Guid("c978d42a-2bd9-4001-8ef6-c85cea3be0c3");
			this.bbExportData.Id = 12;
			this.bbExportData.ImageIndex = 7;
			this.bbExportData.Name = "bbExportData";
			// 
			// bbDuplicateTable
			// 
			this.bbDuplicateTable.Caption = "复制一份集合";
			this.bbDuplicateTable.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
			this.bbDuplicateTable.Id = 14;
			this.bbDuplicateTable.ImageIndex = 13;
			this.bbDuplicateTable.Name = "bbDuplicateTable";
			// 
			// bbCopyTable
			// 
			this.bbCopyTable.Caption = "将集合复制到另一个数据库";
			this.bbCopyTable.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
			this.bbCopyTable.Id = 15;
			this.bbCopyTable.ImageIndex = 12;
			this.bbCopyTable.Name = "bbCopyTable";
			// 
			// bbImportFile
			// 
			this.bbImportFile.Caption = "从CSV或JSON文件导入数据";
			this.bbImportFile.Id = 17;
			this.bbImportFile.ImageIndex = 17;
			this.bbImportFile.Name = "bbImportFile";
			// 
			// bbOptions
			// 
			this.bbOptions.Caption = "显示集合编辑器选项";
			this.bbOptions.CategoryGuid = new System.Guid("0cda746b-4ddc-4fd9-8c49-c03219286ec9");
			this.bbOptions.Id = 13;
			this.bbOptions.ImageIndex = 11;
			this.bbOptions.Name = "bbOptions";
			// 
			// bbApplyChanges
			// 
			this.bbApplyChanges.Caption = "应用更改";
			this.bbApplyChanges.Id = 19;
			this.bbApplyChanges.ImageIndex = 8;
			this.bbApplyChanges.Name = "bbApplyChanges";
			this.bbApplyChanges.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(821, 26);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 584);
			this.barDockControlBottom.Size = new System.Drawing.Size(821, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 558);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(821, 26);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 558);
			// 
			// ilMain
			// 
			this.ilMain.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilMain.ImageStream")));
			this.ilMain.Images.SetKeyName(0, "table_index.png");
			this.ilMain.Images.SetKeyName(1, "table_index_delete.png");
			this.ilMain.Images.SetKeyName(2, "table_index_edit.png");
			this.ilMain.Images.SetKeyName(3, "table_index_add.png");
			this.ilMain.Images.SetKeyName(4, "arrow_refresh.png");
			this.ilMain.Images.SetKeyName(5, "table_save.png");
			this.ilMain.Images.SetKeyName(6, "table_index_duplicate.png");
			this.ilMain.Images.SetKeyName(7, "export_table_data.png");
			this.ilMain.Images.SetKeyName(8, "ApplyChanges.png");
			this.ilMain.Images.SetKeyName(9, "CancelChanges.png");
			this.ilMain.Images.SetKeyName(10, "NextDataPage.png");
			this.ilMain.Images.SetKeyName(11, "options2.png");
			this.ilMain.Images.SetKeyName(12, "CopyTable.png");
			this.ilMain.Images.SetKeyName(13, "duplicatetable.png");
			this.ilMain.Images.SetKeyName(14, "filter.png");
			this.ilMain.Images.SetKeyName(15, "CancelChanges.png");
			this.ilMain.Images.SetKeyName(16, "Execute.png");
			this.ilMain.Images.SetKeyName(17, "import_file.png");
			this.ilMain.Images.SetKeyName(18, "success.png");
			this.ilMain.Images.SetKeyName(19, "error_small.png");
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// repositoryItemProgressBar1
			// 
			this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
			// 
			// repositoryItemMarqueeProgressBar1
			// 
			this.repositoryItemMarqueeProgressBar1.AutoHeight = true;
			this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
			// 
			// bDiscardQuery
			// 
			this.bDiscardQuery.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bDiscardQuery.Appearance.Options.UseFont = true;
			this.bDiscardQuery.ImageIndex = 15;
			this.bDiscardQuery.ImageList = this.ilMain;
			this.bDiscardQuery.Location = new System.Drawing.Point(123, 0);
			this.bDiscardQuery.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.bDiscardQuery.Name = "bDiscardQuery";
			this.bDiscardQuery.Size = new System.Drawing.Size(115, 25);
			this.bDiscardQuery.TabIndex = 17;
			this.bDiscardQuery.Text = "丢弃查询";
			this.bDiscardQuery.ToolTip = "丢弃该集合的查询和加载文档";
			// 
			// bRequeryData
			// 
			this.bRequeryData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bRequeryData.Appearance.Options.UseFont = true;
			this.bRequeryData.ImageIndex = 16;
			this.bRequeryData.ImageList = this.ilMain;
			this.bRequeryData.Location = new System.Drawing.Point(0, 0);
			this.bRequeryData.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
			this.bRequeryData.Name = "bRequeryData";
			this.bRequeryData.Size = new System.Drawing.Size(115, 25);
			this.bRequeryData.TabIndex = 16;
			this.bRequeryData.Text = "查询数据";
			this.bRequeryData.ToolTip = "使用查询参数的请求文档";
			// 
			// lpLimit
			// 
			this.lpLimit.ColumnCount = 4;
			this.lpLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.lpLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.lpLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.lpLimit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 413F));
			this.lpLimit.Controls.Add(this.laSkip, 1, 0);
			this.lpLimit.Controls.Add(this.edFilterLimit, 0, 0);
			this.lpLimit.Controls.Add(this.edFilterSkip, 2, 0);
			this.lpLimit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpLimit.Location = new System.Drawing.Point(100, 93);
			this.lpLimit.Margin = new System.Windows.Forms.Padding(0);
			this.lpLimit.Name = "lpLimit";
			this.lpLimit.RowCount = 1;
			this.lpLimit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.lpLimit.Size = new System.Drawing.Size(713, 32);
			this.lpLimit.TabIndex = 17;
			// 
			// laSkip
			// 
			this.laSkip.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laSkip.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.laSkip.Location = new System.Drawing.Point(112, 5);
			this.laSkip.Margin = new System.Windows.Forms.Padding(12, 5, 5, 5);
			this.laSkip.Name = "laSkip";
			this.laSkip.Size = new System.Drawing.Size(68, 17);
			this.laSkip.TabIndex = 17;
			this.laSkip.Text = "Skip";
			// 
			// edFilterLimit
			// 
			this.edFilterLimit.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.edFilterLimit.Location = new System.Drawing.Point(5, 5);
			this.edFilterLimit.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
			this.edFilterLimit.MenuManager = this.barManager;
			this.edFilterLimit.Name = "edFilterLimit";
			this.edFilterLimit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edFilterLimit.Properties.Appearance.Options.UseFont = true;
			this.edFilterLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edFilterLimit.Properties.IsFloatValue = false;
			this.edFilterLimit.Properties.Mask.EditMask = "N00";
			this.edFilterLimit.Properties.MaxLength = 100000000;
			this.edFilterLimit.Properties.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
			this.edFilterLimit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.edFilterLimit.Size = new System.Drawing.Size(90, 25);
			this.edFilterLimit.TabIndex = 0;
			// 
			// edFilterSkip
			// 
			this.edFilterSkip.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.edFilterSkip.Location = new System.Drawing.Point(205, 5);
			this.edFilterSkip.Margin = new System.Windows.Forms.Padding(5, 5, 5, 2);
			this.edFilterSkip.MenuManager = this.barManager;
			this.edFilterSkip.Name = "edFilterSkip";
			this.edFilterSkip.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edFilterSkip.Properties.Appearance.Options.UseFont = true;
			this.edFilterSkip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edFilterSkip.Properties.IsFloatValue = false;
			this.edFilterSkip.Properties.Mask.EditMask = "N00";
			this.edFilterSkip.Properties.MaxValue = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
			this.edFilterSkip.Size = new System.Drawing.Size(90, 25);
			this.edFilterSkip.TabIndex = 1;
			// 
			// paWait
			// 
			this.paWait.Controls.Add(this.bCancelLoadingData);
			this.paWait.Controls.Add(this.laLoadingData);
			this.paWait.Location = new System.Drawing.Point(20, 20);
			this.paWait.Name = "paWait";
			this.paWait.Size = new System.Drawing.Size(398, 85);
			this.paWait.TabIndex = 15;
			// 
			// bCancelLoadingData
			// 
			this.bCancelLoadingData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bCancelLoadingData.Appearance.Options.UseFont = true;
			this.bCancelLoadingData.Location = new System.Drawing.Point(162, 43);
			this.bCancelLoadingData.Name = "bCancelLoadingData";
			this.bCancelLoadingData.Size = new System.Drawing.Size(75, 25);
			this.bCancelLoadingData.TabIndex = 19;
			this.bCancelLoadingData.Text = "Cancel";
			// 
			// laLoadingData
			// 
			this.laLoadingData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.laLoadingData.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.laLoadingData.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.laLoadingData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.laLoadingData.Location = new System.Drawing.Point(5, 17);
			this.laLoadingData.Name = "laLoadingData";
			this.laLoadingData.Size = new System.Drawing.Size(388, 16);
			this.laLoadingData.TabIndex = 18;
			this.laLoadingData.Text = "Loading data...";
			// 
			// tpStats
			// 
			this.tpStats.Name = "tpStats";
			this.tpStats.Size = new System.Drawing.Size(453, 312);
			this.tpStats.Text = "状态";
			// 
			// tlIndexes
			// 
			this.tlIndexes.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10F);
			this.tlIndexes.Appearance.HeaderPanel.Options.UseFont = true;
			this.tlIndexes.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
			this.tlIndexes.Appearance.Row.Options.UseFont = true;
			this.tlIndexes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlIndexesName,
            this.tlIndexesKeys,
            this.tlIndexesType,
            this.tlIndexesUnique,
            this.tlIndexesSparse,
            this.tlIndexesVersion});
			this.tlIndexes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlIndexes.Location = new System.Drawing.Point(0, 0);
			this.tlIndexes.Name = "tlIndexes";
			this.tlIndexes.OptionsBehavior.Editable = false;
			this.tlIndexes.OptionsLayout.AddNewColumns = false;
			this.tlIndexes.OptionsView.ShowRoot = false;
			this.tlIndexes.Size = new System.Drawing.Size(779, 295);
			this.tlIndexes.StateImageList = this.ilIndexes;
			this.tlIndexes.TabIndex = 3;
			this.tlIndexes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlIndexes_FocusedNodeChanged);
			this.tlIndexes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tlIndexes_KeyDown);
			this.tlIndexes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tlIndexes_MouseDoubleClick);
			// 
			// tlIndexesName
			// 
			this.tlIndexesName.Caption = "Name";
			this.tlIndexesName.FieldName = "Name";
			this.tlIndexesName.MinWidth = 33;
			this.tlIndexesName.Name = "tlIndexesName";
			this.tlIndexesName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.tlIndexesName.Visible = true;
			this.tlIndexesName.VisibleIndex = 0;
			this.tlIndexesName.Width = 222;
			// 
			// tlIndexesKeys
			// 
			this.tlIndexesKeys.Caption = "Keys";
			this.tlIndexesKeys.FieldName = "Keys";
			this.tlIndexesKeys.Name = "tlIndexesKeys";
			this.tlIndexesKeys.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.tlIndexesKeys.Visible = true;
			this.tlIndexesKeys.VisibleIndex = 1;
			this.tlIndexesKeys.Width = 234;
			// 
			// tlIndexesType
			// 
			this.tlIndexesType.Caption = "Type";
			this.tlIndexesType.FieldName = "IndexType";
			this.tlIndexesType.Name = "tlIndexesType";
			this.tlIndexesType.OptionsColumn.AllowSize = false;
			this.tlIndexesType.OptionsColumn.FixedWidth = true;
			this.tlIndexesType.Visible = true;
			this.tlIndexesType.VisibleIndex = 2;
			this.tlIndexesType.Width = 90;
			// 
			// tlIndexesUnique
			// 
			this.tlIndexesUnique.Caption = "Unique";
			this.tlIndexesUnique.FieldName = "Unique";
			this.tlIndexesUnique.MinWidth = 40;
			this.tlIndexesUnique.Name = "tlIndexesUnique";
			this.tlIndexesUnique.OptionsColumn.AllowSize = false;
			this.tlIndexesUnique.OptionsColumn.FixedWidth = true;
			this.tlIndexesUnique.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
			this.tlIndexesUnique.Visible = true;
			this.tlIndexesUnique.VisibleIndex = 3;
			this.tlIndexesUnique.Width = 60;
			// 
			// tlIndexesSparse
			// 
			this.tlIndexesSparse.Caption = "Sparse";
			this.tlIndexesSparse.FieldName = "Sparse";
			this.tlIndexesSparse.MinWidth = 40;
			this.tlIndexesSparse.Name = "tlIndexesSparse";
			this.tlIndexesSparse.OptionsColumn.AllowSize = false;
			this.tlIndexesSparse.OptionsColumn.FixedWidth = true;
			this.tlIndexesSparse.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
			this.tlIndexesSparse.Visible = true;
			this.tlIndexesSparse.VisibleIndex = 4;
			this.tlIndexesSparse.Width = 60;
			// 
			// tlIndexesVersion
			// 
			this.tlIndexesVersion.AppearanceCell.Options.UseTextOptions = true;
			this.tlIndexesVersion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tlIndexesVersion.Caption = "Version";
			this.tlIndexesVersion.FieldName = "Version";
			this.tlIndexesVersion.MinWidth = 40;
			this.tlIndexesVersion.Name = "tlIndexesVersion";
			this.tlIndexesVersion.OptionsColumn.AllowSize = false;
			this.tlIndexesVersion.OptionsColumn.FixedWidth = true;
			this.tlIndexesVersion.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
			this.tlIndexesVersion.Visible = true;
			this.tlIndexesVersion.VisibleIndex = 5;
			this.tlIndexesVersion.Width = 60;
			// 
			// ilIndexes
			// 
			this.ilIndexes.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ilIndexes.ImageStream")));
			this.ilIndexes.Images.SetKeyName(0, "table_index.png");
			this.ilIndexes.Images.SetKeyName(1, "time.png");
			this.ilIndexes.Images.SetKeyName(2, "cancel.png");
			// 
			// pmIndex
			// 
			this.pmIndex.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCreateNewIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbViewIndex, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDropIndex),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDuplicateIndex)});
			this.pmIndex.Manager = this.barManager;
			this.pmIndex.Name = "pmIndex";
			// 
			// paProperties
			// 
			this.paProperties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.paProperties.Appearance.BackColor2 = System.Drawing.SystemColors.Control;
			this.paProperties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.paProperties.Appearance.Options.UseBackColor = true;
			this.paProperties.Appearance.Options.UseFont = true;
			this.paProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.paProperties.Controls.Add(this.tcProperties);
			this.paProperties.Controls.Add(this.bRenameTable);
			this.paProperties.Controls.Add(this.edName);
			this.paProperties.Controls.Add(this.laName);
			this.paProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paProperties.Location = new System.Drawing.Point(0, 0);
			this.paProperties.Name = "paProperties";
			this.paProperties.Size = new System.Drawing.Size(813, 527);
			this.paProperties.TabIndex = 4;
			// 
			// tcProperties
			// 
			this.tcProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tcProperties.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.tcProperties.Appearance.Options.UseBackColor = true;
			this.tcProperties.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 10F);
			this.tcProperties.AppearancePage.Header.Options.UseFont = true;
			this.tcProperties.Location = new System.Drawing.Point(12, 52);
			this.tcProperties.Name = "tcProperties";
			this.tcProperties.PaintStyleName = "WindowsXP";
			this.tcProperties.SelectedTabPage = this.tpIndexes;
			this.tcProperties.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
			this.tcProperties.Size = new System.Drawing.Size(787, 326);
			this.tcProperties.TabIndex = 21;
			this.tcProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpIndexes,
            this.tpValidator,
            this.tpCollation});
			// 
			// tpIndexes
			// 
			this.tpIndexes.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpIndexes.Appearance.PageClient.Options.UseBackColor = true;
			this.tpIndexes.Controls.Add(this.tlIndexes);
			this.tpIndexes.Name = "tpIndexes";
			this.tpIndexes.Size = new System.Drawing.Size(779, 295);
			this.tpIndexes.Text = "索引";
			// 
			// tpValidator
			// 
			this.tpValidator.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpValidator.Appearance.PageClient.Options.UseBackColor = true;
			this.tpValidator.Controls.Add(this.edValidationAction);
			this.tpValidator.Controls.Add(this.laValidationAction);
			this.tpValidator.Controls.Add(this.edValidationLevel);
			this.tpValidator.Controls.Add(this.laValidationLevel);
			this.tpValidator.Controls.Add(this.edValidator);
			this.tpValidator.Controls.Add(this.laValidator);
			this.tpValidator.Name = "tpValidator";
			this.tpValidator.Size = new System.Drawing.Size(419, 295);
			this.tpValidator.Text = "文档验证器";
			// 
			// edValidationAction
			// 
			this.edValidationAction.EditValue = "";
			this.edValidationAction.Location = new System.Drawing.Point(134, 259);
			this.edValidationAction.Margin = new System.Windows.Forms.Padding(4);
			this.edValidationAction.Name = "edValidationAction";
			this.edValidationAction.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationAction.Properties.Appearance.Options.UseFont = true;
			this.edValidationAction.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationAction.Properties.AppearanceDropDown.Options.UseFont = true;
			this.edValidationAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.edValidationAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.edValidationAction.Size = new System.Drawing.Size(215, 25);
			this.edValidationAction.TabIndex = 26;
			// 
			// laValidationAction
			// 
			this.laValidationAction.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laValidationAction.Location = new System.Drawing.Point(12, 263);
			this.laValidationAction.Name = "laValidationAction";
			this.laValidationAction.Size = new System.Drawing.Size(94, 16);
			this.laValidationAction.TabIndex = 25;
			this.laValidationAction.Text = "验证动作";
			// 
			// edValidationLevel
			// 
			this.edValidationLevel.EditValue = "";
			this.edValidationLevel.Location = new System.Drawing.Point(134, 226);
			this.edValidationLevel.Margin = new System.Windows.Forms.Padding(4);
			this.edValidationLevel.Name = "edValidationLevel";
			this.edValidationLevel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationLevel.Properties.Appearance.Options.UseFont = true;
			this.edValidationLevel.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edValidationLevel.Properties.AppearanceDropDown.Options.UseFont = true;
			this.edValidationLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.edValidationLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.edValidationLevel.Size = new System.Drawing.Size(215, 25);
			this.edValidationLevel.TabIndex = 24;
			// 
			// laValidationLevel
			// 
			this.laValidationLevel.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laValidationLevel.Location = new System.Drawing.Point(12, 230);
			this.laValidationLevel.Name = "laValidationLevel";
			this.laValidationLevel.Size = new System.Drawing.Size(86, 16);
			this.laValidationLevel.TabIndex = 23;
			this.laValidationLevel.Text = "验证等级";
			// 
			// edValidator
			// 
			this.edValidator.SetAutocompleteEnabled(true);
			this.edValidator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.edValidator.SetAutoRefresh(true);
			this.edValidator.Location = new System.Drawing.Point(134, 15);
			this.edValidator.Margin = new System.Windows.Forms.Padding(4);
			this.edValidator.Name = "edValidator";
			this.edValidator.SetReadOnly(false);
			this.edValidator.SetEditorText("");
			this.edValidator.Size = new System.Drawing.Size(608, 203);
			this.edValidator.TabIndex = 22;
			// 
			// laValidator
			// 
			this.laValidator.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laValidator.Location = new System.Drawing.Point(12, 15);
			this.laValidator.Name = "laValidator";
			this.laValidator.Size = new System.Drawing.Size(51, 16);
			this.laValidator.TabIndex = 21;
			this.laValidator.Text = "验证器";
			// 
			// tpCollation
			// 
			this.tpCollation.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpCollation.Appearance.PageClient.Options.UseBackColor = true;
			this.tpCollation.Name = "tpCollation";
			this.tpCollation.Size = new System.Drawing.Size(419, 295);
			this.tpCollation.Text = "集合";
			// 
			// bRenameTable
			// 
			this.bRenameTable.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.bRenameTable.Appearance.Options.UseFont = true;
			this.bRenameTable.Location = new System.Drawing.Point(476, 9);
			this.bRenameTable.Name = "bRenameTable";
			this.bRenameTable.Size = new System.Drawing.Size(75, 25);
			this.bRenameTable.TabIndex = 2;
			this.bRenameTable.Text = "重命名";
			// 
			// edName
			// 
			this.edName.Location = new System.Drawing.Point(68, 9);
			this.edName.Name = "edName";
			this.edName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.edName.Properties.Appearance.Options.UseFont = true;
			this.edName.Size = new System.Drawing.Size(402, 25);
			this.edName.TabIndex = 1;
			// 
			// laName
			// 
			this.laName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
			this.laName.Location = new System.Drawing.Point(12, 13);
			this.laName.Name = "laName";
			this.laName.Size = new System.Drawing.Size(33, 16);
			this.laName.TabIndex = 0;
			this.laName.Text = "Name";
			// 
			// tpValidation
			// 
			this.tpValidation.Appearance.PageClient.BackColor = System.Drawing.SystemColors.Control;
			this.tpValidation.Appearance.PageClient.Options.UseBackColor = true;
			this.tpValidation.Name = "tpValidation";
			this.tpValidation.Size = new System.Drawing.Size(453, 312);
			this.tpValidation.Text = "验证器";
			// 
			// TableEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.Name = "TableEditorForm";
			this.Size = new System.Drawing.Size(821, 584);
			this.SizeChanged += new System.EventHandler(this.TableEditorForm_SizeChanged);
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.tcMain, 0);
			((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
			this.tcMain.ResumeLayout(false);
			this.tpProperties.ResumeLayout(false);
			this.tpData.ResumeLayout(false);
			this.paQueryData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paData)).EndInit();
			this.paData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paDataError)).EndInit();
			this.paDataError.ResumeLayout(false);
			this.paDataError.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbDataError)).EndInit();
			this.lpQuery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.paQueryButtons)).EndInit();
			this.paQueryButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pmRecentQueries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
			this.lpLimit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edFilterLimit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edFilterSkip.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paWait)).EndInit();
			this.paWait.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tlIndexes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ilIndexes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paProperties)).EndInit();
			this.paProperties.ResumeLayout(false);
			this.paProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcProperties)).EndInit();
			this.tcProperties.ResumeLayout(false);
			this.tpIndexes.ResumeLayout(false);
			this.tpValidator.ResumeLayout(false);
			this.tpValidator.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edValidationAction.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edValidationLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edName.Properties)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
