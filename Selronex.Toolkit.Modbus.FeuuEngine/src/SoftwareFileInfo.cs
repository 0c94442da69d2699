namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;

    /// <summary>
    /// Mot file structure.
    /// </summary>
    public class SoftwareFileInfo
    {
        private string name;
        private string path;
        private DateTime timeStamp;
        /// <summary>
        /// Holds the image bytes whether they came from the path or the database. DataFromDatabase
        /// records which source was used.
        /// </summary>
        private byte[] data;
        private bool dataFromDatabase;
        private ushort type;
        private string module;
        private string software;
        /// <summary>
        /// Exposed as FileTypeID, matching the device's protected FileTypeID.
        /// </summary>
        private Guid typeID;
        private Guid softwareID;
        private string jtagFileName;
        private Guid jtagFileGuid;

        /// <summary>
        /// Gets or sets the name of the motorola file.
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets the file path of the motorola file.
        /// </summary>
        public string Path
        {
            get
            {
                return this.path;
            }

            set
            {
                this.path = value;
            }
        }

        /// <summary>
        /// Gets or sets the time stamp of the motorola file.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return this.timeStamp;
            }

            set
            {
                this.timeStamp = value;
            }
        }

        /// <summary>
        /// Gets or sets the byte data contained in the file.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return this.data;
            }

            set
            {
                this.data = value;
            }
        }

        /// <summary>
        /// Gets or sets the software identifier used in engine.
        /// </summary>
        public Guid SoftwareID
        {
            get
            {
                return this.softwareID;
            }

            set
            {
                this.softwareID = value;
            }
        }

        /// <summary>
        /// Gets or sets the file identifier used in engine.
        /// </summary>
        public Guid FileTypeID
        {
            get
            {
                return this.typeID;
            }

            set
            {
                this.typeID = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag to show that the data was loaded from the db.
        /// </summary>
        public bool DataFromDatabase
        {
            get
            {
                return this.dataFromDatabase;
            }

            set
            {
                this.dataFromDatabase = value;
            }
        }

        /// <summary>
        /// Gets or sets the file type for the motorola file.
        /// </summary>
        public ushort Type
        {
            get
            {
                return this.type;
            }

            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Gets or sets the module Code for the motorola file.
        /// </summary>
        public string Module
        {
            get
            {
                return this.module;
            }

            set
            {
                this.module = value;
            }
        }

        /// <summary>
        /// Gets or sets the software Code for the motorola file.
        /// </summary>
        public string Software
        {
            get
            {
                return this.software;
            }

            set
            {
                this.software = value;
            }
        }

        /// <summary>
        /// Identifier and name of a JTAG image kept alongside the motorola file. Both are
        /// independent plain values.
        /// </summary>
        public Guid JTagFileGuid
        {
            get
            {
                return this.jtagFileGuid;
            }

            set
            {
                this.jtagFileGuid = value;
            }
        }

        public string JTagFileName
        {
            get
            {
                return this.jtagFileName;
            }

            set
            {
                this.jtagFileName = value;
            }
        }
    }
}
