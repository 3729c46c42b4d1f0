/*
 * Accepts a failure either as an Exception or as a message.
 */
using System;

internal interface IErrorReporter3 {
    void ReportException(Exception exception);
    void ReportMessage(string message);
}
