/*
 * Sends a chosen binary file over a serial port as framed packets, waiting after each packet for a
 * reply that contains the byte 0x54. When the form is first shown, it builds the shared port with
 * defaults, lists the available ports, applies settings from SerialTransfer.ini and then rewrites
 * that file. Choosing a file enables sending. The send handler reads the whole file and sends an
 * optional first packet (Header1, F1 bytes, CR LF), then Header2 plus F2-byte chunks, each through
 * SendCommand. The other handlers change the port name, baud rate and stop bits on the same
 * ComPort, which only exists after MainForm_Shown has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SerialTransfer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The single port used by every handler; it is opened on the first send and closed when
        /// the port changes or the form closes.
        /// </summary>
        public SerialPort ComPort;
        /// <summary>
        /// ASCII text placed before the first packet's data; it stays empty unless the ini file
        /// supplies it.
        /// </summary>
        public String Header1;
        /// <summary>
        /// ASCII text placed before the data of every later chunk packet.
        /// </summary>
        public String Header2;
        /// <summary>
        /// Number of file bytes in the first packet; zero or less skips that packet.
        /// </summary>
        public Int32 F1;
        /// <summary>
        /// Chunk size for the packets after the first; zero or less skips them all.
        /// </summary>
        public Int32 F2;

        public MainForm()
        {
            this.InitializeComponent();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            Header1 = string.Empty;
            Header2 = string.Empty;

            ComPort = new SerialPort();
            ComPort.BaudRate = 115200;
            ComPort.ReadBufferSize = 2048;

            // Two stop bits matches rb2bit being checked in the designer.
            ComPort.StopBits = StopBits.Two;
            ComPort.Parity = Parity.None;
            ComPort.DataBits = 8;

            foreach (string s in SerialPort.GetPortNames())
            {
                cbCOM.Items.Add(s);
            }

            // The first detected port is the default; with no ports, PortName keeps the SerialPort
            // default unless the ini sets it.
            if (SerialPort.GetPortNames().Length > 0)
                ComPort.PortName = SerialPort.GetPortNames()[0];

            if (File.Exists("SerialTransfer.ini"))
            {
                FileInfo file = new FileInfo("SerialTransfer.ini");
                StreamReader sr = new StreamReader(file.OpenRead());
                // Every line is tested against every key by substring, then split on '=' and only
                // p[1] is kept. For example, "F1=8" sets F1 to 8. A parse failure is caught per
                // line, so it skips only that line.
                while (!sr.EndOfStream)
                {
                    try
                    {
                        string s = sr.ReadLine();
                        if (s.Contains("DefaultComPort"))
                        {
                            string[] p = s.Split(new char[] { '=' });
                            if (p.Length > 1)
                            {
                                ComPort.PortName = p[1];
                            }
                        }
                        if (s.Contains("DefaultBaudRate"))
                        {
                            string[] p = s.Split(new char[] { '=' });
                            if (p.Length > 1)
                                ComPort.BaudRate = Int32.Parse(p[1]);
                        }
                        if (s.Contains("F1"))
                        {
                            string[] p = s.Split(new char[] { '=' });
                            if (p.Length > 1)
                                this.F1 = Int32.Parse(p[1]);
                        }
                        if (s.Contains("F2"))
                        {
                            string[] p = s.Split(new char[] { '=' });
                            if (p.Length > 1)
                                this.F2 = Int32.Parse(p[1]);
                        }
                        if (s.Contains("Header1"))
                        {
                            string[] p = s.Split(new char[] { '=' });
                            if (p.Length > 1)
                                this.Header1 = p[1];
                        }
                        if (s.Contains("Header2"))
                        {
                            string[] p = s.Split(new char[] { '=' });
                            if (p.Length > 1)
                                this.Header2 = p[1];
                        }
                    }
                    catch { }
                }
                sr.Close();
            }

            // The file is recreated with the values now in effect, so missing keys are written
            // with defaults. DefaultStopBits is written but never read back.
            FileStream ss = new FileStream("SerialTransfer.ini", FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(ss);
            sw.WriteLine("DefaultComPort=" + ComPort.PortName);
            sw.WriteLine("DefaultBaudRate=" + ComPort.BaudRate.ToString());
            sw.WriteLine("DefaultStopBits=" + ComPort.StopBits.ToString());
            sw.WriteLine("Header1=" + this.Header1.ToString());
            sw.WriteLine("F1=" + this.F1.ToString());
            sw.WriteLine("Header2=" + this.Header2.ToString());
            sw.WriteLine("F2=" + this.F2.ToString());
            sw.Close();
            ss.Close();
            cbCOM.Text = ComPort.PortName;
            // Setting this text raises tbBaudRate_TextChanged, which parses the same value back
            // into the port.
            tbBaudRate.Text = ComPort.BaudRate.ToString();
        }

        private void bOpen_Click(object sender, EventArgs e)
        {
            // A fresh dialog is made on each click and starts in the working directory.
            openFile = new OpenFileDialog();
            openFile.InitialDirectory = Directory.GetCurrentDirectory();
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                bFlush.Enabled = true;
                tbFile.Text = openFile.FileName;
            }
        }

        private void bFlush_Click(object sender, EventArgs e)
        {
            if (File.Exists(tbFile.Text))
            {
                try
                {
                    // The port opens only if it is closed; a failure is shown and nothing is sent.
                    if (!ComPort.IsOpen) ComPort.Open();
                }
                catch (Exception Exc)
                {
                    MessageBox.Show("Возникла ошибка: " + Exc.Message, "Ошибка!");
                    return;
                }
                // Short pause after opening, before the first write.
                Thread.Sleep(100);

                FileInfo file = new FileInfo(tbFile.Text);
                BinaryReader sr = new BinaryReader(file.OpenRead());
                // Any exception in the transfer is swallowed; the finally closes the reader,
                // including on the early returns.
                try
                {
                    // The whole file is held in memory; an empty file returns before anything is
                    // sent.
                    Byte[] buffer = sr.ReadBytes((Int32)sr.BaseStream.Length);
                    if (buffer.Length == 0) return;
                    Byte[] header1 = Encoding.ASCII.GetBytes(this.Header1);
                    Byte[] header2 = Encoding.ASCII.GetBytes(this.Header2);

                    lbLog.Text = string.Empty;
                    StringBuilder logbuilder = new StringBuilder();

                    if (F1 > 0)
                    {
                        // Example: Header1 "AB", F1=4, file bytes b0 b1 b2 give 41 42 b0 b1 b2 FF
                        // 0D 0A, eight bytes, with the missing byte padded by 0xFF.
                        Byte[] SendBuffer = new Byte[header1.Length + F1 + 2];
                        for (Int32 i = 0; i < header1.Length;i++ )
                        {
                            SendBuffer[i] = header1[i];
                        }
                        for (Int32 i = 0; i < F1; i++)
                        {
                            if (i < buffer.Length) SendBuffer[header1.Length + i] = buffer[i];
                            else SendBuffer[header1.Length + i] = 0xff;
                        }
                        // Only this first packet ends with CR LF; chunk packets carry no
                        // terminator.
                        SendBuffer[SendBuffer.Length - 2] = 0xD;
                        SendBuffer[SendBuffer.Length - 1] = 0xA;

                        logbuilder.Append("Send Data:" + Environment.NewLine);
                        logbuilder.Append(BitConverter.ToString(SendBuffer).Replace("-", " ") + Environment.NewLine);
                        logbuilder.Append("Recieved Data:" + Environment.NewLine);

                        // A Cancel inside SendCommand abandons the whole transfer.
                        if (!SendCommand(SendBuffer.Length, SendBuffer, logbuilder)) return;
                        logbuilder.Append(Environment.NewLine);
                        lbLog.Text = logbuilder.ToString();
                    }

                    // Runs only when the file has bytes beyond the first F1.
                    if (F2 > 0 && F1 < buffer.Length)
                    {
                        bool Fin = false;
                        Int32 Offset = 0;
                        do
                        {
                            Byte[] SendBuffer = new Byte[header2.Length + F2];
                            for (Int32 i = 0; i < header2.Length; i++)
                            {
                                SendBuffer[i] = header2[i];
                            }
                            for (Int32 i = 0; i < F2; i++)
                            {
                                // Example: F1=4, F2=4, 10-byte file. Offset 0 sends bytes 4–7.
                                // Offset 4 sends bytes 8 and 9 plus FF FF and sets Fin. With a
                                // 12-byte file, the third pass sends only 0xFF and then stops.
                                if (i+F1+Offset < buffer.Length) SendBuffer[header2.Length + i] = buffer[i + F1 + Offset];
                                else
                                {
                                    SendBuffer[header2.Length + i] = 0xff;
                                    Fin = true;
                                }
                            }

                            logbuilder.Append("Send Data:" + Environment.NewLine);
                            logbuilder.Append(BitConverter.ToString(SendBuffer).Replace("-", " ") + Environment.NewLine);
                            logbuilder.Append("Recieved Data:" + Environment.NewLine);
                            // Returning here leaves lbLog with only what it showed after the first
                            // packet.
                            if (!SendCommand(SendBuffer.Length, SendBuffer, logbuilder)) return;
                            logbuilder.Append(Environment.NewLine);

                            Offset += F2;
                            // Percent of the file covered so far, capped at 100; for example,
                            // (4+4)*100/10 gives 80.
                            progress.Value = Math.Min(100, 100*(F1+Offset) / buffer.Length);
                        } while (!Fin);
                    }

                    lbLog.Text = logbuilder.ToString();
                    
                }
                catch { }
                finally { sr.Close(); }
            }
        }

        /// <summary>
        /// Returns true as soon as any received byte equals 0x54. Otherwise it offers Retry/Cancel:
        /// Cancel returns false and Retry sends the packet again. Only the first len bytes of
        /// SendBuffer are written.
        /// </summary>
        public Boolean SendCommand(Int32 len, Byte[] SendBuffer, StringBuilder log)
        {
            // Bytes received in the current attempt; the outer loop repeats while it is zero.
            Int32 lastresp = 0;
            do
            {
                try
                {
                    // Drops stale input before writing, so old bytes are not taken as the reply.
                    if (ComPort.BytesToRead > 0) ComPort.Read(new Byte[ComPort.BytesToRead], 0, ComPort.BytesToRead);
                    Int32 timeout = 0;
                    ComPort.Write(SendBuffer, 0, len);
                    // Busy-waits until the output buffer has drained.
                    do { } while (ComPort.BytesToWrite > 0);

                    List<Byte[]> resp = new List<byte[]>();
                    // Polls at 100 ms steps, up to 50 times, about 5 s in all. Once some bytes
                    // have come in, the first poll that finds none ends the wait.
                    while (timeout < 50 && (ComPort.BytesToRead != 0 || lastresp <= 0))
                    {
                        Byte[] buf = new Byte[ComPort.BytesToRead];
                        lastresp += ComPort.BytesToRead;
                        Int32 blen = ComPort.BytesToRead;
                        // Under Mono a read of no bytes waits for data, so nothing is read then.
                        if (blen > 0)
                        {
                            ComPort.Read(buf, 0, ComPort.BytesToRead);
                            resp.Add(buf);
                            log.Append(BitConverter.ToString(buf).Replace("-", " ") + " ");
                        }
                        // When blen is zero, buf is empty and this check does nothing.
                        foreach (Byte b in buf)
                        {
                            if (b == 0x54) return true;
                        }
                        System.Threading.Thread.Sleep(100);
                        timeout++;
                    }

                    // Checks all received chunks together before reporting the reply as wrong.
                    if (lastresp > 0)
                    {
                        List<Byte> buf = new List<byte>();
                        foreach (Byte[] b in resp)
                        {
                            for (Int32 i = 0; i < b.Length; i++)
                            {
                                buf.Add(b[i]);
                            }
                        }
                        foreach (Byte b in buf)
                        {
                            if (b == 0x54) return true;
                        }
                        if (MessageBox.Show("Был получен ответ: " + BitConverter.ToString(buf.ToArray()).Replace("-", " "), "Ошибка!", MessageBoxButtons.RetryCancel) == DialogResult.Cancel) return false;
                        // Reset so that Retry makes the outer loop send again.
                        lastresp = 0;
                    }
                    else
                    {
                        // With no reply, lastresp is still zero, so Retry resends.
                        if (MessageBox.Show("Ответ не был получен!", "Ошибка!", MessageBoxButtons.RetryCancel) == DialogResult.Cancel) return false;
                    }
                }
                catch (Exception Exc)
                {
                    // An exception also offers Retry/Cancel; lastresp decides whether the loop
                    // continues.
                    if (MessageBox.Show("Возникла ошибка: " + Exc.Message, "Ошибка!", MessageBoxButtons.RetryCancel) == DialogResult.Cancel) return false;
                }
            }
            while (lastresp == 0);
            // Reached only if the loop ends with lastresp above zero. That happens when an
            // exception follows bytes already counted and the user chooses Retry.
            return false;
        }

        private void cbCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SerialPort does not allow PortName to change while open, so the port is closed first
            // and reopened on the next send.
            if (ComPort.IsOpen) ComPort.Close();
            ComPort.PortName = cbCOM.Items[cbCOM.SelectedIndex].ToString();
        }

        private void tbBaudRate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse is ignored and the previous baud rate stays.
                ComPort.BaudRate = Int32.Parse(tbBaudRate.Text);
            }
            catch { }
        }

        private void rb2bit_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers fire on a toggle, so each acts only for its own checked button.
            if (rb2bit.Checked) ComPort.StopBits = System.IO.Ports.StopBits.Two;
        }

        private void rb1bit_CheckedChanged(object sender, EventArgs e)
        {
            if (rb1bit.Checked) ComPort.StopBits = System.IO.Ports.StopBits.One;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the port so other programs can use it after exit.
            if (ComPort.IsOpen) ComPort.Close();
        }
    }
}
