// Stand-in for the Home Server console, the host program that loads add-in tabs (a plain
// stand-in: the real console can't be had here). It registers the integrity service's stand-in,
// shows the Integrity Checker tab in a window, and prints each URL a tab asks it to open.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.HomeServer.Extensibility;

namespace HomeServerConsole
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ICServe.Server.Register();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form window = new Form();
            window.Text = "Home Server Console";
            window.ClientSize = new Size(1000, 640);

            IConsoleTab tab = new WHSAddIn.WHSTabExtender(990, 580, new ConsoleServices());
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            tabs.ImageList = new ImageList();
            tabs.ImageList.Images.Add(tab.TabImage);
            TabPage page = new TabPage(tab.TabText.Replace("\n", " "));
            page.ImageIndex = 0;
            tab.TabControl.Dock = DockStyle.Fill;
            page.Controls.Add(tab.TabControl);
            tabs.TabPages.Add(page);

            Button help = new Button();
            help.Text = "Help";
            help.Dock = DockStyle.Bottom;
            help.Click += delegate { tab.GetHelp(); };

            window.Controls.Add(tabs);
            window.Controls.Add(help);
            Application.Run(window);
        }
    }

    /// <summary>There is no browser here: a URL to open is written to standard output.</summary>
    class ConsoleServices : IConsoleServices
    {
        public void OpenUrl(string url)
        {
            Console.WriteLine("OpenUrl: " + url);
        }
    }
}
