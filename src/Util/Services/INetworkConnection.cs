/*
 * In NetworkConnection, only CheckNetworkConnection refreshes IsConnected.
 */
namespace ZALVOVEX.Util.Services
{
    public interface INetworkConnection
    {
        bool IsConnected { get; }
        void CheckNetworkConnection();
    }
}
