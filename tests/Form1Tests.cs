/*
 * Drives Form1 through its two buttons the way a user would, while a timer answers the modal
 * dialogs that each click opens. One button loads a bitmap and the other generates a map file. The
 * constructor gives each test a fresh temporary folder and a shown form, and Dispose removes both,
 * so file assertions can count everything in the folder. ClickAnswering is the shared helper, and
 * LoadBitmap uses it to put a picture on the form. Most tests then check which dialogs appeared
 * and which files remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MapDataMake.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps one test's files from being seen by another.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            Directory.CreateDirectory(this.folder);
            // Showing the form puts it in Application.OpenForms, where the dialog handler
            // recognises it and skips over it.
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
            // The recursive delete also removes the bitmap and any map file a test wrote.
            Directory.Delete(this.folder, true);
        }

        // Clicks the button and answers each dialog that it opens as a person would: a file dialog
        // with fileName, or with its cancel button when fileName is null; a message box with OK.
        // Returns the kinds of the dialogs that came up, in order.
        private static List<string> ClickAnswering(Button button, string fileName)
        {
            var seen = new List<string>();
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread. A modal dialog runs its own message
            // loop, so ticks still arrive while PerformClick is blocked waiting for the dialog.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                    // The answered set makes each dialog get handled once, because ticks keep
                    // firing while a clicked dialog is closing.
                    if (dialog is Form1 || !answered.Add(dialog)) return;
                    string kind = dialog.GetType().Name;
                    seen.Add(kind);
                    if (kind == "MessageBoxForm") dialog.AcceptButton.PerformClick();
                    else if (fileName == null) dialog.CancelButton.PerformClick();
                    else
                    {
                        // The focused control of a file dialog takes the typed file name.
                        dialog.ActiveControl.Text = fileName;
                        dialog.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                // This returns only after every dialog opened by the click has been answered and
                // closed.
                button.PerformClick();
            }
            return seen;
        }

        private string LoadBitmap(int width = 100, int height = 70)
        {
            string bitmapFile = Path.Combine(this.folder, "map.bmp");
            // The blank bitmap's size alone decides how many tiles the split boxes produce.
            using (var bitmap = new Bitmap(width, height)) bitmap.Save(bitmapFile, ImageFormat.Bmp);
            ClickAnswering(this.form.Button1, bitmapFile);
            return bitmapFile;
        }

        [Fact]
        public void StartOpensForm1WithBothSplitsAt32()
        {
            string[] splits = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    Form mainForm = Application.OpenForms[Application.OpenForms.Count - 1];
                    var form1 = mainForm as Form1;
                    // The title and both split boxes are read before closing. Closing the main
                    // form ends Run, so Main returns.
                    splits = new[] { mainForm.Text, form1?.TextBox1.Text, form1?.TextBox2.Text };
                    mainForm.Close();
                };
                timer.Start();
                My.MyApplication.Main(new string[0]);
            }
            Assert.Equal(new[] { "MapDataMake v1.0", "32", "32" }, splits);
        }

        [Fact]
        public void LoadBitmapShowsThePicture()
        {
            LoadBitmap();

            Assert.Equal(new Size(100, 70), this.form.PictureBox1.Image.Size);
        }

        [Fact]
        public void GenerateWritesColumnsRowsAndABlockIdPerTile()
        {
            LoadBitmap();
            string mapFile = Path.Combine(this.folder, "map.map");

            List<string> seen = ClickAnswering(this.form.Button2, mapFile);

            Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, seen);
            // These are the bytes expected from a 100 by 70 picture with both splits left at 32.
            Assert.Equal(new byte[] { 3, 0, 2, 0, 0, 0, 0, 0, 1, 0, 0, 0, 2, 0, 0, 0, 3, 0, 0, 0, 4, 0, 0, 0, 5, 0, 0, 0 }, File.ReadAllBytes(mapFile));
        }

        [Fact]
        public void GenerateWithNoPictureOnlySaysSo()
        {
            // No bitmap was loaded, so a message box appears with no save dialog before it, and
            // nothing is written.
            List<string> seen = ClickAnswering(this.form.Button2, Path.Combine(this.folder, "map.map"));

            Assert.Equal(new[] { "MessageBoxForm" }, seen);
            Assert.Empty(Directory.GetFiles(this.folder));
        }

        [Theory]
        [InlineData("0", "32")]
        [InlineData("32", "x")]
        public void GenerateWithASplitNotPositiveOnlySaysSo(string length, string width)
        {
            string bitmapFile = LoadBitmap();
            this.form.TextBox1.Text = length;
            this.form.TextBox2.Text = width;

            // For a zero or unparseable split, the message comes before any save dialog, and only
            // the bitmap stays in the folder.
            List<string> seen = ClickAnswering(this.form.Button2, Path.Combine(this.folder, "map.map"));

            Assert.Equal(new[] { "MessageBoxForm" }, seen);
            Assert.Equal(new[] { bitmapFile }, Directory.GetFiles(this.folder));
        }

        [Fact]
        public void GenerateWithMoreTilesThanBlockIdsOnlySaysSo()
        {
            string bitmapFile = LoadBitmap(200, 200);
            this.form.TextBox1.Text = "1";
            this.form.TextBox2.Text = "1";

            // A 200 by 200 picture with 1 by 1 splits still reaches the save dialog, but the
            // message that follows means no map file is written.
            List<string> seen = ClickAnswering(this.form.Button2, Path.Combine(this.folder, "map.map"));

            Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, seen);
            Assert.Equal(new[] { bitmapFile }, Directory.GetFiles(this.folder));
        }

        [Fact]
        public void GenerateCancelledWritesNothing()
        {
            string bitmapFile = LoadBitmap();

            // Cancelling the save dialog brings no message and leaves only the bitmap.
            List<string> seen = ClickAnswering(this.form.Button2, null);

            Assert.Equal(new[] { "DialogForm" }, seen);
            Assert.Equal(new[] { bitmapFile }, Directory.GetFiles(this.folder));
        }
    }
}
