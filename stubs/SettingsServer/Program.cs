// Replacement for the studio's remote settings server (http://config.example/), which can't be had:
// serves the files of a folder on 127.0.0.1. The game reaches it as its HTTP proxy
// (http_proxy=http://127.0.0.1:PORT), so the request line carries the whole URL and only its path
// names the file.
// Usage: dotnet run --project stubs/SettingsServer -- [port] [folder]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = args.Length > 0 ? int.Parse (args[0]) : 8765;
string folder = Path.GetFullPath (args.Length > 1 ? args[1] : Path.Combine (AppContext.BaseDirectory, "files"));
TcpListener listener = new TcpListener (IPAddress.Loopback, port);
listener.Start ();
Console.WriteLine ("Serving " + folder + " on 127.0.0.1:" + port);
while (true) {
	// A client that hangs up early costs only its own answer.
	try {
		Serve (listener.AcceptTcpClient (), folder);
	} catch (IOException e) {
		Console.WriteLine (e.Message);
	}
}

static void Serve (TcpClient client, string folder)
{
	using (client)
	using (NetworkStream stream = client.GetStream ()) {
		StreamReader reader = new StreamReader (stream, Encoding.ASCII);
		string[] request = (reader.ReadLine () ?? "").Split (' ');
		while (!string.IsNullOrEmpty (reader.ReadLine ())) {
		}
		string path = request.Length > 1 ? request[1] : "/";
		Uri uri;
		if (Uri.TryCreate (path, UriKind.Absolute, out uri))
			path = uri.AbsolutePath;
		string file = Path.GetFullPath (Path.Combine (folder, path.TrimStart ('/')));
		bool found = request[0] == "GET" && file.StartsWith (folder + Path.DirectorySeparatorChar) && File.Exists (file);
		byte[] body = found ? File.ReadAllBytes (file) : Encoding.ASCII.GetBytes ("Not found");
		byte[] head = Encoding.ASCII.GetBytes ((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
		stream.Write (head, 0, head.Length);
		stream.Write (body, 0, body.Length);
		Console.WriteLine (request[0] + " " + path + (found ? " 200" : " 404"));
	}
}
