/*
 * Token that pairs its text, held by the NamedItem3 base, with a required payload string.
 */
using System;

internal sealed class PayloadToken : NamedItem3
{
    private readonly string payload;

    public PayloadToken(string cmdText, string cmdType)
        : base(cmdText)
    {
        if (cmdType == null)
        {
            throw new ArgumentNullException(nameof(cmdType));
        }

        payload = cmdType;
    }

    public string GetPayload()
    {
        return payload;
    }
}
