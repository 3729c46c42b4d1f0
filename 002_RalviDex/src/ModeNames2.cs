/*
 * Converts DisplayMode values to label text and back, in two pairs. ToLabel and ToShortLabel give
 * fixed text for each mode and throw for undefined values. The parse methods lower-case the input
 * and compare it with each label's lower-case form, so matching ignores case. Auto maps to empty
 * text, and text that matches no label parses as Local.
 */
using System;

internal static class ModeNames2
{
   internal static string ToLabel(DisplayMode mode)
   {
      switch (mode)
      {
         // Empty text stands for Auto and parses back to Auto.
         case DisplayMode.Auto:
            return string.Empty;
         case DisplayMode.Local:
            return "Local";
         case DisplayMode.Talnelio:
            return "Talnelio";
         case DisplayMode.MongoDBX509:
            return "MongoDBX509";
         case DisplayMode.MongoDBCR:
            return "MongoDBCR";
         case DisplayMode.ScramSha1:
            return "ScramSha1";
         default:
            // Thrown for values outside the six named modes, such as an integer cast to
            // DisplayMode.
            throw new ArgumentOutOfRangeException("mode");
      }
   }

   internal static DisplayMode ParseLabel(string label)
   {
      // A null label throws here, before any comparison. Example: "ScramSha1" becomes "scramsha1"
      // and returns ScramSha1.
      string text = label.ToLowerInvariant();
      if (text != null)
      {
         if (!(text == ""))
         {
            if (!(text == "local"))
            {
               if (!(text == "talnelio"))
               {
                  if (!(text == "mongodbx509"))
                  {
                     if (!(text == "mongodbcr"))
                     {
                        if (text == "scramsha1")
                        {
                           return DisplayMode.ScramSha1;
                        }
                     }
                     else
                     {
                        return DisplayMode.MongoDBCR;
                     }
                  }
                  else
                  {
                     return DisplayMode.MongoDBX509;
                  }
               }
               else
               {
                  return DisplayMode.Talnelio;
               }
            }
            else
            {
               return DisplayMode.Local;
            }
         }
         else
         {
            return DisplayMode.Auto;
         }
      }
      // Reached for any text that matches no label, including text that differs from a label only
      // by spaces, so " local" and "Plain" both give Local.
      return DisplayMode.Local;
   }

   /// <summary>
   /// Same as ToLabel, except that Talnelio is written in upper case.
   /// </summary>
   internal static string ToShortLabel(DisplayMode mode)
   {
      switch (mode)
      {
         case DisplayMode.Auto:
            return string.Empty;
         case DisplayMode.Local:
            return "Local";
         case DisplayMode.Talnelio:
            return "TALNELIO";
         case DisplayMode.MongoDBX509:
            return "MongoDBX509";
         case DisplayMode.MongoDBCR:
            return "MongoDBCR";
         case DisplayMode.ScramSha1:
            return "ScramSha1";
         default:
            // Thrown for values outside the six named modes, as in ToLabel.
            throw new ArgumentOutOfRangeException("mode");
      }
   }

   /// <summary>
   /// Lower-casing first lets "TALNELIO" from ToShortLabel parse back to Talnelio.
   /// </summary>
   internal static DisplayMode ParseShortLabel(string label)
   {
      // Both parse methods lower-case their input, so each one accepts the other's labels too:
      // "Talnelio" and "TALNELIO" both give Talnelio.
      string text = label.ToLowerInvariant();
      if (text != null)
      {
         if (!(text == ""))
         {
            if (!(text == "local"))
            {
               if (!(text == "talnelio"))
               {
                  if (!(text == "mongodbx509"))
                  {
                     if (!(text == "mongodbcr"))
                     {
                        if (text == "scramsha1")
                        {
                           return DisplayMode.ScramSha1;
                        }
                     }
                     else
                     {
                        return DisplayMode.MongoDBCR;
                     }
                  }
                  else
                  {
                     return DisplayMode.MongoDBX509;
                  }
               }
               else
               {
                  return DisplayMode.Talnelio;
               }
            }
            else
            {
               return DisplayMode.Local;
            }
         }
         else
         {
            return DisplayMode.Auto;
         }
      }
      // The fallback matches ParseLabel: unmatched text gives Local.
      return DisplayMode.Local;
   }
}
