using ICSharpCode.Core;
using System;
using System.Linq;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MiscMonitors;
using CommonServiceLocator;

namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
    /// <summary>
    /// Tracks one parameter, identified by its ID number and snvt, and decides which of its updates
    /// are recorded, remembering the value, time and priority of the last one recorded.
    /// </summary>
    class ParameterLogController
    {
        private string propIntensiveRate = "ParameterLogController.IntensiveRate";

        private int paramIdNoOffset = 0; // parameter ID no
        private int snvt = 0; // parameter snvt
        private double deltaData = 0; // maximum delta change before it is logged
        private double deltaPercent = 10;// maximum percentage of delta change before it is logged
        private readonly ILoggingService loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
        public int ParamIdNoOffset
        { get { return paramIdNoOffset; } }

        public int Snvt
        { get { return snvt; } }

        public double DeltaData
        { get { return deltaData; } }

        public double DeltaPercent
        { get { return deltaPercent; } }

        // keep track on last logged time
        private DateTime lastLoggedAt = DateTime.MinValue;
        public DateTime LastLoggedAt
        { get { return lastLoggedAt; } }

        private double lastLoggedValue = Double.MinValue;
        public double LastLoggedValue
        { get { return lastLoggedValue; } }

        private int lastLoggedPriority = int.MinValue;
        private readonly IParameterDataService parameterDataService = ServiceLocator.Current.GetInstance<IParameterDataService>();
        // intensive log rate, in minutes
        private int intensiveRate = 5;
        private TimeSpan defaultLogPeriod
        {
            get
            { return TimeSpan.FromHours(1); }
        }

        public ParameterLogController(int paramIdNoOffset, int snvt, double deltaData, double deltaPercent)
        {
            // fixes a bug with No Logging and First Update Logged
            if (deltaData < 0)
                deltaData = 0;
            this.paramIdNoOffset = paramIdNoOffset;
            this.snvt = snvt;
            this.deltaData = deltaData;
            this.deltaPercent = deltaPercent;

            LoadSetting();
        }

        // return true if this parameter need to be logged
        public bool ReceiveUpdate(AbstractCommsCore commscore, int systemID, ParameterMessage p)
        {
            if (commscore == null || p == null) return false;

            bool ignoreDelta = LiveLogger.LogMode == LogMode.Intensive; // in intensive mode, the data would be saved at a period of time

            if (NeedToLog(p, ignoreDelta))
            {
                // State is updated before the write is attempted, so a failed write still counts
                // as recorded and suppresses the next updates.
                lastLoggedAt = DateTime.Now;
                // Only the first field is compared; its value must convert to double or this
                // throws.
                lastLoggedValue = Convert.ToDouble(p.Fields[0].Value);
                lastLoggedPriority = p.PriorityLevel;

                // actual logging
                try
                {
                    parameterDataService.LogParameter(commscore, systemID, p, false, LogIdentity.PnCLogId);
                }
                catch (Exception exception)
                {
                    loggingService.LogError(exception, DisplayOption.ShowNone);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void LoadSetting()
        {
            intensiveRate = PropertyService.Get<int>(propIntensiveRate, 5);
            // Out-of-range stored values (outside 0 to 60 minutes) are reset to 5 and written back
            // so the bad setting does not persist.
            if (intensiveRate < 0 || intensiveRate > 60)
            {
                intensiveRate = 5;
                PropertyService.Set<int>(propIntensiveRate, intensiveRate);
            }
        }

        public bool NeedToLog(ParameterMessage p, bool ignoreDelta)
        {
            if (p == null) return false;

            // ignore updates that belong to another parameter
            if ((p.ParameterIdNoOffset != this.paramIdNoOffset) ||
                (p.Snvt != this.snvt)) return false;

            // if this is the first update, then log it
            if (this.lastLoggedAt == DateTime.MinValue)
            {
                return true;
            }

            if (p.PriorityLevel != this.lastLoggedPriority)
            {
                return true;
            }

            // log it every hour
            if (DateTime.Now - this.lastLoggedAt > this.defaultLogPeriod)
            {
                return true;
            }

            return IsDeltaSignificant(p, ignoreDelta);
        }

        private bool IsDeltaSignificant(ParameterMessage p, bool ignoreDelta)
        {
            double currentData = Convert.ToDouble(p.Fields[0].Value);

            if (ignoreDelta)
            {
                // log it if it is different from last record
                if (currentData != this.lastLoggedValue)
                {
                    return true;
                }

                // log it when the record is too old
                if (p.Timestamp > lastLoggedAt.AddMinutes(this.intensiveRate))
                {
                    return true;
                }

                return false;
            }

            // is the absolute delta significant ?
            if (Math.Abs(currentData - this.lastLoggedValue) > this.deltaData)
            {
                return true;
            }

            // is the relative delta significant ?
            if (this.lastLoggedValue != 0)
            {
                double percentDelta = (Math.Abs(currentData - this.lastLoggedValue) / Math.Abs(this.lastLoggedValue)) * 100;
                if (percentDelta > this.deltaPercent) return true;
            }

            return false;
        }
    }
}
