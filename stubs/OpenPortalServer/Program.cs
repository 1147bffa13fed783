// Stand-in for the maker's portal server, which is not to be had. It answers the calls the
// management program makes (service/<name>.php, the method in "_call") from the records it keeps
// in memory, seeded from seed.ini. Start: mono bin/OpenPortalServer.exe <port> [data file]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using cydavia.WebserviceCaller;

namespace cydavia.OpenPortalServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: OpenPortalServer.exe <port> [data file]"); return 1; }
            var store = new Store(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.ini"));
            var services = new Services(store);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                var ctx = listener.GetContext();
                byte[] reply;
                try
                {
                    var call = new Ini { AcceptEmpty = true };
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    foreach (var q in new[] { ctx.Request.Url.Query.TrimStart('?'), body })
                    {
                        var form = HttpUtility.ParseQueryString(q);
                        foreach (string k in form.AllKeys) if (k != null) call[k] = form[k];
                    }
                    var m = Regex.Match(ctx.Request.Url.AbsolutePath, @"service/(\w+)\.php$");
                    var baseUri = ctx.Request.Url.GetLeftPart(UriPartial.Authority) + ctx.Request.Url.AbsolutePath.Substring(0, m.Success ? m.Index : 1);
                    lock (store) reply = Encode(services.Call(baseUri, m.Groups[1].Value, call["_call"], call));
                    ctx.Response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    reply = Encoding.UTF8.GetBytes(ex.Message);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            }
        }

        private static byte[] Encode(object value)
        {
            if (value is byte[] b) return b;
            if (value is bool f) value = f ? "1" : "0";
            if (value is Ini i) value = i.AsString;
            return Encoding.UTF8.GetBytes(Convert.ToString(value));
        }
    }
}
