/*
 * Drives the setup dialog. On load it fills the combo box with the names of networks seen by every
 * wireless interface and applies the password-visibility state. The search button asks the shared
 * SerialPortOperations instance to find the device, and only when it reports a port does the form
 * enable the input controls, which the designer leaves disabled. The send button takes the network
 * name from the combo box or the text box, depending on the radio buttons, and passes it with the
 * password and phone number to that same instance to write.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SerialTransfer.Tools;
using NativeWifi;

namespace SerialTransfer
{
    public partial class Entrance : Form
    {
        /// <summary>
        /// One instance serves both search and send, because write only works after
        /// autoDetectDevicePort has set up a port on this same object.
        /// </summary>
        SerialPortOperations serialPort = new SerialPortOperations();
        public Entrance()
        {
            InitializeComponent();
        }

        private void showComPortsButton_Click(object sender, EventArgs e)
        {
            // autoDetectDevicePort shows its own messages, so on failure the user sees its message
            // first and then the one below.
            serialPort.autoDetectDevicePort();
            if (serialPort.getSerialConnectionStatus())
            {
                enableFormTools();
            }
            else
            {
                MessageBox.Show("Hata kodu: 11\nSorununuzun çözümü için lütfen bu kodu Firma yetkililerine bildirerek yardım alınız.");
            }
        }

        private async void sendButton_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked here. The length and digits of the phone number are left
            // to the mask, whose Text holds its leading literal "5" even when nothing was typed.
            if(wifiPasswordTextBox.Text == "" || phoneNumberTextBox.MaskedTextProvider.AssignedEditPositionCount == 0)
            {
                MessageBox.Show("Lütfen alanların tamamını doldurunuz!");
                return;
            }

            string wifiName;
            // If Automatic is chosen but nothing is selected, for example because no networks were
            // found, the manual text is used instead, and that is usually empty, so it is rejected
            // below.
            if(AutomatikRadioButton.Checked && AutomaticComboBox.SelectedItem != null)
            {
                wifiName = AutomaticComboBox.SelectedItem.ToString();                
            }
            else
            {
                wifiName = ManuelTextBox.Text;
            }

            if(wifiName == "")
            {
                MessageBox.Show("Wifi adı boş olamaz!");
                return;
            }

            serialPort.write(wifiName, wifiPasswordTextBox.Text, phoneNumberTextBox.Text);
            sendButton.Text = "Gönderiyor";
            sendButton.Enabled = false;
            // The button text and enabled state are restored after a 5000 ms pause, during which the
            // window keeps painting and the disabled button takes no clicks.
            await Task.Delay(5000);
            sendButton.Text = "Gönder";
            sendButton.Enabled = true;
        }

        /// <summary>
        /// Turns on the controls that the designer created disabled. It is called only after a port
        /// was detected.
        /// </summary>
        private void enableFormTools()
        {
            WifiNamePanel.Enabled = true;
            wifiPasswordTextBox.Enabled = true;
            phoneNumberTextBox.Enabled = true;
            sendButton.Enabled = true;
            showPasswordCheckBox.Enabled = true;
            phoneHintLabel.Enabled = true;
        }

        private void showPasswordCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            updatePasswordChar();

        }

        /// <summary>
        /// A PasswordChar of '\0' shows the text as typed. The checkbox starts checked, so the
        /// password is visible at load.
        /// </summary>
        private void updatePasswordChar()
        {
            if (showPasswordCheckBox.Checked)
            {
                wifiPasswordTextBox.PasswordChar = '\0';
            }
            else
                wifiPasswordTextBox.PasswordChar = '*';
        }

        /// <summary>
        /// Appends to the existing items and never clears them, so RefreshButton_Click clears the
        /// list first to avoid duplicates. Without a running wireless service the list stays empty
        /// and the name can still be typed in manually.
        /// </summary>
        private void getAvailableWifiNetworks()
        {
            WlanClient client;
            try
            {
                client = new WlanClient();
            }
            catch (Win32Exception)
            {
                return;
            }
            foreach (WlanClient.WlanInterface wlanIface in client.Interfaces)
            {
                Wlan.WlanAvailableNetwork[] networks = wlanIface.GetAvailableNetworkList(0);
                foreach (Wlan.WlanAvailableNetwork network in networks)
                {
                    AutomaticComboBox.Items.Add(GetStringForSSID(network.dot11Ssid));
                }

                // After each interface, the first entry is selected, so with several interfaces
                // the selection stays on the first network of the list.
                if (networks != null && networks.Length > 0)
                    AutomaticComboBox.SelectedIndex = 0;
            }
        }

        private static string GetStringForSSID(Wlan.Dot11Ssid ssid)
        {
            // Decodes only the first SSIDLength bytes of the SSID buffer, as UTF-8, so that names
            // with letters such as Turkish ones keep them.
            return Encoding.UTF8.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }

        private void Entrance_Load(object sender, EventArgs e)
        {
            getAvailableWifiNetworks();
            updatePasswordChar();
        }

        /// <summary>
        /// Each radio handler enables its own input and disables the other, and the refresh button
        /// follows the automatic mode.
        /// </summary>
        private void AutomatikRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ManuelTextBox.Enabled = false;
            AutomaticComboBox.Enabled = true;
            RefreshButton.Enabled = true;

        }

        private void ManuelRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ManuelTextBox.Enabled = true;
            AutomaticComboBox.Enabled = false;
            RefreshButton.Enabled = false;

        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            AutomaticComboBox.Items.Clear();
            getAvailableWifiNetworks();
        }
    }
}
