using System;

namespace RalviDex;

/// <summary>
/// 類別：自訂例外
/// </summary>
internal sealed class ScriptException3 : Exception
{
    /// <summary>
    /// 建構函式
    /// </summary>
    public ScriptException3(string message) : base(message)
    {
    }
}
