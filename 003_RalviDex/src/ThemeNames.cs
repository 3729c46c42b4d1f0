  /// <summary>
  /// Fixed theme display names exposed as methods.
  /// </summary>
  internal static class ThemeNames
  {
    public static string NormalTheme()
    {
      return "Normal";
    }

    public static string BlackTheme()
    {
      return "Black";
    }

    public static string BlueTheme()
    {
      return "Blue";
    }

    public static string CaramelTheme()
    {
      return "Caramel";
    }

    public static string MoneyTwinsTheme()
    {
      return "Money Twins";
    }

    /// <summary>
    /// Builds a new five-element array on every call, in a fixed order, so a caller can change its
    /// copy without affecting others.
    /// </summary>
    public static string[] All()
    {
      return new string[5]{ NormalTheme(), BlackTheme(), BlueTheme(), CaramelTheme(), MoneyTwinsTheme() };
    }
  }
