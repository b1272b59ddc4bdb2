using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using IPv4_and_MAC_Settings;
using Xunit;

namespace NetToolkit.Tests
{
	public class ProfileTests
	{
		//As MainWindow.SaveProfile builds them: values only where the mode takes them.
		static Profile StaticManualCustom()
		{
			return new Profile("Office", "{ADAPTER-1}", 1, 3, 1, "192.168.1.20", "255.255.255.0", "192.168.1.1", "9.9.9.9", "149.112.112.112", "02-11-22-33-44-55");
		}
		static Profile DhcpDhcpOriginal()
		{
			return new Profile("Home", "{ADAPTER-2}", 2, 2, 2, "", "", "", "", "", "");
		}

		[Fact]
		public void ProfilesComeBackFromTheProfileFileWithEveryValue()
		{
			string file = Path.GetTempFileName();
			try
			{
				using (Stream stream = File.Open(file, FileMode.Create)) {
					new BinaryFormatter().Serialize(stream, new List<Profile> { StaticManualCustom(), DhcpDhcpOriginal() });
				}
				List<Profile> loaded;
				using (Stream stream = File.Open(file, FileMode.Open)) {
					loaded = (List<Profile>)new BinaryFormatter { Binder = new ProfileFileBinder() }.Deserialize(stream);
				}

				Assert.Equal(2, loaded.Count);
				Assert.Equal("Office", loaded[0].GetProfileName());
				Assert.Equal("Home", loaded[1].GetProfileName());

				string name, network, ip, subnet, gw, pdns, adns, macAddress;
				int ipMode, dnsMode, macMode;
				loaded[0].ReadAllSettings(out name, out network, out ipMode, out dnsMode, out macMode, out ip, out subnet, out gw, out pdns, out adns, out macAddress);
				Assert.Equal(new object[] { "Office", "{ADAPTER-1}", 1, 3, 1, "192.168.1.20", "255.255.255.0", "192.168.1.1", "9.9.9.9", "149.112.112.112", "02-11-22-33-44-55" },
					new object[] { name, network, ipMode, dnsMode, macMode, ip, subnet, gw, pdns, adns, macAddress });
				loaded[1].ReadAllSettings(out name, out network, out ipMode, out dnsMode, out macMode, out ip, out subnet, out gw, out pdns, out adns, out macAddress);
				Assert.Equal(new object[] { "Home", "{ADAPTER-2}", 2, 2, 2, "", "", "", "", "", "" },
					new object[] { name, network, ipMode, dnsMode, macMode, ip, subnet, gw, pdns, adns, macAddress });
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void AProfileFileHoldingOtherObjectsIsRefused()
		{
			using (MemoryStream stream = new MemoryStream()) {
				new BinaryFormatter().Serialize(stream, new List<string> { "Office" });
				stream.Position = 0;
				Assert.Throws<SerializationException>(() => new BinaryFormatter { Binder = new ProfileFileBinder() }.Deserialize(stream));
			}
		}

		[Fact]
		public void SummaryNamesTheValuesOnlyWhereTheModeTakesThem()
		{
			string first = StaticManualCustom().BuildSummary();
			foreach (string value in new[] { "192.168.1.20", "255.255.255.0", "192.168.1.1", "9.9.9.9", "149.112.112.112", "02-11-22-33-44-55" }) {
				Assert.Contains(value, first);
			}

			string second = DhcpDhcpOriginal().BuildSummary();
			Assert.Contains("DHCP", second);
			Assert.DoesNotMatch(@"\d", second);
		}
	}
}
