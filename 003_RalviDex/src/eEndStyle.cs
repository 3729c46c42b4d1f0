/// <summary>
/// Six end styles numbered 0 to 5, with None as zero.
/// </summary>
internal enum eEndStyle
{
    None = 0,
    Triangle = 1,
    Stealth = 2,
    Diamond = 3,
    Oval = 4,
    Arrow = 5,
}
