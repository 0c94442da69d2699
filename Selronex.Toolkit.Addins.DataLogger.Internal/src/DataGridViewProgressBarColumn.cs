/*
 * Makes a grid column whose cells come from a progress cell template and keeps their bar colour in
 * step with that template.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A grid column that draws its (percentage) values as progress bars.
    /// </summary>
    public class DataGridViewProgressBarColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressBarColumn()
        {
            this.CellTemplate = new DataGridViewProgressCell();
        }

        /// <summary>Gets or sets the colour of the bars.</summary>
        public Color ProgressBarColor
        {
            get => ((DataGridViewProgressCell)this.CellTemplate).ProgressBarColor;
            // Changing the template affects only cells created later, so the setter also recolours
            // each existing progress cell of this column and invalidates the column to repaint;
            // before the column joins a grid, only the template changes.
            set
            {
                ((DataGridViewProgressCell)this.CellTemplate).ProgressBarColor = value;
                if (this.DataGridView != null)
                {
                    foreach (DataGridViewRow row in this.DataGridView.Rows)
                    {
                        if (row.Cells[this.Index] is DataGridViewProgressCell cell)
                        {
                            cell.ProgressBarColor = value;
                        }
                    }

                    this.DataGridView.InvalidateColumn(this.Index);
                }
            }
        }
    }
}
