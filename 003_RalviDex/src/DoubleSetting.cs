/// <summary>
/// Double value holder starting at 0 unless a value is given.
/// </summary>
internal class DoubleSetting : ValueHolder<double> {
    public DoubleSetting() {
         SetCurrent(0d);
     }

    public DoubleSetting(double value) {
         SetCurrent(value);
     }
}
