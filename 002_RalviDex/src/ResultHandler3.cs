/// <summary>
/// Generic callback receiving an IValueHolder4 parameterized by the Tlist type argument.
/// </summary>
internal delegate void ResultHandler3<Tlist>(IValueHolder4<Tlist> existingList);
