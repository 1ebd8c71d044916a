/*
 * Drives the desktop client's main window end to end: a file is written to a temp path, hashed and
 * stamped through ICHashLib, then browsed to through the window's Open dialog, and the window's
 * text boxes and buttons are checked. Stamping always comes before opening, because the window
 * reads the stamp when the file is chosen. Compare and rescan clicks are judged by the dialog
 * captions they raise. The size formatter and the hash comparer are also called on their own.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DesktopClient;
using ICHashLib;
using Xunit;

namespace Tests
{
    public class DesktopClientTests
    {
        /// <summary>A temporary file with the given text, stamped as it is now.</summary>
        internal static string Stamped(string text, out string hash)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            var item = new HashItemClass();
            var lib = new HashableClass();
            lib.CalculateHashFromFile(file, item);
            lib.WriteHashToFileAttributes(file, item);
            hash = item.Hash;
            return file;
        }

        /// <summary>
        /// The window is shown before the browse click so its dialog can open, and the path is
        /// typed into the file dialog's name box.
        /// </summary>
        static Form_main Open(string file)
        {
            var form = new Form_main();
            form.Show();
            Ui.Run(() => Ui.Click(form, "button_browse"), Ui.On("Open", dialog =>
            {
                // Only combo boxes of exactly the ComboBox type count, not derived ones; the
                // topmost of them takes the path.
                Ui.Controls<ComboBox>(dialog).Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = file;
                Ui.Press("Open")(dialog);
            }));
            return form;
        }

        [Fact]
        public void Browse_shows_the_stamp()
        {
            string hash;
            using (var form = Open(Stamped("hello", out hash)))
            {
                Assert.Equal("0x" + hash, Ui.Get<TextBox>(form, "textBox_hashValue").Text);
                // "hello" is written as UTF-8 without a byte order mark, so the file is 5 bytes.
                Assert.Equal("5 bytes", Ui.Get<TextBox>(form, "textBox_fileSize").Text);
                Assert.NotEqual("", Ui.Get<TextBox>(form, "textBox_integrityDate").Text);
                Assert.True(Ui.Get<Button>(form, "button_compareHash").Enabled);
            }
        }

        [Fact]
        public void Browse_to_a_file_without_stamp_turns_compare_and_rescan_off()
        {
            // GetTempFileName creates an empty file that was never stamped.
            string file = Path.GetTempFileName();
            using (var form = Open(file))
            {
                Assert.Equal("File does not contain an integrity stamp", Ui.Get<TextBox>(form, "textBox_integrityDate").Text);
                Assert.Equal("", Ui.Get<TextBox>(form, "textBox_hashValue").Text);
                Assert.False(Ui.Get<Button>(form, "button_compareHash").Enabled);
                Assert.False(Ui.Get<Button>(form, "button_runNewScan").Enabled);
            }
        }

        [Fact]
        public void Compare_says_whether_the_typed_hash_matches()
        {
            string hash;
            using (var form = Open(Stamped("compare me", out hash)))
            {
                TextBox typed = Ui.Get<TextBox>(form, "textBox_usersHash");
                // Outer spaces, an "X" prefix and upper case must all still match the stamp.
                typed.Text = " X" + hash.ToUpper() + " ";
                Assert.Equal(new[] { "Success" }, Ui.Run(() => Ui.Click(form, "button_compareHash")));
                // Dropping the first hex digit must fail, and so must an empty entry.
                typed.Text = hash.Substring(1);
                Assert.Equal(new[] { "Error" }, Ui.Run(() => Ui.Click(form, "button_compareHash")));
                typed.Text = "";
                Assert.Equal(new[] { "Error" }, Ui.Run(() => Ui.Click(form, "button_compareHash")));
            }
        }

        [Fact]
        public void Rescan_reports_a_file_changed_since_its_stamp()
        {
            string hash;
            string file = Stamped("before", out hash);
            using (var form = Open(file))
            {
                Assert.Equal(new[] { "Success" }, Ui.Run(() => Ui.Click(form, "button_runNewScan")));
                Assert.Equal("0x" + hash, Ui.Get<TextBox>(form, "textBox_newHash").Text);

                File.WriteAllText(file, "after");
                Assert.Equal(new[] { "Error" }, Ui.Run(() => Ui.Click(form, "button_runNewScan")));
                Assert.NotEqual("0x" + hash, Ui.Get<TextBox>(form, "textBox_newHash").Text);
                Assert.True(Ui.Get<Button>(form, "button_exit").Enabled);
            }
        }

        [Fact]
        public void Exit_closes_the_window()
        {
            var form = new Form_main();
            form.Show();
            // No using block here, because the exit click itself must leave the form disposed.
            Ui.Click(form, "button_exit");
            Assert.True(form.IsDisposed);
        }

        [Theory]
        [InlineData(1023L, "1023 bytes")]
        [InlineData(1024L, "{0} KB")]
        [InlineData(1048575L, "{1} KB")]
        [InlineData(1048576L, "{0} MB")]
        [InlineData(1073741824L, "{0} GB")]
        [InlineData(1099511627776L, "{0} TB")]
        public void FormatSize_picks_the_largest_unit_that_fits(long size, string expected)
        {
            string text = (string)Ui.Call(typeof(Form_main), "FormatSize", size);
            // {0} stands for 1.00 and {1} for 1024.00 in the current culture. For 1048575 bytes,
            // 1048575 / 1024 = 1023.999, which F2 rounds to "1024.00 KB"; it stays in KB because
            // the value is below 1048576.
            Assert.Equal(string.Format(expected, 1.0.ToString("F2"), 1024.0.ToString("F2")), text);
        }

        [Theory]
        [InlineData("x1A2B", true)]
        [InlineData("1a2b", true)]
        [InlineData("0X1A2B", true)]
        [InlineData("  1a2b  ", true)]
        [InlineData("1a 2b", false)]
        [InlineData("0y1a2b", false)]
        public void CompareHash_normalises_case_prefix_and_outer_spaces(string typed, bool matches)
        {
            // The form is never shown; CompareHash is checked against a stored value of 0x1a2b. An
            // "x" or "0X" prefix, no prefix, and outer spaces all match, while an inner space or a
            // "0y" prefix do not.
            using (var form = new Form_main())
            {
                Ui.Get<TextBox>(form, "textBox_hashValue").Text = "0x1a2b";
                Assert.Equal(matches, (bool)Ui.Call(form, "CompareHash", typed));
            }
        }
    }
}
