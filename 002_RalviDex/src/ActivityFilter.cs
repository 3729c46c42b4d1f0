/// <summary>
/// Transforms each message node by passing it to ElementHelpers.AsElementNode and returning that
/// result as is.
/// </summary>
internal sealed class ActivityFilter : MessageTransformerBase
{
   public ActivityFilter(IConverterRegistry registry, IDocumentTree tree) : base(registry, tree)
   {
   }

   protected override INodeBase TransformMessage(INodeBase node)
   {
      return ElementHelpers.AsElementNode(node);
   }
}
