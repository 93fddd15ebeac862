/*
 * Finds the device's serial port through WMI and writes the setup data to it. autoDetectDevicePort
 * looks up Plug and Play devices whose names contain a COM port, keeps those with matching names,
 * and takes the port name from the text in parentheses to build a 9600 baud, 8N1 SerialPort.
 * mIsSerialPortConnected records that a port was built. write and getSerialConnectionStatus both
 * depend on it, so detection must run first. The port is opened only for the length of each write,
 * and the text goes out as UTF-8, so that a network name keeps its non-ASCII letters.
 */
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
namespace SerialTransfer.Tools
{
    class SerialPortOperations
    {
        SerialPort mSerialPort;
        /// <summary>
        /// True means a SerialPort object was created, not that the port is open. Once set, it
        /// stays true for the life of this object.
        /// </summary>
        bool mIsSerialPortConnected=false;
        public void autoDetectDevicePort()
        {
            ManagementScope connectionScope = new ManagementScope();
            // Matches names such as "USB-SERIAL CH340 (COM3)", where "(COM" is followed by a
            // digit.
            SelectQuery serialQuery = new SelectQuery("SELECT * FROM Win32_PnPEntity WHERE Name LIKE '%(COM[0-9]%'");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(connectionScope, serialQuery);

            try
            {
                if(searcher.Get()!=null)
                    foreach (ManagementObject item in searcher.Get())
                    {
                        // Every matching device replaces mSerialPort, so with several matches the
                        // last one is used and the message appears once for each.
                        if (item["Name"].ToString().Contains("Serial Port") || item["Name"].ToString().Contains("CH340") || item["Name"].ToString().Contains("Arduino"))
                        {
                            MessageBox.Show("Welvenix Cihazı Bulundu.");
                            string desc = item["Name"].ToString();
                            // Trace for "USB-SERIAL CH340 (COM3)": "(" is at 17, so deviceIndex is
                            // 18, and ")" is at 22, which gives Substring(18, 4) = "COM3".
                            int deviceIndex = desc.IndexOf("(") + "(".Length;
                            int deviceLastIndex = desc.IndexOf(")");
                            // If there is no ")", IndexOf returns -1, so this test fails.
                            if (deviceLastIndex > deviceIndex)
                            {
                                string deviceName = desc.Substring(deviceIndex, deviceLastIndex - deviceIndex);
                                if (deviceName.Contains("COM"))
                                {
                                    mSerialPort = new SerialPort(deviceName, 9600, Parity.None, 8, StopBits.One);
                                    mSerialPort.Encoding = Encoding.UTF8;
                                    mIsSerialPortConnected = true;
                                }
                                else
                                {
                                    MessageBox.Show("Hata kodu: 21\nSorununuzun çözümü için lütfen bu kodu Firma yetkililerine bildirerek yardım alınız.");

                                }
                            }
                            else
                            {
                                MessageBox.Show("Hata kodu: 22\nSorununuzun çözümü için lütfen bu kodu Firma yetkililerine bildirerek yardım alınız.");
                            }
                        }
                    }
             
                // Checked after the loop, so this message appears only when no entry succeeded in
                // this call or in any earlier one.
                if (!mIsSerialPortConnected)
                {
                    MessageBox.Show("Hata kodu: 23\nCihaz bulunamadı, doğru bir şekilde takıldığından ve Windows'un cihazı tanıdığından emin olun.Farklı bir USB girişine takmayı deneyin eğer başarılı olmazsa lütfen teknik destek ile iletişime geçiniz.");
                }
            }
            catch (ManagementException)
            {
                MessageBox.Show("Hata kodu: 25\nSorununuzun çözümü için lütfen bu kodu Firma yetkililerine bildirerek yardım alınız.");
            }
        }

        public void write(string wifiName, string wifiPassword, string telephoneNumber)
        {
            if (mIsSerialPortConnected)
            {
                mSerialPort.Open();
                // The wire format separates the fields with ';' and ends with ";;". For example,
                // "Home;secret;5325552233;;".
                try { mSerialPort.Write(wifiName + ";" + wifiPassword + ";" + telephoneNumber+";;"); }
                finally { mSerialPort.Close(); }
            }

            else
                MessageBox.Show("Hata kodu: 24\nSorununuzun çözümü için lütfen bu kodu Firma yetkililerine bildirerek yardım alınız.");

        }

        public bool getSerialConnectionStatus()
        {
            return mIsSerialPortConnected;
        }
    }
}
