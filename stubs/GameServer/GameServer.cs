// Stand-in for the game's server: a small HTTP program on loopback for the four pages the game posts to.
// InsertBSF.php keeps a new device's GameProgress (a known device keeps what it has), UpdateBSF.php
// replaces it, DownloadBSF.php returns it, CheckUSF.php answers DeviceIDExist for a device given at the
// start as having the other game. Everything stays in memory.
// Run: dotnet run --project stubs/GameServer -- PORT [DEVICE...]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public class GameServer : IDisposable
{
	readonly TcpListener listener;
	readonly HashSet<string> otherGameDevices;
	readonly ConcurrentDictionary<string, string> progress = new ConcurrentDictionary<string, string>();

	public int Port { get; private set; }

	GameServer(int port, IEnumerable<string> devices)
	{
		otherGameDevices = new HashSet<string>(devices);
		listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		Task.Run(Accept);
	}

	// Port 0 takes a free port (see Port).
	public static GameServer Start(int port, params string[] devices) { return new GameServer(port, devices); }

	public void Dispose() { listener.Stop(); }

	public static void Main(string[] args)
	{
		using (GameServer server = Start(int.Parse(args[0]), args.Skip(1).ToArray()))
		{
			Console.WriteLine("game server on 127.0.0.1:" + server.Port + " (Ctrl+C stops it)");
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}
	}

	async Task Accept()
	{
		while (true)
		{
			TcpClient client;
			try { client = await listener.AcceptTcpClientAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Serve(client));
		}
	}

	void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			string page = null;
			int length = 0;
			string line = ReadLine(stream);
			if (line != null) page = line.Split(' ').Length > 1 ? line.Split(' ')[1] : null;
			while (!string.IsNullOrEmpty(line = ReadLine(stream)))
				if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
			byte[] body = new byte[length];
			for (int read = 0, n; read < length && (n = stream.Read(body, read, length - read)) > 0; read += n) { }
			Dictionary<string, string> form = Encoding.UTF8.GetString(body).Split('&', StringSplitOptions.RemoveEmptyEntries)
				.Select(p => p.Split('=', 2)).ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
			string status = "200 OK", answer = Answer(page, form);
			if (answer == null) { status = "404 Not Found"; answer = ""; }
			byte[] content = Encoding.UTF8.GetBytes(answer);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(content, 0, content.Length);
		}
	}

	string Answer(string page, Dictionary<string, string> form)
	{
		string device, game;
		form.TryGetValue("DeviceID", out device);
		form.TryGetValue("GameProgress", out game);
		device = device ?? "";
		switch (page)
		{
			case "/InsertBSF.php": return progress.TryAdd(device, game ?? "") ? "Inserted" : "DeviceIDExist";
			case "/UpdateBSF.php": progress[device] = game ?? ""; return "Updated";
			case "/DownloadBSF.php": string p; return progress.TryGetValue(device, out p) ? p : "";
			case "/CheckUSF.php": return otherGameDevices.Contains(device) ? "DeviceIDExist" : "DeviceIDNotFound";
			default: return null;
		}
	}

	static string ReadLine(Stream s)
	{
		StringBuilder b = new StringBuilder();
		int c;
		while ((c = s.ReadByte()) >= 0 && c != '\n') if (c != '\r') b.Append((char)c);
		return c < 0 && b.Length == 0 ? null : b.ToString();
	}
}
