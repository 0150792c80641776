// Stand-in for the game's control server, on 127.0.0.1 only: `/admanager/manager.php?idg=&idc=&hash=` answers
// `Info|<idg>|{json switches}`, `/plugin/servertime.php` answers `DATE:` and the server's date and time.
// Start: `dotnet run --project stubs/GameServer [port] [SWITCH=VALUE ...]` (port 8731 by default).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public static class Server
    {
        public const int DefaultPort = 8731;
        /// <summary>The switches served, each a string as the game reads them.</summary>
        public static readonly Dictionary<string, string> Switches = new Dictionary<string, string>();
        /// <summary>The date served; the machine's clock when not set.</summary>
        public static DateTime? Date;
        static HttpListener s_Listener;

        public static void Reset()
        {
            Switches.Clear();
            foreach (string kv in "CHANNEL_NAME= ENABLE_UPDATE=0 URL_DOWNLOAD= ENABLE_AD=1 ENABLE_SECOND_IAP=0 ENABLE_SHARE=1 ENABLE_IAP_TIP=1".Split(' '))
                Switches[kv.Split('=')[0]] = kv.Split('=')[1];
            Date = null;
        }

        /// <summary>Starts answering on the port (0: a free one) and returns the port.</summary>
        public static int Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            s_Listener = new HttpListener();
            s_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            s_Listener.Start();
            new Thread(Serve) { IsBackground = true }.Start(s_Listener);
            return port;
        }

        public static void Stop() { s_Listener.Close(); }

        static void Serve(object listener)
        {
            HttpListener l = (HttpListener)listener;
            while (l.IsListening)
            {
                HttpListenerContext c;
                try { c = l.GetContext(); } catch (Exception) { return; }
                byte[] body = Encoding.UTF8.GetBytes(Answer(c.Request.Url.AbsolutePath, c.Request.QueryString["idg"], c.Request.QueryString["idc"]));
                c.Response.StatusCode = body.Length > 0 ? 200 : 404;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
        }

        public static string Answer(string path, string idg, string idc)
        {
            if (path == "/plugin/servertime.php") return "DATE:" + (Date ?? DateTime.Now).ToString("yyyy-MM-dd HH:mm:ss");
            if (path != "/admanager/manager.php") return "";
            Dictionary<string, string> info = new Dictionary<string, string>(Switches);
            info["IDG"] = idg ?? "";
            info["CHANNEL_ID"] = idc ?? "";
            return "Info|" + idg + "|" + JsonSerializer.Serialize(info);
        }

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            foreach (string a in args)
            {
                if (a.Contains("=")) Switches[a.Substring(0, a.IndexOf('='))] = a.Substring(a.IndexOf('=') + 1);
                else port = int.Parse(a);
            }
            Start(port);
            Console.WriteLine("game server on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static Server() { Reset(); }
    }
}
