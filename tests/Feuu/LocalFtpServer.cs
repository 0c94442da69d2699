/*
 * Starts a Python FTP server as a child process over a fresh temporary folder, then polls port 21
 * on loopback until it accepts a TCP connection, so the server is usable as soon as the
 * constructor returns. The script is written into a second temporary folder and receives the
 * served folder as its first argument. If no connection succeeds within the polling window, the
 * constructor kills the process and throws.
 */
namespace Selronex.Toolkit.Tests.Feuu
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// Debian's python3-pyftpdlib serving a new temporary folder on 127.0.0.1:21 (where the FTP jobs
    /// reach the core's address), with the accounts of the shipped settings; the 230 reply reads as
    /// the devices' does.
    /// </summary>
    public sealed class LocalFtpServer : IDisposable
    {
        /// <summary>
        /// The script adds each listed account with the permission set in perm over the folder
        /// given as sys.argv[1], then serves until the process is killed.
        /// </summary>
        private const string Script = @"
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer
authorizer = DummyAuthorizer()
for user, password in [('root', '<device-ftp-password>'), ('<FTP_USER>', '<FTP_PASSWORD>')]:
    authorizer.add_user(user, password, sys.argv[1], perm='elradfmwMT', msg_login='User logged in, proceed.')
FTPHandler.authorizer = authorizer
FTPServer(('127.0.0.1', 21), FTPHandler).serve_forever()
";

        private readonly Process server;

        public LocalFtpServer()
        {
            Folder = TestProgram.NewFolder();
            string script = Path.Combine(TestProgram.NewFolder(), "ftpserver.py");
            File.WriteAllText(script, Script);
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            server = Process.Start(new ProcessStartInfo(python, "\"" + script + "\" \"" + Folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });
            // Standard error is read asynchronously into an empty handler, which keeps draining
            // the pipe so the server does not block once the pipe fills.
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();

            // Up to 100 attempts 100 ms apart, roughly ten seconds. A refused connection raises
            // SocketException and triggers a retry. The first successful connection returns from
            // the constructor.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 21))
                    {
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }

            // Kills the started process before throwing, since the caller never receives an object
            // it could dispose.
            Dispose();
            throw new InvalidOperationException("The FTP server did not start");
        }

        /// <summary>Gets the folder the server serves.</summary>
        public string Folder { get; }

        public void Dispose()
        {
            // Calling Kill on a process that has already exited throws, hence the check.
            // WaitForExit caps the wait at two seconds.
            if (!server.HasExited)
            {
                server.Kill();
                server.WaitForExit(2000);
            }

            server.Dispose();
        }
    }
}
