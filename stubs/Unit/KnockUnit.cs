// Stand-in for the knock-monitor unit (not part of the program). It makes a pseudo-terminal,
// links it at the path given (default /dev/ttyUSB0), prints "ready <path>" and answers there
// as the unit: identification, realtime frames from a simulated engine, presets, knock log
// and a boot loader that checks Intel HEX lines. State is kept in memory only.
// Usage: mono KnockUnit.exe [/dev/ttyUSB0] [--parent-pid PID]
// It removes the link when it ends: when the process PID is gone, when its stdin is a pipe
// that closes, or on Ctrl+C in a terminal (a stale link is replaced at the next start).
// Commands arrive framed: 0x02, n, n command bytes, (n + sum of the bytes) & 0xFF.
// Replies are raw bytes.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace KnockUnit
{
    class Program
    {
        [StructLayout(LayoutKind.Sequential)]
        struct pollfd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] static extern int read(int fd, byte[] buf, IntPtr n);
        [DllImport("libc", SetLastError = true)] static extern int write(int fd, byte[] buf, IntPtr n);
        [DllImport("libc", SetLastError = true)] static extern int poll(ref pollfd fds, uint n, int timeout);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int ioctl(int fd, ulong request, ref int value);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc")] static extern int readlink(string path, byte[] buf, IntPtr size);

        const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        const short POLLIN = 1, POLLHUP = 0x10;
        const ulong FIONREAD = 0x541B;

        static int master;
        static string slave_path;
        static volatile bool quit;
        static Random rnd = new Random();
        static Stopwatch clock = Stopwatch.StartNew();

        // unit state
        static byte[] memory = new byte[1280];        // 10 presets x 128 bytes
        static int active_preset = 0;
        static byte[,] level_map = new byte[8, 256];
        static byte[,] count_map = new byte[8, 256];
        static bool boot_mode = false;
        static long last_rx_ms = -10000;             // stream pauses while commands come
        static long next_frame_ms = 0;

        // command framing state
        static int rx_state = 0, rx_len = 0;
        static byte[] rx_cmd = new byte[64];
        static int rx_count = 0;
        static StringBuilder boot_line = new StringBuilder();

        static int Main(string[] args)
        {
            string link = "/dev/ttyUSB0";
            int parent_pid = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--parent-pid" && i + 1 < args.Length) parent_pid = int.Parse(args[++i]);
                else link = args[i];
            }
            Factory_Defaults();

            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                Console.Error.WriteLine("cannot make a pseudo-terminal");
                return 1;
            }
            slave_path = Marshal.PtrToStringAnsi(ptsname(master));
            // raw mode on the slave; no slave fd is kept open (POLLHUP tells when nobody has it)
            int s = open(slave_path, O_RDWR | O_NOCTTY);
            byte[] tio = new byte[128];
            tcgetattr(s, tio);
            cfmakeraw(tio);
            tcsetattr(s, 0, tio);
            close(s);

            unlink(link);
            if (symlink(slave_path, link) != 0)
            {
                Console.Error.WriteLine("cannot link " + link + " (errno " + Marshal.GetLastWin32Error() + ")");
                return 1;
            }
            Console.CancelKeyPress += (o, e) => { e.Cancel = true; quit = true; };
            // started with a pipe as stdin: exit (removing the link) when that pipe closes
            byte[] fd0 = new byte[64];
            if (readlink("/proc/self/fd/0", fd0, (IntPtr)64) > 0 && Encoding.ASCII.GetString(fd0).StartsWith("pipe:"))
            {
                new Thread(() => { while (Console.OpenStandardInput().Read(fd0, 0, 64) > 0) { } quit = true; }) { IsBackground = true }.Start();
            }
            Console.WriteLine("ready " + link);

            byte[] buf = new byte[4096];
            long parent_check_ms = 0;
            while (!quit)
            {
                long now = clock.ElapsedMilliseconds;
                if (parent_pid != 0 && now - parent_check_ms > 500)
                {
                    parent_check_ms = now;
                    if (!Directory.Exists("/proc/" + parent_pid)) break;
                }
                pollfd p = new pollfd { fd = master, events = POLLIN };
                poll(ref p, 1, 5);
                if ((p.revents & POLLHUP) != 0)
                {
                    // nobody has the port open: no stream, a pending command is dropped, and a
                    // boot loader left running restarts the unit
                    rx_state = 0;
                    boot_mode = false;
                    boot_line.Clear();
                    Thread.Sleep(10);
                    continue;
                }
                if ((p.revents & POLLIN) != 0)
                {
                    int n = read(master, buf, (IntPtr)buf.Length);
                    for (int i = 0; i < n; i++) Receive(buf[i]);
                    if (n > 0) last_rx_ms = clock.ElapsedMilliseconds;
                }
                now = clock.ElapsedMilliseconds;
                if (!boot_mode && now - last_rx_ms >= 600 && now >= next_frame_ms)
                {
                    // frames are 20 ms apart; after a pause the stream starts again from now
                    next_frame_ms = (now - next_frame_ms > 100) ? now + 20 : next_frame_ms + 20;
                    if (Unread_By_Host() < 2048) Send(Realtime_Frame(now / 1000.0));
                }
            }
            // remove the link unless another stand-in has taken the path meanwhile
            byte[] target = new byte[256];
            int len = readlink(link, target, (IntPtr)target.Length);
            if (len > 0 && Encoding.ASCII.GetString(target, 0, len) == slave_path) unlink(link);
            close(master);
            return 0;
        }

        static void Factory_Defaults()
        {
            byte[] order = { 1, 3, 4, 2, 5, 6, 7, 8 };
            for (int n = 0; n < 10; n++)
            {
                int b = n * 128;
                Encoding.ASCII.GetBytes(("PRESET " + (n + 1)).PadRight(10), 0, 10, memory, b);
                memory[b + 10] = 30;        // knock_freq
                memory[b + 11] = 5;         // gains
                memory[b + 12] = 5;
                memory[b + 13] = 4;         // cylinders
                memory[b + 14] = 0;         // edge
                memory[b + 15] = 1;         // pulses per cycle
                for (int i = 0; i < 8; i++)
                {
                    memory[b + 16 + i] = order[i];
                    memory[b + 24 + i] = 1;
                }
                memory[b + 39] = 0x01;      // can id 0x100, big-endian at 37..40
                memory[b + 45] = 150;       // alarms
                memory[b + 46] = 10;
                memory[b + 47] = 200;
                memory[b + 48] = 20;
                for (int i = 0; i < 17; i++) memory[b + 53 + i] = (byte)(60 + 5 * i);
            }
            active_preset = 0;
        }

        static int Unread_By_Host()
        {
            // bytes already waiting at the host's side; the stream holds back when it stops reading
            int fd = open(slave_path, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (fd < 0) return 0;
            int n = 0;
            ioctl(fd, FIONREAD, ref n);
            close(fd);
            return n;
        }

        static void Send(byte[] data)
        {
            int done = 0;
            while (done < data.Length)
            {
                byte[] rest = new byte[data.Length - done];
                Array.Copy(data, done, rest, 0, rest.Length);
                int n = write(master, rest, (IntPtr)rest.Length);
                if (n <= 0) return;
                done += n;
            }
        }

        static void Receive(byte b)
        {
            if (boot_mode)
            {
                Boot_Loader(b);
                return;
            }
            switch (rx_state)
            {
                case 0:
                    if (b == 0x02) rx_state = 1;
                    break;
                case 1:
                    rx_len = b;
                    rx_count = 0;
                    rx_state = (b >= 1 && b <= 64) ? 2 : 0;
                    break;
                case 2:
                    rx_cmd[rx_count++] = b;
                    if (rx_count == rx_len) rx_state = 3;
                    break;
                case 3:
                    rx_state = 0;
                    byte cs = (byte)rx_len;
                    for (int i = 0; i < rx_len; i++) cs += rx_cmd[i];
                    if (cs == b) Command();
                    break;
            }
        }

        static void Command()
        {
            string name = rx_len >= 3 ? Encoding.ASCII.GetString(rx_cmd, 0, 3) : "";
            int arg = rx_len > 3 ? rx_cmd[3] : -1;
            if (name == "IDN")
            {
                Send(Encoding.ASCII.GetBytes("PLEXKNOCKV2"));
            }
            else if (name == "DRF")
            {
                Send(new byte[] { (byte)'F', (byte)'W', 72, 0, (byte)active_preset, 1, 1, 1, 1 });
            }
            else if (name == "SDC" && arg >= 0 && arg < 10)
            {
                byte[] r = new byte[133];
                r[0] = (byte)'D';
                r[1] = (byte)'C';
                r[2] = (byte)arg;
                Array.Copy(memory, arg * 128, r, 4, 128);
                r[4 + 127] = (byte)active_preset;
                for (int i = 0; i < 128; i++) r[132] += r[4 + i];
                Send(r);
            }
            else if (name == "PFB" && rx_len == 14)
            {
                int address = rx_cmd[3] * 256 + rx_cmd[4];
                byte cs = 0;
                for (int i = 3; i < 13; i++) cs += rx_cmd[i];
                if (cs == rx_cmd[13] && address + 8 <= memory.Length)
                {
                    Array.Copy(rx_cmd, 5, memory, address, 8);
                    Send(new byte[] { (byte)'U' });
                }
                else Send(new byte[] { (byte)'E' });
            }
            else if (name == "PFL")
            {
                if (memory[127] < 10) active_preset = memory[127];
            }
            else if (name == "PSP" && arg >= 0 && arg < 10)
            {
                active_preset = arg;
            }
            else if (name == "PTD" && rx_len == 21 && arg < 10)
            {
                Array.Copy(rx_cmd, 4, memory, arg * 128 + 53, 17);
            }
            else if (name == "SKL" && arg >= 0 && arg < 8)
            {
                byte[] r = new byte[516];
                r[0] = (byte)'K';
                r[1] = (byte)'L';
                r[2] = (byte)arg;
                for (int i = 0; i < 256; i++)
                {
                    r[3 + i] = level_map[arg, i];
                    r[3 + 256 + i] = count_map[arg, i];
                }
                for (int i = 0; i < 512; i++) r[515] += r[3 + i];
                Send(r);
            }
            else if (name == "EKL")
            {
                Array.Clear(level_map, 0, level_map.Length);
                Array.Clear(count_map, 0, count_map.Length);
                Send(Encoding.ASCII.GetBytes("ER"));
            }
            else if (name == "BTL")
            {
                // the unit restarts in its boot loader, which says so with 0x50 and its name
                boot_mode = true;
                boot_line.Clear();
                Send(Encoding.ASCII.GetBytes((char)0x50 + "VALRALIO_KNOCK_V2"));
            }
            // USD needs nothing more: any command pauses the stream
        }

        static void Boot_Loader(byte b)
        {
            if (b == '\r') return;
            if (b != '\n')
            {
                boot_line.Append((char)b);
                return;
            }
            string line = boot_line.ToString();
            boot_line.Clear();
            if (line.Length == 0) return;
            // an Intel HEX record: ':' count addr(2) type data cs, cs = two's complement of the sum
            bool good = line[0] == ':' && line.Length >= 11 && (line.Length - 1) % 2 == 0;
            byte[] rec = new byte[(line.Length - 1) / 2];
            for (int i = 0; good && i < rec.Length; i++)
            {
                good = byte.TryParse(line.Substring(1 + 2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out rec[i]);
            }
            byte sum = 0;
            foreach (byte x in rec) sum += x;
            good = good && rec.Length == rec[0] + 5 && sum == 0;
            Send(new byte[] { (byte)(good ? 0x50 : 0x45) });
            if (good && rec[3] == 0x01) boot_mode = false;      // end-of-file record: back to normal
        }

        static byte[] Realtime_Frame(double t)
        {
            // simulated engine: rpm sweeps 2000..9000 and back in 20 s, load follows its own wave
            double phase = (t % 20.0) / 10.0;
            int rpm = (int)(2000 + 7000 * (phase < 1 ? phase : 2 - phase)) + rnd.Next(-20, 21);
            int load = (int)(450 + 430 * Math.Sin(t * 2 * Math.PI / 7.3));
            int b = active_preset * 128;
            double x = Math.Max(0, Math.Min(16, (rpm - 2000) / 1000.0));
            int i0 = Math.Min(15, (int)x);
            int threshold = (int)Math.Round(memory[b + 53 + i0] + (memory[b + 54 + i0] - memory[b + 53 + i0]) * (x - i0));

            byte[] f = new byte[17];
            f[0] = 0x02;
            f[1] = (byte)(rpm >> 8);
            f[2] = (byte)rpm;
            f[3] = (byte)(load >> 8);
            f[4] = (byte)load;
            int col = Math.Min(15, rpm / 1000);
            int row = Math.Min(15, (load * 347 / 64) * 16 / 5000);
            // only the cylinders of the active preset's trigger mode report (0: one, all in one)
            int cylinders = Math.Max(1, (int)memory[b + 13]);
            for (int c = 0; c < cylinders; c++)
            {
                int level = 15 + 4 * c + rpm / 250 + rnd.Next(0, 20);
                // cylinders 3 and 7 knock more often than the rest
                if (rnd.Next(0, 1000) < ((c == 2 || c == 6) ? 25 : 8)) level = threshold + rnd.Next(5, 60);
                level = Math.Min(255, level);
                f[7 + c] = (byte)level;
                int sensor = memory[b + 24 + c] == 2 ? 6 : 5;
                if (level > f[sensor]) f[sensor] = (byte)level;
                int cell = col + row * 16;
                if (level > level_map[c, cell]) level_map[c, cell] = (byte)level;
                if (level > threshold && count_map[c, cell] < 255) count_map[c, cell]++;
            }
            f[15] = (byte)threshold;
            f[16] = 0x03;
            return f;
        }
    }
}
