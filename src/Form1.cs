/*
 * Provides a window that loads a bitmap, takes a tile width and height, and writes a binary map
 * file with one numbered cell for each grid position over the image. Button1 puts the chosen image
 * into PictureBox1. Button2 reads the two text boxes and divides the image size by them to get
 * column and row counts. It then writes those two counts, followed by a pair of 16-bit values for
 * each cell. The control properties move Click handlers whenever their backing field is replaced,
 * and Form1_Load fills in 32 for both sizes before the user can act.
 */
using System.Windows.Forms;

namespace MapDataMake
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private global::System.Windows.Forms.Button _Button1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private global::System.Windows.Forms.PictureBox _PictureBox1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private global::System.Windows.Forms.Button _Button2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("OpenFileDialog1")]
        private global::System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private global::System.Windows.Forms.Label _Label1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("TextBox1")]
        private global::System.Windows.Forms.TextBox _TextBox1;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private global::System.Windows.Forms.Label _Label2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("TextBox2")]
        private global::System.Windows.Forms.TextBox _TextBox2;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private global::System.Windows.Forms.Label _Label3;

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("SaveFileDialog1")]
        private global::System.Windows.Forms.SaveFileDialog _SaveFileDialog1;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            // Subscribing before InitializeComponent is harmless, because Load fires only when the
            // form is shown, after every text box exists.
            Load += new System.EventHandler(Form1_Load);
            // InitializeComponent assigns through the Button1 and Button2 properties, so their
            // setters attach the Click handlers during this call.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/SuspendLayout calls at the top must stay paired with the
        /// EndInit/ResumeLayout calls at the bottom, or layout and PictureBox initialization are
        /// left pending.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Button1 = new Button();
            this.PictureBox1 = new PictureBox();
            this.Button2 = new Button();
            this.OpenFileDialog1 = new OpenFileDialog();
            this.Label1 = new Label();
            this.TextBox1 = new TextBox();
            this.Label2 = new Label();
            this.TextBox2 = new TextBox();
            this.Label3 = new Label();
            this.SaveFileDialog1 = new SaveFileDialog();

            ((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();

            // Button1
            this.Button1.Location = new global::System.Drawing.Point(392, 408);
            this.Button1.Name = "Button1";
            this.Button1.Size = new global::System.Drawing.Size(88, 24);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "载入位图";
            this.Button1.UseVisualStyleBackColor = true;

            // PictureBox1
            this.PictureBox1.Location = new global::System.Drawing.Point(8, 8);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new global::System.Drawing.Size(584, 392);
            this.PictureBox1.TabIndex = 1;
            this.PictureBox1.TabStop = false;

            // Button2
            this.Button2.Location = new global::System.Drawing.Point(488, 408);
            this.Button2.Name = "Button2";
            this.Button2.Size = new global::System.Drawing.Size(88, 24);
            this.Button2.TabIndex = 2;
            this.Button2.Text = "生成";
            this.Button2.UseVisualStyleBackColor = true;

            // OpenFileDialog1
            this.OpenFileDialog1.Filter = "位图文件|*.bmp";

            // Label1
            this.Label1.AutoSize = true;
            this.Label1.Location = new global::System.Drawing.Point(48, 416);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(35, 12);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "分割:";

            // TextBox1
            this.TextBox1.Location = new global::System.Drawing.Point(128, 408);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new global::System.Drawing.Size(40, 21);
            this.TextBox1.TabIndex = 4;

            // Label2
            this.Label2.AutoSize = true;
            this.Label2.Location = new global::System.Drawing.Point(104, 416);
            this.Label2.Name = "Label2";
            this.Label2.Size = new global::System.Drawing.Size(17, 12);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "长";

            // TextBox2
            this.TextBox2.Location = new global::System.Drawing.Point(208, 408);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new global::System.Drawing.Size(40, 21);
            this.TextBox2.TabIndex = 6;

            // Label3
            this.Label3.AutoSize = true;
            this.Label3.Location = new global::System.Drawing.Point(176, 416);
            this.Label3.Name = "Label3";
            this.Label3.Size = new global::System.Drawing.Size(17, 12);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "宽";

            // SaveFileDialog1
            this.SaveFileDialog1.Filter = "BBasic地图文件|*.map";

            // Form1
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new global::System.Drawing.Size(602, 451);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.TextBox2);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.TextBox1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Button1);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MapDataMake v1.0";

            ((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The setter detaches Button1_Click from the old button before attaching it to the new
        /// one, so swapping the control never leaves a handler on a discarded button or subscribes
        /// it twice; Synchronized locks on the form instance.
        /// </summary>
        internal virtual global::System.Windows.Forms.Button Button1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Button1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (this._Button1 != null)
            {
                    this._Button1.Click -= Button1_Click;
                }
                this._Button1 = value;
                if (this._Button1 != null)
            {
                    this._Button1.Click += Button1_Click;
                }
            }
        }

        /// <summary>
        /// No events are wired here, so replacing the picture box only swaps the field.
        /// </summary>
        internal virtual global::System.Windows.Forms.PictureBox PictureBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._PictureBox1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._PictureBox1 = value;
            }
        }

        /// <summary>
        /// Uses the same detach-then-attach pattern as Button1, bound to Button2_Click.
        /// </summary>
        internal virtual global::System.Windows.Forms.Button Button2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Button2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (this._Button2 != null)
            {
                    this._Button2.Click -= Button2_Click;
                }
                this._Button2 = value;
                if (this._Button2 != null)
            {
                    this._Button2.Click += Button2_Click;
                }
            }
        }

        internal virtual global::System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._OpenFileDialog1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._OpenFileDialog1 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Label1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox TextBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._TextBox1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox1 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Label2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label2 = value;
            }
        }

        internal virtual global::System.Windows.Forms.TextBox TextBox2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._TextBox2;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._TextBox2 = value;
            }
        }

        internal virtual global::System.Windows.Forms.Label Label3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Label3;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._Label3 = value;
            }
        }

        internal virtual global::System.Windows.Forms.SaveFileDialog SaveFileDialog1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._SaveFileDialog1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._SaveFileDialog1 = value;
            }
        }

        /// <summary>
        /// If the dialog is cancelled, the current image stays as it is.
        /// </summary>
        private void Button1_Click(object sender, global::System.EventArgs e)
        {
            if (this.OpenFileDialog1.ShowDialog() == global::System.Windows.Forms.DialogResult.OK) {
                // The old image is kept so it can be disposed only after the new one is showing.
                // If Image.FromFile throws, the old image stays displayed and is not disposed.
                global::System.Drawing.Image oldImage = this.PictureBox1.Image;
                this.PictureBox1.Image = global::System.Drawing.Image.FromFile(this.OpenFileDialog1.FileName);
                oldImage?.Dispose();
            }
        }

        private void Button2_Click(object sender, global::System.EventArgs e)
        {
            // These are 16-bit because they are written straight into the file; xWidth and yHeight
            // are later reused as loop counters.
            short xCount = 0;
            short xWidth = 0;
            short yCount = 0;
            short yHeight = 0;

            // Numbering runs row by row from 0, so a cell's ID equals y * xCount + x.
            short blockID = 0;
            // Stays 0 and is written as the second value of every cell.
            short empty = 0;

            // PICK NOT NOTHING CHECK

            if (this.PictureBox1.Image is null)
            {
                global::Microsoft.VisualBasic.Interaction.MsgBox("请加载位图!");
                return;
            }

            // PICK INT
            xWidth = checked((short)global::System.Math.Round(global::Microsoft.VisualBasic.Conversion.Val(this.TextBox1.Text)));
            // Val reads the leading number of the text and gives 0 for non-numeric text.
            // Math.Round rounds halves to even, so 12.5 becomes 12. The checked cast throws
            // OverflowException for anything outside short range, such as 40000, and nothing here
            // catches it.
            yHeight = checked((short)global::System.Math.Round(global::Microsoft.VisualBasic.Conversion.Val(this.TextBox2.Text)));

            // PICK EXIST CHECK
            if (xWidth <= 0 | yHeight <= 0)
            {
                // Rejecting zero and negative sizes here also rules out division by zero in the
                // count step below.
                global::Microsoft.VisualBasic.Interaction.MsgBox("请正确输入分割");
                return;
            }

            // PICK WRITE FILE
            if (this.SaveFileDialog1.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            {
                // DIV COUNT
                xCount = checked((short)global::System.Math.Round((double)this.PictureBox1.Image.Width / xWidth));
                // Example: a 640x480 image with 32x32 tiles gives 20 columns and 15 rows. A width
                // of 100 gives 3.125, which rounds to 3 and drops the partial tile. A width of 48
                // gives 1.5, which rounds to 2. An image narrower than half a tile gives 0
                // columns, and then no cells are written.
                yCount = checked((short)global::System.Math.Round((double)this.PictureBox1.Image.Height / yHeight));

                // BLOCK ID COUNT CHECK
                if (xCount * yCount > short.MaxValue)
                {
                    // The shorts are promoted to int for the multiplication, so the product cannot
                    // overflow. Capping it at short.MaxValue keeps every block ID within short
                    // range.
                    global::Microsoft.VisualBasic.Interaction.MsgBox("请正确输入分割");
                    return;
                }

                // SAVE FILE
                global::System.IO.File.Create(this.SaveFileDialog1.FileName).Dispose();
                // File number 1 is used by every FilePut and by FileClose below, so these calls
                // must all keep the same number.
                global::Microsoft.VisualBasic.FileSystem.FileOpen(1, this.SaveFileDialog1.FileName, global::Microsoft.VisualBasic.OpenMode.Binary, global::Microsoft.VisualBasic.OpenAccess.Write);
                try
                {
                    // Each short is written as 2 bytes, so the header is 4 bytes and the file
                    // totals 4 + 4 * xCount * yCount bytes; the 20x15 example gives 1204 bytes.
                    global::Microsoft.VisualBasic.FileSystem.FilePut(1, xCount);
                    global::Microsoft.VisualBasic.FileSystem.FilePut(1, yCount);

                    // The outer loop is rows and the inner loop is columns, which makes the file
                    // row-major and matches the ID formula above.
                    for (yHeight = 0; yHeight < yCount; yHeight++)
                    {
                        for (xWidth = 0; xWidth < xCount; xWidth++)
                        {
                            global::Microsoft.VisualBasic.FileSystem.FilePut(1, blockID);
                            global::Microsoft.VisualBasic.FileSystem.FilePut(1, empty);
                            // This cannot overflow: after the last cell, blockID equals xCount *
                            // yCount, which the earlier check kept at or below short.MaxValue.
                            blockID = checked((short)(blockID + 1));
                        }
                    }
                }
                finally
                {
                    // Closing in finally frees file number 1 even if a write throws; in that case
                    // the exception skips the success message.
                    global::Microsoft.VisualBasic.FileSystem.FileClose(1);
                }
                global::Microsoft.VisualBasic.Interaction.MsgBox("生成成功!");

            }
        }

        private void Form1_Load(object sender, global::System.EventArgs e)
        {
            // Both sizes start at 32, so clicking generate right after loading an image splits it
            // into 32x32 tiles.
            this.TextBox1.Text = "32";
            this.TextBox2.Text = "32";
        }
    }
}
