using System;
using System.Runtime.InteropServices;

namespace GameNetworkingSockets
{
    /// Handle used to identify a connection to a remote host.
    [StructLayout(LayoutKind.Sequential)]
    public struct HSteamNetConnection : IEquatable<HSteamNetConnection>
    {
        /// <summary>
        /// Sole field, so the struct is a single 4-byte unsigned integer in sequential layout.
        /// Adding fields would change the size seen by native code.
        /// </summary>
        public uint value;
        
        /// Globally unique identifier for an "Invalid" connection handle.
        public static HSteamNetConnection Invalid => new HSteamNetConnection { value = 0 };
        /// <summary>
        /// Zero is also default(HSteamNetConnection), so an unassigned handle compares equal to
        /// Invalid.
        /// </summary>
        public bool Equals(HSteamNetConnection other) => value == other.value;
        /// <summary>
        /// Null or a boxed value of any other type yields false.
        /// </summary>
        public override bool Equals(object obj) => obj is HSteamNetConnection hSteamNetConnection && Equals(hSteamNetConnection);
        /// <summary>
        /// In an unchecked context, values above int.MaxValue wrap, e.g. 4294967295 hashes to -1.
        /// </summary>
        public override int GetHashCode() => (int)value;
        public static bool operator ==(HSteamNetConnection a, HSteamNetConnection b) => a.value == b.value;
        public static bool operator !=(HSteamNetConnection a, HSteamNetConnection b) => a.value != b.value;
    }

    /// Handle used to identify a "listen socket" that can accept connections from remote hosts.
    [StructLayout(LayoutKind.Sequential)]
    public struct HSteamListenSocket : IEquatable<HSteamListenSocket>
    {
        /// <summary>
        /// Same single 4-byte layout as HSteamNetConnection. An unassigned handle equals Invalid.
        /// </summary>
        public uint value;
        
        /// Globally unique identifier for an "Invalid" listen socket handle.
        public static HSteamListenSocket Invalid => new HSteamListenSocket { value = 0 };
        public bool Equals(HSteamListenSocket other) => value == other.value;
        public override bool Equals(object obj) => obj is HSteamListenSocket hSteamListenSocket && Equals(hSteamListenSocket);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(HSteamListenSocket a, HSteamListenSocket b) => a.value == b.value;
        public static bool operator !=(HSteamListenSocket a, HSteamListenSocket b) => a.value != b.value;
    }

    /// Handle used to identify a poll group, used to check for queued messages in an efficient manner.
    [StructLayout(LayoutKind.Sequential)]
    public struct HSteamNetPollGroup : IEquatable<HSteamNetPollGroup>
    {
        /// <summary>
        /// Same single 4-byte layout as HSteamNetConnection. An unassigned handle equals Invalid.
        /// </summary>
        public uint value;
        
        /// Globally unique identifier for an "Invalid" poll group handle.
        public static HSteamNetPollGroup Invalid => new HSteamNetPollGroup { value = 0 };
        public bool Equals(HSteamNetPollGroup other) => value == other.value;
        public override bool Equals(object obj) => obj is HSteamNetPollGroup hSteamNetPollGroup && Equals(hSteamNetPollGroup);
        public override int GetHashCode() => (int)value;
        public static bool operator ==(HSteamNetPollGroup a, HSteamNetPollGroup b) => a.value == b.value;
        public static bool operator !=(HSteamNetPollGroup a, HSteamNetPollGroup b) => a.value != b.value;
    }
}
