// Stand-in for the AlexPilotti.FTPS client library (not served): FTPSClient with only the members
// the code calls (Connect, PushCurrentDirectory, MakeDir, SetCurrentDirectory, SetTransferMode,
// PutFile, LogServerReply, Dispose), handing the work on to FluentFTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using AlexPilotti.FTPS.Common;
using FluentFTP;

namespace AlexPilotti.FTPS.Client
{
    /// <summary>How the control and data connections are secured; ClearText is plain FTP.</summary>
    public enum ESSLSupportMode
    {
        ClearText,
        All
    }

    /// <summary>The FTP transfer type.</summary>
    public enum ETransferMode
    {
        ASCII,
        Binary
    }

    /// <summary>What a transfer callback reports.</summary>
    public enum ETransferActions
    {
        FileUploadingStatus,
        FileUploaded
    }

    /// <summary>Called as a file goes; setting cancel stops the transfer.</summary>
    public delegate void FileTransferCallback(FTPSClient sender, ETransferActions action,
        string localObjectName, string remoteObjectName,
        ulong fileTransmittedBytes, ulong? fileTransferSize, ref bool cancel);

    /// <summary>A reply of the server: its code and message.</summary>
    public class FTPReply
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }

    public class LogServerReplyEventArgs : EventArgs
    {
        public LogServerReplyEventArgs(FTPReply serverReply)
        {
            ServerReply = serverReply;
        }

        public FTPReply ServerReply { get; private set; }
    }

    public delegate void LogServerReplyEventHandler(object sender, LogServerReplyEventArgs args);

    public class FTPSClient : IDisposable
    {
        private const int BlockSize = 8192;

        private readonly Stack<string> directoryStack = new Stack<string>();
        private FtpClient client;
        private FtpDataType dataType = FtpDataType.Binary;

        public event LogServerReplyEventHandler LogServerReply;

        /// <summary>
        /// Connects to port 21 of hostname and logs in; returns the message of the server's reply
        /// to the login.
        /// </summary>
        public string Connect(string hostname, NetworkCredential credential, ESSLSupportMode sslSupportMode)
        {
            client = new FtpClient(hostname, credential, 21);
            client.Config.EncryptionMode = sslSupportMode == ESSLSupportMode.ClearText ? FtpEncryptionMode.None : FtpEncryptionMode.Explicit;
            client.LastReplies = new List<FtpReply>(new FtpReply[64]);
            client.Connect();

            var login = client.LastReplies.LastOrDefault(r => r.Code == "230");
            if (login.Code == null)
            {
                throw new FTPException("The server did not log the user in");
            }
            OnLogServerReply(login);
            return login.Message;
        }

        public void PushCurrentDirectory()
        {
            directoryStack.Push(client.GetWorkingDirectory());
        }

        public void MakeDir(string remoteDirName)
        {
            CheckReply(client.Execute("MKD " + remoteDirName));
        }

        public void SetCurrentDirectory(string remoteDirName)
        {
            CheckReply(client.Execute("CWD " + remoteDirName));
        }

        public void SetTransferMode(ETransferMode transferMode)
        {
            dataType = transferMode == ETransferMode.Binary ? FtpDataType.Binary : FtpDataType.ASCII;
        }

        /// <summary>
        /// Sends the local file as remoteFileName in the current directory; the callback hears of
        /// each block, and a cancel from it stops the transfer with FTPOperationCancelledException.
        /// Returns the number of bytes sent.
        /// </summary>
        public ulong PutFile(string localFileName, string remoteFileName, FileTransferCallback transferCallback)
        {
            ulong sent = 0;
            using (var local = File.OpenRead(localFileName))
            {
                ulong size = (ulong)local.Length;
                var cancel = false;
                using (var remote = client.OpenWrite(remoteFileName, dataType, false))
                {
                    var buffer = new byte[BlockSize];
                    int read;
                    while ((read = local.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        remote.Write(buffer, 0, read);
                        sent += (ulong)read;
                        if (transferCallback != null)
                        {
                            transferCallback(this, ETransferActions.FileUploadingStatus, localFileName, remoteFileName, sent, size, ref cancel);
                        }
                        if (cancel)
                        {
                            break;
                        }
                    }
                }

                var reply = client.GetReply();
                if (cancel)
                {
                    OnLogServerReply(reply);
                    throw new FTPOperationCancelledException("The transfer was cancelled");
                }
                CheckReply(reply);

                if (transferCallback != null)
                {
                    transferCallback(this, ETransferActions.FileUploaded, localFileName, remoteFileName, sent, size, ref cancel);
                }
            }
            return sent;
        }

        public void Close()
        {
            if (client != null)
            {
                client.Dispose();
                client = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        private void CheckReply(FtpReply reply)
        {
            OnLogServerReply(reply);
            if (!reply.Success)
            {
                throw new FTPCommandException(reply.Code + " " + reply.Message);
            }
        }

        private void OnLogServerReply(FtpReply reply)
        {
            var handler = LogServerReply;
            if (handler != null)
            {
                int code;
                int.TryParse(reply.Code, out code);
                handler(this, new LogServerReplyEventArgs(new FTPReply { Code = code, Message = reply.Message }));
            }
        }
    }
}

namespace AlexPilotti.FTPS.Common
{
    public class FTPException : Exception
    {
        public FTPException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Thrown when the server refuses a command.</summary>
    public class FTPCommandException : FTPException
    {
        public FTPCommandException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Thrown when a transfer callback cancels the transfer.</summary>
    public class FTPOperationCancelledException : FTPException
    {
        public FTPOperationCancelledException(string message)
            : base(message)
        {
        }
    }
}
