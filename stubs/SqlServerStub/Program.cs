// SqlServerStub: a small stand-in for SQL Server, for this program's own SQL only. It speaks TDS
// on 127.0.0.1 to System.Data.SqlClient, runs the T-SQL that src/ sends with SQL Server's meaning
// and stores the data in SQLite (Microsoft.Data.Sqlite), one file per catalog.
//
//   dotnet stubs/SqlServerStub/bin/Debug/net10.0/SqlServerStub.dll [--port N] [--data DIR] [file.sql ...]
//
// --port: 1433 by default, 0 for a free port; --data: the folder of the catalogs' files (a new
// temporary folder by default). Each file is run first, as batches split on lines holding only
// GO, in one session (a USE holds for the files after it); then "listening on 127.0.0.1:<port>"
// is printed.
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SqlServerStub;

int port = 1433;
string data = null;
var files = new List<string>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
    else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
    else files.Add(args[i]);
}
data ??= Directory.CreateTempSubdirectory("SqlServerStub").FullName;
var engine = new Engine(data);

var session = new Session("master");
foreach (var file in files)
{
    var batches = Regex.Split(File.ReadAllText(file), @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
    foreach (var batch in batches)
    {
        if (string.IsNullOrWhiteSpace(batch)) continue;
        var error = engine.Run(session, batch, null, new Reply());
        if (error != null)
        {
            Console.Error.WriteLine($"{file}: Msg {error.Number}: {error.Message}");
            return 1;
        }
    }
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");
Console.Out.Flush();
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() => new TdsConnection(client, engine).Run()) { IsBackground = true }.Start();
}
