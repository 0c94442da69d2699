/*
 * Shows a configuration as a read-only grid with three text columns, filled through the
 * SetupColumns and AddRow overrides of AbstractConfigViewer, one row per field.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// A read-only grid of a configuration: one row per field with its name, value and units.
    /// </summary>
    public class ConfigViewer : AbstractConfigViewer
    {
        private DataGridViewTextBoxColumn nameDataColumn;
        private DataGridViewTextBoxColumn valueDataColumn;
        private DataGridViewTextBoxColumn unitsDataColumn;

        public ConfigViewer()
        {
            this.configGrid.ReadOnly = true;
        }

        protected override void SetupColumns()
        {
            this.nameDataColumn = new DataGridViewTextBoxColumn { Name = "Name", HeaderText = "Name", ReadOnly = true };
            this.valueDataColumn = new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "Value", ReadOnly = true };
            this.unitsDataColumn = new DataGridViewTextBoxColumn { Name = "Units", HeaderText = "Units", ReadOnly = true };
            this.configGrid.Columns.AddRange(this.nameDataColumn, this.valueDataColumn, this.unitsDataColumn);
        }

        protected override void AddRow(ConfigurationField f)
        {
            // A row is added only once the base reports Initialized, and a null field is skipped,
            // so neither case adds a blank row.
            if (this.Initialized && f != null)
            {
                // The invariant culture keeps number formatting fixed, so a value of 1.5 shows as
                // 1.5 on every machine rather than 1,5 in some locales.
                this.configGrid.Rows.Add(f.Name, Convert.ToString((object)f.Value, CultureInfo.InvariantCulture), f.Units);
            }
        }
    }
}
