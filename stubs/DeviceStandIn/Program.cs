// Stand-in for the GSM gate controller that RingManager's SerialModemController drives over a serial
// port. It opens a pseudo-terminal, links its slave at a port name (default /dev/ttyUSB0) and answers
// the commands of shared/notes/protocol.md from its own state (see Device.cs). A phone number typed on
// standard input simulates an incoming call. Run: mono DeviceStandIn.exe [options]
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
	static class Program
	{
		const int O_RDWR = 2, O_NOCTTY = 0x100, EINTR = 4, EAGAIN = 11;

		[DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
		[DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
		[DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
		[DllImport("libc")] static extern IntPtr ptsname(int fd);
		[DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
		[DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
		[DllImport("libc")] static extern void cfmakeraw(byte[] termios);
		[DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
		[DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
		[DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
		[DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
		[DllImport("libc")] static extern int unlink(string path);
		[DllImport("libc")] static extern IntPtr readlink(string path, byte[] buf, IntPtr size);

		static int master;
		static string link;
		static readonly object writeLock = new object();

		static int Main(string[] args)
		{
			var opt = new Dictionary<string, string> { { "--port", "/dev/ttyUSB0" }, { "--version", "4.1.6" },
				{ "--pin", "00000" }, { "--puk", "12345678" }, { "--credit", "10.00" }, { "--rssi", "17" } };
			for (int i = 0; i < args.Length; i += 2)
			{
				if (!opt.ContainsKey(args[i]) || i + 1 >= args.Length)
				{
					Console.Error.WriteLine("usage: mono DeviceStandIn.exe [--port /dev/ttyUSB0] [--version 4.1.6] [--pin 00000] [--puk 12345678] [--credit 10.00] [--rssi 17]");
					return 2;
				}
				opt[args[i]] = args[i + 1];
			}
			link = opt["--port"];

			master = posix_openpt(O_RDWR | O_NOCTTY);
			if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
				return Fail("cannot open a pseudo-terminal");
			string slaveName = Marshal.PtrToStringAnsi(ptsname(master));
			// The slave stays open for the whole run: without it, reads on the master fail with EIO
			// whenever the program has the port closed.
			int slave = open(slaveName, O_RDWR | O_NOCTTY);
			var tio = new byte[256];
			if (slave < 0 || tcgetattr(slave, tio) != 0)
				return Fail("cannot open " + slaveName);
			cfmakeraw(tio);
			tcsetattr(slave, 0, tio);
			if ((long)readlink(link, new byte[1], (IntPtr)1) >= 0)
				unlink(link);
			if (symlink(slaveName, link) != 0)
				return Fail("cannot link " + link + " (errno " + Marshal.GetLastWin32Error() + ")");
			Console.CancelKeyPress += (s, e) => { unlink(link); Environment.Exit(0); };

			var device = new Device(opt["--version"], opt["--pin"], opt["--puk"], opt["--credit"], int.Parse(opt["--rssi"]), Send);
			Console.WriteLine("Device stand-in (firmware {0}, PIN {1}, PUK {2}) on {3} -> {4}. Type a phone number to simulate a call.",
				opt["--version"], opt["--pin"], opt["--puk"], link, slaveName);
			var stdin = new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
					if (line.Trim().Length > 0)
						device.Call(line.Trim());
			});
			stdin.IsBackground = true;
			stdin.Start();

			// Commands arrive as "$VERB args!" frames; outside a frame, a line ending in CR or LF
			// that starts with AT goes to the GSM module.
			var buf = new byte[4096];
			StringBuilder frame = null, text = new StringBuilder();
			while (true)
			{
				long n = (long)read(master, buf, (IntPtr)buf.Length);
				if (n <= 0)
				{
					int err = Marshal.GetLastWin32Error();
					if (n < 0 && err != EINTR && err != EAGAIN)
						Thread.Sleep(100);
					continue;
				}
				for (int i = 0; i < n; i++)
				{
					char c = (char)buf[i];
					if (frame != null)
					{
						if (c == '!')
						{
							string body = frame.ToString();
							frame = null;
							Console.WriteLine("< $" + body + "!");
							int sp = body.IndexOf(' ');
							device.Command(sp < 0 ? body : body.Substring(0, sp), sp < 0 ? "" : body.Substring(sp + 1));
						}
						else
							frame.Append(c);
					}
					else if (c == '$')
					{
						frame = new StringBuilder();
						text.Clear();
					}
					else if (c == '\r' || c == '\n')
					{
						if (text.Length > 0 && text.ToString().ToUpperInvariant().StartsWith("AT"))
						{
							Console.WriteLine("< " + text);
							device.At(text.ToString());
						}
						text.Clear();
					}
					else
						text.Append(c);
				}
			}
		}

		static void Send(string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			lock (writeLock)
			{
				for (int off = 0; off < bytes.Length; )
				{
					var chunk = new byte[bytes.Length - off];
					Array.Copy(bytes, off, chunk, 0, chunk.Length);
					long n = (long)write(master, chunk, (IntPtr)chunk.Length);
					if (n > 0)
						off += (int)n;
					else
						Thread.Sleep(10);
				}
			}
		}

		static int Fail(string message)
		{
			Console.Error.WriteLine("DeviceStandIn: " + message);
			return 1;
		}
	}
}
