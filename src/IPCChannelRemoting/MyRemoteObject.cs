using System;
using Remoteable;
using System.Runtime;
using System.Runtime.Remoting;

namespace IPCChannelRemoting {
    /// <summary>
    /// Static events let the host subscribe without holding the instance that remoting creates.
    /// </summary>
    public class MyRemoteObject : MarshalByRefObject, ISharedAssemblyInterface {
        ///<summary>This event fires when a client has requested a shut down.</summary> 
        public static event EventHandler Exit;
        public static event EventHandler STOP;
        public MyRemoteObject () {
        }
        public string Message (string message) {
            // Print a message to the console.
            Console.WriteLine (message == null ? "" : message);
            if (message != null && message.Length > 0) {
                // If a shutdown request is sent... then fire off the Exit event.
                if (message == "EXIT") {
                    if (Exit != null) {
                        Exit (this, new EventArgs ());
                    }
                } else {
                    if (message.IndexOf ("STOP:") != -1) {
                        int ProcessID;
                        try {
                            // Takes the text after the first "STOP:", so "STOP:1234" gives 1234;
                            // any other trailing text makes Parse throw, and its message is
                            // returned instead of "OK".
                            ProcessID = int.Parse (message.Substring (message.IndexOf ("STOP:") + 5));
                            if (STOP != null) {
                                // The sender is the parsed process ID, not this object.
                                STOP (ProcessID, new EventArgs ());
                            }
                        }
                        catch (Exception e) {
                            return e.Message;
                        }
                    }
                }
            }
            // The message returned if all is well.
            return "OK";
        }
    }
}
