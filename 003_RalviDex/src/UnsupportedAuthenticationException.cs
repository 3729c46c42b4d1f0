/*
 * Exception whose message names the given mechanism through AuthenticationNameFormatter and says
 * it needs 64-bit Windows.
 */
using System;

internal class UnsupportedAuthenticationException : Exception
{
	internal UnsupportedAuthenticationException(AuthMechanism mechanism) : base(string.Concat(string.Format("Sorry, '{0}'", AuthenticationNameFormatter.ToMechanismName(mechanism)), " authentication is supported on 64-bit Windows only."))
	{
	}
}
