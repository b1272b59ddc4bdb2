/*
 * Drives a WPF window that applies IPv4, DNS and MAC settings to a chosen network interface and
 * keeps named profiles of those settings in a binary file under the user's application data
 * folder. The constructor builds the file path, loads the profiles and fills the adapter and
 * profile combo boxes. The adapters and profiles lists are kept in the same order as the items in
 * those combo boxes, so every handler turns a SelectedIndex directly into a list element. Applying
 * runs three context objects' Apply methods one after another on the thread pool, then two hidden
 * external processes, and moves a progress bar between steps. Profile edits go through
 * SaveProfile, which appends a profile, rewrites the file and rebuilds the combo; most of the
 * remaining menu handlers start external programs or fill the DNS boxes with fixed pairs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace NetToolkit
{
	/// <summary>Interaction logic for MainWindow.xaml</summary>
	public sealed partial class MainWindow : Window
	{
		//***********Declaration Start***************
		List<IPv4_and_MAC_Settings.Profile> profiles;
		/// <summary>
		/// The name-entry dialog hosted in mainGrid. It is non-null only while isInputDialogOpen is
		/// true, because both are set together in menuSaveAs_Click and cleared together in the OK
		/// and Cancel handlers.
		/// </summary>
		InputDialog inputDialog;
		/// <summary>
		/// The rich-text overlay shown by the Instruction and About menus; back_Button_Click
		/// removes it and sets this back to null.
		/// </summary>
		RichTextDocumentView documentView;
		bool isInputDialogOpen = false;
		/// <summary>
		/// Filled by PopulateAdapterCombo in the same order as the adapterCombo items, which is
		/// what lets adapterCombo.SelectedIndex be used as an index into this list.
		/// </summary>
		List<NetworkInterface> adapters;
		/// <summary>
		/// Holds the dialog text only between reading it in Box_okclicked and passing it to
		/// SaveProfile, and is empty again afterwards.
		/// </summary>
		string pendingProfileName = "";
		/// <summary>
		/// -1 means Save As creates a new profile. A value of 0 or more makes the OK handler remove
		/// the profile at that index before saving under the new name, which turns Save As into a
		/// rename. Both OK and Cancel set it back to -1.
		/// </summary>
		int renameIndex = -1;
		/// <summary>
		/// Full path of the profile file, built in the constructor from the ApplicationData folder
		/// and two fixed path segments.
		/// </summary>
		string profilePath = "";
		//***********Declaration End***************

		//***********Initialization Start***************
		public MainWindow() 
		{
			// Must run first, because the population methods below use the named controls that it
			// creates.
			InitializeComponent();
			try 
			{
				// Combines the per-user ApplicationData folder, a folder segment and a file name
				// into the path that LoadProfiles and SaveProfiles share.
				profilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ManifestBlobTwo.GetString(3898), ManifestBlobTwo.GetString(3929));
				// Creates the parent folder if it is missing and does nothing if it already
				// exists, so that a later File.Open with FileMode.Create has a folder to write
				// into.
				DirectoryInfo dirInfo = Directory.CreateDirectory(Path.GetDirectoryName(profilePath));
				isInputDialogOpen = false;
				adapters = new List<NetworkInterface>();
				profiles = new List<IPv4_and_MAC_Settings.Profile>();
				// The empty list has to exist before this call, which replaces it only when a file
				// exists. Any read or cast failure is rethrown and lands in the catch below,
				// before either combo box is filled.
				LoadProfiles();
				this.PopulateAdapterCombo();
				pendingProfileName = "";
				PopulateProfileCombo();
			} 
			catch (Exception) {
				// Any startup failure, including an unreadable profile file, ends here. Answering
				// Yes deletes the profile file and starts a new copy of this executable; either
				// way, Environment.Exit(0) then ends this process, so the window is never shown
				// half-initialised.
				MessageBoxResult res = MessageBox.Show(this, ManifestBlobTwo.GetString(3954), ManifestBlobTwo.GetString(4218), MessageBoxButton.YesNo, MessageBoxImage.Error);
				if (res == MessageBoxResult.Yes) {
					// Deleting the file first lets the relaunched instance start with an empty
					// profile list instead of failing in LoadProfiles the same way.
					if (File.Exists(profilePath)){File.Delete(profilePath);}
					Process helpProcess = Process.Start(Assembly.GetExecutingAssembly().Location);
				}
				Environment.Exit(0);
			}
		}
		
		//***********Initialization End***************
		public void PopulateAdapterCombo() 
		{
			// Appends every interface the operating system reports and adds one combo entry for
			// each, in the form Name, separator, Description. Both lists grow in step, so index i
			// in the combo always refers to adapters[i]. The constructor calls this once.
			NetworkInterface[] listInterface = NetworkInterface.GetAllNetworkInterfaces();
			adapters.AddRange(listInterface);
			foreach(NetworkInterface adapter in adapters) 
			{
				string name = string.Concat(adapter.Name, ManifestBlobTwo.GetString(222), adapter.Description);
				int index = adapterCombo.Items.Add(name);
			}
		}
		//***********Button Action Start***************
		public async void ApplyProfileAsync() 
		{
			// Checks the inputs for the chosen modes, applies IP, DNS and MAC on pool threads,
			// then runs two commands for the adapter, with the progress bar at 10, 30, 50, 70, 85
			// and 100. The method is async void and catches everything itself, because its caller
			// cannot await it. The status overlay goes into row 1 of mainGrid at ZIndex 1 so it
			// sits above the form, and the finally block removes it.
			StatusIndicatorView statusIndicator = new StatusIndicatorView();
			Grid.SetRow(statusIndicator, 1);
			statusIndicator.HorizontalAlignment = HorizontalAlignment.Center;
			statusIndicator.VerticalAlignment = VerticalAlignment.Center;
			Panel.SetZIndex(statusIndicator, 1);
			int indicatorIndex = mainGrid.Children.Add(statusIndicator);
			try	
			{
				progressBar.Value = 10;
				// buttonStart_Click makes sure an adapter is selected before calling this. The IP
				// and DNS steps use the adapter's Name, while the MAC step uses its Id.
				NetworkInterface adapter = adapters.ElementAt(adapterCombo.SelectedIndex);
				string networkID = adapter.Id;

				string ip = "", subnet = "", gw = "";
				string pdns = "", adns = "", macAddress = "";
				// Each group reports 1, 2 or 3 for its first, second or third radio. For example,
				// ipStaticRadio gives 1 and takes the static path below, dnsManualRadio gives 3
				// and takes the manual DNS path, and a group with no radio checked gives 0.
				int ipMode = GetSelectedMode(ipStaticRadio, ipDhcpRadio, ipUnchangedRadio);
				int dnsMode = GetSelectedMode(dnsAutomaticRadio, dnsDhcpRadio, dnsManualRadio);
				int macMode = GetSelectedMode(wpaKeyRadio, wepKeyRadio, openKeyRadio);
				// The controls are disabled before validation so that a second click cannot start
				// an overlapping run; the finally block turns them back on whichever way the
				// method ends.
				SetControlsEnabled(false);

				startButton.Content = ManifestBlobTwo.GetString(4845);

				if (ipMode == 1) 
				{
					ip = ipAddressBox.Text;
					subnet = subnetMaskBox.Text;
					gw = gatewayBox.Text;

					// ip and subnet must both match the shared pattern, and gw may be empty. On
					// failure the message is shown and a bare Exception is thrown, which jumps to
					// the catch below, so the generic failure box also appears and the finally
					// block resets the UI.
					if (!IsValidIpSettings(ip, subnet, gw)) {
						MessageBox.Show(this, "Invalid IP Address Parameters. Stopping.", ManifestBlobTwo.GetString(5040), MessageBoxButton.OK, MessageBoxImage.Error);
						throw new Exception();
					}
				}
				if (dnsMode == 3) 
				{
					pdns = primaryDnsBox.Text;
					adns = secondaryDnsBox.Text;
					bool primaryValid = IsValidDns(pdns);
					bool secondaryValid = IsValidDns(adns);
					// DNS passes if at least one of the two boxes matches. For example, a valid
					// primary with an empty secondary goes ahead, and the empty secondary is still
					// passed to ApplyDnsAsync.
					if (!primaryValid && !secondaryValid) {
						MessageBox.Show(this, ManifestBlobTwo.GetString(5061), ManifestBlobTwo.GetString(5219), MessageBoxButton.OK, MessageBoxImage.Error);
						throw new Exception();
					}
				}
				if (macMode == 1) 
				{
					// Three separator strings are removed before the check, and this stripped
					// value is what gets applied. SaveProfile stores the box's raw text instead.
					macAddress = wpaKeyBox.Text.Replace(ManifestBlobTwo.GetString(5242), string.Empty).Replace(ManifestBlobTwo.GetString(5245), string.Empty).Replace(ManifestBlobTwo.GetString(5248), string.Empty);
					if (!IsValidMacAddress(macAddress)) {
						MessageBox.Show(this, ManifestBlobTwo.GetString(5251), ManifestBlobTwo.GetString(5421), MessageBoxButton.OK, MessageBoxImage.Error);
						throw new Exception();
					}
				}
				// The steps are awaited one at a time, so each starts only after the previous one
				// has finished. An exception thrown by a context's Apply appears at its await and
				// skips every later step.
				await ApplyIpAsync(adapter.Name, ipMode, ip, subnet, gw);
				progressBar.Value = 30;
				await ApplyDnsAsync(adapter.Name, dnsMode, pdns, adns);
				progressBar.Value = 50;
				await ApplyMacAddressAsync(networkID, macMode, macAddress);
				progressBar.Value = 70;

				// Command = fixed prefix + adapter name + suffix. The second command uses the same
				// prefix and executable with a different suffix, and both run with a hidden
				// window.
				string firstCommand = string.Concat(ManifestBlobTwo.GetString(5444), adapter.Name, ManifestBlobTwo.GetString(5505));
				Process firstProcess = new Process();
				firstProcess.StartInfo.FileName = ManifestBlobTwo.GetString(2995);
				firstProcess.StartInfo.Arguments = firstCommand;
				firstProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				bool firstStarted = firstProcess.Start();
				// WaitForExit runs on a pool thread so the UI stays responsive while the process
				// runs. The exit code is not read: reaching the next line only means the process
				// has ended.
				await Task.Run(new Action(firstProcess.WaitForExit));
				progressBar.Value = 85;

				string secondCommand = string.Concat(ManifestBlobTwo.GetString(5444), adapter.Name, ManifestBlobTwo.GetString(5538));
				Process secondProcess = new Process();
				secondProcess.StartInfo.FileName = ManifestBlobTwo.GetString(2995);
				secondProcess.StartInfo.Arguments = secondCommand;
				secondProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				bool secondStarted = secondProcess.Start();
				await Task.Run(new Action(secondProcess.WaitForExit));
				progressBar.Value = 100;

				MessageBoxResult msgStart = MessageBox.Show(this, ManifestBlobTwo.GetString(5569), ManifestBlobTwo.GetString(5658), MessageBoxButton.OK, MessageBoxImage.Information);
			} 
			catch (Exception) {
				// Reached by validation failures and by any exception from the apply steps or the
				// process starts.
				MessageBoxResult msgStart = MessageBox.Show(this, ManifestBlobTwo.GetString(5699), ManifestBlobTwo.GetString(5843), MessageBoxButton.OK, MessageBoxImage.Error);
			}
			finally
			{
				// Runs after success or failure: it sets the bar back to 0, restores the button
				// text, re-enables the controls and removes the overlay.
				progressBar.Value = 0;
				startButton.Content = ManifestBlobTwo.GetString(5888);
				SetControlsEnabled(true);
				mainGrid.Children.Remove(statusIndicator);
			}
		}
		private Task ApplyIpAsync(string adapterName, int mode, string ipAddress, string subnetMask, string gateway) 
		{
			// Copies the arguments into a context object and runs its Apply on a thread pool
			// thread. The returned task completes or faults together with Apply, and
			// ApplyProfileAsync awaits it before the DNS step.
			IpApplyContext context = new IpApplyContext();
			context.mode = mode;
			context.adapterName = adapterName;
			context.ipAddress = ipAddress;
			context.subnetMask = subnetMask;
			context.gateway = gateway;
			return Task.Run(new Action(context.Apply));
		}
		private Task ApplyDnsAsync(string adapterName, int mode, string primaryDns, string secondaryDns) 
		{
			// Same handoff as ApplyIpAsync for the DNS values. It is awaited after the IP step and
			// before the MAC step.
			DnsApplyContext context = new DnsApplyContext();
			context.mode = mode;
			context.adapterName = adapterName;
			context.primaryDns = primaryDns;
			context.secondaryDns = secondaryDns;
			return Task.Run(new Action(context.Apply));
		}
		private Task ApplyMacAddressAsync(string adapterId, int mode, string macAddress) 
		{
			// Same handoff for the MAC step. It is keyed by the adapter's Id, not its name.
			MacAddressApplyContext context = new MacAddressApplyContext();
			context.mode = mode;
			context.adapterId = adapterId;
			context.macAddress = macAddress;
			return Task.Run(new Action(context.Apply));
		}
		private bool IsValidIpSettings(string ip, string subnet, string gw) 
		{
			// ip, subnet and a non-empty gw must each match the same pattern that IsValidDns uses.
			// Regex.Match succeeds if the pattern matches anywhere in the text, unless the pattern
			// anchors itself.
			if (Regex.Match(ip, ManifestBlobTwo.GetString(237)).Success && Regex.Match(subnet, ManifestBlobTwo.GetString(237)).Success && (gw == "" || Regex.Match(gw, ManifestBlobTwo.GetString(237)).Success)) {
				return true;
			}
			return false;
		}
		private bool IsValidDns(string dns) 
		{
			if (Regex.Match(dns, ManifestBlobTwo.GetString(237)).Success) {
				return true;
			}
			return false;
		}
		private bool IsValidMacAddress(string macAddress) 
		{
			// Only emptiness is checked, so any text left after the separators are removed is
			// accepted.
			if (macAddress.Length == 0) {
				return false;
			}
			return true;
		}
		private void buttonStart_Click(object sender, RoutedEventArgs e) 
		{
			// This guard lets ApplyProfileAsync index adapters without a check of its own.
			// ApplyProfileAsync is not awaited, so this handler returns at its first await.
			if (adapterCombo.SelectedIndex < 0) {
				MessageBoxResult res = MessageBox.Show(ManifestBlobTwo.GetString(314), ManifestBlobTwo.GetString(385), MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			ApplyProfileAsync();
		}
		//***********Button Action End***************

		//***********Main Function Start***************
		private int GetSelectedMode(RadioButton rb1, RadioButton rb2, RadioButton rb3) {
			// The order of the parameters defines the numbers, and the first checked radio wins.
			// Callers pass the DNS group as (Automatic, Dhcp, Manual), so Manual is 3, which
			// matches every dnsMode == 3 check and SetModes. IsChecked is a nullable bool, so null
			// counts as unchecked.
			if (rb1.IsChecked == true) {return 1;}
			if (rb2.IsChecked == true) {return 2;}
			if (rb3.IsChecked == true) {return 3;}
			return 0;
		}
		private void SaveProfile(string value) 
		{
			// Without a selected adapter this returns silently.
			if (adapterCombo.SelectedIndex < 0) {return;}
			// The adapter's Id is stored rather than its name, and
			// comboBoxProfile_SelectionChanged uses that Id to find the adapter again.
			string network = adapters.ElementAt(adapterCombo.SelectedIndex).Id;
			// Only the fields that belong to the chosen modes are filled; the others are saved as
			// empty strings.
			string ip = "", subnet = "", gw = "";
			string pdns = "", adns = "", macAddress = "";

			IPv4_and_MAC_Settings.Profile profile;
			int ipMode = GetSelectedMode(ipStaticRadio, ipDhcpRadio, ipUnchangedRadio);
			int dnsMode = GetSelectedMode(dnsAutomaticRadio, dnsDhcpRadio, dnsManualRadio);
			int macMode = GetSelectedMode(wpaKeyRadio, wepKeyRadio, openKeyRadio);
			if (ipMode == 1) {
				ip = ipAddressBox.Text;
				subnet = subnetMaskBox.Text;
				gw = gatewayBox.Text;
			}
			if (dnsMode == 3) {
				pdns = primaryDnsBox.Text;
				adns = secondaryDnsBox.Text;
			}
			if (macMode == 1) {
				macAddress = wpaKeyBox.Text;
			}
			profile = new IPv4_and_MAC_Settings.Profile(value, network, ipMode, dnsMode, macMode, ip, subnet, gw, pdns, adns, macAddress);
			// The profile is appended at the end, the whole list is rewritten, the combo is
			// rebuilt, and the last item is selected. That item is the new profile, and selecting
			// it raises SelectionChanged, which loads the same values back into the form.
			profiles.Add(profile);
			SaveProfiles();
			PopulateProfileCombo();
			profileCombo.SelectedIndex = profileCombo.Items.Count - 1;
		}
		private void SaveProfiles() 
		{
			string file = profilePath;
			// The existing file is copied to the same path with a different extension, overwriting
			// any earlier copy, and then deleted. Errors here are swallowed so that a failed
			// backup does not stop the save.
			if (File.Exists(file)) 
			{
				try {
					File.Copy(file, Path.ChangeExtension(file, ManifestBlobTwo.GetString(408)), true);
					File.Delete(file);
				} catch {}
			}
			Stream stream = null;
			try
			{
				// FileMode.Create creates the file or truncates it, and the whole list is written
				// in one call. If this fails, the in-memory list keeps the change, and after the
				// delete above only the copy with the changed extension holds the earlier data.
				stream = File.Open(file, FileMode.Create);
				new BinaryFormatter().Serialize(stream, profiles);
				stream.Close();
			}
			catch (Exception) {
				if (stream != null) {stream.Close();}
				MessageBoxResult res = MessageBox.Show(this, "The profiles could not be saved.", "Profiles", MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		//Read from binary file
		private void LoadProfiles() 
		{
			// When there is no file, profiles stays the empty list created by the constructor.
			if (File.Exists(profilePath)) 
			{
				string file = profilePath;
				Stream stream = null;
				try
				{
					stream = File.Open(file, FileMode.Open);
					BinaryFormatter formatter = new BinaryFormatter();
					// ProfileFileBinder resolves the types while deserialising. The cast throws if
					// the file holds a different root type.
					formatter.Binder = new IPv4_and_MAC_Settings.ProfileFileBinder();
					profiles = (List<IPv4_and_MAC_Settings.Profile>)formatter.Deserialize(stream);
					stream.Close();
				}
				catch (Exception) {
					if (stream != null) {stream.Close();}
					// The exception is rethrown so that the constructor's recovery prompt runs.
					throw;
				}
			}
		}
		private void PopulateProfileCombo() 
		{
			// The items are rebuilt from scratch, one per profile and in list order, so a combo
			// index is also a profiles index. If clearing drops the selection, the selection
			// handler sees -1 and returns.
			profileCombo.Items.Clear();
			foreach (IPv4_and_MAC_Settings.Profile profile in profiles) {
				ComboBoxItem item = new ComboBoxItem();
				item.Content = profile.GetProfileName();
				item.ToolTip = profile.BuildSummary();
				int index = profileCombo.Items.Add(item);
			}
		}
		private void comboBoxProfile_SelectionChanged(object sender, SelectionChangedEventArgs e) 
		{
			// -1 after a clear, a reset or an opened drop-down is ignored.
			int index = profileCombo.SelectedIndex;
			if (index < 0) {return;}
			IPv4_and_MAC_Settings.Profile profile = profiles[index];
			string name = "", network = "", ip = "", subnet = "", gw = "", pdns = "", adns = "", macAddress = "";
			int ipMode = 0, dnsMode = 0, macMode = 0;
			profile.ReadAllSettings(out name, out network, out ipMode, out dnsMode, out macMode, out ip, out subnet, out gw, out pdns, out adns, out macAddress);
			// Looks for the adapter whose Id equals the stored one. If none matches, for example
			// because the adapter is gone, the form is left unchanged. Boxes for modes that are
			// not selected keep whatever text they already had.
			for (int i = 0; i < adapters.Count; i++) 
			{
				if (adapters.ElementAt(i).Id == network) 
				{
					SetModes(ipMode, dnsMode, macMode);
					if (ipMode == 1) {
						ipAddressBox.Text = ip;
						subnetMaskBox.Text = subnet;
						gatewayBox.Text = gw;
					}
					if (dnsMode == 3) {
						primaryDnsBox.Text = pdns;
						secondaryDnsBox.Text = adns;
					}
					if (macMode == 1) {
						wpaKeyBox.Text = macAddress;
					}
					// The adapter is selected last, after the radios and boxes have been filled.
					adapterCombo.SelectedIndex = i;
				}
			}
		}
		private void SetModes(int ipMode, int dnsMode, int macMode) 
		{
			// This is the reverse of GetSelectedMode. Any value other than 1 or 2, including 0,
			// checks the third radio; for example, dnsMode 0 checks dnsManualRadio.
			if (ipMode == 1) {ipStaticRadio.IsChecked = true;
			} else if (ipMode == 2) {ipDhcpRadio.IsChecked = true;
			} else { ipUnchangedRadio.IsChecked = true;}

			if (dnsMode == 1) {dnsAutomaticRadio.IsChecked = true;
			} else if (dnsMode == 2) {dnsDhcpRadio.IsChecked = true;
			} else { dnsManualRadio.IsChecked = true;}

			if (macMode == 1) {wpaKeyRadio.IsChecked = true;
			} else if (macMode == 2) {wepKeyRadio.IsChecked = true;
			} else { openKeyRadio.IsChecked = true;}
		}
		private void menuSaveAs_Click(object sender, RoutedEventArgs e) 
		{
			// An adapter is required because SaveProfile needs one.
			if (adapterCombo.SelectedIndex < 0) {
				MessageBoxResult msgSave = MessageBox.Show(ManifestBlobTwo.GetString(417), ManifestBlobTwo.GetString(508), MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			// isInputDialogOpen stops a second dialog from being stacked, so clicking again while
			// one is open does nothing.
			if (!isInputDialogOpen) {
				inputDialog = new InputDialog(ManifestBlobTwo.GetString(541), ManifestBlobTwo.GetString(602));
				inputDialog.OkClicked += new EventHandler(Box_okclicked);
				inputDialog.CancelClicked += new EventHandler(Box_cancelclicked);
				Grid.SetRow(inputDialog, 1);
				inputDialog.HorizontalAlignment = HorizontalAlignment.Center;
				Panel.SetZIndex(inputDialog, 1);
				inputDialog.VerticalAlignment = VerticalAlignment.Center;
				isInputDialogOpen = true;
				int index = mainGrid.Children.Add(inputDialog);
			}
		}
		private void Box_cancelclicked(object sender, EventArgs e) {
			// Clearing renameIndex here stops a cancelled rename from affecting a later Save As.
			if (isInputDialogOpen) {
				mainGrid.Children.Remove(inputDialog);
				isInputDialogOpen = false;
				inputDialog = null;
				renameIndex = -1;
			}
		}
		private void Box_okclicked(object sender, EventArgs e) {
			// An empty or null name shows an error and leaves the dialog open for another try.
			if (inputDialog.InputText == "" || inputDialog.InputText == null) {
				MessageBoxResult res = MessageBox.Show(this, ManifestBlobTwo.GetString(627), ManifestBlobTwo.GetString(706), MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}
			if (isInputDialogOpen) {
				pendingProfileName = inputDialog.InputText;
				mainGrid.Children.Remove(inputDialog);
				isInputDialogOpen = false;
				inputDialog = null;
				// A rename removes the old entry and SaveProfile then appends the new one, so a
				// renamed profile moves to the end of the list and the combo.
				if (renameIndex >= 0) {
					profiles.RemoveAt(renameIndex);
					renameIndex = -1;
				}
				SaveProfile(pendingProfileName);
				pendingProfileName = "";
			}
		}
		private void back_Button_Click(object sender, RoutedEventArgs e) 
		{
			// The Contains check covers a null documentView and a view that has already been
			// removed.
			if (mainGrid.Children.Contains(documentView)) {
				mainGrid.Children.Remove(documentView);
				documentView = null;
				backButton.Visibility = Visibility.Collapsed;
			}
		}
		private void menuInstruction_Click(object sender, RoutedEventArgs e) 
		{
			// The text resource is encoded as UTF-8 into a stream for the view. The view fills row
			// 1 above the form, and the back button is shown so the user can close it.
			MemoryStream instruction = new MemoryStream(Encoding.UTF8.GetBytes(IPv4_and_MAC_Settings.Properties.Resources.Instruction));
			documentView = new RichTextDocumentView(ManifestBlobTwo.GetString(743), instruction);
			Grid.SetRow(documentView, 1);
			documentView.HorizontalAlignment = HorizontalAlignment.Stretch;
			Panel.SetZIndex(documentView, 1);
			documentView.VerticalAlignment = VerticalAlignment.Stretch;
			int index = mainGrid.Children.Add(documentView);
			backButton.Visibility = Visibility.Visible;
		}
		private void menuAbout_Click(object sender, RoutedEventArgs e) 
		{
			// Same overlay as the Instruction menu, filled from the About resource.
			MemoryStream about = new MemoryStream(Encoding.UTF8.GetBytes(IPv4_and_MAC_Settings.Properties.Resources.About));
			documentView = new RichTextDocumentView(ManifestBlobTwo.GetString(768), about);
			Grid.SetRow(documentView, 1);
			documentView.HorizontalAlignment = HorizontalAlignment.Stretch;
			Panel.SetZIndex(documentView, 1);
			documentView.VerticalAlignment = VerticalAlignment.Stretch;
			int index = mainGrid.Children.Add(documentView);
			backButton.Visibility = Visibility.Visible;
		}
		private void menuSave_Click(object sender, RoutedEventArgs e) 
		{
			// With no profile or no adapter selected, this falls back to Save As.
			if (profileCombo.Items.IsEmpty || profileCombo.SelectedIndex < 0 || adapterCombo.SelectedIndex < 0) { menuSaveAs_Click(sender, e); return;}
			if (MessageBox.Show(string.Concat(ManifestBlobTwo.GetString(779), ((ComboBoxItem)profileCombo.SelectedItem).Content.ToString(), ManifestBlobTwo.GetString(896)), ManifestBlobTwo.GetString(1066), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) 
			{
				// Overwriting removes the selected profile and re-adds it from the current form
				// under its stored name, so it moves to the end of the list.
				int index = profileCombo.SelectedIndex;
				string name = profiles.ElementAt(index).GetProfileName();
				profiles.RemoveAt(index);
				SaveProfile(name);
			}
		}
		private void menuDelete_Click(object sender, RoutedEventArgs e) 
		{
			if (profileCombo.SelectedIndex < 0) {
				MessageBoxResult res = MessageBox.Show(ManifestBlobTwo.GetString(1117), ManifestBlobTwo.GetString(1170), MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			if (MessageBox.Show(string.Concat(ManifestBlobTwo.GetString(1205), ((ComboBoxItem)profileCombo.SelectedItem).Content.ToString(), ManifestBlobTwo.GetString(1282)), ManifestBlobTwo.GetString(1285), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes) 
			{
				// The combo index is used directly in profiles, then the file is rewritten and the
				// combo rebuilt.
				int index = profileCombo.SelectedIndex;
				profiles.RemoveAt(index);
				SaveProfiles();
				PopulateProfileCombo();
				profileCombo.SelectedItem = -1;
			}
		}
		private void menuDeleteAll_Click(object sender, RoutedEventArgs e) {
			if (MessageBox.Show(ManifestBlobTwo.GetString(1318), ManifestBlobTwo.GetString(1285), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes) {
				// Replaces the list and deletes the file without making the backup copy that
				// SaveProfiles makes; the next save creates a new file.
				profiles = new List<IPv4_and_MAC_Settings.Profile>();
				profileCombo.Items.Clear();
				profileCombo.SelectedIndex = -1;
				if (File.Exists(profilePath)) {
					File.Delete(profilePath);
				}
			}
		}
		private void menuRename_Click(object sender, RoutedEventArgs e) {
			if (profileCombo.SelectedIndex < 0) {
				MessageBoxResult res = MessageBox.Show(ManifestBlobTwo.GetString(1415), ManifestBlobTwo.GetString(1482), MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			// Reuses Save As. renameIndex is set whenever a dialog is open afterwards, so it stays
			// -1 if Save As was blocked for lack of an adapter, and a dialog that was already open
			// becomes a rename.
			menuSaveAs_Click(sender, e);
			if (isInputDialogOpen) {
				renameIndex = profileCombo.SelectedIndex;
			}
		}
		private void menuNew_Click(object sender, RoutedEventArgs e) 
		{
			ResetForm();
		}
		private void ResetForm() {
			// Clears both selections and checks the second radio in every group, which gives modes
			// 2, 2 and 2.
			adapterCombo.SelectedIndex = -1;
			profileCombo.SelectedIndex = -1;
			ipDhcpRadio.IsChecked = true;
			dnsDhcpRadio.IsChecked = true;
			wepKeyRadio.IsChecked = true;
			ipAddressBox.Text = "";
			subnetMaskBox.Text = "";
			wpaKeyBox.Text = "";
			gatewayBox.Text = "";
			primaryDnsBox.Text = "";
			secondaryDnsBox.Text = "";
		}
		private void menuRestart_Click(object sender, RoutedEventArgs e) 
		{
			// Starts a new instance of the executable, then shuts this one down.
			Process helpProcess = Process.Start(Assembly.GetExecutingAssembly().Location);
			Application.Current.Shutdown();
		}
		private void menuReset_Click(object sender, RoutedEventArgs e) 
		{
			// Unlike ResetForm, this keeps the selected adapter and checks dnsAutomaticRadio,
			// which gives modes 2, 1 and 2, and then applies at once through buttonStart_Click.
			if (adapterCombo.SelectedIndex < 0) {
				MessageBoxResult res = MessageBox.Show(ManifestBlobTwo.GetString(1515), ManifestBlobTwo.GetString(508), MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			profileCombo.SelectedIndex = -1;
			ipDhcpRadio.IsChecked = true;
			dnsAutomaticRadio.IsChecked = true;
			wepKeyRadio.IsChecked = true;
			ipAddressBox.Text = "";
			subnetMaskBox.Text = "";
			wpaKeyBox.Text = "";
			gatewayBox.Text = "";
			primaryDnsBox.Text = "";
			secondaryDnsBox.Text = "";
			buttonStart_Click(sender, e);
		}
		private void SetControlsEnabled(bool value) {
			//ComboBox
			adapterCombo.IsEnabled = value;
			// Called with false when ApplyProfileAsync starts and with true in its finally block.
			// Disabling mainMenu also blocks menu actions such as Save or Reset while an apply is
			// running.
			profileCombo.IsEnabled = value;
			//GroupBox
			ipModeGroup.IsEnabled = value;
			dnsModeGroup.IsEnabled = value;
			wifiModeGroup.IsEnabled = value;
			//Button
			startButton.IsEnabled = value;
			//Menu
			mainMenu.IsEnabled = value;
		}
		//***********Main Function End***************

		//***********Menu Features Action Start***************
		private void menuIpconfigall_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Each tool handler below starts an external process with a fixed file and
				// arguments and does not wait for it; only a failure to start shows the shared
				// error box.
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(1589));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuGetMacs_Click(object sender, RoutedEventArgs e)
		{
			// Enumerates the interfaces again rather than using the adapters list, so the result
			// reflects what exists now. Each entry adds a separator, the name, another separator
			// and the address as hex digits from PhysicalAddress.ToString.
			NetworkInterface[] nic = NetworkInterface.GetAllNetworkInterfaces();
			string physicalAddress = "";
			foreach (NetworkInterface adapter in nic)
			{
				physicalAddress = string.Concat(physicalAddress, ManifestBlobTwo.GetString(1754), adapter.Name, ManifestBlobTwo.GetString(222), adapter.GetPhysicalAddress().ToString());
			}
			MessageBoxResult show = MessageBox.Show(physicalAddress, ManifestBlobTwo.GetString(1757), MessageBoxButton.OK);
		}
		private void menuFlushDNS_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1784), ManifestBlobTwo.GetString(1801));
				// The confirmation is shown straight after the process starts, without waiting for
				// it to finish.
				MessageBoxResult res = MessageBox.Show(this, ManifestBlobTwo.GetString(1820), ManifestBlobTwo.GetString(1875), MessageBoxButton.OK, MessageBoxImage.Information);
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuWlanAll_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(1912));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menutracertGoogleTest_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(1957));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuPingGoogleTest_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(2008));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menunetstat_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(2053));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void clearIEdata_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(2074), ManifestBlobTwo.GetString(2099));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuSysInfo_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(2178));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		/// <summary>
		/// Checks the manual radio (mode 3) so that ApplyProfileAsync and SaveProfile both read the
		/// two boxes. Each preset handler below passes a fixed primary and secondary pair.
		/// </summary>
		private void LoadDns(string pdns, string adns) {
			dnsManualRadio.IsChecked = true;
			primaryDnsBox.Text = pdns;
			secondaryDnsBox.Text = adns;
		}
		private void menuLoadGoogleDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2205), ManifestBlobTwo.GetString(2220));		}
		private void menuLoadOpenDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2235), ManifestBlobTwo.GetString(2264));		}
		private void menuLoadLevel3DNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2293), ManifestBlobTwo.GetString(2316));		}
		private void menuLoadDNSWATCHDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2339), ManifestBlobTwo.GetString(2364));		}
		private void menuLoadComodoDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2389), ManifestBlobTwo.GetString(2410));		}
		private void menuLoadDNSAdvantage_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2433), ManifestBlobTwo.GetString(2458));		}
		private void menuLoadGreenDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2483), ManifestBlobTwo.GetString(2510));		}
		private void menuLoadNortonDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2539), ManifestBlobTwo.GetString(2566));		}
		private void menuLoadSafeDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2593), ManifestBlobTwo.GetString(2618));		}
		private void menuLoadOpenNICDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2643), ManifestBlobTwo.GetString(2672));		}
		private void menuLoadSmartViperDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2699), ManifestBlobTwo.GetString(2724));		}
		private void menuLoadDynDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2749), ManifestBlobTwo.GetString(2776));		}
		private void menuLoadFreeDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2803), ManifestBlobTwo.GetString(2828));		}
		private void menuLoadCensorDNS_Click(object sender, RoutedEventArgs e) 
		{	LoadDns(ManifestBlobTwo.GetString(2853), ManifestBlobTwo.GetString(2878));		}
		private void menuLoadAutomaticDNS_Click(object sender, RoutedEventArgs e) 
		{
			// Only switches DNS to mode 1. The text boxes keep their contents, which the apply
			// step ignores in this mode.
			dnsAutomaticRadio.IsChecked = true;
		}
		private void comboBoxProfile_DropDownOpened(object sender, EventArgs e) {
			// Clearing the selection when the list opens means that picking the same profile again
			// still raises SelectionChanged and reloads it into the form.
			profileCombo.SelectedIndex = -1;
		}
		private void menuFeedback_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(2907));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuExit_Click(object sender, RoutedEventArgs e) 
		{
			this.Close();
		}
		private void menuGetAllPC_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(1582), ManifestBlobTwo.GetString(2976));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuResetTCP_Click(object sender, RoutedEventArgs e)
		{
			// A background thread keeps the three waits below off the UI thread, and IsBackground
			// stops it from keeping the process alive after the window closes.
			Thread resetTCP = new Thread(new ThreadStart(ResetTcpIp));
			resetTCP.IsBackground = true;
			resetTCP.Start();
		}
		private void ResetTcpIp() {//Reset TCP/IP
			// The three commands run one after another, each waited on before the next starts.
			// Unlike the apply commands, their windows are not hidden.
			Process process1 = new Process();
			process1.StartInfo.FileName = ManifestBlobTwo.GetString(2995);
			process1.StartInfo.Arguments = ManifestBlobTwo.GetString(3006);
			bool started1 = process1.Start();
			process1.WaitForExit();

			Process process2 = new Process();
			process2.StartInfo.FileName = ManifestBlobTwo.GetString(2995);
			process2.StartInfo.Arguments = ManifestBlobTwo.GetString(3049);
			bool started2 = process2.Start();
			process2.WaitForExit();

			Process process3 = new Process();
			process3.StartInfo.FileName = ManifestBlobTwo.GetString(2995);
			process3.StartInfo.Arguments = ManifestBlobTwo.GetString(3110);
			bool started3 = process3.Start();
			process3.WaitForExit();

			// The question box is shown from the worker thread without an owner window; Yes starts
			// one more program.
			MessageBoxResult msgResetTCP = MessageBox.Show(ManifestBlobTwo.GetString(3171), ManifestBlobTwo.GetString(3329), MessageBoxButton.YesNo, MessageBoxImage.Question);
			if (msgResetTCP == MessageBoxResult.Yes)
			{
				try
				{
					Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3362), ManifestBlobTwo.GetString(3387));
				}
				catch (Exception)
				{
					MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}
		}
		private void menuSpeedOfMe_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3402));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuTestMynet_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3439));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuSpeedtestnet_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3476));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menumyspeedvisualware_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3527));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuBandwidthPlace_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3588));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuSpeakeasy_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3647));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuRemote_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3720));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuMMC_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3731));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuServices_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3738));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menuEvent_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3763));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		private void menudxdiag_Click(object sender, RoutedEventArgs e) 
		{
			try
			{
				Process helpProcess = Process.Start(ManifestBlobTwo.GetString(3788));
			}
			catch (Exception)
			{
				MessageBoxResult msg = MessageBox.Show(ManifestBlobTwo.GetString(1622), ManifestBlobTwo.GetString(1721), MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}
		//***********Menu Features Action End***************

		private sealed partial class IpApplyContext
		{
			/// <summary>
			/// mode uses the same 1 to 3 numbering as GetSelectedMode. ApplyIpAsync sets every
			/// field before Task.Run and does not touch them afterwards, so Apply reads settled
			/// values.
			/// </summary>
			public int mode;
			public string adapterName;
			public string ipAddress;
			public string subnetMask;
			public string gateway;
		}

		private sealed partial class DnsApplyContext
		{
			/// <summary>
			/// Filled by ApplyDnsAsync. The two DNS fields are empty strings unless the DNS mode is
			/// 3.
			/// </summary>
			public int mode;
			public string adapterName;
			public string primaryDns;
			public string secondaryDns;
		}

		private sealed partial class MacAddressApplyContext
		{
			public int mode;
			/// <summary>
			/// This holds NetworkInterface.Id, not the adapter name used by the other two contexts.
			/// </summary>
			public string adapterId;
			public string macAddress;
		}
	}
}
