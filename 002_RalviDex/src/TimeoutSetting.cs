/// <summary>
/// Stores a timeout in which -1 means unset. HasValue is true for any value above -1.
/// SetHasValue(false) resets the value to -1, while SetHasValue(true) changes nothing.
/// </summary>
internal sealed class TimeoutSetting
{
    private double _timeoutValue;

    #region Construtores

    /// <summary>
    ///     Inicializes a new instance of the <see cref="TimeoutSetting" /> class.
    /// </summary>
    internal TimeoutSetting() => SetValue( -1 );

    #endregion Construtores

    #region Métodos

    internal double GetValue() => _timeoutValue;

    internal void SetValue( double value ) => _timeoutValue = value;

    internal bool HasValue() => this.GetValue() > -1;

    internal void SetHasValue( bool value )
    {
        if( value == false )
        {
            this.SetValue( -1 );
        }
    }

    #endregion Métodos
}
