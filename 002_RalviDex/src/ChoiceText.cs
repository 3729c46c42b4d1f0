/*
 * Converts ChoiceKind values to and from their stored text. ToText throws for undefined kinds.
 * FromText matches exact, case-sensitive text and falls back to CompletedValidConnections for any
 * text it does not recognise.
 */
using System;

internal static class ChoiceText
{
   public static string ToText(ChoiceKind kind)
   {
      switch (kind)
      {
         // Full and CompletedValidConnections both write as empty text, and empty text reads back
         // as CompletedValidConnections, so Full does not survive a round trip.
         case ChoiceKind.CompletedValidConnections:
         case ChoiceKind.Full:
            return string.Empty;
         case ChoiceKind.SkipServerCertificateValidation:
            return "AllowInvalidServerCertificate";
         case ChoiceKind.SkipHostNameValidation:
            // The same lookup value is used in FromText, so writing and reading this kind stay
            // matched.
            return StringLookup.GetString(-1399678582);
         default:
            throw new ArgumentOutOfRangeException("SSLVerificationMode");
      }
   }

   public static ChoiceKind FromText(string text)
   {
      if (!(text == "AllowInvalidServerCertificate"))
      {
         if (text == StringLookup.GetString(-1399678582))
         {
            return ChoiceKind.SkipHostNameValidation;
         }
         return ChoiceKind.CompletedValidConnections;
      }
      return ChoiceKind.SkipServerCertificateValidation;
   }
}
