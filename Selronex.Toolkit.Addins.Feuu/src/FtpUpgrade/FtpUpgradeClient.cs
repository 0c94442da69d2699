/*
 * Uploads a single file to an FTP server and reports the result through the OnError and OnUploaded
 * events. Connect only stores the host and credentials and creates a cancellation source; it opens
 * no connection, so it must run before any send. Sending builds a fresh request, opens its upload
 * stream synchronously and then chains BeginWrite, OnWriteComplete, BeginGetResponse and
 * OnGotResponse, with an AsynchObject carrying the stream, request, file name and delay between
 * callbacks. Cancel aborts the latest request and cancels any pending post-upload delay.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public class FtpUpgradeClient
    {
        private string _username;
        private string _password;
        private string _ipaddress;
        private FtpWebRequest _ftp;
        private CancellationTokenSource _tokenSource;

        /// <summary>
        /// Both events start with an empty handler, so raising them with no subscribers does not
        /// throw.
        /// </summary>
        public event Action<string> OnError = delegate { };
        public event Action<string> OnUploaded = delegate { };

        public FtpUpgradeClient()
        { }

        public bool Connect(string address, string username, string password)
        {
            _ipaddress = address;
            _username = username;
            _password = password;
            // SendFile's delay path reads this source's token, so sending before Connect has no
            // token to read.
            _tokenSource = new CancellationTokenSource();
            return true;
        }

        public void SendFile(string file, int postSendDelay = 0)
        {
            if (!File.Exists(file))
            {
                OnError(string.Format("File {0} was not found", file));
                return;
            }

            string filename = Path.GetFileName(file);
            // The whole file is read into memory, and Close on the reader also closes the
            // FileStream.
            var reader = new BinaryReader(new FileStream(file, FileMode.Open, FileAccess.Read));
            var buf = reader.ReadBytes((int)reader.BaseStream.Length);
            reader.Close();

            // Only the file name is passed on, so the upload lands under the server root whatever
            // local folder it came from.
            SendFile(filename, buf, postSendDelay);
        }

        public void SendFile(string file, byte[] data, int postSendDelay = 0)
        {
            string url = string.Format("ftp://{0}/{1}", _ipaddress, file);
            // The field is replaced on every send, so Cancel reaches only the most recent request.
            _ftp = (FtpWebRequest)WebRequest.Create(url);
            _ftp.Method = WebRequestMethods.Ftp.UploadFile;
            _ftp.UseBinary = true;
            _ftp.Credentials = new NetworkCredential(_username, _password);
            _ftp.ContentLength = data.Length;
            // KeepAlive false closes the control connection once this transfer finishes.
            _ftp.KeepAlive = false;

            // Blocks until the data connection opens.
            Stream stream;
            try
            {
                stream = _ftp.GetRequestStream();
            }
            catch (Exception ex)
            {
                OnError(ex.Message);
                return;
            }
            // The request travels in the state object because _ftp may be replaced by a later send
            // before these callbacks run.
            stream.BeginWrite(data, 0, data.Length, OnWriteComplete, new AsynchObject { PostSendDelay = postSendDelay, File = file, Stream = stream, Request = _ftp});
        }

        public void Cancel()
        {
            if (_ftp != null)
            {
                _ftp.Abort();
            }
            if (_tokenSource != null)
            {
                _tokenSource.Cancel();
            }
        }

        private void OnWriteComplete(IAsyncResult state)
        {
            var myState = state.AsyncState as AsynchObject;
            if (myState != null)
            {
                try
                {
                    myState.Stream.EndWrite(state);
                    // Closing the request stream ends the upload data, which must happen before
                    // the server's final reply can be read.
                    myState.Stream.Close();
                    myState.Request.BeginGetResponse(OnGotResponse, myState);
                }
                catch (Exception ex)
                {
                    OnError(ex.Message);
                }
            }
            else
            {
                OnError("Write failed");
            }
        }

        private void OnGotResponse(IAsyncResult result)
        {
            var sync = result.AsyncState as AsynchObject;
            FtpWebResponse response;
            try
            {
                // EndGetResponse throws for FTP error replies, and those arrive here as OnError
                // messages.
                response = (FtpWebResponse)sync.Request.EndGetResponse(result);
            }
            catch (Exception ex)
            {
                OnError(ex.Message);
                return;
            }
            var statusCode = response.StatusCode;
            var statusDescription = response.StatusDescription;
            // Status and description are copied first because the response is closed before they
            // are used.
            response.Close();

            // ClosingData (226) is the server's reply that the transfer finished; any other status
            // is reported as an error.
            if (statusCode == FtpStatusCode.ClosingData)
            {
                if(sync.PostSendDelay > 0)
                {
                    // The continuation has no options, so it runs whether the delay elapses or the
                    // token is cancelled, and OnUploaded fires in both cases.
                    StartDelayTask(sync.PostSendDelay, _tokenSource.Token).ContinueWith((t)=>
                    {
                        OnUploaded(sync.File);
                    });
                }
                else
                {
                    OnUploaded(sync.File);
                }
            }
            else
            {
                OnError(statusDescription);
            }
        }

        private class AsynchObject
        {
            public string File;
            public Stream Stream;
            public FtpWebRequest Request;
            public int PostSendDelay;
        }

        private static Task StartDelayTask(int delay, CancellationToken token)
        {
            var completionSource = new TaskCompletionSource<object>();
            // Declared before assignment so the callback can capture and dispose its own timer.
            Timer timer = null;

            // The period is Infinite, so the timer fires once after delay milliseconds; TrySet
            // calls let whichever of timer and cancellation comes first decide the task's outcome.
            timer = new Timer((s) =>
            {
                completionSource.TrySetResult(null);
                timer.Dispose();
            }, null, delay, Timeout.Infinite);

            token.Register(() => completionSource.TrySetCanceled());

            return completionSource.Task;
        }
    }
}
