// Stand-in for SQL Server, written for this project: listens on 127.0.0.1:<port> for TDS clients and keeps
// the data in a SQLite file; a new file is first made by running the given T-SQL scripts (split on GO).
// Usage: dotnet SqlServer.dll <port> <database file> [script.sql ...]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 2) { Console.Error.WriteLine("usage: SqlServer <port> <database file> [script.sql ...]"); return 2; }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string file = Path.GetFullPath(args[1]);
        using (var db = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
        {
            bool fresh = !File.Exists(file);
            db.Open();
            if (fresh)
                try { CreateDatabase(db, args[2..]); }
                catch (Exception e)
                {
                    Console.Error.WriteLine("creating " + file + ": " + e.Message);
                    db.Close(); File.Delete(file);
                    return 1;
                }
            var cmd = db.CreateCommand(); // column name -> text or number, for T-SQL's + (join or add)
            cmd.CommandText = "select p.name, p.type from sqlite_master m join pragma_table_info(m.name) p where m.type = 'table'";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                string name = r.GetString(0).ToLowerInvariant(), type = r.GetString(1).ToLowerInvariant();
                char k = type.Contains("char") || type.Contains("text") ? 'T' : 'N';
                // A column name that appears with a text type in one table and a numeric type in
                // another is marked '?', so the choice between joining and adding with + cannot be
                // made from that name. SQL Server instead uses the actual column type in each
                // query.
                Session.Columns[name] = Session.Columns.TryGetValue(name, out var old) && old != k ? '?' : k;
            }
        }
        // Accepts connections only on the loopback address, while SQL Server can also be reached
        // from other machines.
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + args[0]);
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() =>
            {
                try { using (client) new Session(client.GetStream(), file).Run(); }
                catch (Exception e) when (e is IOException || e is SocketException) { }
                catch (Exception e) { Console.Error.WriteLine(e); }
            }) { IsBackground = true }.Start();
        }
    }

    static void CreateDatabase(SqliteConnection db, string[] scripts)
    {
        using var tx = db.BeginTransaction();
        foreach (var script in scripts)
            foreach (var batch in TSql.Batches(File.ReadAllText(script)))
                foreach (var toks in TSql.Split(batch))
                {
                    var text = TSql.Translate(toks, n => '?');
                    if (text == null) continue;
                    var cmd = db.CreateCommand();
                    cmd.Transaction = tx;
                    cmd.CommandText = text;
                    try { cmd.ExecuteNonQuery(); }
                    catch (SqliteException e) { throw new Exception(e.Message + " in: " + text, e); }
                }
        tx.Commit();
    }
}
