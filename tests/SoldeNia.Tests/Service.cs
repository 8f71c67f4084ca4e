/*
 * Runs the web service for the tests. The constructor launches the start script through bash on
 * three free loopback ports, with a database file in a new temporary directory, then polls
 * HelloWorld until the service answers. Call and Fault post SOAP 1.1 envelopes built by Send and
 * read the reply, and Fault renames a table around its call so that the database fails it. Scalar
 * reads or changes the same database file directly, and the Xml helpers flatten replies into
 * "|"-joined strings. ServiceCollection makes xUnit create one Service for the whole "service"
 * collection and dispose of it after the last test.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;
using Xunit;

namespace SoldeNia.Tests;

/// <summary>Starts the service as ./start does, on free loopback ports with a fresh database
/// holding TestData.sql, and stops everything it started when the tests are done.</summary>
public sealed class Service : IDisposable
{
    /// <summary>
    /// Requests and responses both use this namespace, so every element name the helpers look up is
    /// built from it.
    /// </summary>
    public static readonly XNamespace Ns = "http://tempuri.org/";
    /// <summary>
    /// One client is shared by all calls, and each request is limited to 60 seconds.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(60) };
    private readonly Process _process;
    private readonly string _dir;
    private readonly string _url;
    public readonly string DbFile;

    public Service()
    {
        string root = Root();
        _dir = Directory.CreateTempSubdirectory("soldenia-test").FullName;
        DbFile = Path.Combine(_dir, "test.db");
        // FreePort releases each port again before the script starts, so the service can bind it.
        int http = FreePort(), fcgi = FreePort(), sql = FreePort();
        _url = $"http://127.0.0.1:{http}/SoldeNia.asmx";
        var start = new ProcessStartInfo("bash", new[] { Path.Combine(root, "start") })
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        // The script reads its ports, database file, run directory and seed SQL from these
        // variables.
        start.Environment["HTTP_PORT"] = http.ToString();
        start.Environment["FCGI_PORT"] = fcgi.ToString();
        start.Environment["SQL_PORT"] = sql.ToString();
        start.Environment["DB_FILE"] = DbFile;
        start.Environment["RUN_DIR"] = Path.Combine(_dir, "run");
        start.Environment["SQL_FILES"] = Path.Combine(root, "tests", "SoldeNia.Tests", "TestData.sql");
        _process = Process.Start(start);
        var output = new StringBuilder();
        // Both streams are collected under a lock, since the handlers run on other threads. The
        // output is shown only if startup fails.
        _process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        _process.ErrorDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
        // Startup is given three minutes, and each failed HelloWorld call waits one second before
        // the next.
        var deadline = DateTime.Now.AddMinutes(3);
        while (true)
        {
            try
            {
                if (Call("HelloWorld").Value == "Hello World") break;
            }
            catch (Exception) when (DateTime.Now < deadline && !_process.HasExited)
            {
                // Retries only while time remains and the script is still running; otherwise the
                // next catch reports the collected output.
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                // The lock keeps the handlers from appending while the output is read into the
                // message.
                lock (output) throw new InvalidOperationException("the service did not start:\n" + output, ex);
            }
        }
    }

    /// <summary>Calls a web method with SOAP 1.1 as a tablet does; returns its Result element.</summary>
    public XElement Call(string method, params (string Name, object Value)[] parameters)
    {
        var (status, text) = Send(method, parameters);
        // A status other than 200 fails the test, with the reply body as the message.
        Assert.True(status == HttpStatusCode.OK, text);
        // Single requires exactly one Response element. If it has no Result element, an empty one
        // is returned, so Value reads as an empty string instead of throwing.
        var answer = XDocument.Parse(text).Descendants(Ns + method + "Response").Single();
        return answer.Element(Ns + method + "Result") ?? new XElement(Ns + method + "Result");
    }

    /// <summary>Calls a web method while the named table is renamed away, so that the database
    /// fails the statement; returns the first line of the SOAP fault that the tablet gets.</summary>
    public string Fault(string table, string method, params (string Name, object Value)[] parameters)
    {
        // Renaming the table to its name plus "Away" makes any statement on it fail. The finally
        // block restores the name even if the assertion throws, so later tests see the table.
        Scalar($"alter table [{table}] rename to [{table}Away]");
        try
        {
            var (status, text) = Send(method, parameters);
            Assert.True(status == HttpStatusCode.InternalServerError, text);
            // Only the first line of faultstring is returned, and that is the part the tests
            // search for the table name.
            return XDocument.Parse(text).Descendants("faultstring").Single().Value.Split('\n')[0];
        }
        finally
        {
            Scalar($"alter table [{table}Away] rename to [{table}]");
        }
    }

    private (HttpStatusCode, string) Send(string method, (string Name, object Value)[] parameters)
    {
        // Each parameter becomes a child element in the same namespace. XElement writes non-string
        // values in XmlConvert form, so a bool is sent as true or false.
        var body = new XElement(Ns + method, parameters.Select(p => new XElement(Ns + p.Name, p.Value)));
        XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        var envelope = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body", body)));
        var request = new HttpRequestMessage(HttpMethod.Post, _url)
        {
            Content = new StringContent(envelope.ToString(), Encoding.UTF8, "text/xml"),
        };
        // The quoted SOAPAction header names the method, as SOAP 1.1 requires.
        request.Headers.Add("SOAPAction", $"\"http://tempuri.org/{method}\"");
        // The request is sent synchronously and the body is read through Result, blocking until
        // both finish.
        var response = Http.Send(request);
        return (response.StatusCode, response.Content.ReadAsStringAsync().Result);
    }

    /// <summary>A value read straight from the stand-in's database file.</summary>
    public object Scalar(string sql)
    {
        // A new connection is opened and closed for each statement.
        using var connection = new SqliteConnection($"Data Source={DbFile}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        // ExecuteScalar gives the first column of the first row, or null when there is none, as
        // after an update; SQLite counts arrive as long.
        return command.ExecuteScalar();
    }

    public void Dispose()
    {
        // SIGTERM is sent to the bash process through kill, and up to ten seconds are allowed
        // before the temporary directory, database included, is deleted.
        Process.Start("kill", $"-TERM {_process.Id}").WaitForExit();
        _process.WaitForExit(10000);
        Directory.Delete(_dir, true);
    }

    private static int FreePort()
    {
        // Port 0 asks the system for any free port. The listener is stopped at once, so the port
        // is free again when it is returned.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private static string Root()
    {
        // Climbs from the test binaries' folder until one holds the start script. If none does,
        // GetDirectoryName eventually yields null and Path.Combine throws.
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "start"))) dir = Path.GetDirectoryName(dir);
        return dir;
    }
}

/// <summary>
/// Classes marked with this collection share the one Service and run one after another, not in
/// parallel.
/// </summary>
[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<Service> { }

public static class Xml
{
    /// <summary>
    /// Get returns null when the element is absent, and Row's string.Join writes null as empty, so
    /// missing fields appear as nothing between bars.
    /// </summary>
    public static string Get(this XElement element, string name) => element.Element(Service.Ns + name)?.Value;
    /// <summary>Each item of a list result as its fields' values joined by "|".</summary>
    public static string[] Rows(this XElement list, params string[] fields) =>
        list.Elements().Select(item => item.Row(fields)).ToArray();
    public static string Row(this XElement item, params string[] fields) =>
        string.Join("|", fields.Select(f => item.Get(f)));
}
