// Stand-in for the lottery data service that Quavitor.Bases's WCF client (FreeUserSerClient, contract
// IFreeUserSer) calls: SOAP 1.1 text over basic HTTP, on 127.0.0.1 and the port given on the command
// line. Every operation of the contract is answered from the request and a draws file (one draw a
// line: issue;n,n,n,n,n;yyyy-MM-dd HH:mm), serialized with DataContractSerializer from Quavitor.Bases's own
// data contracts. GET on any path gives a small page, for the links and pop-ups it hands out.
// Start: dotnet run --project stubs/LotteryService -- <port> stubs/LotteryService/draws-11x5.txt
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Quavitor.Bases.AppUserService;

namespace LotteryService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new LotteryServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("Service address: " + server.Address);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public class LotteryServer
    {
        const string Tempuri = "http://tempuri.org/";
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        readonly HttpListener listener = new HttpListener();
        readonly List<LotteryData> draws;
        readonly HashSet<string> users = new HashSet<string>();
        readonly string baseAddress;

        public LotteryServer(int port, string drawsFile)
        {
            draws = File.ReadLines(drawsFile).Where(l => l.Length > 0).Select(l => l.Split(';')).Select(p => new LotteryData
            {
                Issue = p[0],
                Numbers = p[1].Split(',').Select(int.Parse).ToList(),
                OpenTime = DateTime.ParseExact(p[2], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
            }).OrderBy(d => d.Issue, StringComparer.Ordinal).ToList();
            baseAddress = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(baseAddress);
        }

        /// <summary>The address to set as the program's service address.</summary>
        public string Address { get { return baseAddress + "FreeUserSer.svc"; } }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; } // stopped
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            var body = new MemoryStream();
            var response = context.Response;
            if (context.Request.HttpMethod == "GET")
            {
                string page = "<html><body><h1>" + WebUtility.HtmlEncode(context.Request.Url.AbsolutePath) + "</h1><p>Lottery service stand-in: "
                    + draws.Count + " draws, newest " + draws.Last().Issue + ".</p></body></html>";
                body.Write(Encoding.UTF8.GetBytes(page));
                response.ContentType = "text/html; charset=utf-8";
            }
            else
            {
                string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
                string operation = action.Substring(action.LastIndexOf('/') + 1);
                using (var writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    writer.WriteStartElement("s", "Envelope", Soap);
                    writer.WriteStartElement("s", "Body", Soap);
                    try
                    {
                        XElement call = XElement.Load(context.Request.InputStream).Descendants(XName.Get(operation, Tempuri)).First();
                        Type type;
                        object result = Invoke(operation, call, out type);
                        writer.WriteStartElement(operation + "Response", Tempuri);
                        if (type != null)
                            new DataContractSerializer(type, operation + "Result", Tempuri).WriteObject(writer, result);
                        writer.WriteEndElement();
                    }
                    catch (Exception e)
                    {
                        response.StatusCode = 500;
                        writer.WriteStartElement("s", "Fault", Soap);
                        writer.WriteElementString("faultcode", "s:Client");
                        writer.WriteElementString("faultstring", action + ": " + e.Message);
                        writer.WriteEndElement();
                    }
                }
                response.ContentType = "text/xml; charset=utf-8";
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            response.Close();
        }

        object Invoke(string operation, XElement call, out Type type)
        {
            type = typeof(List<LotteryData>);
            switch (operation)
            {
                case "UserLoadingPack":
                    var loadInfo = Read<SLoadInfo>(call, "loadInfo");
                    var user = new SUserInfo { AppType = loadInfo.AppType, UserID = Guid.NewGuid().ToString("N") };
                    lock (users) users.Add(user.UserID);
                    type = typeof(SUserLoadPackBack);
                    return new SUserLoadPackBack
                    {
                        UserInfo = user,
                        UserLoadState = new SUserLoadState(),
                        LotteryDatas = draws,
                        // Names the program looks links up by: TitleMemu's menu tags and SitePanel's SiteUrl.
                        AppUri = new[] { "TaoBao", "Mail", "Home", "Help", "Forum", "Update", "SiteUrl" }
                            .Select(n => new SAppUri { UriName = n, Uri = baseAddress + n.ToLowerInvariant() }).ToList(),
                        // One pop-up of each kind: 0 help window, 1 web pop-up, 2 message.
                        AppEject = new List<SAppEject>
                        {
                            new SAppEject { WinType = 0, WinWidth = 800, WinHeight = 600, WinTitle = "Help", ContentUri = baseAddress + "help" },
                            new SAppEject { WinType = 1, WinWidth = 640, WinHeight = 480, WinTitle = "Notice", ContentUri = baseAddress + "notice" },
                            new SAppEject { WinType = 2, WinWidth = 360, WinHeight = 200, WinTitle = "Newest draw", ContentUri = baseAddress + "notice",
                                ContentText = draws.Last().Issue + ": " + string.Join(",", draws.Last().Numbers) }
                        }
                    };
                case "FreeUserReport":
                    var info = Read<SUserInfo>(call, "userInfo");
                    bool known;
                    lock (users) known = info != null && info.UserID != null && users.Contains(info.UserID);
                    type = typeof(SUserState);
                    return new SUserState { UserState = known, StateMessage = known ? "" : "This user is not signed in: start the program again." };
                case "FreeUserOut":
                    var gone = Read<SUserInfo>(call, "userInfo");
                    lock (users) if (gone != null && gone.UserID != null) users.Remove(gone.UserID);
                    type = null;
                    return null;
                case "GetLotteryIndex":
                    return After((string)call.Element(XName.Get("startIndexIusse", Tempuri)));
                case "GetLotteryIndexs":
                    return After((string)call.Element(XName.Get("indexIusse", Tempuri)));
                case "GetLotteryNewst":
                    return NewestDay();
                case "GetLotteryAll":
                    return draws;
                case "GetLotteryNewest":
                    string topTag = (string)call.Element(XName.Get("topTag", Tempuri));
                    type = typeof(LotteryDataCache);
                    // The tag is the newest issue: the next request gets only the draws after it.
                    return new LotteryDataCache { CacheTag = draws.Last().Issue, CacheData = string.IsNullOrEmpty(topTag) ? NewestDay() : After(topTag) };
                default:
                    throw new NotSupportedException("unknown operation");
            }
        }

        static T Read<T>(XElement call, string name)
        {
            XElement parameter = call.Element(XName.Get(name, Tempuri));
            return parameter == null ? default(T) : (T)new DataContractSerializer(typeof(T), name, Tempuri).ReadObject(parameter.CreateReader());
        }

        List<LotteryData> After(string issue)
        {
            return draws.Where(d => string.CompareOrdinal(d.Issue, issue ?? "") > 0).ToList();
        }

        /// <summary>The draws of the newest draw's day (the issue begins with its date).</summary>
        List<LotteryData> NewestDay()
        {
            string day = draws.Last().Issue.Substring(0, 8);
            return draws.Where(d => d.Issue.StartsWith(day, StringComparison.Ordinal)).ToList();
        }
    }
}
