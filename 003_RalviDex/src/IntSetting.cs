/// <summary>
/// Integer value holder that starts at zero unless a value is given.
/// </summary>
internal class IntSetting : ValueHolder<int> {
    public IntSetting() {
         SetCurrent(0);
     }

    public IntSetting(int value) {
         SetCurrent(value);
     }
}
