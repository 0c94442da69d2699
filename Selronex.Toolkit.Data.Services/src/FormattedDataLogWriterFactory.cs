/*
 * Builds the list of export formats shown in a save file dialog and maps the filter the user picks
 * back to a writer. GetFileDialogFilters picks which descriptors to offer and stores that choice
 * in exportHandlers. GetDataLogWriter then indexes the same stored list, so an index only matches
 * the filter string from the most recent filter call. Both current descriptors have
 * GeneratesCiFiles set to false, so both are offered whatever flag is passed.
 */
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Interfaces.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Selronex.Toolkit.Data.Services
{
    public class FormattedDataLogWriterFactory : IFormattedDataLogWriterFactory
    {
        private readonly IParameterDataService dataService;

        private readonly ISessionDataRepository sessionDataRepository;

        private readonly List<FormatDescriptor> descriptions;

        /// <summary>
        /// The formats last offered as dialog filters. It starts as the full list, so
        /// GetDataLogWriter works even before any filter call.
        /// </summary>
        private IEnumerable<FormatDescriptor> exportHandlers;

        public FormattedDataLogWriterFactory(IParameterDataService dataService)
        {
            this.dataService = dataService ?? throw new ArgumentNullException(nameof(dataService));
            this.descriptions = new List<FormatDescriptor>
            {
                new FormatDescriptor(ExportType.LegacyTsv, "Tab separated values", "tsv", false),
                new FormatDescriptor(ExportType.CommonTsv, "Common tab separated values", "tsv", false),
            };
            this.exportHandlers = this.descriptions;
        }

        /// <summary>
        /// Gets the writer of the format at a (one-based) index of the save file dialog's filters.
        /// </summary>
        public IFormattedDataLogWriter GetDataLogWriter(int fileFilterIndex)
        {
            // Takes a snapshot of the offered formats, so the bounds check and the lookup use the
            // same list.
            List<FormatDescriptor> handlers = this.exportHandlers.ToList();
            // Dialog filter indexes are one-based. For example, index 2 reads handlers[1], which
            // is CommonTsv and gives a SelronexCommonTsvDataLogWriter. Index 0, or any index above
            // the count, throws.
            if (fileFilterIndex < 1 || fileFilterIndex > handlers.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(fileFilterIndex));
            }

            switch (handlers[fileFilterIndex - 1].ExportType)
            {
                case ExportType.LegacyTsv:
                    return new TsvDataLogWriter(this.dataService);
                case ExportType.CommonTsv:
                    return new SelronexCommonTsvDataLogWriter(this.dataService);
                // A descriptor whose ExportType has no case here fails with its display name as
                // the message.
                default:
                    throw new NotSupportedException(handlers[fileFilterIndex - 1].Name);
            }
        }

        public string GetFileDialogFilters(bool includeSessionExporters = false)
        {
            // Keeps formats that generate CI files only when includeSessionExporters is true. The
            // result is stored so that later index lookups line up with the returned filters.
            this.exportHandlers = this.descriptions.Where(d => includeSessionExporters || !d.GeneratesCiFiles).ToList();
            // Each format gives a label and a pattern, such as "Tab separated values
            // (*.tsv)|*.tsv". The pairs are joined with "|", so two formats give four segments.
            return string.Join("|", this.exportHandlers.Select(d => $"{d.Name} (*.{d.Extension})|*.{d.Extension}"));
        }

        /// <summary>
        /// Immutable record of one export format: its type, display name, file extension, and
        /// whether it generates CI files.
        /// </summary>
        private class FormatDescriptor
        {
            private readonly ExportType exportType;

            private readonly string exportName;

            private readonly string extension;

            private readonly bool generatesCiFiles;

            public FormatDescriptor(ExportType exportType, string exportName, string extension, bool generatesCiFiles)
            {
                this.exportType = exportType;
                this.exportName = exportName;
                this.extension = extension;
                this.generatesCiFiles = generatesCiFiles;
            }

            public string Name => this.exportName;

            public ExportType ExportType => this.exportType;

            public string Extension => this.extension;

            public bool GeneratesCiFiles => this.generatesCiFiles;
        }
    }
}
