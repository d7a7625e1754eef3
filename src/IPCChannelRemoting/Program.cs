using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace IPCChannelRemoting {
    public class Program {
        public static void Main () {
            ChannelServices.RegisterChannel (new IpcChannel ("IPCChannelRemoting"), false);
            RemotingConfiguration.RegisterWellKnownServiceType (typeof (MyRemoteObject), "MyRemoteObject", WellKnownObjectMode.Singleton);
            Thread.Sleep (Timeout.Infinite);
        }
    }
}
