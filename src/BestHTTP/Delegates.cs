using System;
using System.Collections.Generic;

namespace BestHTTP
{
    /// <summary>
    /// Callback function signature to process request's OnUpload event.
    /// </summary>
    public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);

    /// <summary>
    /// Callback function signature to process request's OnDownload event.
    /// </summary>
    public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength);

    /// <summary>
    /// Callback delegate that will be called for every HTTP Header when HTTPResponse.ForEachHeader called.
    /// </summary>
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);

    /// <summary>
    /// Delegate for the OnBeforeRedirection event.
    /// </summary>
    public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);

    /// <summary>
    /// Callback function signature to set to the OnRequestFinished events.
    /// </summary>
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);
}
