using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Valralio
{
    /// <summary>
    /// The serial link to the knock-monitor unit. Commands go out framed as 0x02, n, the n
    /// command bytes, then (n + sum of the bytes) & 0xFF, so binary bytes arrive intact. Replies
    /// come back raw.
    /// </summary>
    public static class USB_Comms
    {
        public static Serial_Port sp = New_Port();
        public static string expected_string;
        public static byte response_byte = 0x50;
        public static string usb_com_port = null;
        public static string programming_log = "";
        public static int LinesOk = 0;
        public static int FileLines = 0;

        // A silent port is given this long to answer the identification.
        const int answer_timeout_ms = 300;
        static readonly byte[] identify_command = { (byte)'I', (byte)'D', (byte)'N' };
        static readonly byte[] boot_loader_command = { (byte)'B', (byte)'T', (byte)'L' };
        static string firmware_file = null;

        /// <summary>
        /// A SerialPort that behaves under Mono as the callers expect: ReceivedBytesThreshold can
        /// be set (Mono's setter throws NotImplementedException), and ReadExisting returns ""
        /// at once when nothing is waiting (Mono's waits ReadTimeout, then throws).
        /// </summary>
        public class Serial_Port : SerialPort
        {
            int threshold = 1;

            public new string ReadExisting()
            {
                if (BytesToRead == 0)
                {
                    return "";
                }
                return base.ReadExisting();
            }

            public new int ReceivedBytesThreshold
            {
                get { return threshold; }
                set
                {
                    threshold = value;
                    try
                    {
                        base.ReceivedBytesThreshold = value;
                    }
                    catch (NotImplementedException)
                    {
                    }
                }
            }
        }

        static Serial_Port New_Port()
        {
            Serial_Port port = new Serial_Port();
            port.BaudRate = 115200;
            // Finite timeouts: timer1_Tick reads with ReadByte.
            port.ReadTimeout = 300;
            port.WriteTimeout = 300;
            return port;
        }

        /// <summary>
        /// Fills the list with the automatic choice followed by every port the system lists.
        /// </summary>
        public static void Find_Available_Com_Ports(ComboBox cb)
        {
            string[] ports = SerialPort.GetPortNames();
            Array.Sort(ports);
            cb.Items.Clear();
            cb.Items.Add("Auto COM PORT");
            foreach (string name in ports)
            {
                cb.Items.Add(name);
            }
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the named port, or searches every listed port when the name is not one of them
        /// (such as "Auto COM PORT"). A port counts only when the unit there answers the
        /// identification with expected_string. Returns 1 with sp open there, else 0.
        /// </summary>
        public static int Open_Serial_Port(string name)
        {
            return Find_Unit(name, identify_command, expected_string) ? 1 : 0;
        }

        /// <summary>
        /// Opens the given port without identification, unless sp is already open on it.
        /// </summary>
        public static bool Open_Chosen_Com_Port(string name)
        {
            if (name == null)
            {
                return false;
            }
            if (sp.IsOpen && sp.PortName == name)
            {
                return true;
            }
            return Open_Port(name);
        }

        public static void Close_Serial_Port()
        {
            try
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void Encode_and_Send_Serial_Command(byte[] buf, int n)
        {
            byte[] frame = new byte[n + 3];
            frame[0] = 0x02;
            frame[1] = (byte)n;
            byte csum = (byte)n;
            for (int i = 0; i < n; i++)
            {
                frame[i + 2] = buf[i];
                csum += buf[i];
            }
            frame[n + 2] = csum;
            sp.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Reads n raw bytes into buf[0..n-1]. Returns 1 when all came within the timeout, else 0.
        /// </summary>
        public static int Read_Received_Data(ref byte[] buf, int n)
        {
            int got = 0;
            Stopwatch clock = Stopwatch.StartNew();
            while (got < n && clock.ElapsedMilliseconds < 500)
            {
                try
                {
                    got += sp.Read(buf, got, n - got);
                }
                catch (TimeoutException)
                {
                }
            }
            return (got == n) ? 1 : 0;
        }

        /// <summary>
        /// Picks the firmware file and switches the unit on the given port (or the one found by
        /// search) to its boot loader. Returns true when the boot loader answered.
        /// </summary>
        public static bool Update_Firmware_label_status(ref TextBox notes, ref Label status, string port)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Select the firmware file";
            dialog.Filter = "Intel HEX firmware (*.hex)|*.hex|All files (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                programming_log += "No firmware file selected.\r\n";
                status.Text = "Cancelled.";
                return false;
            }
            firmware_file = dialog.FileName;
            FileLines = 0;
            LinesOk = 0;
            foreach (string line in File.ReadAllLines(firmware_file))
            {
                if (line.Trim().Length > 0)
                {
                    FileLines++;
                }
            }
            programming_log += "File: " + firmware_file + ", " + FileLines.ToString() + " lines.\r\n";
            status.Text = "Searching...";
            status.Refresh();

            if (!Find_Unit(port, boot_loader_command, (char)response_byte + expected_string))
            {
                programming_log += "Device not found.\r\n";
                status.Text = "Device not found.";
                return false;
            }
            string ready = "Boot loader ready @ " + sp.PortName;
            programming_log += ready + "\r\n";
            status.Text = ready;
            notes.AppendText("\r\n" + ready + "\r\n");
            return true;
        }

        /// <summary>
        /// Sends the firmware file line by line; the boot loader answers response_byte for each
        /// line it accepts. Runs on the worker's thread and closes the port at the end.
        /// </summary>
        public static void Complete_Firmware_Update(BackgroundWorker worker)
        {
            LinesOk = 0;
            int sent = 0;
            int line_number = 0;
            byte[] answer = new byte[1];
            try
            {
                sp.DiscardInBuffer();
                foreach (string raw in File.ReadAllLines(firmware_file))
                {
                    line_number++;
                    string line = raw.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    byte[] data = Encoding.ASCII.GetBytes(line + "\r\n");
                    sp.Write(data, 0, data.Length);
                    if (Read_Received_Data(ref answer, 1) == 1 && answer[0] == response_byte)
                    {
                        LinesOk++;
                    }
                    else
                    {
                        programming_log += "Line " + line_number.ToString() + " rejected.\r\n";
                    }
                    sent++;
                    worker.ReportProgress(sent * 100 / FileLines);
                }
            }
            catch (Exception ex)
            {
                programming_log += "Stopped: " + ex.Message + "\r\n";
            }
            programming_log += "Lines accepted: " + LinesOk.ToString() + " of " + FileLines.ToString() + ".\r\n";
            programming_log += (LinesOk == FileLines) ? "Firmware update complete.\r\n" : "Firmware update FAILED.\r\n";
            Close_Serial_Port();
        }

        /// <summary>
        /// Opens sp on the port. A disposed sp that refuses to open is replaced by a new one.
        /// </summary>
        static bool Open_Port(string name)
        {
            Close_Serial_Port();
            try
            {
                sp.PortName = name;
                sp.Open();
            }
            catch (ObjectDisposedException)
            {
                Serial_Port port = New_Port();
                port.ReceivedBytesThreshold = sp.ReceivedBytesThreshold;
                port.PortName = name;
                sp = port;
                try
                {
                    sp.Open();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tries the named port, or every listed port when the name is not listed, sending the
        /// command and waiting for the answer. Leaves sp open on the port that answered.
        /// </summary>
        static bool Find_Unit(string name, byte[] command, string answer)
        {
            string[] ports = SerialPort.GetPortNames();
            Array.Sort(ports);
            if (Array.IndexOf(ports, name) >= 0)
            {
                ports = new string[] { name };
            }
            foreach (string port in ports)
            {
                if (Open_Port(port) && Hears_Answer(command, answer))
                {
                    usb_com_port = port;
                    return true;
                }
                Close_Serial_Port();
            }
            return false;
        }

        static bool Hears_Answer(byte[] command, string answer)
        {
            try
            {
                sp.DiscardInBuffer();
                Encode_and_Send_Serial_Command(command, command.Length);
                StringBuilder heard = new StringBuilder();
                Stopwatch clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < answer_timeout_ms)
                {
                    int n = sp.BytesToRead;
                    if (n == 0)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    byte[] data = new byte[n];
                    n = sp.Read(data, 0, n);
                    for (int i = 0; i < n; i++)
                    {
                        heard.Append((char)data[i]);
                    }
                    if (heard.ToString().Contains(answer))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
