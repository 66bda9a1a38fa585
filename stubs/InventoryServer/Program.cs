// Stand-in for the cloud server, which cannot be had here. It answers the client's "code=..."
// requests on 127.0.0.1 and keeps one SQLite file per account, made from src/schema.sql.
// Usage: mono InventoryServer.exe [port] [data folder]   (defaults: 8090, ./serverdata)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace InventoryServer
{
    /// <summary>
    /// Marks a handler of one request code.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CodeAttribute : Attribute
    {
        public string Code;
        public CodeAttribute(string code) { Code = code; }
    }

    public static partial class Handlers
    {
    }

    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, MethodInfo> handlers = new Dictionary<string, MethodInfo>();
        public static string DataDir;

        public Server(int port, string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            foreach (MethodInfo m in typeof(Handlers).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (CodeAttribute code in m.GetCustomAttributes<CodeAttribute>())
                {
                    handlers[code.Code] = m;
                }
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Run()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                byte[] reply;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    Req req = new Req(body);
                    MethodInfo handler;
                    if (!handlers.TryGetValue(req["code"], out handler))
                    {
                        ctx.Response.StatusCode = 404;
                        reply = Encoding.UTF8.GetBytes("unknown code");
                    }
                    else
                    {
                        object result;
                        lock (handlers)
                        {
                            using (req) result = handler.Invoke(null, new object[] { req });
                        }
                        reply = result as byte[] ?? Encoding.UTF8.GetBytes(result.ToString());
                    }
                    Console.WriteLine(req["code"] + " " + req["phone"] + " -> " + reply.Length + " bytes");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    ctx.Response.StatusCode = 500;
                    reply = Encoding.UTF8.GetBytes("error");
                }
                ctx.Response.ContentLength64 = reply.Length;
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                ctx.Response.Close();
            }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            Server server = new Server(port, args.Length > 1 ? args[1] : "serverdata");
            server.Start();
            Console.WriteLine("stand-in server on http://127.0.0.1:" + port + "/, data in " + DataDir);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
