// Stand-in for the maker's client library cydavia.WebserviceCaller, which is not to be had:
// POSTs the arguments of an Ini to a service URI, the method as "_call", and reads the reply.
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace cydavia.WebserviceCaller
{
    public static class WebserviceRequest
    {
        public static string BaseURI { get; set; } = "";
        public static string SessionId { get; set; } = "";
        public static Ini Environment { get; set; } = new Ini();
        public static Ini AccountInfo => Environment.AsIni("accountinfo");
        public static int AccountId => AccountInfo.AsInt("id");
        public static Ini AccountMeta => AccountInfo.AsIni("meta");

        public static string GetServiceUri(string name) => BaseURI + "service/" + name + ".php";

        public static byte[] SendRequestBytes(string uri, string method, Ini args)
        {
            var body = "_call=" + Uri.EscapeDataString(method) + string.Concat((args ?? new Ini()).Select(kv => "&" + Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadData(uri, "POST", Encoding.UTF8.GetBytes(body));
            }
        }

        public static string SendRequestString(string uri, string method, Ini args) => Encoding.UTF8.GetString(SendRequestBytes(uri, method, args));
        public static Ini SendRequestIni(string uri, string method, Ini args) => new Ini(SendRequestString(uri, method, args));
        public static int SendRequestInt(string uri, string method, Ini args) => int.Parse(SendRequestString(uri, method, args).Trim());
        public static bool SendRequestBool(string uri, string method, Ini args) => new Ini("v=" + SendRequestString(uri, method, args)).AsBool("v");
    }

    public static class TimeStamp
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static DateTime ToDateTime(long seconds) => Epoch.AddSeconds(seconds).ToLocalTime();
        public static DateTime ToDateTime(string seconds) { long s; return ToDateTime(long.TryParse(seconds, out s) ? s : 0); }
        public static long ToUnixTimestamp(DateTime time) => (long)(time.ToUniversalTime() - Epoch).TotalSeconds;
    }
}
