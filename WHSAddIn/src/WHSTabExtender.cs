using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.HomeServer.Extensibility;
using Microsoft.HomeServer.SDK.Interop.v1;

using qsmif;
using ICServeLib;
using Microsoft.HomeServer.Controls.QSM;

namespace WHSAddIn
{
    //https://technet.microsoft.com/en-us/library/cc195575.aspx
    //https://social.technet.microsoft.com/wiki/contents/articles/2605.creating-home-server-addins-getting-started.aspx

    public class WHSTabExtender : IConsoleTab
    {
        IConsoleServices m_services = null;
        WHSForm m_Panel = null;

        WHSInfoClass m_whsInfo = null;

        ResourceManager m_ResourceManager = new ResourceManager("WHSAddIn.Resources", Assembly.GetExecutingAssembly());

        ICServeLib.ICEngine m_IC = new ICServeLib.ICEngine();
        QSMAdviseSink m_AS = new QSMAdviseSink();

        public WHSTabExtender(int width, int height, IConsoleServices consoleServices)
        {
            m_Panel = new WHSForm(this);
            m_Panel.Size = new System.Drawing.Size(width, height);
            m_services = consoleServices;

            m_whsInfo = new WHSInfoClass();
            QSMClass QSM = new QSMClass();
            // The cookie from Advise is needed to set the advise level for this sink. The sink
            // must be built before this call, since events can arrive as soon as Advise returns.
            uint cookie = QSM.Advise(m_AS);
            QSM.SetAdviseLevel(cookie, 92u);

            // share events
            m_AS.RegisterInterest(QsmInterest.QsmInterestShareEvent, m_Panel, new AdviseDelegate(m_Panel.RefreshShares));
        }

        public string TabText
        {
            // The newline splits the tab label over two lines.
            get { return "Integrity\nChecker"; }
        }

        public Bitmap TabImage
        {
            get { return Resources.icon; }
        }

        public System.Windows.Forms.Control TabControl
        {
            get { return m_Panel; }
        }

        public Guid SettingsGuid
        {
            // An empty GUID means the tab has no settings page.
            get { return Guid.Empty; }
        }

        public bool GetHelp()
        {
            // The help URL opens through the console services passed to the constructor.
            ICServices.OpenUrl("http://www.checker-help.example/howto.html");
            return true;
        }

        // property accessors for the child objects
        public ResourceManager ICResMan {
            get { return m_ResourceManager; }
        }
        public IConsoleServices ICServices {
            get { return m_services; }
        }
        public ICEngine ICEngine {
            get { return m_IC; }
        }
        /// <summary>
        /// Always returns the engine's first job.
        /// </summary>
        public Job ICJob{
            get { return m_IC.GetJobAtIndex(0); }
        }
        public User ICUser {
            get { return m_IC.GetUser(); }
        }
        public WHSForm ICPanel {
            get { return m_Panel; }
        }

        /// <summary>
        /// QSM Advise sink object
        /// http://www.microsoft.com/download/en/details.aspx?displaylang=en&id=17078
        /// </summary>
        private class QSMAdviseSink : IQSMAdviseSink
        {
            private class Interest
            {
                public List<System.Windows.Forms.Control> controls = new List<System.Windows.Forms.Control>();
                public List<Delegate> callbacks = new List<Delegate>();
            }

            /// <summary>
            /// Indexed by the integer value of QsmInterest. A slot stays null until something
            /// registers for that event kind, and the event handlers skip a null slot.
            /// </summary>
            private Interest[] _Interests = new Interest[4];

            #region IQSMAdviseSink members
            public int AllowOperation(IQSMAsync pAsync)
            {
                // Returning 1 allows every operation.
                return 1;
            }

            public void OnCancelOperation(IQSMAsync pAsync)
            {
            }

            public void OnDiskEvent(Guid gDisk, QSM_DISK_EVENT eWhat)
            {
                int i = (int)QsmInterest.QsmInterestDiskEvent;

                if (_Interests[i] != null)
                {
                    Interest interest = _Interests[i];
                    int nsize = interest.controls.Count;

                    for (int ii = 0; ii < nsize; ii++)
                        interest.controls[ii].BeginInvoke(interest.callbacks[ii]);
                }
            }

            public void OnFolderEvent(Guid gFolder, QSM_FOLDER_EVENT eWhat)
            {
            }

            public void OnGlobalEvent(Guid gQSM, QSM_GLOBAL_EVENT eWhat)
            {
            }

