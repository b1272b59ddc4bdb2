using System.Diagnostics;
using Microsoft.Win32;

namespace NetToolkit
{
	public sealed partial class MainWindow
	{
		//***********Apply Contexts Start***************
		private static void RunNetsh(string arguments)
		{
			Process process = new Process();
			process.StartInfo.FileName = "netsh";
			process.StartInfo.Arguments = arguments;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			bool started = process.Start();
			process.WaitForExit();
		}

		private sealed partial class IpApplyContext
		{
			public void Apply()
			{
				if (mode == 1) {
					RunNetsh(string.Concat("interface ip set address name=\"", adapterName, "\" static ", ipAddress, " ", subnetMask, " ", gateway));
				} else if (mode == 2) {
					RunNetsh(string.Concat("interface ip set address name=\"", adapterName, "\" dhcp"));
				}
			}
		}

		private sealed partial class DnsApplyContext
		{
			public void Apply()
			{
				if (mode == 1 || mode == 2) {
					RunNetsh(string.Concat("interface ip set dns name=\"", adapterName, "\" dhcp"));
				} else if (mode == 3) {
					RunNetsh(string.Concat("interface ip set dns name=\"", adapterName, "\" static ", primaryDns));
					if (secondaryDns != "") {
						RunNetsh(string.Concat("interface ip add dns name=\"", adapterName, "\" ", secondaryDns, " index=2"));
					}
				}
			}
		}

		//adapterId is the NetCfgInstanceId of the adapter's entry in the network adapters' class key.
		//The adapter restart in ApplyProfileAsync makes the new MAC address take effect.
		private sealed partial class MacAddressApplyContext
		{
			public void Apply()
			{
				if (mode != 1 && mode != 2) {return;}
				using (RegistryKey classKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}"))
				{
					foreach (string subKeyName in classKey.GetSubKeyNames())
					{
						using (RegistryKey adapterKey = classKey.OpenSubKey(subKeyName))
						{
							if ((adapterKey.GetValue("NetCfgInstanceId") as string) != adapterId) {continue;}
						}
						using (RegistryKey adapterKey = classKey.OpenSubKey(subKeyName, true))
						{
							if (mode == 1) {
								adapterKey.SetValue("NetworkAddress", macAddress, RegistryValueKind.String);
							} else {
								adapterKey.DeleteValue("NetworkAddress", false);
							}
						}
						return;
					}
				}
			}
		}
		//***********Apply Contexts End***************
	}
}
