using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IPv4_and_MAC_Settings
{
	/// <summary>A named set of the form's settings for one adapter, kept in the profile file.</summary>
	[Serializable]
	public sealed class Profile
	{
		//The profile file keeps the fields by these names: wifiMode and wpaKey hold the MAC address's mode and value.
		string name;
		string network;
		int ipMode;
		int dnsMode;
		int wifiMode;
		string ip;
		string subnet;
		string gw;
		string pdns;
		string adns;
		string wpaKey;

		public Profile(string name, string network, int ipMode, int dnsMode, int macMode, string ip, string subnet, string gw, string pdns, string adns, string macAddress)
		{
			this.name = name;
			this.network = network;
			this.ipMode = ipMode;
			this.dnsMode = dnsMode;
			this.wifiMode = macMode;
			this.ip = ip;
			this.subnet = subnet;
			this.gw = gw;
			this.pdns = pdns;
			this.adns = adns;
			this.wpaKey = macAddress;
		}
		public string GetProfileName()
		{
			return name;
		}
		public void ReadAllSettings(out string name, out string network, out int ipMode, out int dnsMode, out int macMode, out string ip, out string subnet, out string gw, out string pdns, out string adns, out string macAddress)
		{
			name = this.name;
			network = this.network;
			ipMode = this.ipMode;
			dnsMode = this.dnsMode;
			macMode = this.wifiMode;
			ip = this.ip;
			subnet = this.subnet;
			gw = this.gw;
			pdns = this.pdns;
			adns = this.adns;
			macAddress = this.wpaKey;
		}
		//The modes are named as MainWindow.SetModes shows them on the form.
		public string BuildSummary()
		{
			string ipText = "Unchanged";
			if (ipMode == 1) {ipText = string.Concat("Static, ", ip, ", mask ", subnet, ", gateway ", gw);
			} else if (ipMode == 2) {ipText = "DHCP";}

			string dnsText = string.Concat("Manual, ", pdns, ", ", adns);
			if (dnsMode == 1) {dnsText = "Automatic";
			} else if (dnsMode == 2) {dnsText = "DHCP";}

			string macText = "Unchanged";
			if (wifiMode == 1) {macText = string.Concat("Custom, ", wpaKey);
			} else if (wifiMode == 2) {macText = "Original";}

			return string.Concat("IP address: ", ipText, Environment.NewLine, "DNS: ", dnsText, Environment.NewLine, "MAC address: ", macText);
		}
	}

	/// <summary>Lets the profile file's BinaryFormatter make only the profile list and its profiles.</summary>
	public sealed class ProfileFileBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			foreach (Type type in new Type[] { typeof(List<Profile>), typeof(Profile), typeof(Profile[]) }) {
				if (typeName == type.FullName) {return type;}
			}
			throw new SerializationException(string.Concat("The profile file holds a ", typeName, ", which is not a profile."));
		}
	}
}
