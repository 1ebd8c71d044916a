using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICServeLib;
using Microsoft.HomeServer.Extensibility;
using WHSAddIn;

namespace Tests
{
    /// <summary>
    /// The add-in as the console stand-in joins it: the engine stand-in registered, a shares
    /// folder with Photos, Public and Docs, the real WHSTabExtender shown in a window, and the
    /// URLs it asks the console to open.
    /// </summary>
    sealed class Host : IConsoleServices, IDisposable
    {
        public readonly List<string> Urls = new List<string>();
        public readonly string Shares;
        public readonly WHSTabExtender Tab;
        public readonly Form Window = new Form();
        /// <summary>The captions of the dialogs that opened while the tab was first shown.</summary>
        public readonly List<string> Opening;

        /// <summary>Starts on the current data folder; a first start is answered with Trial Mode.</summary>
        public Host()
        {
            Shares = Service.TempFolder();
            foreach (string share in new[] { "Photos", "Public", "Docs" })
                Directory.CreateDirectory(Path.Combine(Shares, share));
            Environment.SetEnvironmentVariable("WHS_SHARES", Shares);
            ICServe.Server.Register();
            Tab = new WHSTabExtender(990, 580, this);
            Tab.TabControl.Dock = DockStyle.Fill;
            Window.ClientSize = new System.Drawing.Size(990, 580);
            Window.Controls.Add(Tab.TabControl);
            Opening = Ui.Run(() => Window.Show(), Ui.On("Register", Ui.Press("Trial Mode")));
        }

        public static Host Fresh()
        {
            Service.NewData();
            return new Host();
        }

        public WHSForm Panel
        {
            get { return Tab.ICPanel; }
        }

        public Job Job
        {
            get { return Tab.ICJob; }
        }

        public string Share(string name)
        {
            return Path.Combine(Shares, name);
        }

        /// <summary>The share list's row for a share, selected.</summary>
        public ListViewItem Select(string name)
        {
            ListView list = Ui.Get<ListView>(Panel, "fancyListView_shares");
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == name;
            return list.SelectedItems[0];
        }

        public void OpenUrl(string url)
        {
            Urls.Add(url);
        }

        public void Dispose()
        {
            Ui.Get<Timer>(Panel, "timer_periodic").Stop();
            Window.Dispose();
        }
    }
}
