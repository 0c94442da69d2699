using System;
using System.Windows.Forms;

namespace Selronex.Toolkit.Plf.Controls
{
    public abstract partial class AbstractConfigViewer
    {
        protected AbstractConfigViewer()
        {
            this.components = new System.ComponentModel.Container();
            this.configGrid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            this.Controls.Add(this.configGrid);
            this.Size = this.PreferredSize;
        }

        /// <summary>
        /// Sets the grid's columns up, once.
        /// </summary>
        protected void SetupGrid()
        {
            if (this.initialized)
            {
                return;
            }

            this.SetupColumns();
            this.initialized = true;
        }

        /// <summary>
        /// Runs a grid set-up on the control's own thread.
        /// </summary>
        protected void SetupDelegate(Action setup)
        {
            this.Invoke(setup);
        }

        /// <summary>Gets a value indicating whether the grid's columns are set up.</summary>
        protected bool Initialized
        {
            get { return this.initialized; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposed = true;
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
