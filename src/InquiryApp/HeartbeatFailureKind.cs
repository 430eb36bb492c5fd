/*
 * Names the kinds of heartbeat failure; None is zero, so an unset value reads as None.
 */
namespace InquiryApp
{
    public enum HeartbeatFailureKind
    {
        None,
        TemporaryNetworkFailure,
        Timeout,
        ServerUnavailable,
        RateLimited,
        AuthenticationRejected,
        DeviceRevoked,
        SessionRejected,
        ServerRejected,
        UnknownFailure
    }
}
