/*
 * A PairedValueBase with a fixed looked-up kind name that supplies a bitmap and a title built from
 * its primary and encoded values.
 */
using System.Windows.Forms;

sealed class IconDescriptor : PairedValueBase
{
    public IconDescriptor(string primary, string encoded) : base(StringLookup.GetString(-1399654816), primary, encoded)
    {
        
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override System.Drawing.Image GetImage() => ImageResources4.LoadBitmap15();

    [System.Runtime.CompilerServices.SpecialName]
    public override string Title()
    {
        // If either value is an empty string, a fixed fallback title is returned instead of the
        // joined pair.
        if(GetPrimaryValue() == string.Empty || GetEncodedValue() == string.Empty)
        {
            return StringLookup.GetString(-1399654524);
        }
        return StringLookup.GetString(-1399654793) + GetPrimaryValue() + StringLookup.GetString(-1399654907) + GetEncodedValue();
    }
}
