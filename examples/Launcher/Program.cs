// Example launcher: does what the maker's launcher does with the eSettings UI plug-in. It creates
// the plug-in, listens to its updates (OnUpdateApp: the tooltip changed, the plug-in is ready),
// shows its page in a window with its name, icon and function buttons, and a Help button that
// calls LaunchHelp.
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework;
using Alririo.Empowering.Framework.Interface;

namespace eSettings.Examples.Launcher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            IPlugin plugin = new eSettings.Plugin.eSettingsPlugin();
            Application.Run(new LauncherForm(plugin));
        }
    }

    /// <summary>
    /// The launcher's window for one plug-in: a bar with the plug-in's icon, name, function buttons
    /// and Help, the plug-in's page, and a status line with its tooltip and readiness.
    /// </summary>
    class LauncherForm : Form
    {
        private readonly IPlugin plugin;
        private readonly PictureBox iconBox = new PictureBox();
        private readonly ToolTip iconTip = new ToolTip();
        private readonly Label tooltipLabel = new Label();
        private readonly Label readyLabel = new Label();

        public LauncherForm(IPlugin plugin)
        {
            this.plugin = plugin;
            this.Text = plugin.AppName;

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.AutoSize = true;
            bar.WrapContents = false;
            bar.BackColor = Color.FromArgb(64, 64, 64);
            bar.ForeColor = Color.White;
            iconBox.Image = plugin.AppIcon;
            iconBox.SizeMode = PictureBoxSizeMode.CenterImage;
            iconBox.Size = new Size(32, 32);
            bar.Controls.Add(iconBox);
            Label nameLabel = new Label();
            nameLabel.Text = plugin.AppName;
            nameLabel.AutoSize = true;
            nameLabel.Font = new Font(this.Font, FontStyle.Bold);
            nameLabel.Margin = new Padding(3, 10, 12, 3);
            bar.Controls.Add(nameLabel);
            foreach (Control funcBtn in plugin.AppFuncBtns)
            {
                funcBtn.Size = new Size(130, 32);
                bar.Controls.Add(funcBtn);
            }
            Button helpButton = new Button();
            helpButton.Text = "Help";
            helpButton.Size = new Size(70, 32);
            helpButton.Click += delegate { plugin.LaunchHelp(); };
            bar.Controls.Add(helpButton);

            FlowLayoutPanel statusPanel = new FlowLayoutPanel();
            statusPanel.Dock = DockStyle.Bottom;
            statusPanel.AutoSize = true;
            tooltipLabel.AutoSize = true;
            tooltipLabel.Text = plugin.Tooltip;
            readyLabel.AutoSize = true;
            readyLabel.Text = plugin.Ready ? "Ready" : "Not ready";
            statusPanel.Controls.Add(tooltipLabel);
            statusPanel.Controls.Add(readyLabel);
            iconTip.SetToolTip(iconBox, plugin.Tooltip);

            UserControl page = plugin.AppPage;
            Size pageSize = page.Size;
            page.Dock = DockStyle.Fill;
            this.Controls.Add(page);
            this.Controls.Add(statusPanel);
            this.Controls.Add(bar);
            this.ClientSize = new Size(Math.Max(pageSize.Width, bar.PreferredSize.Width), pageSize.Height + bar.PreferredSize.Height + statusPanel.PreferredSize.Height);

            plugin.OnUpdateApp += new IPluginDelegates.UpdateHandler(plugin_OnUpdateApp);
            Console.WriteLine("{0}: version {1}, features {2}, drag-and-drop cursor {3}",
                plugin.AppName, plugin.Version[0], string.Join(",", plugin.AppFeatures), plugin.AppDNDCursor);
        }

        /// <summary>
        /// The plug-in's updates: a new tooltip is shown, readiness is noted.
        /// </summary>
        private void plugin_OnUpdateApp(object sender, UpdateEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new IPluginDelegates.UpdateHandler(plugin_OnUpdateApp), sender, e);
                return;
            }
            foreach (Component item in e.UpdateObjects)
            {
                if (item == Component.Information)
                {
                    tooltipLabel.Text = plugin.Tooltip;
                    iconTip.SetToolTip(iconBox, plugin.Tooltip);
                    Console.WriteLine("Tooltip: {0}", plugin.Tooltip);
                }
                else if (item == Component.ControlReady)
                {
                    readyLabel.Text = "Ready";
                    Console.WriteLine("Plug-in {0} ready", e.ID);
                }
            }
        }
    }
}
