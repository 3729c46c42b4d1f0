/// <summary>
/// Color value holder that starts at black unless a color is given.
/// </summary>
internal class ColorSetting : ValueHolder<System.Drawing.Color> {
    public ColorSetting() {
         SetCurrent(System.Drawing.Color.Black);
     }

    public ColorSetting(System.Drawing.Color color) {
         SetCurrent(color);
     }
}
