/*
 * Checks how SupabaseClient's device-session calls build their requests and sort the answers into
 * HeartbeatFailureKind values and messages. Each test feeds its answers through FakeBackend in the
 * order the calls are made.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Localization;
using Newtonsoft.Json.Linq;
using Xunit;

namespace InquiryApp.Tests
{
    public class DeviceSessionTests
    {
        /// <summary>
        /// A refused answer body: the first key holds false, the second the given code and the
        /// third the given status, which may be null.
        /// </summary>
        private static JObject Refusal(string code, string status = null)
        {
            return new JObject
            {
                [StringTable.GetString375()] = false,
                [StringTable.GetString122()] = code,
                [StringTable.GetString406()] = status
            };
        }

        [Fact]
        public async Task AHeartbeatThatTheServerAcceptsSucceeds()
        {
            // One accepted answer, after which the test checks the body and bearer the client
            // sent.
            var backend = new FakeBackend().Answer(HttpStatusCode.OK, new JObject { [StringTable.GetString375()] = true });

            DeviceHeartbeatResult result = await backend.Client().HeartbeatDeviceSessionAsync(77, "request-1", "access-1");

            Assert.True(result.Success);
            JObject body = JObject.Parse(backend.Requests[0].Body);
            // The id and login token travel in the JSON body, and the access token in the
            // Authorization header.
            Assert.Equal(77, (long)body["p_device_session_id"]);
            Assert.Equal("request-1", (string)body["p_login_token"]);
            Assert.Equal("access-1", backend.Requests[0].Bearer);
        }

        [Fact]
        public async Task HttpFailuresAreSortedByStatus()
        {
            // Four answers queued in order, 401, 429, 500 and 408, one for each call below.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.Unauthorized, new JObject())
                .Answer((HttpStatusCode)429, new JObject())
                .Answer(HttpStatusCode.InternalServerError, new JObject())
                .Answer(HttpStatusCode.RequestTimeout, new JObject());
            SupabaseClient client = backend.Client();

            // These calls use the overload without an access token and consume the answers in the
            // order they were queued.
            Assert.Equal(HeartbeatFailureKind.AuthenticationRejected, (await client.HeartbeatDeviceSessionAsync(77, "request-1")).FailureKind);
            Assert.Equal(HeartbeatFailureKind.RateLimited, (await client.HeartbeatDeviceSessionAsync(77, "request-1")).FailureKind);
            Assert.Equal(HeartbeatFailureKind.ServerUnavailable, (await client.HeartbeatDeviceSessionAsync(77, "request-1")).FailureKind);
            Assert.Equal(HeartbeatFailureKind.Timeout, (await client.HeartbeatDeviceSessionAsync(77, "request-1")).FailureKind);
        }

        [Fact]
        public async Task CodesThatMeanTheSessionIsGoneAreSessionRejected()
        {
            // All four answers carry HTTP 200, so only the refusal code, and for the third also a
            // status, decides the kind.
            var backend = new FakeBackend()
                .Answer(HttpStatusCode.OK, Refusal(StringTable.GetString379()))
                .Answer(HttpStatusCode.OK, Refusal(StringTable.GetString409()))
                .Answer(HttpStatusCode.OK, Refusal(StringTable.GetString408(), StringTable.GetString410()))
                .Answer(HttpStatusCode.OK, Refusal(StringTable.GetString407()));
            SupabaseClient client = backend.Client();

            DeviceHeartbeatResult overLimit = await client.HeartbeatDeviceSessionAsync(77, "request-1");
            DeviceHeartbeatResult revoked = await client.HeartbeatDeviceSessionAsync(77, "request-1");
            DeviceHeartbeatResult released = await client.HeartbeatDeviceSessionAsync(77, "request-1");
            DeviceHeartbeatResult other = await client.HeartbeatDeviceSessionAsync(77, "request-1");

            // Every known code maps to SessionRejected, but the messages differ: the second and
            // third share one text, and the fourth gets the text also used for unknown codes.
            Assert.All(new[] { overLimit, revoked, released, other }, r => Assert.Equal(HeartbeatFailureKind.SessionRejected, r.FailureKind));
            Assert.Equal(StringTable.GetString413(), overLimit.Error);
            Assert.Equal(StringTable.GetString412(), revoked.Error);
            Assert.Equal(StringTable.GetString412(), released.Error);
            Assert.Equal(StringTable.GetString411(), other.Error);
        }

        [Fact]
        public async Task AnyOtherRefusalIsServerRejected()
        {
            // HTTP 200 with a code the client does not recognize.
            var backend = new FakeBackend().Answer(HttpStatusCode.OK, Refusal("some_other_code"));

            DeviceHeartbeatResult result = await backend.Client().HeartbeatDeviceSessionAsync(77, "request-1");

            // ServerRejected is not a lock-out kind in MainWindow, so an unknown code only shows
            // its message.
            Assert.Equal(HeartbeatFailureKind.ServerRejected, result.FailureKind);
            Assert.Equal(StringTable.GetString411(), result.Error);
        }

        [Fact]
        public async Task ANetworkErrorIsATemporaryFailureAndAMissingSeatSendsNothing()
        {
            // Only one answer is queued, and it is a thrown HttpRequestException.
            var backend = new FakeBackend().Fail(new HttpRequestException("down"));
            SupabaseClient client = backend.Client();

            DeviceHeartbeatResult unreachable = await client.HeartbeatDeviceSessionAsync(77, "request-1");
            // A seat id of 0 fails before any request is sent, which the Assert.Single below
            // confirms.
            DeviceHeartbeatResult noSeat = await client.HeartbeatDeviceSessionAsync(0, "request-1");

            Assert.Equal(HeartbeatFailureKind.TemporaryNetworkFailure, unreachable.FailureKind);
            Assert.Equal(StringTable.GetString414(), unreachable.Error);
            Assert.Equal(HeartbeatFailureKind.UnknownFailure, noSeat.FailureKind);
            Assert.Single(backend.Requests);
        }

        [Fact]
        public async Task SeatReleaseCarriesTheIdAndLoginToken()
        {
            // One 204 answer; the second call, with id 0, must send nothing and return false.
            var backend = new FakeBackend().Answer(HttpStatusCode.NoContent, new JObject());
            SupabaseClient client = backend.Client();

            Assert.True(await client.ReleaseDeviceSessionAsync(77, "request 1", "access-1"));
            Assert.False(await client.ReleaseDeviceSessionAsync(0, "request 1", "access-1"));

            FakeBackend.SentRequest sent = Assert.Single(backend.Requests);
            Assert.Equal(StringTable.GetString426(), sent.Method);
            // The id is placed in the URL through a StringTable format, and the login token is
            // escaped at the end, so "request 1" ends the URL as request%201.
            Assert.Contains(string.Format(StringTable.GetString435(), 77), sent.Url);
            Assert.EndsWith(Uri.EscapeDataString("request 1"), sent.Url);
            Assert.Equal("access-1", sent.Bearer);
            // The body's status field carries the same StringTable value that the session-rejected
            // test uses as a refusal status.
            Assert.Equal(StringTable.GetString410(), (string)JObject.Parse(sent.Body)["status"]);
        }
    }
}
