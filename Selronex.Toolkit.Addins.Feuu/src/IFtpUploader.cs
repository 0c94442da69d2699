/*
 * Declares an FTP upload contract: Upload takes the bytes, a file name and a target path,
 * AbortUpload stops it, and four events report starting, progress, completion and errors.
 */
using System;

namespace Selronex.Toolkit.Addins.Feuu
{
    public interface IFtpUploader
    {
        event EventHandler<UploadProgressEventArgs> Progress;
        event EventHandler<UploadCompletedEventArgs> Completed;
        event EventHandler<UploadErrorEventArgs> Error;
        event EventHandler<UploadStartingEventArgs> Starting;
        void Upload(byte[] data, string filename, string targetPath);
        void AbortUpload();
    }
}
