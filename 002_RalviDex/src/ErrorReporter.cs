/*
 * Sends an exception report in the background. SendReportAsync runs a task that configures TLS,
 * builds form fields from the settings, the source, the exception's message and stack trace, and
 * an optional name-and-detail text, then uploads them with WebClient to the address returned by
 * GetSupportEmail. Every exception inside the task is caught and dropped, so awaiting the report
 * completes without error even when nothing was sent.
 */
#nullable disable
using System;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;

internal sealed class ErrorReporter : IErrorReporter2
{
    private readonly ISettingsProvider _settings;
    public ErrorReporter(ISettingsProvider settings)
    {
        this._settings = settings ?? throw new ArgumentNullException(StringLookup.GetString(-1399413982));
    }
    public async Task SendReportAsync(Exception error, string source, string detail)
    {
        // Start queues the task on TaskScheduler.Current, and the await resumes the caller once
        // the upload has finished or failed. A null error makes error.Message throw inside the
        // try, so nothing is sent.
        Task task = new Task(() =>
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    TlsConfigurator.ConfigureTls();
                    INameProvider named = error as INameProvider;
                    // Only exceptions that also implement INameProvider contribute a name;
                    // otherwise the text starts empty.
                    string text = named != null ? named.GetName() : string.Empty;
                    if (!string.IsNullOrEmpty(detail))
                    {
                        // The looked-up separator is inserted only when both a name and a detail
                        // exist. With name A and detail B, text becomes A, separator, B, and that
                        // separator is then swapped for the second looked-up string like in the
                        // other fields.
                        if (text != string.Empty)
                        {
                            text += StringLookup.GetString(-1399676686);
                        }
                        text += detail;
                    }
                    // An exception that was never thrown has a null StackTrace, which becomes an
                    // empty field instead of failing the Replace.
                    NameValueCollection values = new NameValueCollection
                    {
                        { StringLookup.GetString(-1399413849), this._settings.GetRevision() },
                        { StringLookup.GetString(-1399413838), this._settings.GetHostName() },
                        { StringLookup.GetString(-1399413816), source },
                        { StringLookup.GetString(-1399413787), error.Message.Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399656305)) },
                        { StringLookup.GetString(-1399413775), text.Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399656305)) },
                        { StringLookup.GetString(-1399414003), (error.StackTrace ?? string.Empty).Replace(StringLookup.GetString(-1399676686), StringLookup.GetString(-1399656305)) }
                    };
                    client.UploadValues(this._settings.GetSupportEmail(), StringLookup.GetString(-1399413985), values);
                }
            }
            catch (Exception)
            {
            }
        });
        task.Start();
        await task;
    }
}
