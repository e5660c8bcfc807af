// A stand-in for the maker's AgentUbezpieczeniowy web service, which can't be had. It serves, on this
// machine only, the SOAP methods the program calls: Version and GetUpdates answer from its own
// folder, LogError_1_1_40 appends to errors.log there, and CheckActivation_1_1_40 and Register_1_1_40
// refuse every activation and registration. Update files of the folder are served by plain GET under /updates/.
//   AgentUbezpieczeniowy.Server.exe [prefix] [folder]
//   prefix defaults to http://127.0.0.1:8731/, folder to ws\ beside the program.
// In the folder: <product>.version holds the newest version of a product, <product>.update the
// name of its update file, itself in updates\.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace AgentUbezpieczeniowy.Server
{
    public class Program
    {
        const string Ns = "http://tempuri.org/";

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ws");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("AgentUbezpieczeniowy stand-in at " + prefix + " serving " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Serve(context, folder); }
                catch (Exception e) { Console.WriteLine(e.Message); }
                finally { context.Response.Close(); }
            }
        }

        public static void Serve(HttpListenerContext context, string folder)
        {
            HttpListenerResponse response = context.Response;
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path.StartsWith("/updates/"))
            {
                string file = Path.Combine(Path.Combine(folder, "updates"), Path.GetFileName(path));
                if (!File.Exists(file)) { response.StatusCode = 404; return; }
                byte[] data = File.ReadAllBytes(file);
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
                return;
            }
            // Anything else asked by GET (the desktop's news feed) is not served here.
            if (context.Request.HttpMethod == "GET") { response.StatusCode = 404; return; }
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNamespaceManager nsm = new XmlNamespaceManager(request.NameTable);
            nsm.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", nsm);
            string[] arg = new string[call.ChildNodes.Count];
            for (int i = 0; i < arg.Length; i++) arg[i] = call.ChildNodes[i].InnerText;
            string result = Answer(call.LocalName, arg, folder);
            string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + call.LocalName + "Response xmlns=\"" + Ns + "\">"
                + (result == null ? "" : "<" + call.LocalName + "Result>" + System.Security.SecurityElement.Escape(result) + "</" + call.LocalName + "Result>")
                + "</" + call.LocalName + "Response></soap:Body></soap:Envelope>";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = "text/xml; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The result of one call, null for a method that returns nothing.</summary>
        public static string Answer(string method, string[] arg, string folder)
        {
            switch (method)
            {
                case "Version":
                    return ReadFile(folder, arg[0] + ".version");
                case "GetUpdates":
                    string update = ReadFile(folder, arg[0] + ".update");
                    return update == "" ? "-ERROR brak aktualizacji" : update;
                case "CheckActivation_1_1_40":
                    return "NoLicenceKey";
                case "Register_1_1_40":
                    return "false";
                case "LogError_1_1_40":
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "errors.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" | ", arg) + Environment.NewLine);
                    return null;
            }
            throw new ArgumentException("Unknown method " + method);
        }

        static string ReadFile(string folder, string name)
        {
            string file = Path.Combine(folder, name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
        }
    }
}
