/*
 * Uploads a byte array to an FTP server over a clear-text connection and reports the outcome
 * through four events. Upload runs synchronously on the calling thread. It logs in and checks the
 * reply, optionally creates and enters a target directory, writes the bytes to a temp file, sends
 * that file in binary mode, and always deletes the temp file afterwards. AbortUpload cancels a
 * shared token, and the per-chunk transfer callback checks it to stop the transfer.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using AlexPilotti.FTPS.Client;
using AlexPilotti.FTPS.Common;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    public class FtpUploader : IFtpUploader
    {
        #region Members
        
        /// <summary>
        /// Replaced at the start of Upload if it is already cancelled, so an AbortUpload call made
        /// while no upload is running is discarded and does not stop the next upload.
        /// </summary>
        CancellationTokenSource tokenSource = new CancellationTokenSource();
        private IPAddress endPoint;
        private NetworkCredential credentials;

        private readonly ILoggingService loggingService;
        
        #endregion

        #region Events

        /// <summary>
        /// Each event starts with an empty handler, so raising it never meets a null delegate even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler<UploadProgressEventArgs> Progress = (s, e) => { };
        
        public event EventHandler<UploadCompletedEventArgs> Completed = (s, e) => { };
        
        public event EventHandler<UploadErrorEventArgs> Error = (s, e) => { };

        public event EventHandler<UploadStartingEventArgs> Starting = (s, e) => { };

        #endregion


        #region Constructors

        public FtpUploader(IPAddress endPoint, NetworkCredential credentials, ILoggingService loggingService)
        {
            if (endPoint == null)
            {
                throw new ArgumentNullException("endPoint");
            }

            if (credentials == null)
            {
                throw new ArgumentNullException("credentials");
            }

            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            this.endPoint = endPoint;
            this.credentials = credentials;

            this.loggingService = loggingService;
        }

        #endregion

        #region Functions


        /// <summary>
        /// data must be non-null and filename non-empty; targetPath may be null or empty, in which
        /// case the file goes to the login directory. A failure is reported through Error rather
        /// than thrown, and a normal finish raises Completed with IsCancelled false.
        /// </summary>
        public void Upload(byte[] data, string filename, string targetPath)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentException("filename");
            }

            if (tokenSource.IsCancellationRequested)
            {
                tokenSource = new CancellationTokenSource();
            }

            using (FTPSClient client = new FTPSClient())
            {
                try
                {
                    string result = client.Connect(this.endPoint.ToString(), this.credentials, ESSLSupportMode.ClearText);
                    // The login reply is matched case-insensitively on the text "user logged in";
                    // any other reply raises Error with no exception and nothing is sent.
                    if (!result.ToLower().Contains("user logged in"))
                    {
                        OnError(new UploadErrorEventArgs("Unexpected welcome message"));
                        return;
                    }
                }
                catch (Exception ex)
                {
                    OnError(new UploadErrorEventArgs(ex));
                    return;
                }

                // Starting is raised only after a successful login, so subscribers never see it
                // for a connection that failed.
                OnStarting(new UploadStartingEventArgs(filename));

                string filePath = null;

                try
                {
                    client.PushCurrentDirectory();

                    if (!string.IsNullOrEmpty(targetPath))
                    {
                        try
                        {
                            // An FTPCommandException from creating the directory is ignored; if
                            // the directory is in fact unusable, SetCurrentDirectory throws and
                            // the general catch reports Error.
                            client.MakeDir(targetPath);
                        }
                        catch (FTPCommandException)
                        {
                            // The directory may already exist on the server.
                        }
                        client.SetCurrentDirectory(targetPath);
                    }

                    // The temp file is written inside the try, so the finally block removes it
                    // once the path is known, whether the upload succeeds, fails or is cancelled.
                    filePath = WriteToLocalStorage(data);

                    // The handler is attached after login, so only the replies from the transfer
                    // stage are logged.
                    client.LogServerReply += Client_LogServerReply;
                    client.SetTransferMode(ETransferMode.Binary);
                    // PutFile calls TransferCallback as data is sent, which is where progress is
                    // reported and cancellation is checked.
                    client.PutFile(filePath, filename, TransferCallback);
                }
                catch (FTPOperationCancelledException)
                {
                    OnCompleted(new UploadCompletedEventArgs(filename, targetPath, true));
                    return;
                }
                catch (Exception ex)
                {
                    OnError(new UploadErrorEventArgs(ex));
                    return;
                }
                finally
                {
                    if (filePath != null)
                    {
                        File.Delete(filePath);
                    }
                }
            }

            OnCompleted(new UploadCompletedEventArgs(filename, targetPath, false));
        }

        private void Client_LogServerReply(object sender, LogServerReplyEventArgs args)
        {
            if (args != null && args.ServerReply != null)
            {
                loggingService.InfoFormatted(string.Format("FTP Server Replied: {0} - {1}", args.ServerReply.Code, args.ServerReply.Message));
            }
        }
        
        /// <summary>
        /// GetTempFileName creates an empty, uniquely named file, and WriteAllBytes then overwrites
        /// it with the payload.
        /// </summary>
        private string WriteToLocalStorage(byte[] data)
        {
            var filePath = Path.GetTempFileName();
            File.WriteAllBytes(filePath, data);
            return filePath;
        }

        /// <summary>
        /// Setting the ref flag cancel to true asks the client to stop the transfer; otherwise the
        /// callback reports the action name and the byte count supplied by the client. The total
        /// transfer size is not used.
        /// </summary>
        private void TransferCallback(FTPSClient sender, ETransferActions action,
            string localObjectName, string remoteObjectName,
            ulong fileTransmittedBytes, ulong? fileTransferSize, ref bool cancel)
        {
            if (tokenSource.Token.IsCancellationRequested)
            {
                cancel = true;
                OnCompleted(new UploadCompletedEventArgs(localObjectName, remoteObjectName, true));
            }
            else
            {
                OnProgress(new UploadProgressEventArgs(action.ToString(), localObjectName, fileTransmittedBytes));
            }
        }

        /// <summary>
        /// Only has an effect while PutFile is running, since the token is checked only inside
        /// TransferCallback.
        /// </summary>
        public void AbortUpload()
        {
            tokenSource.Cancel();
        }

        protected virtual void OnProgress(UploadProgressEventArgs e)
        {
            this.Progress(this, e);
        }

        protected virtual void OnCompleted(UploadCompletedEventArgs e)
        {
            this.Completed(this, e);
        }

        protected virtual void OnError(UploadErrorEventArgs e)
        {
            this.Error(this, e);
        }

        protected virtual void OnStarting(UploadStartingEventArgs e)
        {
            this.Starting(this, e);
        }

        #endregion
    }

    public class UploadStartingEventArgs : EventArgs
    {
        private readonly string filename;

        public UploadStartingEventArgs(string filename)
        {
            this.filename = filename;
        }

        public string Filename
        {
            get { return this.filename; }
        }
    }

    /// <summary>
    /// Carries either an exception, a message or both; Message is never null, but Exception is null
    /// when only a message was given.
    /// </summary>
    public class UploadErrorEventArgs : EventArgs
    {
        private readonly Exception ex;
        private readonly string message;

        public UploadErrorEventArgs(string message) :
            this(null, message) {}

        public UploadErrorEventArgs(Exception ex) :
            this(ex, string.Empty) {}

        public UploadErrorEventArgs(Exception ex, string message)
        {
            this.ex = ex;
            this.message = message ?? string.Empty;
        }

        public Exception Exception
        {
            get { return this.ex; }
        }

        public string Message
        {
            get { return message; }
        }
    }

    /// <summary>
    /// IsCancelled is true when the upload stopped because of AbortUpload and false after a normal
    /// finish.
    /// </summary>
    public class UploadCompletedEventArgs : EventArgs
    {

        private readonly string filename;
        private readonly string targetPath;
        private readonly bool isCancelled;

        public UploadCompletedEventArgs(string filename, string targetPath, bool isCancelled)
        {
            this.filename = filename;
            this.targetPath = targetPath;
            this.isCancelled = isCancelled;
        }

        public string Filename
        {
            get { return this.filename; }
        }

        public string TargetPath
        {
            get { return this.targetPath; }
        }

        public bool IsCancelled
        {
            get { return this.isCancelled; }
        }
    }

    public class UploadProgressEventArgs : EventArgs
    {

        private readonly string progressName;
        private readonly string filename;
        private readonly ulong fileTransmittedBytes;

        public UploadProgressEventArgs(string progressName, string filename, ulong fileTransmittedBytes)
        {
            this.progressName = progressName;
            this.filename = filename;
            this.fileTransmittedBytes = fileTransmittedBytes;
        }

        public string ProgressName
        {
            get { return this.progressName; }
        }

        public string Filename
        {
            get { return this.filename; }
        }

        public ulong FileTransmittedBytes
        {
            get { return this.fileTransmittedBytes; }
        }
    }
}
