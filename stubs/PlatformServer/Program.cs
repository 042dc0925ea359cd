// Stands in for the platform's server side, which these machines cannot have: its SQL Server
// (TdsServer.cs, Database.cs), its GPS gateway (Gateway.cs) and the reverse-geocoding service the program
// asks (Geocoder.cs) on 127.0.0.1, one thread per connection.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

static class Program
{
    static int Main(string[] args)
    {
        // --sql-port N --db FILE --schema DIR [--client-port N --terminal-port N --geo-port N]
        var options = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
            options[args[i]] = args[i + 1];
        if (!options.ContainsKey("--sql-port") || !options.ContainsKey("--db") || !options.ContainsKey("--schema"))
        {
            Console.Error.WriteLine("usage: PlatformServer --sql-port N --db FILE --schema DIR [--client-port N --terminal-port N --geo-port N]");
            return 2;
        }
        var db = new Database(options["--db"], options["--schema"]);
        Listen(int.Parse(options["--sql-port"]), client => new TdsSession(db, client).Run());
        var gateway = new Gateway(db);
        if (options.ContainsKey("--client-port"))
            Listen(int.Parse(options["--client-port"]), gateway.ServeClient);
        if (options.ContainsKey("--terminal-port"))
            Listen(int.Parse(options["--terminal-port"]), gateway.ServeTerminal);
        if (options.ContainsKey("--geo-port"))
            Listen(int.Parse(options["--geo-port"]), new Geocoder().Serve);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    // Accepts connections on 127.0.0.1:port, each served on its own thread.
    public static void Listen(int port, Action<TcpClient> serve)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    try { using (client) serve(client); }
                    catch (Exception e) { Console.WriteLine(e.Message); }
                }) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }
}
