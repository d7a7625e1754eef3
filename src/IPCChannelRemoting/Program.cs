/*
 * Hosts a singleton remote object over an IPC channel named "IPCChannelRemoting", killing the
 * process whose id arrives as the sender of STOP, and blocking until Exit fires.
 */
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;

namespace IPCChannelRemoting {
    public class Program {
        public static void Main () {
            ManualResetEvent exit = new ManualResetEvent (false);
            MyRemoteObject.Exit += delegate { exit.Set (); };
            // The sender is cast straight to int, so a STOP raised with any other sender type
            // throws inside this handler.
            MyRemoteObject.STOP += (sender, e) => Process.GetProcessById ((int) sender).Kill ();
            ChannelServices.RegisterChannel (new IpcChannel ("IPCChannelRemoting"), false);
            RemotingConfiguration.RegisterWellKnownServiceType (typeof (MyRemoteObject), "MyRemoteObject", WellKnownObjectMode.Singleton);
            // Handlers are attached before registration, so no call can arrive before they exist.
            exit.WaitOne ();
            Thread.Sleep (500);
        }
    }
}
