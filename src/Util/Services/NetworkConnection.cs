/*
 * Registers with DependencyService an INetworkConnection whose IsConnected is set from
 * NetworkInterface.GetIsNetworkAvailable each time CheckNetworkConnection runs, and stays false
 * before the first call.
 */
using System.Net.NetworkInformation;
using Xamarin.Forms;
using ZALVOVEX.Util.Services;

[assembly: Dependency(typeof(NetworkConnection))]
namespace ZALVOVEX.Util.Services
{
    public class NetworkConnection : INetworkConnection
    {
        public bool IsConnected { get; set; }

        public void CheckNetworkConnection()
        {
            IsConnected = NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
