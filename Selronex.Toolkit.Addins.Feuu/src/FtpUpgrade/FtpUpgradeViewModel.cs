/*
 * Drives an FTP upgrade pad. When the selected device changes, it checks for a TcpIpCore and a
 * device that is a controller or of generation 41 or 48, then fills the firmware and PLC lists for
 * that generation from the business layer. ProgramImage and ProgramCod fetch the chosen file,
 * connect the FtpUpgradeClient to the core's address with configured credentials, and send the
 * file. Client callbacks then clear Running and the selection, or record the error. Every setter
 * raises its change event on the view's UI thread.
 */
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.TcpIp.CommsCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public class FtpUpgradeViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Generations that IsFtpUpgradeable accepts for devices that are not controllers.
        /// </summary>
        private readonly List<int> supportedGenerations = new List<int> { 41, 48 };
        private string selectedFile = string.Empty;
        private List<ExecutiveEmbeddedSoftware> firmwareList;
        private List<SupportEmbeddedSoftware> plcList;
        private bool plcAvailable;
        private bool firmwareAvailable;
        private ExecutiveEmbeddedSoftware selectedFirmware;
        private SupportEmbeddedSoftware selectedPlc;
        private string error = string.Empty;
        private bool running;
        private string generation;
        /// <summary>
        /// PropertyChanged events are queued onto this control's thread, and only once its handle
        /// exists.
        /// </summary>
        private readonly Control view;
        private readonly FtpUpgradeClient client;
        private bool enabled;

        public FtpUpgradeViewModel(Control view)
        {
            this.view = view;

            // The handler is subscribed before the direct call, so later selection changes re-run
            // the same check. The direct call sets the initial state before client is created,
            // which the handler never touches.
            DeviceSelector.SelectionChanged += DeviceSelectorSelectionChanged;
            DeviceSelectorSelectionChanged(this, new EventArgs());

            client = new FtpUpgradeClient();
            client.OnError += client_OnError;
        }

        private void DeviceSelectorSelectionChanged(object sender, EventArgs e)
        {
            // SelectedDevice throws while no core is selected, so the core is checked first.
            if (DeviceSelector.SelectedCore != null && DeviceSelector.SelectedDevice != null && IsFtpUpgradeable())
            {
                Enabled = true;
                Error = string.Empty;
                // Generation is kept as text for binding and parsed back to an int. LoadFirmware
                // and LoadPlc each look up the generation record separately.
                Generation = DeviceSelector.SelectedDevice.Generation.ToString();
                LoadFirmware(int.Parse(Generation));
                LoadPlc(int.Parse(Generation));
            }
            else
            {
                ResetState();
            }
        }

        /// <summary>
        /// Clears everything tied to the device. Assigning the empty lists also recomputes both
        /// availability flags as false through the list setters.
        /// </summary>
        private void ResetState()
        {
            Generation = string.Empty;
            PlcAvailable = false;
            FirmwareAvailable = false;
            PlcList = new List<SupportEmbeddedSoftware>();
            FirmwareList = new List<ExecutiveEmbeddedSoftware>();
            Enabled = false;
            Error = string.Empty;
        }

        /// <summary>
        /// Re-evaluates the current selection, reloading the lists or resetting, as if the
        /// selection had just changed.
        /// </summary>
        public void Refresh()
        {
            DeviceSelectorSelectionChanged(this, new EventArgs());
        }

        #region Properties

        public event PropertyChangedEventHandler PropertyChanged;
        public string Generation { get { return generation; } set { generation = value; RaisePropertyChanged("Generation"); } }
        public string SelectedFile { get { return selectedFile; } set { selectedFile = value; RaisePropertyChanged("SelectedFile"); } }
        public bool Running { get { return running; } set { running = value; RaisePropertyChanged("Running"); } }
        public List<ExecutiveEmbeddedSoftware> FirmwareList
        {
            get { return firmwareList; }
            set {
                firmwareList = value;
                RaisePropertyChanged("FirmwareList");
                // Availability follows the list, so a null or empty list gives false.
                FirmwareAvailable = firmwareList != null && firmwareList.Count > 0;
            }
        }

        public List<SupportEmbeddedSoftware> PlcList
        {
            get { return plcList; }
            set {
                plcList = value;
                RaisePropertyChanged("PlcList");
                PlcAvailable = plcList != null && plcList.Count > 0;
            }
        }

        /// <summary>
        /// Shows the selected entry's Name, or an empty string when nothing is selected.
        /// </summary>
        public string SelectedFirmwareDNumber { get { return selectedFirmware == null ? "" : selectedFirmware.Name; } }
        public string SelectedPlcDNumber { get { return selectedPlc == null ? "" : selectedPlc.Name; } }
        /// <summary>
        /// Typed as object for binding, so any non-null value that is not ExecutiveEmbeddedSoftware
        /// makes the cast throw InvalidCastException. Both the selection and its display name are
        /// announced.
        /// </summary>
        public object SelectedFirmware { get { return selectedFirmware; } set { selectedFirmware = (ExecutiveEmbeddedSoftware)value; RaisePropertyChanged("SelectedFirmware"); RaisePropertyChanged("SelectedFirmwareDNumber"); } }
        public object SelectedPlc { get { return selectedPlc; } set { selectedPlc = (SupportEmbeddedSoftware)value; RaisePropertyChanged("SelectedPlc"); RaisePropertyChanged("SelectedPlcDNumber"); } }
        /// <summary>
        /// The stored flag is combined with Enabled on read, so this reads false while the pad is
        /// disabled even if a list is loaded.
        /// </summary>
        public bool PlcAvailable { get { return plcAvailable && Enabled; } set { plcAvailable = value; RaisePropertyChanged("PlcAvailable"); } }
        public bool FirmwareAvailable { get { return firmwareAvailable && Enabled; } set { firmwareAvailable = value; RaisePropertyChanged("FirmwareAvailable"); } }
        public string Error { get { return error; } set { error = value; RaisePropertyChanged("Error"); } }
        public bool Enabled { get { return enabled; } set { enabled = value; RaisePropertyChanged("Enabled"); } }
        #endregion

        #region Operations
        /// <summary>
        /// Uploads the selected firmware image, passing a delay of 30000 to SendFile. With nothing
        /// selected it only clears Running.
        /// </summary>
        public void ProgramImage()
        {
            client.OnUploaded += client_OnUploadedImage;
            if (selectedFirmware != null)
            {
                var firmware = FileDataBL.GetFileByID(selectedFirmware.ExecFileID);
                Program(firmware, client_OnUploadedImage, 30000);             
            }
            else
            {
                Running = false;
            }
        }

        /// <summary>
        /// Uploads the selected PLC file with no delay. With nothing selected it only clears
        /// Running.
        /// </summary>
        public void ProgramCod()
        {
            if (selectedPlc != null)
            {
                var plc = FileDataBL.GetFileByID(selectedPlc.SupportFileID);
                Program(plc, client_OnUploadedCOD, 0);
            }
            else
            {
                Running = false;
            }
        }

        /// <summary>
        /// The host is the text before the first colon of the core's name, so a name of the form
        /// host:port yields host. IPAddress.Parse throws if that part is not an address, even when
        /// data is null. A null file is otherwise ignored and Running is left unchanged.
        /// </summary>
        private void Program(FileData data, Action<string> uploadCallback, int delay = 0)
        {
            IPAddress address = IPAddress.Parse(DeviceSelector.SelectedCore.Name.Split(':').First());
            if (data != null)
            {
                client.OnUploaded += uploadCallback;
                client.Connect(address.ToString(), SystemConfigProvider.Instance.Get("DeviceFtpUser"), SystemConfigProvider.Instance.Get("DeviceFtpPassword"));
                // Running is set before SendFile, so a callback that clears it during the send is
                // not overwritten afterwards.
                Running = true;
                client.SendFile(data.FileName, data.Data, delay);
                SelectedFile = data.FileName;
            }
        }

        /// <summary>
        /// Any client error ends the run and shows the message.
        /// </summary>
        void client_OnError(string obj)
        {
            Running = false;
            Error = obj;
        }

        void client_OnUploadedImage(string obj)
        {
            Running = false;
            SelectedFile = "Finished";
            SelectedFirmware = null;
        }

        /// <summary>
        /// The handler unsubscribes itself, so it fires only once for each ProgramCod call.
        /// </summary>
        void client_OnUploadedCOD(string obj)
        {
            Running = false;
            SelectedFile = "Finished";
            SelectedPlc = null;
            client.OnUploaded -= client_OnUploadedCOD;
        }
        #endregion

        # region Methods
        /// <summary>
        /// BeginInvoke lets setters run from client callback threads. The handler is read inside
        /// the queued delegate. If the view's handle is not yet created, no event is raised, though
        /// the setter has already stored the value.
        /// </summary>
        private void RaisePropertyChanged(params string[] props)
        {
            if (view.IsHandleCreated)
            {
                view.BeginInvoke(new MethodInvoker(() =>
                {
                    PropertyChangedEventHandler changedHandler = PropertyChanged;
                    if (changedHandler != null)
                        foreach (string prop in props)
                            changedHandler(this, new PropertyChangedEventArgs(prop));
                }));
            }
        }

        /// <summary>
        /// Keeps only firmware whose ExecDNumberID matches one of the generation's D-number IDs. If
        /// the generation or its D-numbers are null, FirmwareList keeps its previous value. Join
        /// yields one entry per matching pair, so a repeated ID repeats the firmware.
        /// </summary>
        private void LoadFirmware(int number)
        {
            Generation generation = GenerationBL.GetGenerationByGeneration(number);
            if (generation != null)
            {
                var dNumbers = DNumberBL.GetDNumbersByGenerationID(generation.ID);
                if (dNumbers != null)
                {
                    FirmwareList = ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareList().Join(dNumbers, f => f.ExecDNumberID, d => d.ID, (f, d) => f).ToList();
                }
            }
        }

        /// <summary>
        /// Same lookup as LoadFirmware, matching SupportDNumberID against the D-number IDs.
        /// </summary>
        private void LoadPlc(int number)
        {
            Generation generation = GenerationBL.GetGenerationByGeneration(number);
            if (generation != null)
            {
                var dNumbers = DNumberBL.GetDNumbersByGenerationID(generation.ID);
                if (dNumbers != null)
                {
                    PlcList = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareList().Join(dNumbers, f => f.SupportDNumberID, d => d.ID, (f, d) => f).ToList();
                }
            }
        }

        /// <summary>
        /// Callers must ensure SelectedDevice is non-null. The core must be a TcpIpCore, and the is
        /// test already yields false for null.
        /// </summary>
        private bool IsFtpUpgradeable()
        {
            bool supported = DeviceSelector.SelectedDevice.IsController || supportedGenerations.Contains(DeviceSelector.SelectedDevice.Generation);
            return DeviceSelector.SelectedCore != null &&  DeviceSelector.SelectedCore is TcpIpCore && supported;
        } 
        #endregion
    }
}
