/*
 * Stand-in for the Windows WLAN service (NativeWifi), which this machine lacks, as it lacks a
 * wireless adapter. Where wlan-networks.txt is in the working directory there is one wireless
 * interface, and the networks it sees are the file's lines, each name handed over as the service
 * does: in a 32-byte SSID buffer with its length. With no such file the service is not running, and
 * WlanClient cannot be made, as the service's handle cannot be opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace NativeWifi
{
    public static class Wlan
    {
        [Flags]
        public enum WlanGetAvailableNetworkFlags
        {
        }

        public struct Dot11Ssid
        {
            public uint SSIDLength;
            public byte[] SSID;
        }

        public struct WlanAvailableNetwork
        {
            public Dot11Ssid dot11Ssid;
        }
    }

    public class WlanClient
    {
        const string NetworksFile = "wlan-networks.txt";
        const int ErrorServiceNotActive = 1062;

        public WlanClient()
        {
            if (!File.Exists(NetworksFile))
                throw new Win32Exception(ErrorServiceNotActive);
        }

        public WlanInterface[] Interfaces
        {
            get { return new WlanInterface[] { new WlanInterface() }; }
        }

        public class WlanInterface
        {
            public Wlan.WlanAvailableNetwork[] GetAvailableNetworkList(Wlan.WlanGetAvailableNetworkFlags flags)
            {
                List<Wlan.WlanAvailableNetwork> networks = new List<Wlan.WlanAvailableNetwork>();
                foreach (string line in File.ReadAllLines(NetworksFile))
                {
                    if (line == "")
                        continue;
                    byte[] name = Encoding.UTF8.GetBytes(line);
                    Wlan.Dot11Ssid ssid = new Wlan.Dot11Ssid();
                    ssid.SSID = new byte[32];
                    ssid.SSIDLength = (uint)Math.Min(name.Length, 32);
                    Array.Copy(name, ssid.SSID, ssid.SSIDLength);
                    Wlan.WlanAvailableNetwork network = new Wlan.WlanAvailableNetwork();
                    network.dot11Ssid = ssid;
                    networks.Add(network);
                }
                return networks.ToArray();
            }
        }
    }
}
