/*
 * Maps each ValueKind to its display text from StringLookup, one fixed lookup per kind.
 */
using System;

namespace RalviDex
{
    /// <summary>
    /// 類別：值種類名稱
    /// </summary>
    internal static class ValueTypeNames
    {
        /// <summary>
        /// 取得值種類的說明文字
        /// </summary>
        internal static string DescribeKind(ValueKind kind)
        {
            switch (kind)
            {
                case ValueKind.Database:
                    return StringLookup.GetString(-1399453671);
                case ValueKind.Collection:
                    return StringLookup.GetString(-1399417402);
                case ValueKind.View:
                    return StringLookup.GetString(-1399417373);
                case ValueKind.Index:
                    return StringLookup.GetString(-1399453649);
                case ValueKind.User:
                    return StringLookup.GetString(-1399453640);
                case ValueKind.Role:
                    return StringLookup.GetString(-1399453617);
                case ValueKind.Function:
                    return StringLookup.GetString(-1399453603);
                case ValueKind.GridFs:
                    return StringLookup.GetString(-1399666968);
                case ValueKind.Document:
                    return StringLookup.GetString(-1399453597);
                case ValueKind.Field:
                    return StringLookup.GetString(-1399453582);
                default:
                    // Any kind not listed, including an integer cast to ValueKind that matches no
                    // member, throws instead of returning text.
                    throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399453312));
            }
        }
    }
}
