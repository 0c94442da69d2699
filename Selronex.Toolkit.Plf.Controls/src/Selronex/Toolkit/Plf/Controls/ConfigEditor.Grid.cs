/*
 * Shows one configuration message as a grid of its fields and writes edits of the value column
 * back into the fields. RefreshGridFromData creates the columns once, then rebuilds every row with
 * the loading flag set so the change handler ignores it; each row keeps its field in Tag. When a
 * value cell changes, the text is parsed into the field and the row's raw-bytes cell is recomputed
 * from the configuration's RawData.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// The grid of a configuration: one row per field with its name, value, resolution and raw bytes;
    /// values of elements that are not read-only can be edited.
    /// </summary>
    public partial class ConfigEditor
    {
        /// <summary>
        /// The grid already exists here because the base constructor creates it; the edit-mode flag
        /// follows the grid's start and end of cell editing.
        /// </summary>
        public ConfigEditor()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.configGrid.CellBeginEdit += (s, e) => this.inEditMode = true;
            this.configGrid.CellEndEdit += (s, e) => this.inEditMode = false;
            this.configGrid.CellValueChanged += this.OnCellValueChanged;
        }

        /// <summary>
        /// Fills the grid from the configuration's fields.
        /// </summary>
        public void RefreshGridFromData()
        {
            if (this.config == null)
            {
                return;
            }

            this.SetupGrid();
            // The flag keeps OnCellValueChanged from treating the rows being loaded as user edits;
            // a null Fields list gives an empty grid.
            this.isLoadData = true;
            this.configGrid.Rows.Clear();
            foreach (ConfigurationField field in this.config.Fields ?? new ConfigurationFields())
            {
                this.AddGridRow(field);
            }

            this.isLoadData = false;
        }

        protected override void SetupColumns()
        {
            this.configIdDataColumn = new DataGridViewTextBoxColumn { Name = "ConfigId", HeaderText = "Config", ReadOnly = true };
            this.FlaggedConfigIdDataColumn = new DataGridViewCheckBoxColumn { Name = "Flagged", HeaderText = "Read only", ReadOnly = true };
            this.dataResolutionDataColumn = new DataGridViewTextBoxColumn { Name = "Resolution", HeaderText = "Resolution", ReadOnly = true };
            this.nameDataColumn = new DataGridViewTextBoxColumn { Name = "Name", HeaderText = "Name", ReadOnly = true };
            this.valueDataColumn = new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "Value" };
            this.actualDataHexColumn = new DataGridViewTextBoxColumn { Name = "Hex", HeaderText = "Data", ReadOnly = true };
            this.flaggedConfigIdHexColumn = new DataGridViewTextBoxColumn { Name = "Units", HeaderText = "Units", ReadOnly = true };
            // The column order must match the value order in AddGridRow, which adds rows
            // positionally; the seventh column shows the field's units.
            this.configGrid.Columns.AddRange(
                this.configIdDataColumn, this.FlaggedConfigIdDataColumn, this.dataResolutionDataColumn, this.nameDataColumn,
                this.valueDataColumn, this.actualDataHexColumn, this.flaggedConfigIdHexColumn);
        }

        /// <summary>
        /// Adds nothing: the Config setter refills the whole grid (RefreshGridFromData) right after.
        /// </summary>
        protected override void AddRow(ConfigurationField f)
        {
        }

        private void AddGridRow(ConfigurationField f)
        {
            // The row is read-only when its element is, or when the whole configuration is the
            // systemTypeConfig one; only the value cell takes this flag, since the value column
            // alone is editable.
            bool readOnly = f.Element.ReadOnly || this.config.ConfigurationId == systemTypeConfig;
            int index = this.configGrid.Rows.Add(
                this.config.ConfigurationId,
                readOnly,
                f.Element.Resolution,
                f.Name,
                Convert.ToString((object)f.Value, CultureInfo.InvariantCulture),
                this.RawHex(f),
                f.Units);
            DataGridViewRow row = this.configGrid.Rows[index];
            row.Tag = f;
            row.Cells[this.valueDataColumn.Index].ReadOnly = readOnly;
        }

        /// <summary>
        /// The bytes of a field in the configuration's raw data, as hex.
        /// </summary>
        private string RawHex(ConfigurationField f)
        {
            byte[] raw = this.config.RawData;
            // Field bytes start after the message header, and the length is clipped to what
            // RawData holds: with 10 bytes and a start of 8, a 4-byte field shows only two hex
            // pairs joined by a dash. The start must lie within RawData.
            int start = ConfigurationMessage.HeaderLength + f.StartByte;
            return BitConverter.ToString(raw, start, Math.Min(f.Size, raw.Length - start));
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.isLoadData || e.RowIndex < 0 || e.ColumnIndex != this.valueDataColumn.Index)
            {
                return;
            }

            DataGridViewRow row = this.configGrid.Rows[e.RowIndex];
            var field = (ConfigurationField)row.Tag;
            try
            {
                // Text that does not parse for the field's type only logs a warning: the field
                // keeps its old value while the cell keeps the typed text.
                field.Value = ConfigurationField.Parse(field.ValueType, Convert.ToString(row.Cells[e.ColumnIndex].Value, CultureInfo.InvariantCulture));
            }
            catch (FormatException ex)
            {
                this.loggingService?.Warn(ex.Message);
            }
            catch (OverflowException ex)
            {
                this.loggingService?.Warn(ex.Message);
            }

            // Recomputed after either outcome, so the Data cell shows the bytes RawData holds now.
            row.Cells[this.actualDataHexColumn.Index].Value = this.RawHex(field);
        }
    }
}
