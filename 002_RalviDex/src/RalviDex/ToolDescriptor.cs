/*
 * Menu command with a fixed image and title; it overrides no availability check, so whatever
 * MenuNode decides applies.
 */
using System.Drawing;
namespace RalviDex;
internal sealed class ToolDescriptor : MenuNode
{
    public ToolDescriptor()
        : base("var_DisconnectCommand")
    {
    }
    public override Image GetImage()
    {
        return ImageResources4.LoadBitmap07();
    }
    public override string Title()
    {
        return "var_CDsckC97D4";
    }
}
