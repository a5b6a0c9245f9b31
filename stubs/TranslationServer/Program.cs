// Stand-in for the translation services that PrireFen calls (fanyi.youdao.com,
// api.microsofttranslator.com, openapi.baidu.com): an HTTP proxy on 127.0.0.1 that answers their
// GETs itself. It translates English to Chinese word by word from glossary.txt, keeping unknown words.
// Usage: mono TranslationServer.exe PORT, then http_proxy=http://127.0.0.1:PORT for the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace TranslationServer
{
    class Program
    {
        /// <summary>
        /// word → { word, translation, phonetic, explains separated by | }
        /// </summary>
        static Dictionary<string, string[]> glossary = new Dictionary<string, string[]>();

        static void Main(string[] args)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "glossary.txt"), Encoding.UTF8))
            {
                string[] entry = line.Split('\t');
                glossary[entry[0]] = entry;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream());
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        static void Serve(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string requestLine = reader.ReadLine();
            if (requestLine == null)
                return;
            string target = requestLine.Split(' ')[1];
            string host = "", header;
            while (!string.IsNullOrEmpty(header = reader.ReadLine()))
            {
                if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                    host = header.Substring(5).Trim();
            }
            Uri uri = new Uri(target.StartsWith("/") ? "http://" + host + target : target);
            Dictionary<string, string> query = new Dictionary<string, string>();
            foreach (string pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                query[parts[0]] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : "";
            }

            string status = "200 OK", body;
            // Any other host gets a 404 here, where a real proxy would forward the request.
            switch (uri.Host + uri.AbsolutePath)
            {
                case "fanyi.youdao.com/openapi.do":
                    body = Youdao(Get(query, "key"), Get(query, "keyfrom"), Get(query, "q"));
                    break;
                case "api.microsofttranslator.com/v2/Http.svc/Translate":
                    // Any non-empty appId is accepted here, while the real service checks that it
                    // is valid. The Youdao key and keyfrom and the Baidu client_id are likewise
                    // only tested for being empty.
                    if (Get(query, "appId") == "")
                    {
                        status = "400 Bad Request";
                        body = "Argument Exception: appId is required";
                    }
                    else
                    {
                        body = new XElement(XName.Get("string", "http://schemas.microsoft.com/2003/10/Serialization/"), Translate(Get(query, "text"))).ToString();
                    }
                    break;
                case "openapi.baidu.com/public/2.0/bmt/translate":
                    string q = Get(query, "q");
                    body = Get(query, "client_id") == ""
                        ? JsonConvert.SerializeObject(new { error_code = "52003", error_msg = "UNAUTHORIZED USER" })
                        : JsonConvert.SerializeObject(new { from = "en", to = "zh", trans_result = new[] { new { src = q, dst = Translate(q) } } });
                    break;
                default:
                    status = "404 Not Found";
                    body = "";
                    break;
            }

            byte[] content = Encoding.UTF8.GetBytes(body);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                + content.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(content, 0, content.Length);
        }

        static string Youdao(string key, string keyfrom, string q)
        {
            string errorCode = key == "" || keyfrom == "" ? "50" : q.Length >= 200 ? "20" : "0";
            XElement reply = new XElement("youdao-fanyi", new XElement("errorCode", errorCode), new XElement("query", q));
            string[] entry;
            if (errorCode == "0")
            {
                reply.Add(new XElement("translation", new XElement("paragraph", Translate(q))));
                if (glossary.TryGetValue(q.Trim().ToLowerInvariant(), out entry))
                {
                    reply.Add(new XElement("basic", new XElement("phonetic", entry[2]),
                        new XElement("explains", entry[3].Split('|').Select(ex => new XElement("ex", ex)))));
                    reply.Add(new XElement("web", new XElement("explain", new XElement("key", q.Trim()),
                        new XElement("value", new XElement("ex", entry[1])))));
                }
            }
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + reply;
        }

        static string Translate(string text)
        {
            return Regex.Replace(text, "[A-Za-z']+", word =>
            {
                string[] entry;
                return glossary.TryGetValue(word.Value.ToLowerInvariant(), out entry) ? entry[1] : word.Value;
            });
        }

        static string Get(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value : "";
        }
    }
}
