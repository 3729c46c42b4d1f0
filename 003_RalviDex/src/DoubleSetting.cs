/// <summary>
/// Double value holder (ValueHolder API) starting at 0 unless a value is given. 002 has its own
/// DoubleSetting on the ObservableValue API, so this 003 copy carries another name.
/// </summary>
internal class DoubleHolder : ValueHolder<double> {
    public DoubleHolder() {
         SetCurrent(0d);
     }

    public DoubleHolder(double value) {
         SetCurrent(value);
     }
}
