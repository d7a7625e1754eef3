/*
 * Defines the one-method contract MyRemoteObject implements to receive text messages.
 */
namespace Remoteable {
    public interface ISharedAssemblyInterface {
        /// <summary>
        /// MyRemoteObject's implementation returns "OK", or an exception message when a STOP:
        /// process ID fails to parse.
        /// </summary>
        string Message (string message);
    }
}
