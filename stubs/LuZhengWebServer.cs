// Stand-in for the LuZheng web server (AcceptPhotos.aspx, Upload/) on loopback.
// LuZhengWebServer.exe http://127.0.0.1:8080/ <folder>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LuZhengAdmin.Stubs
{
    public static class LuZhengWebServer
    {
        static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string strPrefix, string strRoot)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(strPrefix);
            listener.Start();
            new Thread(() => { while (true) Serve(listener.GetContext(), strRoot); }) { IsBackground = true }.Start();
        }

        static void Serve(HttpListenerContext ctx, string strRoot)
        {
            HttpListenerRequest req = ctx.Request;
            string strPath = strRoot + Uri.UnescapeDataString(req.Url.AbsolutePath);
            byte[] bytes = new byte[0];
            if (req.HttpMethod == "POST")
            {
                // AcceptPhotos.aspx: the multipart file part goes to Upload/TYPE/(ID/10000*10000)/ID.EXTENSION
                int iID = int.Parse(req.QueryString["ID"]);
                strPath = Path.GetDirectoryName(strPath) + "/Upload/" + req.QueryString["TYPE"] + "/" + iID / 10000 * 10000 + "/" + iID + "." + req.QueryString["EXTENSION"];
                Encoding latin1 = Encoding.GetEncoding(28591);
                string strBody = new StreamReader(req.InputStream, latin1).ReadToEnd();
                int iStart = strBody.IndexOf("\r\n\r\n") + 4;
                Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                File.WriteAllBytes(strPath, latin1.GetBytes(strBody.Substring(iStart, strBody.LastIndexOf("\r\n--") - iStart)));
            }
            else if (File.Exists(strPath))
                bytes = File.ReadAllBytes(strPath);
            else
                ctx.Response.StatusCode = 404;
            ctx.Response.Close(bytes, false);
        }
    }
}
