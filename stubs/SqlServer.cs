// A stand-in for SQL Server, not a database: on 127.0.0.1:1433 it answers the TDS pre-login and
// login that ServerConnection.Connect() sends, one connection after another, and nothing more.
using System.Net;
using System.Net.Sockets;

var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
while (true)
{
	using var client = listener.AcceptTcpClient();
	var stream = client.GetStream();
	var header = new byte[8];
	while (stream.ReadAtLeast(header, 8, false) == 8)
	{
		stream.ReadExactly(new byte[(header[2] << 8 | header[3]) - 8]);
		if (header[0] == 0x12)
			Reply(stream, [0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2]);
		else if (header[0] == 0x10)
			Reply(stream, [0xAD, 16, 0, 1, 0x74, 0, 0, 4, 3, (byte)'S', 0, (byte)'Q', 0, (byte)'L', 0, 16, 0, 0, 0, 0xFD, .. new byte[12]]);
	}
}

static void Reply(NetworkStream stream, byte[] body)
{
	var length = body.Length + 8;
	stream.Write([4, 1, (byte)(length >> 8), (byte)length, 0, 0, 1, 0, .. body]);
}
