/*
 * Stands in for the HTTP layer under SupabaseClient. Each Answer or Fail call queues one response,
 * and SendAsync records the request and then plays the next queued response.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace InquiryApp.Tests
{
    /// <summary>
    /// Answers SupabaseClient's requests in the order they are sent, with no network, and keeps
    /// what each request carried.
    /// </summary>
    internal sealed class FakeBackend : HttpMessageHandler
    {
        /// <summary>
        /// Holds factories rather than responses, so each response is built at the moment it is
        /// sent.
        /// </summary>
        private readonly Queue<Func<HttpResponseMessage>> _answers = new Queue<Func<HttpResponseMessage>>();

        public List<SentRequest> Requests { get; } = new List<SentRequest>();

        public FakeBackend Answer(HttpStatusCode status, JToken body)
        {
            _answers.Enqueue(() => new HttpResponseMessage(status)
            {
                Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json")
            });
            return this;
        }

        public FakeBackend Fail(Exception error)
        {
            // The exception is thrown from inside SendAsync, so the client meets it as if the
            // network call itself had failed.
            _answers.Enqueue(() => throw error);
            return this;
        }

        public SupabaseClient Client()
        {
            return new SupabaseClient(this);
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The request is recorded before any answer is taken, so even a failed or unanswered
            // request counts in Requests; Bearer is null when no Authorization header was set.
            Requests.Add(new SentRequest
            {
                Method = request.Method.Method,
                Url = request.RequestUri.OriginalString,
                Bearer = request.Headers.Authorization?.Parameter,
                Body = request.Content == null ? null : await request.Content.ReadAsStringAsync(cancellationToken)
            });
            // More requests than queued answers fail the test with this message.
            if (_answers.Count == 0)
            {
                throw new InvalidOperationException("The test gave no answer for " + request.RequestUri);
            }

            return _answers.Dequeue()();
        }

        internal sealed class SentRequest
        {
            public string Method { get; set; }
            public string Url { get; set; }
            public string Bearer { get; set; }
            public string Body { get; set; }
        }
    }
}
