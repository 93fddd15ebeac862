/*
 * Drives MainForm from a SerialTransfer.ini written for each test and, where a flush must succeed,
 * a Device process on COM3. FlushForm sets headers H1 and H2 with 4 data bytes each, writes
 * firmware.bin and picks it through the real open dialog. Tests then click flush and compare the
 * hex packets the device received, the log, the progress bar and the port state.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SerialTransfer.Tests
{
    public class MainFormTests : Harness
    {
        MainForm OpenMainForm(params string[] settings)
        {
            File.WriteAllLines("SerialTransfer.ini", settings);
            return Show(new MainForm());
        }

        /// <summary>Opens a file through the open button's file dialog, as a user picks it.</summary>
        static void OpenFile(MainForm form, string path)
        {
            // The dialog's own controls are reached through the form's openFile field, and the
            // typed full path is confirmed with the dialog's open button.
            Answer(() => Field<Button>(form, "bOpen").PerformClick(), dialog =>
            {
                OpenFileDialog openFile = Field<OpenFileDialog>(form, "openFile");
                Field<ComboBox>(openFile, "fileNameComboBox").Text = path;
                Field<Button>(openFile, "openSaveButton").PerformClick();
            });
        }

        MainForm FlushForm(byte[] data)
        {
            MainForm form = OpenMainForm("DefaultComPort=COM3", "Header1=H1", "F1=4", "Header2=H2", "F2=4");
            File.WriteAllBytes("firmware.bin", data);
            OpenFile(form, Path.Combine(WorkDirectory, "firmware.bin"));
            return form;
        }

        [Fact]
        public void J7_SettingsAreReadShownAndWrittenBack()
        {
            MainForm form = OpenMainForm("DefaultComPort=COM7", "DefaultBaudRate=57600", "F1=16", "F2=32", "Header1=AB", "Header2=CD");
            Assert.Equal("COM7", Field<ComboBox>(form, "cbCOM").Text);
            Assert.Equal("57600", Field<TextBox>(form, "tbBaudRate").Text);
            // The file is written back in a fixed key order, with DefaultStopBits=Two added
            // although the input lacked it.
            Assert.Equal(new[] { "DefaultComPort=COM7", "DefaultBaudRate=57600", "DefaultStopBits=Two", "Header1=AB", "F1=16", "Header2=CD", "F2=32" },
                File.ReadAllLines("SerialTransfer.ini"));
        }

        [Fact]
        public void J8_PortSettingsSetThePortAlsoWhenAFlushLeftItOpen()
        {
            StartDevice("COM3");
            MainForm form = FlushForm(new byte[] { 1 });
            Field<Button>(form, "bFlush").PerformClick();
            Assert.True(form.ComPort.IsOpen);
            ComboBox ports = Field<ComboBox>(form, "cbCOM");
            // Add returns the new item's index, so this selects COM9, a port the form did not
            // list.
            ports.SelectedIndex = ports.Items.Add("COM9");
            Field<TextBox>(form, "tbBaudRate").Text = "9600";
            Field<RadioButton>(form, "rb1bit").PerformClick();
            // Each setting must reach ComPort even though the flush left the port open.
            Assert.Equal("COM9", form.ComPort.PortName);
            Assert.Equal(9600, form.ComPort.BaudRate);
            Assert.Equal(StopBits.One, form.ComPort.StopBits);
            Field<RadioButton>(form, "rb2bit").PerformClick();
            Assert.Equal(StopBits.Two, form.ComPort.StopBits);
        }

        [Fact]
        public void J9_OpenPutsTheChosenFileInTheTextBoxAndEnablesFlush()
        {
            MainForm form = FlushForm(new byte[] { 1 });
            Assert.Equal(Path.Combine(WorkDirectory, "firmware.bin"), Field<TextBox>(form, "tbFile").Text);
            Assert.True(Field<Button>(form, "bFlush").Enabled);
        }

        [Fact]
        public void J10_FlushSendsTheFileInPacketsAndJ11_CloseClosesThePort()
        {
            Device device = StartDevice("COM3");
            MainForm form = FlushForm(Enumerable.Range(1, 10).Select(b => (byte)b).ToArray());
            Assert.Empty(Messages(() => Field<Button>(form, "bFlush").PerformClick()));

            // Ten bytes with F1=4 and F2=4: the first packet is header H1 (48 31), bytes 1 to 4
            // and CR LF; later packets are H2 (48 32) and four bytes, and the last tail, 09 0A, is
            // padded with FF to four.
            string[] packets = { "48 31 01 02 03 04 0D 0A", "48 32 05 06 07 08", "48 32 09 0A FF FF" };
            Assert.Equal(packets, device.Packets(3));
            string log = Field<RichTextBox>(form, "lbLog").Text;
            Assert.All(packets, packet => Assert.Contains(packet, log));
            Assert.Equal(100, Field<ProgressBar>(form, "progress").Value);
            // Opening with FileShare.None succeeds only once the flush has released the file.
            File.Open("firmware.bin", FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();

            Assert.True(form.ComPort.IsOpen);
            form.Close();
            Assert.False(form.ComPort.IsOpen);
        }

        [Theory]
        [InlineData(0, "")]
        [InlineData(5, "48 31 01 02 03 04 0D 0A, 48 32 05 FF FF FF")]
        public void J10_AnEmptyFileSendsNothingAndATailOfUpToF2BytesIsSent(int length, string packets)
        {
            Device device = StartDevice("COM3");
            MainForm form = FlushForm(Enumerable.Range(1, length).Select(b => (byte)b).ToArray());
            Field<Button>(form, "bFlush").PerformClick();
            // Packets(2) waits up to a second. An empty file must yield no packets; five bytes
            // yield one full packet and then 05 padded with three FF.
            Assert.Equal(packets, string.Join(", ", device.Packets(2)));
        }

        [Theory]
        [InlineData("", "Ответ не был получен!")]
        [InlineData("46", "Был получен ответ: 46")]
        public void J10_AWrongOrMissingAnswerAsksRetrySendsAgainAndCancelStopsTheFlush(string answer, string message)
        {
            // The device answers with the given text instead of its default 54.
            Device device = StartDevice("COM3", answer);
            MainForm form = FlushForm(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });
            // Replies go Retry then Cancel: the first failed answer retries and the second
            // cancels, so exactly two boxes appear and the first packet is sent twice, never the
            // second.
            Assert.Equal(new[] { message, message }, Messages(() => Field<Button>(form, "bFlush").PerformClick(), DialogResult.Retry, DialogResult.Cancel));
            Assert.Equal(new[] { "48 31 01 02 03 04 0D 0A", "48 31 01 02 03 04 0D 0A" }, device.Packets(2));
        }

        [Fact]
        public void J10_APortThatCannotBeOpenedIsReported()
        {
            // No device is started, so COM3 does not exist and opening it must produce a single
            // error message.
            MainForm form = FlushForm(new byte[] { 1 });
            Assert.StartsWith("Возникла ошибка: ", Assert.Single(Messages(() => Field<Button>(form, "bFlush").PerformClick())));
        }
    }
}
