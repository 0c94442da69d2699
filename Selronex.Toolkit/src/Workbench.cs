/*
 * Builds the main window and opens what its View menu offers. BuildViewMenu adds one item for each
 * add-in registration whose condition passes. A click on an item goes through Open, which sends
 * pad types to ShowPad and runs anything else as a command resolved from the container. ShowPad
 * keeps one pad per type and brings an open one to the front instead of making another.
 */
namespace Selronex.Toolkit
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ICSharpCode.Core;
    using Selronex.Toolkit.Modules.Core;
    using Selronex.Toolkit.Modules.Core.Services;

    /// <summary>
    /// The main window: a View menu built from the add-in table, the pads as tabs (or in their own
    /// window when they float), and the status bar.
    /// </summary>
    public class Workbench : Form, IWorkbench, IStatusBarService
    {
        private readonly ServiceContainer container;
        private readonly Dictionary<Type, IPad> openPads = new Dictionary<Type, IPad>();

        public Workbench(ServiceContainer container)
        {
            this.container = container;
            this.Text = "Selronex Toolkit";
            this.Size = new Size(1024, 720);

            this.Tabs = new TabControl { Dock = DockStyle.Fill };
            this.StatusBar = new StatusStrip();
            this.Menu = new MenuStrip();
            var file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add("E&xit", null, (s, e) => this.Close());
            this.ViewMenu = new ToolStripMenuItem("&View");
            this.Menu.Items.Add(file);
            this.Menu.Items.Add(this.ViewMenu);

            // The filling tab control goes in first. WinForms docks from the last-added control
            // back, so the menu and status strip take their edges first and the tabs get the rest.
            this.Controls.Add(this.Tabs);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.Menu);
            this.MainMenuStrip = this.Menu;
        }

        public TabControl Tabs { get; }

        public StatusStrip StatusBar { get; }

        /// <summary>
        /// This hides Form.Menu, which is a MainMenu. Setting MainMenuStrip is what makes the form
        /// use this strip as its main menu.
        /// </summary>
        public new MenuStrip Menu { get; }

        public ToolStripMenuItem ViewMenu { get; }

        /// <summary>Adds one View menu item for each registration whose condition passes.</summary>
        public void BuildViewMenu(IEnumerable<AddinTable.Registration> registrations)
        {
            foreach (var registration in registrations)
            {
                // The evaluator is made with Activator, not taken from the container, so it needs
                // a parameterless constructor. A null condition always shows the item.
                if (registration.Condition != null
                    && !((IConditionEvaluator)Activator.CreateInstance(registration.Condition)).IsValid(this))
                {
                    continue;
                }

                var item = new ToolStripMenuItem(registration.Label) { Tag = registration.Target };
                // Each foreach pass has its own registration variable, so each item opens its own
                // target.
                item.Click += (s, e) => this.Open(registration.Target);
                this.ViewMenu.DropDownItems.Add(item);
            }
        }

        /// <summary>Shows a pad, or runs a command.</summary>
        public void Open(Type target)
        {
            if (typeof(IPad).IsAssignableFrom(target))
            {
                this.ShowPad(target);
            }
            else
            {
                ((AbstractCommand)this.container.GetInstance(target)).Run();
            }
        }

        public IPad ShowPad(Type padType)
        {
            if (this.openPads.TryGetValue(padType, out IPad open))
            {
                // An open pad sits either on a tab page or alone in a floating window, so no page
                // means the floating case.
                var page = this.Tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Controls.Contains((Control)open));
                if (page != null)
                {
                    this.Tabs.SelectedTab = page;
                }
                else
                {
                    ((Control)open).FindForm()?.Activate();
                }

                return open;
            }

            var pad = (IPad)this.container.GetInstance(padType);
            // RegisterResources and StartUp are optional. A pad type without a public
            // parameterless method of that name is skipped.
            padType.GetMethod("RegisterResources", Type.EmptyTypes)?.Invoke(pad, null);
            var control = (Control)pad;
            control.Dock = DockStyle.Fill;
            // Recorded before it is shown. A floating pad's entry is removed when its window
            // closes, so opening it again builds a new pad.
            this.openPads[padType] = pad;

            if (pad.DefaultPadPosition.IsFloating)
            {
                var window = new Form { Text = pad.PadTitle, Size = new Size(800, 600), Owner = this };
                window.Controls.Add(control);
                window.FormClosed += (s, e) => this.openPads.Remove(padType);
                window.Show();
            }
            else
            {
                var page = new TabPage(pad.PadTitle);
                page.Controls.Add(control);
                this.Tabs.TabPages.Add(page);
                this.Tabs.SelectedTab = page;
            }

            padType.GetMethod("StartUp", Type.EmptyTypes)?.Invoke(pad, null);
            return pad;
        }

        public void AddItem(ToolStripItem item)
        {
            this.StatusBar.Items.Add(item);
        }
    }
}
