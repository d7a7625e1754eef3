/*
 * Starts the server under mono, calls its remote object over IPC, and counts checks passed and
 * failed.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Remoteable;

class Tests {
    static int passed, failed;

    static void Check (string name, bool ok) {
        if (ok) {
            passed++;
        } else {
            failed++;
            Console.WriteLine ("FAIL: " + name);
        }
    }

    static int Main () {
        Process server = Process.Start (new ProcessStartInfo ("mono", "bin/IPCChannelRemoting.exe") { UseShellExecute = false, RedirectStandardOutput = true });
        // Fixed delay for the server to register its channel.
        Thread.Sleep (2000);
        var remote = (ISharedAssemblyInterface) Activator.GetObject (typeof (ISharedAssemblyInterface), "ipc://IPCChannelRemoting/MyRemoteObject");
        Check ("Message", remote.Message ("hello") == "OK");
        Process sleeper = Process.Start ("sleep", "60");
        // The 5000 ms exit wait runs only after an OK reply.
        Check ("STOP", remote.Message ("STOP:" + sleeper.Id) == "OK" && sleeper.WaitForExit (5000));
        Check ("bad STOP", remote.Message ("STOP:abc") != "OK" && remote.Message ("STOP:99999999") != "OK");
        Check ("EXIT", remote.Message ("EXIT") == "OK" && server.WaitForExit (5000) && server.ExitCode == 0);
        // Stdout stays open while the server runs, which would block ReadToEnd below.
        if (!server.HasExited) {
            server.Kill ();
        }
        Check ("printed", server.StandardOutput.ReadToEnd ().StartsWith ("hello\nSTOP:"));
        Console.WriteLine (passed + " passed, " + failed + " failed");
        // Exit code equals the failure count, zero when all pass.
        return failed;
    }
}
