/// <summary>Makes the tree item for one source entry (ItemCollection2/ItemCollection5 Synchronize).</summary>
public delegate T ItemFactory<T, U>(U source);
