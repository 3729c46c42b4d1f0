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
	}
}
