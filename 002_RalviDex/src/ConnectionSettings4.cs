#pragma warning disable SA1649
using System;

/// <summary>
/// Контейнер ключа.
/// </summary>
internal sealed class ConnectionSettings4
{
    /// <summary>
    /// Заголовок.
    /// </summary>
    private readonly string header;

    /// <summary>
    /// Описание.
    /// </summary>
    private readonly string description;

    /// <summary>
    /// Ключ.
    /// </summary>
    private readonly string key;

    /// <summary>
    /// Инициализирует экземпляр класса.
    /// </summary>
    /// <param name="a">Заголовок.</param>
    /// <param name="as">Описание.</param>
    /// <param name="by">Ключ.</param>
    public ConnectionSettings4(string a, string @as, string by)
    {
        // Each argument is checked in parameter order, so when several are null the first one
        // decides the message. Empty strings are accepted.
        if (a == null)
        {
            throw new ArgumentNullException("Заголовок не задан.");
        }

        if (@as == null)
        {
            throw new ArgumentNullException("Описание не задано.");
        }

        if (by == null)
        {
            throw new ArgumentNullException("Ключ не задан.");
        }

        // Fields are assigned only after all three checks pass, so a half-built instance is never
        // observable.
        this.header = a;
        this.description = @as;
        this.key = by;
    }

    /// <summary>
    /// Возвращает заголовок.
    /// </summary>
    /// <returns>Заголовок.</returns>
    public string ReadFirstValue()
    {
        return this.header;
    }

    /// <summary>
    /// Возвращает описание.
    /// </summary>
    /// <returns>Описание.</returns>
    public string ReadSecondValue()
    {
        return this.description;
    }

    /// <summary>
    /// Возвращает ключ.
    /// </summary>
    /// <returns>Ключ.</returns>
    public string ReadThirdValue()
    {
        return this.key;
    }
}
#pragma warning restore SA1649
