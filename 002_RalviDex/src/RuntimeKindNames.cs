using System;
using System.Text;

/// <summary>
/// 平台类型助手类，用于平台类型和字符串之间的转换
/// </summary>
internal static class RuntimeKindNames
{
    /// <summary>
    /// 将平台类型枚举转换为字符串表示
    /// </summary>
    /// <param name="platform">平台类型枚举值</param>
    /// <returns>平台类型的字符串表示</returns>
    /// <exception cref="ArgumentOutOfRangeException">当平台类型枚举值无效时抛出</exception>
    public static string ToName(Platform platform)
    {
        switch (platform)
        {
            case Platform.Native:
                return StringLookup.GetString(-1399676784);
            case Platform.Net:
                return StringLookup.GetString(-1399676767);
            case Platform.Java:
                return StringLookup.GetString(-1399676739);
            case Platform.Python:
                return StringLookup.GetString(-1399676727);
            default:
                // Only the four listed kinds have names; any other enum value throws.
                throw new ArgumentOutOfRangeException(StringLookup.GetString(-1399676697));
        }
    }

    /// <summary>
    /// 将字符串表示转换为平台类型枚举
    /// </summary>
    /// <param name="name">平台类型的字符串表示</param>
    /// <returns>平台类型枚举值</returns>
    public static Platform FromName(string name)
    {
        // Compares against the names ToName produces, so both methods always agree on spelling;
        // matching is exact and case-sensitive.
        if (name == ToName(Platform.Native))
            return Platform.Native;

        if (name == ToName(Platform.Net))
            return Platform.Net;

        if (name == ToName(Platform.Java))
            return Platform.Java;

        if (name == ToName(Platform.Python))
            return Platform.Python;

        // Any unrecognised name, including null or empty, falls back to Native rather than
        // throwing, so stored data with an unknown kind still loads.
        return Platform.Native; // 默认返回Native
    }
}
