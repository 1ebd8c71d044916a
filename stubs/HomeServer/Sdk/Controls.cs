// Stand-in for the Home Server console's controls: plain Windows Forms controls, and blank
// placeholder images for the console's common images.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.HomeServer.Controls
{
    public class ConsoleToolBar : ToolStrip
    {
    }

    public class RightClickMenu : ContextMenuStrip
    {
    }

    public class RightClickMenuItem : ToolStripMenuItem
    {
    }

    /// <summary>A list view that draws itself as a plain one.</summary>
    public class FancyListView : ListView
    {
        public ImageList BitmapList { get; set; }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>A sub-item shown with an image of the list's image list.</summary>
        public class ImageSubItem : ListViewItem.ListViewSubItem
        {
            public int ImageIndex { get; set; }
        }
    }

    /// <summary>A horizontal rule in Color.</summary>
    public class Line : Control
    {
        public Color Color { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color))
                e.Graphics.DrawLine(pen, 0, 0, Width, 0);
        }
    }

    /// <summary>The console's common images: blank placeholders.</summary>
    public static class CommonImages
    {
        public static Image ErrorImage32x32 { get { return new Bitmap(32, 32); } }
        public static Image PhotosIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image MusicIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image VideosIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image PublicIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image SoftwareIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image RecordedTVIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image SharedFolderIcon32x32 { get { return new Bitmap(32, 32); } }
        public static Image DupDisabledIcon { get { return new Bitmap(32, 32); } }
        public static Image DupEnabledIcon { get { return new Bitmap(32, 32); } }
        public static Image StatusHealthy32 { get { return new Bitmap(32, 32); } }
        public static Image WarningImage32x32 { get { return new Bitmap(32, 32); } }
    }
}