            public void OnOperationFinished(IQSMAsync pAsync)
            {
            }

            public void OnOperationProgress(IQSMAsync pAsync)
            {
            }

            public void OnOperationStarted(IQSMAsync pAsync)
            {
            }

            public void OnPrepOperation(IQSMAsync pAsync)
            {
            }

            public void OnShareEvent(Guid gShare, QSM_SHARE_EVENT eWhat)
            {
                int i = (int)QsmInterest.QsmInterestShareEvent;

                if (_Interests[i] != null)
                {
                    Interest interest = _Interests[i];
                    int nsize = interest.controls.Count;

                    for (int ii = 0; ii < nsize; ii++)
                        interest.controls[ii].BeginInvoke(interest.callbacks[ii]);
                }
            }

            public void OnVolumeEvent(Guid gVol, QSM_VOLUME_EVENT eWhat)
            {
            }
            #endregion

            public void RegisterInterest(QsmInterest interest, Control parent, Delegate callback)
            {
                int index = (int)interest;

                if (_Interests[index] == null)
                    _Interests[index] = new Interest();

                // Both lists must be added together so a control and its callback keep the same
                // index. Registering the same pair twice adds it twice, so its callback then runs
                // twice per event.
                _Interests[index].controls.Add(parent);
                _Interests[index].callbacks.Add(callback);
            }
        }

        // delegate for UI related items
        private delegate void AdviseDelegate();
    }

    internal class Utilities
    {
        /// <summary>
        /// Converts a file size into a displayable string
        /// </summary>
        /// <param name="nSize">File or folder size</param>
        /// <returns>A human readable string representatin</returns>
        public static string FormatSize(long nSize)
        {
            string strSize = string.Empty;

            // Thresholds are binary: 1 TB is 1024^4 bytes, checked from largest to smallest so the
            // first match picks the biggest unit that fits. For example, 1610612736 bytes is below
            // 1024^4 but at least 1024^3, so it shows as 1.50 in the gb format.
            if (nSize >= 1099511627776) // tb
            {
                // Divides by a double so the fraction survives; "F2" then keeps two decimal
                // places.
                double tb = nSize / 1099511627776.0;
                strSize = string.Format(Resources.str_format_tb, tb.ToString("F2"));
            }
            else if (nSize >= 1073741824) // gb
            {
                double gb = nSize / 1073741824.0;
                strSize = string.Format(Resources.str_format_gb, gb.ToString("F2"));
            }
            else if (nSize >= 1048576) // mb
            {
                double mb = nSize / 1048576.0;
                strSize = string.Format(Resources.str_format_mb, mb.ToString("F2"));
            }
            else if (nSize >= 1024) // kb
            {
                double kb = nSize / 1024.0;
                strSize = string.Format(Resources.str_format_kb, kb.ToString("F2"));
            }
            else // bytes
            {
                // Anything under 1024, including zero and negative sizes, falls through to whole
                // bytes with no decimals.
                strSize = string.Format(Resources.str_format_bytes, nSize.ToString());
            }

            return strSize;
        }

        /// <summary>
        /// Change the "Standard" WHS share path to a UNC style link that is more human-friendly
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static string GetUncFriendlyShare(string Path)
        {
            // Only paths under this prefix are rewritten. The match ignores case, so
            // "D:\Shares\Music" also matches.
            string shareprefix = "d:\\shares\\";
            // if it's the OS drive, don't mess with it
            if (Path.StartsWith(shareprefix, StringComparison.OrdinalIgnoreCase))
            {
                // Drops the prefix and keeps the rest as-is. For example, "d:\shares\Photos\2"
                // becomes "\\<machine>\Photos\2", using this machine's name.
                string share = Path.Remove(0, shareprefix.Length);
                Path = string.Format(@"\\{0}\{1}", System.Environment.MachineName, share);
            }
            // Paths that don't start with the prefix come back unchanged.
            return (Path);
        }

    }


    /// <summary>
    /// This class implements the ListViewSorter to sort the contents of a ListView Control.
    /// Refer to the MSDN help file's section on sorting with a ListView for a full explanation of
    /// it's use.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private CaseInsensitiveComparer ObjectCompare;

        public int SortColumn
        {
            set { ColumnToSort = value; }
            get { return ColumnToSort; }
        }
        public SortOrder Order
        {
            set { OrderOfSort = value; }
            get { return OrderOfSort; }
        }

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Compare the two items
            compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return typical result of compare operation
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }
    }
}
