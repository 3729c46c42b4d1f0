// Moved from Handlers2.cs: its CopyJob parameter type is not written yet, and only CollectionCopier uses it.
internal delegate void JobRequestHandler(CollectionCopier collectionCopier, out CopyJob copyJob);
