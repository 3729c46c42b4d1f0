using System;

namespace RalviDex
{
	internal sealed class PaHolder : IRenameable2
	{
		private readonly IConverterRegistry converters;

		/// <summary>
		/// Throws at construction, so the registry field is never null afterwards.
		/// </summary>
		public PaHolder(IConverterRegistry registry)
		{
			if (registry == null)
			{
				throw new ArgumentNullException(StringLookup.GetString(-1399426202));
			}
			converters = registry;
		}

		/// <summary>
		/// Shows the not-in-this-edition notice with the given text; the presenter is resolved on each
		/// call.
		/// </summary>
		public void Rename(string name)
		{
			((IHandlePair<IPageCommands, ILogWriter3>)converters.Resolve<IBindingPresenter>()).GetFirst().AppendStatus(name);
		}
	}
}
