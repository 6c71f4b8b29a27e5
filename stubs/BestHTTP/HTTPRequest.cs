// Stand-in for BestHTTP: HTTPRequest, a GET on HttpClient whose callback runs on the main thread.
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using UnityEngine;

namespace BestHTTP
{
    public enum HTTPRequestStates
    {
        Initial,
        Queued,
        Processing,
        Finished,
        Error,
        Aborted,
        ConnectionTimedOut,
        TimedOut
    }

    public class HTTPRequest
    {
        /// <summary>
        /// Every request shares this client, so the connect timeout is fixed at 20 seconds;
        /// BestHTTP gives each request its own ConnectTimeout property, which also defaults to 20
        /// seconds.
        /// </summary>
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(20) })
        {
            Timeout = System.Threading.Timeout.InfiniteTimeSpan
        };

        public Uri Uri { get; private set; }
        public HTTPRequestStates State { get; private set; }
        public HTTPResponse Response { get; private set; }
        /// <summary>Time allowed for the whole request once sent; past it the state is TimedOut.</summary>
        public TimeSpan Timeout = TimeSpan.FromSeconds(60);
        /// <summary>The body is always read whole, so Timeout applies with or without this.</summary>
        public bool EnableTimoutForStreaming;
        public OnDownloadProgressDelegate OnProgress;
        readonly OnRequestFinishedDelegate callback;

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback)
        {
            Uri = uri;
            this.callback = callback;
        }

        public HTTPRequest Send()
        {
            State = HTTPRequestStates.Queued;
            System.Threading.Tasks.Task.Run(Run);
            return this;
        }

        async System.Threading.Tasks.Task Run()
        {
            State = HTTPRequestStates.Processing;
            using (var cts = new CancellationTokenSource(Timeout))
            {
                try
                {
                    using (HttpResponseMessage resp = await client.GetAsync(Uri, HttpCompletionOption.ResponseHeadersRead, cts.Token))
                    {
                        int length = (int)(resp.Content.Headers.ContentLength ?? -1);
                        var body = new MemoryStream();
                        using (Stream s = await resp.Content.ReadAsStreamAsync(cts.Token))
                        {
                            var buffer = new byte[65536];
                            int n;
                            while ((n = await s.ReadAsync(buffer, 0, buffer.Length, cts.Token)) > 0)
                            {
                                body.Write(buffer, 0, n);
                                int done = (int)body.Length;
                                if (OnProgress != null) EngineLoop.Post(() => OnProgress?.Invoke(this, done, length));
                            }
                        }
                        Finish(HTTPRequestStates.Finished, new HTTPResponse((int)resp.StatusCode, resp.ReasonPhrase, body.ToArray()));
                    }
                }
                catch (OperationCanceledException)
                {
                    // Our own token means the request ran past Timeout; otherwise the connect timeout fired.
                    Finish(cts.IsCancellationRequested ? HTTPRequestStates.TimedOut : HTTPRequestStates.ConnectionTimedOut, null);
                }
                catch (Exception)
                {
                    // The exception is dropped here, unlike BestHTTP, whose request keeps it in
                    // its Exception property.
                    Finish(HTTPRequestStates.Error, null);
                }
            }
        }

        void Finish(HTTPRequestStates state, HTTPResponse response)
        {
            EngineLoop.Post(() =>
            {
                State = state;
                Response = response;
                callback?.Invoke(this, response);
            });
        }
    }
}
