/*
 * Keeps an import service in step with page metadata: each time the metadata invokes its handler,
 * the metadata's name and one settings object per metadata item go to LoadNodes.
 */
using System;
using System.Linq;

namespace RalviDex
{
	internal sealed class ColumnSync
	{
		private readonly IPageMetadata metadata;

		private readonly IImportService importService;

		public ColumnSync(IPageMetadata pageMetadata, IImportService service)
		{
			if (pageMetadata == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399658423));
			}
			if (service == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399658404));
			}
			metadata = pageMetadata;
			metadata.AddHandler(Reload);
			importService = service;
		}

		private void Reload()
		{
			// The query is deferred, so the items are read only when LoadNodes enumerates it.
			importService.LoadNodes(metadata.GetName(), from target in metadata.GetItems()
			select CreateSettings(target));
		}

		private ConnectionSettings4 CreateSettings(ConnectionTarget target)
		{
			return new ConnectionSettings4(target.GetServerName(), target.GetDatabaseName(), target.GetUserName());
		}
	}
}
