/*
 * Holds the element names and separators for NGT config set files, and the records of transfer
 * errors. TransferError is a plain set of string properties; TransferErrors wraps a list of them
 * and keeps their insertion order.
 */
using Selronex.Toolkit.Logging;
using static Selronex.Toolkit.Addins.ConfigHandler.Strings;
using System.Collections.Generic;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public static class NgtFileHandler
    {
        #region Constant

        /// <summary>
        /// CSV_COMMA and ITEM_SEPARATOR hold the same '|' character.
        /// </summary>
        private const char CSV_COMMA = '|';
        private const char DATA_SEPARATOR = '@';
        private const char ITEM_SEPARATOR = '|';
        private const string SHEBANG = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
        private const string FILE_EXT = ".NGTConfigSet";
        private const string ROOT = "NGTConfigSet";
        private const string NODE_DATA = "DeviceData";
        private const string NODE_EQ0 = "Equipment";
        private const string NODE_EQ1 = "Product";
        private const string NODE_CATEGORY = "Categories";
        private const string NODE_OFFSET = "ParameterOffset";
        private const string NODE_CONF = "ConfigData";
        private const string NODE_CITEM = "ConfigItem";
        private const string NODE_ATTR_ID = "ID";
        private const string NODE_ATTR_NAME = "Name";
        private const string NODE_LIST = "List";
        private const string NODE_VALUE = "Value";
        private const string NODE_RAW = "RawData";
        #endregion

        #region "Members"

        /// <summary>
        /// Static and readonly, so it can only be assigned in a static initializer or static
        /// constructor.
        /// </summary>
        private static readonly ILoggingService _logging;

        #endregion

        #region "Component"

        

        #endregion

        #region "Properties"

        internal static string DefaultFolderName { get; }

        #endregion
    }
    public class TransferError
    {
        #region "Properties"

        private string _setName;
        private string _paramId;
        private string _configId;
        private string _configName;

        #endregion

        #region "Public API"

        public string SetName { get => _setName; set => _setName = value; }

        public string ParamID { get => _paramId; set => _paramId = value; }

        public string ConfigID { get => _configId; set => _configId = value; }

        /// <summary>
        /// ErrorMessage stores its text in the _configName field.
        /// </summary>
        public string ErrorMessage { get => _configName; set => _configName = value; }

        #endregion
    }
    /// <summary>
    /// Collects the errors of a transfer.
    /// </summary>
    public class TransferErrors : IEnumerable<TransferError>
    {
        #region properties

        /// <summary>
        /// Add takes null and duplicate entries as List.Add does, and Count counts them all.
        /// </summary>
        private List<TransferError> _errors = new List<TransferError>();

        #endregion

        #region public API

        public int Count => _errors.Count;

        public void Add(TransferError error) => _errors.Add(error);

        public void Clear() => _errors.Clear();

        /// <summary>
        /// Returns the list's own enumerator, so an Add or Clear during a foreach makes the next
        /// step throw InvalidOperationException.
        /// </summary>
        public IEnumerator<TransferError> GetEnumerator() => _errors.GetEnumerator();

        /// <summary>
        /// The non-generic enumerator forwards here, so both give the same items in the same order.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion
    }
}
