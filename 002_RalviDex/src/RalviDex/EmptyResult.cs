/*
 * A NamedItem3 whose name comes from a fixed looked-up string.
 */
namespace RalviDex
{
	internal sealed class EmptyResult : NamedItem3
	{
		public EmptyResult()
			: base(StringLookup.GetString(-1399676864))
		{
		}
	}
}
