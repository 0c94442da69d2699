namespace Selronex.Toolkit.CustomControls
{
    using System;

    /// <summary>
    /// The part of a piece of work done so far, with a note of what is being done.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int done, int total, string message = null)
        {
            this.Done = done;
            this.Total = total;
            this.Message = message;
        }

        public int Done { get; }

        public int Total { get; }

        public string Message { get; }

        /// <summary>Gets the part done, 0 to 1 (0 when there is nothing to do).</summary>
        public double Fraction => this.Total > 0 ? Math.Min(1.0, (double)this.Done / this.Total) : 0.0;
    }
}
