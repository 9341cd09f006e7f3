// Stand-in for the label backoffice server, which can't be had here. It listens on 127.0.0.1
// only and answers a POST of labelid and lang with that label's fields from labels.tsv beside it,
// joined by "__del__"; a labelid and lang that the file doesn't hold get an empty reply.
// Start: mono BackofficeServer.exe [PORT], 8731 by default; it runs until it is stopped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public sealed class BackofficeServer : IDisposable
{
    private readonly HttpListener _listener = new HttpListener();
    private readonly Dictionary<string, string> _replies;

    public BackofficeServer(int port, string dataFile)
    {
        // labels.tsv: labelid, lang, then the reply's fields in their order, tab-separated.
        _replies = File.ReadAllLines(dataFile)
            .Where(line => line.Length > 0 && !line.StartsWith("#"))
            .Select(line => line.Split('\t'))
            .ToDictionary(f => f[0] + "|" + f[1], f => string.Join("__del__", f.Skip(2)));
        _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        _listener.Start();
        _listener.BeginGetContext(Answer, null);
    }

    private void Answer(IAsyncResult result)
    {
        HttpListenerContext context;
        try
        {
            context = _listener.EndGetContext(result);
        }
        catch (Exception)
        {
            return; // the listener was closed
        }
        _listener.BeginGetContext(Answer, null);

        string body;
        using (var reader = new StreamReader(context.Request.InputStream))
            body = reader.ReadToEnd();
        // System.Web's form parser is left out: loading System.Web under Mono swaps the process's
        // configuration for a web one, and a caller in the same process loses its appSettings.
        var form = body.Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
            .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1]) : "");
        string labelid, lang, reply;
        form.TryGetValue("labelid", out labelid);
        form.TryGetValue("lang", out lang);
        _replies.TryGetValue(labelid + "|" + lang, out reply);

        byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
        context.Response.ContentLength64 = bytes.Length;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }

    public void Dispose()
    {
        _listener.Close();
    }

    private static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
        string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "labels.tsv");
        using (new BackofficeServer(port, dataFile))
        {
            Console.WriteLine("Backoffice stand-in on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
