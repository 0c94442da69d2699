namespace Selronex.Toolkit.Addins.XmlSync.Helper
{
    using System;

    /// <summary>
    /// A file of a sync run, or the end of the run.
    /// </summary>
    public class SyncXmlEventArgs : EventArgs
    {
        public SyncXmlEventArgs(XMLFileInfo fileInfo, bool isCancelled = false)
        {
            this.FileInfo = fileInfo;
            this.IsCancelled = isCancelled;
        }

        /// <summary>Gets the file the event is about; null at the end of a run.</summary>
        public XMLFileInfo FileInfo { get; }

        /// <summary>Gets whether the run was cancelled before it finished.</summary>
        public bool IsCancelled { get; }
    }
}
