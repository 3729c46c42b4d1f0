/// <summary>
/// Callback signature that receives a single IWidget and returns nothing.
/// </summary>
internal delegate void ItemHandler4(IWidget view);
