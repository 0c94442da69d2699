using System.Drawing;
using System.Windows.Forms;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// A tile showing one parameter: an image and two lines of text.
    /// </summary>
    public class ParameterDisplay : UserControl
    {
        private readonly Label imageLabel;
        private readonly Label firstLine;
        private readonly Label secondLine;

        public ParameterDisplay()
        {
            this.imageLabel = new Label { Dock = DockStyle.Left, Width = 40, ImageAlign = ContentAlignment.MiddleCenter };
            this.firstLine = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
            this.secondLine = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
            this.Controls.Add(this.secondLine);
            this.Controls.Add(this.firstLine);
            this.Controls.Add(this.imageLabel);
            this.Size = new Size(200, 44);
        }

        /// <summary>Gets or sets the images the tile shows by index.</summary>
        public ImageList ImageList
        {
            get { return this.imageLabel.ImageList; }
            set { this.imageLabel.ImageList = value; }
        }

        /// <summary>Gets the index of the image shown.</summary>
        public int ImageIndex
        {
            get { return this.imageLabel.ImageIndex; }
        }

        /// <summary>Gets the first line of text.</summary>
        public string FirstLine
        {
            get { return this.firstLine.Text; }
        }

        /// <summary>Gets the second line of text.</summary>
        public string SecondLine
        {
            get { return this.secondLine.Text; }
        }

        /// <summary>Shows an image (by its index in ImageList) and two lines of text.</summary>
        public void SetImageandText(int imageIndex, string text1, string text2)
        {
            this.imageLabel.ImageIndex = this.imageLabel.ImageList != null && imageIndex < this.imageLabel.ImageList.Images.Count ? imageIndex : -1;
            this.firstLine.Text = text1;
            this.secondLine.Text = text2;
        }
    }
}
