namespace Selronex.Toolkit.Addins.XmlSync.Helper
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// Brings the local XML repository (the ExmlRepoFolder setting) up to date with the sync
    /// service: lists the service's XML and EXML files, compares each with the local copy by its
    /// time stamp and fetches those that are missing or older here.
    /// </summary>
    public class SyncXml
    {
        private const string ServiceNamespace = "http://syncservice.example/";

        /// <summary>Local and service times closer than this count as the same.</summary>
        private static readonly TimeSpan SameTime = TimeSpan.FromSeconds(2);

        /// <summary>The operation that lists each kind of file, and the one that fetches one of them.</summary>
        private static readonly string[][] Kinds =
        {
            new[] { "SyncXMLFileAsString", "SyncXMLFile" },
            new[] { "SyncEXMLFileAsString", "SyncEXMLFile" },
        };

        private readonly string remoteAddress;
        private readonly ILoggingService loggingService;
        private readonly CancellationToken cancellationToken;
        private readonly List<Exception> syncErrors = new List<Exception>();

        public SyncXml(string remoteAddress, ILoggingService loggingService, CancellationToken cancellationToken)
        {
            this.remoteAddress = remoteAddress;
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            this.cancellationToken = cancellationToken;
        }

        /// <summary>Raised when the run cannot go on; no SyncCompleted follows.</summary>
        public event EventHandler<ErrorEventArgs> SyncError;

        /// <summary>Raised for each file the service lists, before it is compared.</summary>
        public event EventHandler<SyncXmlEventArgs> FileAdded;

        /// <summary>Raised for each file once its status is known (and it is fetched, where needed).</summary>
        public event EventHandler<SyncXmlEventArgs> ProgressChanged;

        /// <summary>Raised at the end of the run, cancelled or not.</summary>
        public event EventHandler<SyncXmlEventArgs> SyncCompleted;

        /// <summary>Gets the errors of single files that the run went on past.</summary>
        public IEnumerable<Exception> SyncErrors => this.syncErrors;

        /// <summary>Runs the synchronisation on the calling thread.</summary>
        public void Run()
        {
            string repository = SystemConfigProvider.Instance[SystemConfigProvider.SystemSetting.ExmlRepoFolder];
            var files = new List<KeyValuePair<XMLFileInfo, string>>();
            try
            {
                foreach (string[] kind in Kinds)
                {
                    foreach (XMLFileInfo file in this.ListFiles(kind[0]))
                    {
                        files.Add(new KeyValuePair<XMLFileInfo, string>(file, kind[1]));
                        this.FileAdded?.Invoke(this, new SyncXmlEventArgs(file));
                    }
                }
            }
            catch (Exception e)
            {
                this.loggingService.Error(this.GetType(), "XML sync could not list the service's files at " + this.remoteAddress, e);
                this.SyncError?.Invoke(this, new ErrorEventArgs(e));
                return;
            }

            foreach (var entry in files)
            {
                if (this.cancellationToken.IsCancellationRequested)
                {
                    this.SyncCompleted?.Invoke(this, new SyncXmlEventArgs(null, true));
                    return;
                }

                XMLFileInfo file = entry.Key;
                try
                {
                    string local = Path.Combine(repository, file.DirectoryName, file.FileName);
                    XMLFileInfo.SyncStatus status = Compare(local, file.Updated);
                    if (status == XMLFileInfo.SyncStatus.Different || status == XMLFileInfo.SyncStatus.Server_Only)
                    {
                        this.Fetch(entry.Value, file, local);
                    }

                    var result = new XMLFileInfo(file.FileName, file.Version, file.Updated, file.EType, file.Name)
                    {
                        DirectoryName = file.DirectoryName,
                        SyncRequiredSatus = status,
                    };
                    this.loggingService.Info($"XML sync: {file.DirectoryName}/{file.FileName} {status}");
                    this.ProgressChanged?.Invoke(this, new SyncXmlEventArgs(result));
                }
                catch (Exception e)
                {
                    this.loggingService.Error(this.GetType(), $"XML sync of {file.DirectoryName}/{file.FileName}", e);
                    this.syncErrors.Add(e);
                }
            }

            this.SyncCompleted?.Invoke(this, new SyncXmlEventArgs(null, this.cancellationToken.IsCancellationRequested));
        }

        private static XMLFileInfo.SyncStatus Compare(string local, DateTime serviceTime)
        {
            if (!File.Exists(local))
            {
                return XMLFileInfo.SyncStatus.Server_Only;
            }

            TimeSpan difference = File.GetLastWriteTimeUtc(local) - serviceTime.ToUniversalTime();
            if (difference.Duration() < SameTime)
            {
                return XMLFileInfo.SyncStatus.Same;
            }

            return difference > TimeSpan.Zero ? XMLFileInfo.SyncStatus.Local_Copy_Newer : XMLFileInfo.SyncStatus.Different;
        }

        /// <summary>Writes the service's copy over the local one and gives it the service's time.</summary>
        private void Fetch(string operation, XMLFileInfo file, string local)
        {
            string text = this.Call(operation, new Dictionary<string, string>
            {
                { "DirectoryName", file.DirectoryName },
                { "FileName", file.FileName },
            });
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            File.WriteAllText(local, text);
            File.SetLastWriteTimeUtc(local, file.Updated.ToUniversalTime());
        }

        private IEnumerable<XMLFileInfo> ListFiles(string operation)
        {
            string list = this.Call(operation, new Dictionary<string, string>());
            var serializer = new XmlSerializer(typeof(List<XMLFileInfo>));
            using (var reader = new StringReader(list))
            {
                return (List<XMLFileInfo>)serializer.Deserialize(reader);
            }
        }

        /// <summary>Calls the operation and gives its result text.</summary>
        private string Call(string operation, Dictionary<string, string> parameters)
        {
            string reply = SoapHelper.SendSoapRequest(this.remoteAddress, operation, parameters, ServiceNamespace + operation, false);
            XElement result = XDocument.Parse(reply).Descendants().FirstOrDefault(e => e.Name.LocalName == operation + "Result");
            if (result == null)
            {
                throw new InvalidDataException("The service gave no result for " + operation);
            }

            return result.Value;
        }
    }
}
