// Stands in for Microsoft SQL Server: listens where the program's System.Data.SqlClient connects,
// speaks the part of the TDS protocol it uses and hands every request on to a local MariaDB.
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

var path = Path.Combine(AppContext.BaseDirectory, "settings.json");
var settings = File.Exists(path) ? JsonSerializer.Deserialize<Settings>(File.ReadAllText(path)) : new Settings();
var listener = new TcpListener(IPAddress.Loopback, settings.Port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{settings.Port}, MariaDB {settings.MariaDbHost}:{settings.MariaDbPort}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client, settings).RunAsync());
}

class Settings
{
    public int Port { get; set; } = 14330;
    public string MariaDbHost { get; set; } = "127.0.0.1";
    public int MariaDbPort { get; set; } = 3307;
    public string MariaDbUser { get; set; } = "erp";
    public string MariaDbPassword { get; set; } = "erp";
}
