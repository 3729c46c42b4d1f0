using System;

/// <summary>
/// A background job's message report; isError marks error lines.
/// </summary>
internal delegate void JobMessageCallback(string message, bool isError);

/// <summary>
/// A background job's failure, with the exception the work threw.
/// </summary>
internal delegate void JobErrorCallback(Exception exception);
