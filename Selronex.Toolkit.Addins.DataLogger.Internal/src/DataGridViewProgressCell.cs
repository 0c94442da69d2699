/*
 * Grid cell that shows an integer percentage as a coloured bar with "N%" text, built on the image
 * cell. GetFormattedValue hands the base class a blank bitmap. Paint lets the base class draw
 * everything except the content foreground, then fills the bar and places the text according to
 * the cell style's alignment. The bar colour is a per-cell field, which Clone carries over to
 * copies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    class DataGridViewProgressCell : DataGridViewImageCell
    {
        /// <summary>
        /// One shared 1x1 bitmap, created once and returned as every cell's formatted value.
        /// </summary>
        static Image emptyImage;
        static DataGridViewProgressCell()
        {
            emptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
        }

        //Colour used to fill the progress bar
        private Color _ProgressBarColor;
        public Color ProgressBarColor
        {
            get => this._ProgressBarColor;
            set => this._ProgressBarColor = value;
        }

        public DataGridViewProgressCell()
        {
            // Values are typed as int; Paint converts whatever is stored to an int percentage.
            this.ValueType = typeof(int);
        }

        //Load an empty image so that DataGridViewImageCell can draw properly.
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // The value is ignored here; the percentage is drawn in Paint, so the image cell only
            // ever gets a blank image to lay out.
            return emptyImage;
        }

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {

            // Convert.ToInt16(null) yields 0, so null and zero both end up as the int 0.
            if (Convert.ToInt16(value) == 0 || value == null)
            {
                value = 0;
            }
            int progressVal = Convert.ToInt32(value);

            // A stored 45 gives 0.45, which scales the bar width below.
            float percentage = ((float)progressVal / 100.0f);

            Brush forecolorBrush = new System.Drawing.SolidBrush(cellStyle.BackColor);
            Brush textColor = new System.Drawing.SolidBrush(cellStyle.ForeColor);

            // Leaving out ContentForeground keeps the blank image from being drawn while
            // background, border and selection are still painted.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

            float X = cellBounds.X;
            float Y = cellBounds.Y;

            //X and Y coordinates where the % value is printed in the cell
            float percentageValX = TextRenderer.MeasureText(progressVal.ToString() + "%", cellStyle.Font).Width;
            // Both measures use the same string, for example "45%", so alignment is worked out
            // from the text's real rendered size.
            float percentageValY = TextRenderer.MeasureText(progressVal.ToString() + "%", cellStyle.Font).Height;

            //Switch statement to assign value location of percentage val in respect to defined alignments in each
            ////////////////////////////////////////////////
            //col. If no alignment specified, default is  //
            //set to top left of the cell                 //
            ////////////////////////////////////////////////

            switch (cellStyle.Alignment)
            {
                case DataGridViewContentAlignment.BottomCenter:
                    X = cellBounds.X + (cellBounds.Width / 2) - (percentageValX / 2);
                    Y = cellBounds.Y + (cellBounds.Height) - (percentageValY);
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                    X = cellBounds.X;
                    Y = cellBounds.Y + (cellBounds.Height) - (percentageValY);
                    break;
                case DataGridViewContentAlignment.BottomRight:
                    X = cellBounds.X + (cellBounds.Width) - (percentageValX);
                    Y = cellBounds.Y + (cellBounds.Height) - (percentageValY);
                    break;

                // Worked example: a cell at X 0 with width 100 and text 30 pixels wide gives X = 0
                // + 50 - 15 = 35.
                case DataGridViewContentAlignment.MiddleCenter:
                    X = cellBounds.X + (cellBounds.Width / 2) - (percentageValX / 2);
                    Y = cellBounds.Y + (cellBounds.Height / 2) - (percentageValY / 2);
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                    X = cellBounds.X;
                    Y = cellBounds.Y + (cellBounds.Height / 2) - (percentageValY / 2);
                    break;
                case DataGridViewContentAlignment.MiddleRight:
                    X = cellBounds.X + (cellBounds.Width) - (percentageValX);
                    Y = cellBounds.Y + (cellBounds.Height / 2) - (percentageValY / 2);
                    break;

                case DataGridViewContentAlignment.TopCenter:
                    X = cellBounds.X + (cellBounds.Width / 2) - (percentageValX / 2);
                    Y = (cellBounds.Y);
                    break;
                case DataGridViewContentAlignment.TopLeft:
                    X = cellBounds.X;
                    Y = cellBounds.Y;
                    break;
                case DataGridViewContentAlignment.TopRight:
                    X = cellBounds.X + (cellBounds.Width) - (percentageValX);
                    Y = cellBounds.Y;
                    break;
            }

            // Any value from 0 up draws a bar; only a negative value reaches the text-only branch.
            // The bar is inset 2 pixels, spans the percentage of width minus 4, and is 5 pixels
            // shorter than the cell. For example, width 104 at 45 gives a 45-pixel bar.
            if (percentage >= 0.0)
            {

                // Draw the progress bar and the text.

                g.FillRectangle(new SolidBrush(this._ProgressBarColor), cellBounds.X + 2, cellBounds.Y + 2, Convert.ToInt32((percentage * (cellBounds.Width - 4))), cellBounds.Height / 1 - 5);
                // Text is drawn after the bar so it sits on top of the fill.
                g.DrawString(progressVal.ToString() + "%", cellStyle.Font, textColor, X, Y);
            }
            else
            {
                int currRowIndex = this.DataGridView.CurrentRow.Index;		// check for the current row if current index and the rowIndex is equal then
                if (currRowIndex == rowIndex)                               // supply the selection fore color to display the text 
                {
                    g.DrawString(progressVal.ToString() + "%", cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor), X, Y);
                }
                else
                {                                                           // else display the default color as fore color
                    g.DrawString(progressVal.ToString() + "%", cellStyle.Font, textColor, X, Y);
                }
            }
        }
        /// <summary>
        /// base.Clone copies the standard cell properties but not this custom colour. Copying it
        /// here keeps clones from drawing with an empty Color.
        /// </summary>
        public override object Clone()
        {

            var dataGridViewCell = base.Clone() as DataGridViewProgressCell;

            if (dataGridViewCell != null)
            {
                dataGridViewCell.ProgressBarColor = this.ProgressBarColor;
            }

            return dataGridViewCell;
        }

        /// <summary>
        /// Sets the colour on this cell object only; rowIndex is not read.
        /// </summary>
        internal void SetProgressBarColor(int rowIndex, Color value)
        {
            this.ProgressBarColor = value;
        }
    }
}
