/*
 * Shows one row per vehicle whose photo is arriving in packets, and turns the received hex text
 * into an image file. showPic is called with each PicData as packets arrive. It updates or adds a
 * row keyed by car code, with hidden columns holding the code and the SIM. On the last packet it
 * selects that row and runs the force-save handler. Both save paths find the selected row's SIM in
 * publicVar.picList and write the hex string as bytes under publicVar.picSavePath with a
 * timestamped name. They then draw the file name on the image and show it in FormPosition's
 * picture box. The form is a shared instance from getForm, and closing it only hides FormMain's
 * panel2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Data.SqlClient;
using System.Data.Odbc;
namespace velvaBex
{
    public class FormPicProgress : Form
    {
        /// <summary>
        /// Shared instance handed out by getForm. Nothing here clears it, and closing is cancelled,
        /// so the same form stays usable for later calls.
        /// </summary>
        public static FormPicProgress fp1;
        /// <summary>
        /// GetvideoFormat's result becomes the extension of each saved image file.
        /// </summary>
        private MsgType mt = new MsgType();
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ListView listViewPic;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Carinfo;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 照片收完强制保存ToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;
        
        public FormPicProgress()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Creates the instance on the first call and returns that same instance afterwards.
        /// </summary>
        public static FormPicProgress getForm()
        {
            if (fp1 == null)
            {
                fp1 = new FormPicProgress();
            }
            return fp1;
        }

        private void FormPicProgress_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Updates or adds a row by Text, which holds the car code. A row with the same code gets
        /// subitems 1 and 2 copied from the new item, and the new item is dropped; otherwise the
        /// item itself is added. The incoming item needs at least three subitems. Exceptions are
        /// only written to the console.
        /// </summary>
        public void AddAlarmCar(ListViewItem item)
        {
            try
            {
                foreach (ListViewItem item2 in listViewPic.Items)
                {
                    if (item2.Text == item.Text)
                    {
                        item2.SubItems[1].Text = item.SubItems[1].Text;
                        item2.SubItems[2].Text = item.SubItems[2].Text;
                        // Returning here stops both the scan and the add below, so one car never
                        // gets two rows.
                        return;
                    }
                }
                listViewPic.Items.Add(item);
            }
            catch (Exception ex)
            {
                Console.WriteLine("AlarmForm.AddAlarmCar:" + ex.Message);
            }
        }

        /// <summary>
        /// Removes the first row whose car code matches. It returns right after Remove because
        /// going on with the foreach over a changed Items collection would break the enumeration.
        /// </summary>
        public void RemoveAlarmCar(ListViewItem item)
        {
            try
            {
                foreach (ListViewItem item2 in listViewPic.Items)
                {
                    if (item2.Text == item.Text)
                    {
                        listViewPic.Items.Remove(item2);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("AlarmForm.AddAlarmCar:" + ex.Message);
            }
        }

        /// <summary>
        /// 照片包到达：进度行显示收到的包数，收完后如"照片收完,强制保存"保存并显示
        /// </summary>
        public void showPic(PicData pd, bool end)
        {
            // The received count is blockcount minus the number of comma-separated entries in
            // PicIsOK, and an empty string counts as zero. Example: blockcount 10 with PicIsOK
            // "3,7" shows 8/10, and PicIsOK "" shows 10/10.
            string lost = pd.PicIsOK;
            int got = pd.blockcount - (lost.Length > 0 ? lost.Split(',').Length : 0);
            // Row text is the car code, so repeated packets from one car update a single row
            // instead of adding rows.
            AddAlarmCar(new ListViewItem(new string[] { pd.carcode, pd.carcode + " 正在接收照片 " + got + "/" + pd.blockcount, pd.simm }));
            if (end)
            {
                // Selecting only the finished car's row is required because the save handler works
                // on SelectedItems[0].
                foreach (ListViewItem item in listViewPic.Items)
                    item.Selected = item.Text == pd.carcode;
                照片收完强制保存ToolStripMenuItem_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Saves whatever blocks have arrived so far for the selected row. It joins the non-null
        /// entries of PicData.picdata in order, skipping gaps, and takes format data from
        /// publicVar.picList2 under the same SIM. Index 1 must be "0" for anything to be saved, and
        /// index 2 gives the extension. Unlike the force-save path, it leaves the picList entry and
        /// the row in place. Every failure is swallowed silently.
        /// </summary>
        private void Carinfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPic.SelectedItems.Count > 0)
                {
                    string picsim = listViewPic.SelectedItems[0].SubItems[2].Text;
                    if (!picsim.Equals(""))
                    {
                        try
                        {
                            string[] picinfo = (string[])publicVar.picList2[picsim];
                            foreach (System.Collections.DictionaryEntry d in publicVar.picList)
                            {
                                if (d.Key.ToString().Equals(picsim))
                                {
                                    string[] ddd = ((PicData)d.Value).picdata;
                                    string picA = "";
                                    for (int dd = 0; dd < ddd.Length; dd++)
                                    {
                                        try
                                        {
                                            if (ddd[dd] != null) picA += ddd[dd];
                                        }
                                        catch { }

                                    }
                                    string picAll = picA;
                                    string savename="";
                                    if (picinfo[1].Equals("0"))
                                    {
                                        try
                                        {
                                            if (!Directory.Exists(publicVar.picSavePath))
                                            {
                                                Directory.CreateDirectory(publicVar.picSavePath);
                                            }
                                        }
                                        catch { }
                                        savename = publicVar.picSavePath + "\\" + ((PicData)d.Value).carcode + "-" + DateTime.Now.ToLongDateString() + " " + DateTime.Now.Hour.ToString() + "点" + DateTime.Now.Minute.ToString() + "分" + DateTime.Now.Second.ToString() + "秒." + mt.GetvideoFormat(picinfo[2]);
                                        FileStream oFileStream = File.Create(savename);

                                        // Cuts the text to an even length so every pair forms a
                                        // byte. Example: "FFD8F" becomes "FFD8" and writes 0xFF,
                                        // 0xD8. A pair that is not valid hex is skipped, so the
                                        // file gets shorter and the loop goes on.
                                        picAll = picAll.Substring(0, 2 * (picAll.Length / 2));
                                        for (int i = 0; i < picAll.Length; i = i + 2)
                                        {
                                            try
                                            {
                                                oFileStream.WriteByte(Convert.ToByte(picAll.Substring(i, 2), 16));
                                            }
                                            catch { }
                                        }
                                        oFileStream.Flush();
                                        oFileStream.Close();

                                        try
                                        {
                                            // The stream is left open because an Image made by
                                            // FromStream needs its source stream for as long as it
                                            // lives.
                                            Image im = Image.FromStream(File.OpenRead(savename));
                                            // Draws the file name, the text after the last
                                            // backslash, at the top left of the in-memory image
                                            // only; the saved file is not changed.
                                            using (Graphics bbg = Graphics.FromImage(im))
                                            using (Font f = new Font("宋体", 10))
                                            using (SolidBrush b = new SolidBrush(Color.Tomato))
                                                bbg.DrawString(savename.Substring(savename.LastIndexOf("\\") + 1), f, b, new Point(10, 10));
                                    // Disposes the image shown before and then replaces it.
                                    // pictureBox1.Name is reused to hold the saved path, and
                                    // label1 holds the SIM.
                                    if (FormPosition.getForm().pictureBox1.Image != null) FormPosition.getForm().pictureBox1.Image.Dispose();
                                    FormPosition.getForm().pictureBox1.Image = im;
                                    FormPosition.getForm().pictureBox1.Name = savename;
                                    FormPosition.getForm().label1.Text = picsim;
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        private void FormPicProgress_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {

        }

        /// <summary>
        /// Close is always cancelled, so the shared form is never disposed by closing; FormMain's
        /// panel2 is hidden instead.
        /// </summary>
        private void FormPicProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                e.Cancel = true;
                FormMain.getForm().panel2.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Close goes through FormClosing, so this button only hides panel2.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves the full image for the selected row from PicData.PicAll when videoFormat is "0"
        /// and shows it. It then removes the entry from publicVar.picList by simm and removes the
        /// selected row. showPic also calls it with a null sender once the last packet has arrived.
        /// </summary>
        private void 照片收完强制保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPic.SelectedItems.Count > 0)
                {
                    string picsim = listViewPic.SelectedItems[0].SubItems[2].Text;
                    if (!picsim.Equals(""))
                    {
                        try
                        {
                                            PicData ddd=null;
                            foreach (System.Collections.DictionaryEntry d in publicVar.picList)
                            {
                                if (d.Key.ToString().Equals(picsim))
                                {
                                     ddd = (PicData )d.Value;
                                   
                                            string picA = ddd.PicAll;
                                    string picAll = picA;
                                    string savename="";
                                    if (ddd.videoFormat.Equals("0"))
                                    {
                                        try
                                        {
                                            if (!Directory.Exists(publicVar.picSavePath))
                                            {
                                                Directory.CreateDirectory(publicVar.picSavePath);
                                            }
                                        }
                                        catch { }
                                        savename = publicVar.picSavePath + "\\" + ddd.carcode + "-" + DateTime.Now.ToLongDateString() + " " + DateTime.Now.Hour.ToString() + "点" + DateTime.Now.Minute.ToString() + "分" + DateTime.Now.Second.ToString() + "秒." + mt.GetvideoFormat(ddd.videoFormat);
                                        FileStream oFileStream = File.Create(savename);

                                        // Same even-length cut and byte-by-byte hex write as the
                                        // partial save, but on the assembled PicAll string.
                                        picAll = picAll.Substring(0, 2 * (picAll.Length / 2));
                                        for (int i = 0; i < picAll.Length; i = i + 2)
                                        {
                                            try
                                            {
                                                oFileStream.WriteByte(Convert.ToByte(picAll.Substring(i, 2), 16));
                                            }
                                            catch { }
                                        }
                                        oFileStream.Flush();
                                        oFileStream.Close();

                                        try
                                        {
                                            Image im = Image.FromStream(File.OpenRead(savename));
                                            using (Graphics bbg = Graphics.FromImage(im))
                                            using (Font f = new Font("宋体", 10))
                                            using (SolidBrush b = new SolidBrush(Color.Tomato))
                                                bbg.DrawString(savename.Substring(savename.LastIndexOf("\\") + 1), f, b, new Point(10, 10));

                                    if (FormPosition.getForm().pictureBox1.Image != null) FormPosition.getForm().pictureBox1.Image.Dispose();
                                    FormPosition.getForm().pictureBox1.Image = im;
                                    FormPosition.getForm().pictureBox1.Name = savename;
                                    FormPosition.getForm().label1.Text = picsim;
                                    // Reports success on FormMain's status label. If loading or
                                    // drawing the image fails, the catch reports that the file was
                                    // saved but could not be shown.
                                    FormMain.getForm().ShowLable.Text=picsim+"[接收图片成功！]";
                                        }
                                        catch (Exception ex) { FormMain.getForm().ShowLable.Text = picsim + "[图片已保存,显示失败：" + ex.Message + "]"; }
                                    }
                                    // The entry is removed whether or not videoFormat was "0", so
                                    // for other formats the pending data is dropped without a file
                                    // being written.
                                    publicVar.picList.Remove(ddd.simm);
                                    // Breaking right after Remove is needed, because going on with
                                    // the foreach after changing picList would break its
                                    // enumerator.
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // 保存失败时照片留在接收列表中，可再次强制保存
                            FormMain.getForm().ShowLable.Text = picsim + "[保存图片失败：" + ex.Message + "]";
                            return;
                        }
                    }
                }
            }
            catch { }
            // Reached after a save, after a SIM with no entry, or after an outer failure. With no
            // selection, SelectedItems[0] throws and the catch ignores it.
            try
            {
                listViewPic.Items.Remove(listViewPic.SelectedItems[0]);
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The car-code and SIM columns have width 0, so only the status text shows while code
        /// still uses them as keys. MultiSelect off keeps a single selected row, and the context
        /// menu carries the force-save item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPicProgress));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.Carinfo = new System.Windows.Forms.Button();
            this.listViewPic = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.照片收完强制保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.Carinfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 155);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 46);
            this.panel1.TabIndex = 151;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(110, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(78, 24);
            this.button1.TabIndex = 11;
            this.button1.Text = "关闭";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Carinfo
            // 
            this.Carinfo.Location = new System.Drawing.Point(12, 10);
            this.Carinfo.Name = "Carinfo";
            this.Carinfo.Size = new System.Drawing.Size(78, 24);
            this.Carinfo.TabIndex = 10;
            this.Carinfo.Text = "强制查看";
            this.Carinfo.Click += new System.EventHandler(this.Carinfo_Click);
            // 
            // listViewPic
            // 
            this.listViewPic.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listViewPic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewPic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewPic.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPic.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewPic.FullRowSelect = true;
            this.listViewPic.GridLines = true;
            this.listViewPic.HideSelection = false;
            this.listViewPic.Location = new System.Drawing.Point(0, 0);
            this.listViewPic.MultiSelect = false;
            this.listViewPic.Name = "listViewPic";
            this.listViewPic.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.listViewPic.Size = new System.Drawing.Size(442, 155);
            this.listViewPic.TabIndex = 152;
            this.listViewPic.UseCompatibleStateImageBehavior = false;
            this.listViewPic.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "车牌号";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "正在接收";
            this.columnHeader2.Width = 437;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "sim";
            this.columnHeader3.Width = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.照片收完强制保存ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 26);
            // 
            // 照片收完强制保存ToolStripMenuItem
            // 
            this.照片收完强制保存ToolStripMenuItem.Name = "照片收完强制保存ToolStripMenuItem";
            this.照片收完强制保存ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.照片收完强制保存ToolStripMenuItem.Text = "照片收完,强制保存";
            this.照片收完强制保存ToolStripMenuItem.Click += new System.EventHandler(this.照片收完强制保存ToolStripMenuItem_Click);
            // 
            // FormPicProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 201);
            this.Controls.Add(this.listViewPic);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPicProgress";
            this.Text = "图片接收";
            this.Load += new System.EventHandler(this.FormPicProgress_Load);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.FormPicProgress_GiveFeedback);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPicProgress_FormClosing);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
