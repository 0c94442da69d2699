// Stand-in for the XML Sync web service (an .asmx SOAP 1.1 service), which can't be reached here.
// It serves the .xml and .exml files of one folder (and of its immediate sub-folders) to the
// operations the client calls: CheckConnection, SyncXMLFileAsString / SyncEXMLFileAsString (the
// list of files) and SyncXMLFile / SyncEXMLFile (one file's text). The operation is matched by
// its element's local name, and the reply is written in the request's namespace.
namespace Selronex.Toolkit.XmlSyncService
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Linq;

    public sealed class SyncServiceStandIn : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly Thread thread;

        /// <param name="folder">The folder whose files are served.</param>
        /// <param name="port">The port on 127.0.0.1 to answer on.</param>
        public SyncServiceStandIn(string folder, int port)
        {
            this.folder = Path.GetFullPath(folder);
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.listener.Start();
            this.thread = new Thread(this.Serve) { IsBackground = true, Name = "XmlSyncService" };
            this.thread.Start();
        }

        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Selronex.Toolkit.XmlSyncService.exe FOLDER PORT");
                Environment.Exit(2);
            }

            using (new SyncServiceStandIn(args[0], int.Parse(args[1])))
            {
                Console.WriteLine("Serving " + args[0] + " on http://127.0.0.1:" + args[1] + "/ (Ctrl+C ends)");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    this.Answer(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string reply;
            int status = 200;
            try
            {
                XDocument request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request = XDocument.Parse(reader.ReadToEnd());
                }

                XElement operation = request.Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
                XNamespace ns = operation.Name.Namespace;
                string name = operation.Name.LocalName;
                string result = this.Run(name, n => (string)operation.Elements().FirstOrDefault(e => e.Name.LocalName == n));
                reply = Envelope(new XElement(ns + (name + "Response"), new XElement(ns + (name + "Result"), result)));
            }
            catch (Exception e)
            {
                status = 500;
                reply = Envelope(new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message)));
            }

            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.OutputStream.Close();
        }

        private string Run(string operation, Func<string, string> parameter)
        {
            switch (operation)
            {
                case "CheckConnection":
                    return "true";
                case "SyncXMLFileAsString":
                    return this.List(".xml", "XML");
                case "SyncEXMLFileAsString":
                    return this.List(".exml", "EXML");
                case "SyncXMLFile":
                case "SyncEXMLFile":
                    return File.ReadAllText(this.PathOf(parameter("DirectoryName"), parameter("FileName")));
                default:
                    throw new InvalidOperationException("The stand-in has no operation " + operation);
            }
        }

        /// <summary>The files with the extension, as the client's file records (ArrayOfXMLFileInfo).</summary>
        private string List(string extension, string type)
        {
            var files = Directory.GetFiles(this.folder, "*" + extension)
                .Concat(Directory.GetDirectories(this.folder).SelectMany(d => Directory.GetFiles(d, "*" + extension)))
                .OrderBy(f => f, StringComparer.Ordinal);
            var list = new XElement("ArrayOfXMLFileInfo");
            foreach (string file in files)
            {
                string directory = Path.GetDirectoryName(file) == this.folder ? string.Empty : Path.GetFileName(Path.GetDirectoryName(file));
                list.Add(new XElement(
                    "XMLFileInfo",
                    new XElement("FileName", Path.GetFileName(file)),
                    new XElement("DirectoryName", directory),
                    new XElement("Version", VersionOf(file)),
                    new XElement("Updated", XmlConvert.ToString(File.GetLastWriteTimeUtc(file), XmlDateTimeSerializationMode.Utc)),
                    new XElement("EType", type),
                    new XElement("Name", Path.GetFileNameWithoutExtension(file))));
            }

            return list.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The version attribute of the file's root element, if it has one.</summary>
        private static string VersionOf(string file)
        {
            try
            {
                XElement root = XDocument.Load(file).Root;
                return (string)root?.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, "version", StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
            }
            catch (Exception e) when (e is XmlException || e is IOException)
            {
                return string.Empty;
            }
        }

        private string PathOf(string directory, string file)
        {
            string path = Path.GetFullPath(Path.Combine(this.folder, directory ?? string.Empty, file ?? string.Empty));
            if (!path.StartsWith(this.folder + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new ArgumentException("Not a file of the served folder: " + directory + "/" + file);
            }

            return path;
        }

        private static string Envelope(XElement content)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
        }
    }
}
