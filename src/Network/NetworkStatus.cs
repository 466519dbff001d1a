/*
 * Binds privately, through P/Invoke, to the WinINet function that reports whether the machine has
 * an internet connection.
 */
using System.Runtime.InteropServices;

namespace Network
{
    internal class NetworkStatus
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int flags, int reserved);
    }
}
