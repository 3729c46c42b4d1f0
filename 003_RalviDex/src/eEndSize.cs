/// <summary>
/// Three end sizes numbered 0 to 2, running from Small to Large.
/// </summary>
internal enum eEndSize
{
    Small = 0,
    Medium = 1,
    Large = 2,
}
