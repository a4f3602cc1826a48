// Stand-in for the game's check server (not the real one): a tiny HTTP server on 127.0.0.1, at a
// free port, that answers every GET with the text it is given.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class CheckServer
{
	readonly TcpListener listener = new(IPAddress.Loopback, 0);

	/// <summary>The body of every reply.</summary>
	public string reply;

	public CheckServer(string reply)
	{
		this.reply = reply;
		listener.Start();
		Task.Run(Serve);
	}

	public string Url => $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/check";

	async Task Serve()
	{
		while (true)
		{
			using var client = await listener.AcceptTcpClientAsync();
			var stream = client.GetStream();
			var buffer = new byte[4096];
			var request = "";
			while (!request.Contains("\r\n\r\n"))
			{
				int n = await stream.ReadAsync(buffer);
				if (n == 0) break;
				request += Encoding.ASCII.GetString(buffer, 0, n);
			}
			var body = Encoding.UTF8.GetBytes(reply);
			var head = $"HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n";
			await stream.WriteAsync(Encoding.ASCII.GetBytes(head));
			await stream.WriteAsync(body);
		}
	}
}
