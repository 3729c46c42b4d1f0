/*
 * Converts DateTimeFormat values to and from three fixed display strings, with ParseDateTimeFormat
 * checking its input against each name from GetDateTimeFormatName in turn.
 */
using System;

using MongoDB.Bson;

internal static class DateTimeFormatConverter
{
    #region 静态函数
    public static String GetDateTimeFormatName(DateTimeFormat dateTimeFormat)
    {
        switch (dateTimeFormat)
        {
            case DateTimeFormat.const_0:
                return "Coordinated Universal Time (UTC)";
            case DateTimeFormat.const_1:
                return "Local";
            case DateTimeFormat.const_2:
                return "Local, ignore daylight saving time";
            default:
                throw new ArgumentOutOfRangeException("dateTimeFormat");
        }
    }
    public static DateTimeFormat ParseDateTimeFormat(String str)
    {
        // Comparison is exact and case-sensitive, unlike BsonDataTypeMapper.ParseDataType. A null
        // str equals no name and ends in ArgumentOutOfRangeException, not NullReferenceException.
        if (str == GetDateTimeFormatName(DateTimeFormat.const_0))
        {
            return DateTimeFormat.const_0;
        }
        else if (str == GetDateTimeFormatName(DateTimeFormat.const_1))
        {
            return DateTimeFormat.const_1;
        }
        else if (str == GetDateTimeFormatName(DateTimeFormat.const_2))
        {
            return DateTimeFormat.const_2;
        }
        else
        {
            throw new ArgumentOutOfRangeException("str");
        }
    }
    #endregion
}
