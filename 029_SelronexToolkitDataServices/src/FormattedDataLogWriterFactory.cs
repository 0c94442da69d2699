using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Interfaces.Services;
using System.Collections.Generic;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Builds export writers from a fixed list of format descriptions, one for each export type.
    /// </summary>
    public class FormattedDataLogWriterFactory : IFormattedDataLogWriterFactory
    {
        /// <summary>
        /// Given to each writer so it can resolve parameter and device details.
        /// </summary>
        private readonly IParameterDataService dataService;

        /// <summary>
        /// Session store handed to writers that read stored session data.
        /// </summary>
        private readonly ISessionDataRepository sessionDataRepository;

        /// <summary>
        /// The known formats; each one pairs an export type with its name and file extension.
        /// </summary>
        private readonly List<FormatDescriptor> descriptions;

        /// <summary>
        /// The descriptions offered as export handlers.
        /// </summary>
        private IEnumerable<FormatDescriptor> exportHandlers;

        /// <summary>
        /// Ties an export type to its display name, file extension and the flag for extra CI files.
        /// </summary>
        private class FormatDescriptor
        {
            private readonly ExportType exportType;

            private readonly string exportName;

            private readonly string extension;

            /// <summary>
            /// Marks formats that write extra CI files alongside the main export.
            /// </summary>
            private readonly bool generatesCiFiles;

            public string Name { get; }
        }
    }
}
