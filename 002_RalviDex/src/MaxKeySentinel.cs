#pragma warning disable SA1649
using System;
using MongoDB.Bson;

/// <summary>
/// Обработчик вызова <c>MaxKey</c>.
/// </summary>
internal sealed class MaxKeySentinel : FunctionCallHandler
{
    /// <summary>
    /// Registers the handler under the name MaxKey with an empty overload list.
    /// </summary>
    internal MaxKeySentinel()
        : base("MaxKey", Array.Empty<int>())
    {
    }

    #region Методы (переопределяемые, защищённые)

    /// <summary>
    /// Возвращает значение для указанной перегрузки.
    /// </summary>
    /// <param name="a">Индекс перегрузки.</param>
    /// <returns>Значение <c>MaxKey</c>.</returns>
    protected override BsonValue TranslateOverload(int a)
    {
        return MongoDB.Bson.BsonMaxKey.Value;
    }

    #endregion
}
#pragma warning restore SA1649
