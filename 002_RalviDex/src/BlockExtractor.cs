/// <summary>
/// Cuts the first balanced block out of a source text
/// </summary>
internal sealed class BlockExtractor
{
  private NamedItem3[]        mTokens;
  private int                 mIndex;

  public BlockExtractor()
  {
  }


  public string               ExtractBlock(string aText)
  {
    Tokenize(aText);
    // Depth starts at -1 so the loop runs until the first opening token sets it to 1, and it stops
    // as soon as depth returns to 0.
    int         vDepth      = -1;
    NamedItem3  vStart      = null;
    NamedItem3  vEnd        = null;

    while (vDepth != 0 && MoveNext())
    {
      // TextTag and NotificationException tokens count as filler and are skipped both inside and
      // after the block.
      if (Current() is TextTag || Current() is NotificationException)
        continue;
      if (vStart == null)
      {
        if (!(Current() is DefaultDialog))
          throw new UnexpectedTokenException2(Current());
        vStart      = Current();
        vDepth      = 1;
      }
      else if (Current() is DefaultDialog)
        vDepth++;
      else if (Current() is StandardStringSource)
      {
        vDepth--;
        if (vDepth == 0)
          vEnd      = Current();
      }
    }

    // Only filler may follow the block
    while (MoveNext())
    {
      if (!(Current() is TextTag) && !(Current() is NotificationException))
        throw new UnexpectedTokenException2(Current());
    }

    // Empty or filler-only text ends with no opening token. Text whose openings are never all
    // closed reaches the end with no closing token.
    if (vStart == null)
      throw new OperationException2();
    if (vEnd == null)
      throw new MissingConfigurationException();
    // Spans from the opening token's position through the end of the closing token. For example,
    // an opening at 2 and a closing at 10 with length 1 gives Substring(2, 9).
    return aText.Substring(vStart.GetOwner().GetFirst(), vEnd.GetOwner().GetFirst() - vStart.GetOwner().GetFirst() + vEnd.GetName().Length);
  }


  private void                Tokenize(string aText)
  {
    var         vScanner    = new MatchScanner(new MatchRule2[] { new QuotedStringRule(), new NumberTokenizer(), new RegexRule(), new LinePatternHandler(), new PatternRule2(), new RegexTokenizer() });
    // Starting at -1 lets the first MoveNext land on index 0. Current returns null once the index
    // passes the end.
    mIndex                  = -1;
    mTokens                 = vScanner.ScanMatches(aText, false);
  }


  private bool                MoveNext()
  {
    mIndex++;
    return mIndex < mTokens.Length;
  }


  private NamedItem3          Current()
  {
    if (mIndex >= mTokens.Length)
      return null;
    return mTokens[mIndex];
  }
}
