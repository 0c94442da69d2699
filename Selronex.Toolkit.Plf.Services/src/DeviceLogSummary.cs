namespace Selronex.Toolkit.Plf.Services
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Selronex.Toolkit.Common.Enumerations;

    /// <summary>
    /// One row of the internal log download: a device log, how full it is, what of it to read
    /// and how far the reading has come.
    /// </summary>
    public class DeviceLogSummary : INotifyPropertyChanged
    {
        private LogIdentity identity;
        private bool selected;
        private ulong recordCount;
        private ulong totalRequired;
        private ulong recordsAcquired;
        private DateTime startDate;
        private DateTime finishDate;
        private LogAcquisitionStatus status = LogAcquisitionStatus.Waiting;
        private int progressPercent;

        public event PropertyChangedEventHandler PropertyChanged;

        public LogIdentity Identity
        {
            get => this.identity;
            set => this.Set(ref this.identity, value);
        }

        /// <summary>Gets the name a user sees for the log.</summary>
        public string LogName => this.Identity.ToNiceName();

        public bool Selected
        {
            get => this.selected;
            set => this.Set(ref this.selected, value);
        }

        /// <summary>Gets or sets the number of records in the log; all of them are required until told otherwise.</summary>
        public ulong RecordCount
        {
            get => this.recordCount;
            set
            {
                this.Set(ref this.recordCount, value);
                this.TotalRequired = value;
            }
        }

        /// <summary>Gets or sets the number of (newest) records to read.</summary>
        public ulong TotalRequired
        {
            get => this.totalRequired;
            set => this.Set(ref this.totalRequired, value);
        }

        public ulong RecordsAcquired
        {
            get => this.recordsAcquired;
            set => this.Set(ref this.recordsAcquired, value);
        }

        /// <summary>Gets or sets the number of records a minimal acquisition reads.</summary>
        public ulong CollectionThreshold { get; set; }

        public DateTime StartDate
        {
            get => this.startDate;
            set => this.Set(ref this.startDate, value);
        }

        public DateTime FinishDate
        {
            get => this.finishDate;
            set => this.Set(ref this.finishDate, value);
        }

        /// <summary>Gets or sets the first time the device reported (to tell whether the user moved the start).</summary>
        public DateTime MinDate { get; set; }

        /// <summary>Gets or sets the last time the device reported (to tell whether the user moved the finish).</summary>
        public DateTime MaxDate { get; set; }

        public ushort ObjectId { get; set; }

        public LogAcquisitionStatus Status
        {
            get => this.status;
            set => this.Set(ref this.status, value);
        }

        public int ProgressPercent
        {
            get => this.progressPercent;
            set => this.Set(ref this.progressPercent, value);
        }

        /// <summary>Switches between reading the whole log and only its newest records (the collection threshold).</summary>
        public void ToggleTotalRequired()
        {
            ulong minimal = Math.Min(this.CollectionThreshold, this.RecordCount);
            this.TotalRequired = this.TotalRequired == this.RecordCount ? minimal : this.RecordCount;
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
