// Stand-in for the device management server's network information COM interop library: only the
// interface and the two members that FormSendMessage calls. Nothing here creates it; under Mono the
// COM activation in getComponentStatus fails first and the status stays -1.
namespace IntermecNetworkInfoServer
{
    public interface INetworkDevice5
    {
        int GetStateByQueueName(string queueName);

        string GetReasonByQueueName(string queueName);
    }
}
