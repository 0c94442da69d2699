/*
 * Holds the user's current choices for a flash run as a plain mutable object: IDs for generation,
 * equipment type, software, parameters and file type, plus flags, a Modbus address, a module name
 * and a list of inverter parameter entries. Each property reads or writes its field directly with
 * no checks, so callers must validate values themselves. WizardCompletePage takes its instance
 * from FEUUPanel.SelectedDeviceInformation, and since this is a class, both then refer to the same
 * object.
 */
using System;
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;


namespace Selronex.Toolkit.Addins.Feuu
{
	public class SelectedInfo
	{
		#region Declare Member Variables

		private bool flashDefault = false;
		private bool applyParameter = false;
		/// <summary>
		/// Every ID field starts at Guid.Empty, so an ID that was never set reads as Guid.Empty
		/// rather than failing.
		/// </summary>
		private Guid generationID = Guid.Empty;
        private Guid equipmentTypeID = Guid.Empty;
		private Guid dNumberID = Guid.Empty;
		private Guid executiveEmbeddedSoftwareID = Guid.Empty;
		private Guid supportEmbeddedSoftwareID = Guid.Empty;
		private Guid inverterEmbeddedSoftwareGuid = Guid.Empty;
		private Guid inverterParameterInformationGuid = Guid.Empty;
		/// <summary>
		/// The list starts empty rather than null, so callers can add to it at once; the setter
		/// swaps the reference and accepts null.
		/// </summary>
		private List<InverterParameterInformation> inverterParameterInformationList = new List<InverterParameterInformation>();
		/// <summary>
		/// Starts at -1 and is kept apart from generationID; nothing in this class keeps the two in
		/// step.
		/// </summary>
		private int generation = -1;
		private Guid fileTypeID = Guid.Empty;
		/// <summary>
		/// No initializer, so this reads 0 until a caller sets it.
		/// </summary>
		private int modbusAddress;
		private string module = string.Empty;
		private bool flashInverterSoftwareAndParameters = false;

		private string name = "";
		#endregion

		#region Default Constructor

		public SelectedInfo()
		{
		}

		#endregion


		#region Member/Property Get Set Methods

		public int Generation
		{
			get { return generation; }
			set { generation = value; }
		}

		public Guid GenerationID
		{
			get { return generationID; }
			set { generationID = value; }
		}

        public Guid EquipmentTypeID
        {
            get { return equipmentTypeID; }
            set { equipmentTypeID = value; }
        }


		public Guid DNumberID
		{
			get { return dNumberID; }
			set { dNumberID = value; }
		}


		public Guid ExecutiveEmbeddedSoftwareID
		{
			get { return executiveEmbeddedSoftwareID; }
			set { executiveEmbeddedSoftwareID = value; }
		}


		public Guid SupportEmbeddedSoftwareID
		{
			get { return supportEmbeddedSoftwareID; }
			set { supportEmbeddedSoftwareID = value; }
		}


		/// <summary>
		/// Reads and writes inverterEmbeddedSoftwareGuid, whose name differs from the property's.
		/// </summary>
		public Guid InverterEmbeddedSoftwareID
		{
			get { return inverterEmbeddedSoftwareGuid; }
			set { inverterEmbeddedSoftwareGuid = value; }
		}


		public Guid InverterParameterInformationID
		{
			get { return inverterParameterInformationGuid; }
			set { inverterParameterInformationGuid = value; }
		}


		public List<InverterParameterInformation> InverterParameterInformationList
		{
			get { return inverterParameterInformationList; }
			set { inverterParameterInformationList = value; }
		}


		public Guid FileTypeID
		{
			get { return fileTypeID; }
			set { fileTypeID = value; }
		}


		public bool FlashDefault
		{
			get { return flashDefault; }
			set { flashDefault = value; }
		}

		public bool ApplyParameter
		{
			get { return applyParameter; }
			set { applyParameter = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int ModbusAddress
		{
			get { return modbusAddress; }
			set { modbusAddress = value; }
		}

		public string Module
		{
			get { return module; }
			set { module = value; }
		}

		public bool FlashInverterSoftwareAndParameters
		{
			get { return flashInverterSoftwareAndParameters; }
			set { flashInverterSoftwareAndParameters = value; }
		}
		#endregion
	}
}
