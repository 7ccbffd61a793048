using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Registration.Utilities
{
    public class HardwareManager
    {
        public static String GetHardwareId()
        {
            return GetHardwareId(false);
        }

        public static String GetHardwareId(bool log)
        {
            String processors = Environment.ProcessorCount.ToString();
            List<string> addresses = new List<string>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                string address = adapter.GetPhysicalAddress().ToString();
                // Loopback adapters and adapters without a physical address are skipped, so they
                // add nothing to the id.
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && address != "")
                {
                    addresses.Add(address);
                }
            }
            // Sorting keeps the id stable when adapters are listed in another order.
            addresses.Sort();

            if (log)
            {
                LogManager.Current.WriteBlock(new string[] { "Hardware id", "Processors: " + processors, "Network adapters: " + String.Join(", ", addresses) });
            }
            // With 4 processors and adapters A and B this gives "4-A-B"; with no adapters it gives
            // "4-".
            return processors + "-" + String.Join("-", addresses);
        }
    }
}
