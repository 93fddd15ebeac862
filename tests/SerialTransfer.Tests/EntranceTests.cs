/*
 * Drives the Entrance form through the files it reads: each test writes wlan-networks.txt and
 * Win32_PnPEntity.txt into its own work directory, shows the form, and clicks or sets its private
 * controls, reached by name through Field. Message boxes are captured and closed by Messages, so
 * assertions compare the texts a user would see. The send tests also start a Device process on
 * COM3 and compare the bytes it received with what the form should have written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SerialTransfer.Tests
{
    public class EntranceTests : Harness
    {
        /// <summary>
        /// The text the search shows when a device is found; the failure theory puts it before the
        /// expected codes.
        /// </summary>
        const string Found = "Welvenix Cihazı Bulundu.";

        /// <summary>
        /// Both files are written before the form is built, so whatever the form reads at load sees
        /// two networks and the given device names; with no devices the class file exists but is
        /// empty.
        /// </summary>
        Entrance OpenEntrance(params string[] devices)
        {
            File.WriteAllLines("wlan-networks.txt", new[] { "HomeNet", "Office 5G" });
            File.WriteAllLines("Win32_PnPEntity.txt", devices);
            return Show(new Entrance());
        }

        static List<string> Search(Entrance entrance)
        {
            // Clicks the search button and returns the text of every message box it raised, each
            // closed with OK.
            return Messages(() => Field<Button>(entrance, "showComPortsButton").PerformClick());
        }

        static string Code(string message)
        {
            // Reduces an error message to the two characters after the 11-character prefix, so
            // "Hata kodu: 23..." becomes "23"; other texts, such as Found, pass whole.
            return message.StartsWith("Hata kodu: ") ? message.Substring(11, 2) : message;
        }

        Entrance FoundEntrance()
        {
            // A plain COM1 port and a CH340 on COM3; exactly one message, Found, must result, and
            // later tests start from this state with COM3 as the device's port.
            Entrance entrance = OpenEntrance("Communications Port (COM1)", "USB-SERIAL CH340 (COM3)");
            Assert.Equal(new[] { Found }, Search(entrance));
            return entrance;
        }

        [Fact]
        public void J1_NetworksAreListedAtLoadWithTheFirstSelectedAndThePasswordShownAndNoneWithoutTheService()
        {
            Entrance entrance = OpenEntrance();
            ComboBox networks = Field<ComboBox>(entrance, "AutomaticComboBox");
            Assert.Equal(new[] { "HomeNet", "Office 5G" }, networks.Items.Cast<string>());
            Assert.Equal(0, networks.SelectedIndex);
            // '\0' means no masking, so the password is shown in clear at load.
            Assert.Equal('\0', Field<TextBox>(entrance, "wifiPasswordTextBox").PasswordChar);

            // Without the networks file, WlanClient's constructor throws a Win32Exception; the
            // form must still open, with an empty list.
            File.Delete("wlan-networks.txt");
            entrance = Show(new Entrance());
            Assert.True(entrance.Visible);
            Assert.Empty(Field<ComboBox>(entrance, "AutomaticComboBox").Items);
        }

        [Fact]
        public void J2_RefreshReadsTheListAgain()
        {
            Entrance entrance = FoundEntrance();
            // The list is rewritten after load, so the new items can only come from a fresh read
            // when Refresh is clicked.
            File.WriteAllLines("wlan-networks.txt", new[] { "Cafe", "HomeNet" });
            Field<Button>(entrance, "RefreshButton").PerformClick();
            Assert.Equal(new[] { "Cafe", "HomeNet" }, Field<ComboBox>(entrance, "AutomaticComboBox").Items.Cast<string>());
        }

        [Fact]
        public void J3_NameModeEnablesItsOwnInput()
        {
            Entrance entrance = FoundEntrance();
            TextBox manual = Field<TextBox>(entrance, "ManuelTextBox");
            ComboBox automatic = Field<ComboBox>(entrance, "AutomaticComboBox");
            Button refresh = Field<Button>(entrance, "RefreshButton");
            Assert.True(automatic.Enabled && refresh.Enabled && !manual.Enabled);

            Field<RadioButton>(entrance, "ManuelRadioButton").PerformClick();
            Assert.True(manual.Enabled && !automatic.Enabled && !refresh.Enabled);

            Field<RadioButton>(entrance, "AutomatikRadioButton").PerformClick();
            Assert.True(automatic.Enabled && refresh.Enabled && !manual.Enabled);
        }

        [Fact]
        public void J4_ShowPasswordMasksWhenUnchecked()
        {
            Entrance entrance = FoundEntrance();
            CheckBox show = Field<CheckBox>(entrance, "showPasswordCheckBox");
            TextBox password = Field<TextBox>(entrance, "wifiPasswordTextBox");
            // The box is flipped rather than set: the first flip must mask with '*', the second
            // must restore the clear text.
            show.Checked = !show.Checked;
            Assert.Equal('*', password.PasswordChar);
            show.Checked = !show.Checked;
            Assert.Equal('\0', password.PasswordChar);
        }

        [Fact]
        public void J5_SearchFindsTheDeviceAndEnablesTheInputs()
        {
            Entrance entrance = FoundEntrance();
            // Each name is passed as the assertion message, so a failure names the control still
            // disabled.
            foreach (string name in new[] { "WifiNamePanel", "wifiPasswordTextBox", "phoneNumberTextBox", "sendButton", "showPasswordCheckBox" })
                Assert.True(Field<Control>(entrance, name).Enabled, name);
        }

        [Theory]
        [InlineData("Communications Port (COM1)", "23 11")]
        [InlineData("USB-SERIAL CH340 (COM3", Found + " 22 23 11")]
        [InlineData("Arduino Uno (USB) (COM4)", Found + " 21 23 11")]
        [InlineData(null, "25 11")]
        public void J5_SearchFailuresGiveTheirErrorCodes(string device, string codes)
        {
            // A null device writes one empty line, which the WMI query skips; for that case the
            // class file is deleted after the form is shown, so the search's query throws
            // ManagementException and must report code 25.
            Entrance entrance = OpenEntrance(device ?? "");
            if (device == null)
                File.Delete("Win32_PnPEntity.txt");
            // Codes are mapped and joined with spaces; for example, the unclosed "(COM3" gives
            // Found followed by 22, 23 and 11.
            Assert.Equal(codes, string.Join(" ", Search(entrance).Select(Code)));
            // Whatever the failure, sending stays disabled.
            Assert.False(Field<Button>(entrance, "sendButton").Enabled);
        }

        [Theory]
        [InlineData(false, "HomeNet")]
        [InlineData(true, "Cafe")]
        public void J6_SendWritesTheSettingsToTheDevice(bool manual, string wifiName)
        {
            // Started before the form so the device is listening on COM3 when the search and send
            // run; its constructor waits up to five seconds for the port to appear.
            Device device = StartDevice("COM3");
            Entrance entrance = FoundEntrance();
            // In automatic mode the name is HomeNet, the first network, which is selected at load.
            if (manual)
            {
                Field<RadioButton>(entrance, "ManuelRadioButton").PerformClick();
                Field<TextBox>(entrance, "ManuelTextBox").Text = wifiName;
            }
            Field<TextBox>(entrance, "wifiPasswordTextBox").Text = "secret";
            Field<MaskedTextBox>(entrance, "phoneNumberTextBox").Text = "5325552233";
            Assert.Empty(Messages(() => Field<Button>(entrance, "sendButton").PerformClick()));

            // The expected packet is name;password;phone;; in ASCII, written as space-separated
            // hex as Device reports it.
            string sent = BitConverter.ToString(Encoding.ASCII.GetBytes(wifiName + ";secret;5325552233;;")).Replace("-", " ");
            Assert.Equal(new[] { sent }, device.Packets(1));
            Button send = Field<Button>(entrance, "sendButton");
            // The send finishes asynchronously. Events are pumped for up to about 7.5 seconds (150
            // rounds of 50 ms) so the awaited work can run on this thread and set the button text
            // back.
            for (int i = 0; i < 150 && send.Text != "Gönder"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.Equal("Gönder", send.Text);
        }

        [Theory]
        [InlineData("", "5325552233", false, "Lütfen alanların tamamını doldurunuz!")]
        [InlineData("secret", "", false, "Lütfen alanların tamamını doldurunuz!")]
        [InlineData("secret", "5325552233", true, "Wifi adı boş olamaz!")]
        public void J6_IncompleteFieldsAreRefusedAndNothingIsSent(string password, string phone, bool manual, string message)
        {
            Device device = StartDevice("COM3");
            Entrance entrance = FoundEntrance();
            if (manual)
                Field<RadioButton>(entrance, "ManuelRadioButton").PerformClick();
            Field<TextBox>(entrance, "wifiPasswordTextBox").Text = password;
            Field<MaskedTextBox>(entrance, "phoneNumberTextBox").Text = phone;
            // The manual case leaves the name box empty, so only the name check fails.
            Assert.Equal(new[] { message }, Messages(() => Field<Button>(entrance, "sendButton").PerformClick()));
            // Packets with no count returns at once whatever has arrived, without waiting.
            Assert.Empty(device.Packets());
        }
    }
}
