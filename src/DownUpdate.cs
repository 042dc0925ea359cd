/*
 * Checks a remote version file against the version stored in the local ini file. If the user
 * agrees, it downloads an update archive, unpacks it and restarts the client program. Clicking the
 * update button runs LoadMath on the UI thread. LoadMath fills publicVar.onlineUpdateFile and
 * publicVar.newVersionNum, and only after it returns true does a worker thread start UpExe, which
 * reads those fields. UpExe saves update.rar in the startup folder and extracts it there with the
 * external RAR extractor found in the registry. It then writes the new version to the ini,
 * launches the client and closes the form through Invoke. The install button separately starts a
 * bundled setup program and kills a running client process.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Net;
using Microsoft.Win32;

namespace velvaBex
{
    public class DownUpdate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parameterless delegate used with Invoke to run list updates and Close on the UI thread
        /// from the download thread.
        /// </summary>
        private delegate void PubDelegate();
        #region 窗体变量定义



        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnDown;
        private Button btnInstall;
        private ProgressBar progressBar1;
        private ListBox listBox1;
        private PictureBox pictureBox1;
        private Label label1;
        /// <summary>
        /// Startup folder of the application. The archive is downloaded to and extracted into this
        /// folder, and the client executable and setup program are looked up under it.
        /// </summary>
        private string path = Application.StartupPath;
        #endregion
        public DownUpdate()
        {
            InitializeComponent();
        }
        #region 自动升级方法
        /// <summary>
        /// LoadMath must return true before the thread starts, because UpExe depends on the archive
        /// URL it sets. Disabling the button stops a second click from starting another download.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (LoadMath())
            {
                Thread re = new Thread(new ThreadStart(UpExeBoj));
                re.Start();
                listBox1.Items.Add("开始下载升级文件...");
                btnInstall.Enabled = true;
                btnDown.Enabled = false;
            }



        }
        /// <summary>
        /// Thread entry point. It only runs UpExe.
        /// </summary>
        public void UpExeBoj()
        {
            UpExe();
        }
        /// <summary>
        /// Runs on the worker thread, so every list change and the final Close go through Invoke.
        /// Exceptions from the download or from the later steps are shown in a message box and do
        /// not leave the thread.
        /// </summary>
        public  void UpExe()
        {
           
            string path2 = "";
            path2 = path + "\\update.rar";
            try
            {
                WebClient web = new WebClient();
                Uri url = new Uri(publicVar.onlineUpdateFile);//版本更新文档
                // DownloadFile blocks until the whole archive is on disk, so the extraction below
                // sees a complete file.
                web.DownloadFile(url, path2);
                web.Dispose();
                // With no registered extractor, the downloaded archive stays in the folder and
                // nothing else happens.
                if (!Exists())
                {
                   System.Windows.Forms.MessageBox.Show("不支持RAR解压缩");
                   return;
                }
                this.Invoke(new PubDelegate(delegate { listBox1.Items.Add("开始解压..."); }));
                try
                {
                  // Extracts update.rar from the startup folder into that same folder and keeps
                  // the archive, because deleteFlag is false. The call returns only after the
                  // extractor process exits.
                  unCompressRAR(path, path, "update.rar", false);
                    this.Invoke(new PubDelegate(delegate
                    {
                        listBox1.Items.Add("升级完毕，启动GPS软件。");
                        listBox1.Items.Add("更新本地版本信息。");
                    }));
                    iniFile ini = new iniFile();
                    // Runs only after extraction returns without throwing. A thrown extraction
                    // error jumps to the catch, so the old version number stays and the next check
                    // offers the update again.
                    ini.WriteInivalue("Update", "version", publicVar.newVersionNum);
                    Process.Start(path + "\\"+publicVar.gpsClientName + ".exe");
                    this.Invoke(new PubDelegate(this.Close));
                }
                catch (Exception  es)
                {
                    System.Windows.Forms.MessageBox.Show(es.Message);

                }

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            iniFile.setVar("系统", "gpsClientName");
        }
        /// <summary>
        /// Returns true only when the remote version is numerically greater than the local one and
        /// the user presses OK; only on that path is publicVar.newVersionNum set. It reads the
        /// local version and the remote ini URL from the default ini, downloads the remote ini to
        /// gps.ini, then reads the remote version and archive URL from it.
        /// </summary>
        private bool LoadMath()
        {
            string getVersion = string.Empty;
            string version = string.Empty;
            string myPath = System.Windows.Forms.Application.StartupPath; ;
            string targetFilename = "";//下载位置
            
                targetFilename = myPath + "\\gps.ini";//用于更新的ini文件的下载位置

            try
            {


          
            iniFile ini = new iniFile();
            version=ini.ReadInivalue("Update", "version");
            publicVar.onlineVersionUrl = ini.ReadInivalue("Update", "url");
            }
            catch(Exception eor)
            {
                System.Windows.Forms.MessageBox.Show(eor.Message);
            }
            try
            {
                // Deleting the old gps.ini first means a failed download leaves no stale copy. The
                // File.Exists check below then falls back to version 1.
                File.Delete(targetFilename);
                WebClient web = new WebClient();
                web.DownloadFile(publicVar.onlineVersionUrl, targetFilename);//用于更新的ini文件下载下来了
                web.Dispose();
            }
            catch (Exception eor)
            {
                System.Windows.Forms.MessageBox.Show(eor.Message);
            }
            
            
            try
            {
                if (File.Exists(targetFilename))//判断有没有ini文件
                {
                    iniFile inis = new iniFile(targetFilename);
                    getVersion = inis.ReadInivalue("Update", "version");
                    publicVar.onlineUpdateFile = inis.ReadInivalue("Update", "url");
                    
                    

                }
                else
                {
                    getVersion = "1";//未找到则定义一个旧的版本
                }
            }
            catch (Exception)
            {
                getVersion = "1";
            }
            // A parse failure keeps the defaults, remote 1 and local 0. Example: remote "2.1"
            // against local "2.0" gives 2.1 > 2.0 and prompts. A missing remote file (1) against
            // local "1" gives 1 > 1, which is false, so the up-to-date message is shown. If
            // neither version parses, 1 > 0 still prompts.
            double newv = 1;
            try
            {
             newv = double.Parse(getVersion);
            }
            catch { }
            double oldv = 0;
            try
            {
             oldv = double.Parse(version);
            }
            catch { }
            if (newv > oldv)//如果文档中版本大于本机版本，提示是否升级
            {

                DialogResult result = System.Windows.Forms.MessageBox.Show("发现新的版本是否要更新该软件,更新过程会关闭当前运行的GPS软件。", "系统提示?", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)//OK则自动下载文档
                {
                    publicVar.newVersionNum = getVersion;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("您目前使用的就是最新版本,不用更新", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Does nothing unless the setup executable exists under the setup subfolder. After
        /// starting it, the method kills only the first process whose ProcessName, which has no
        /// .exe extension, equals publicVar.gpsClientName.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            if (File.Exists(path + "\\setup\\cboxbeta2.0.0.7.exe"))
            {
                Process.Start(path + "\\setup\\cboxbeta2.0.0.7.exe");
                Process[] processes = Process.GetProcesses();

                foreach (Process pro in processes)
                {
                    if (pro.ProcessName == publicVar.gpsClientName)
                    {
                        pro.Kill();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 解压rar文件
        /// </summary>
        /// <param name="unRarPatch">解压到目录</param>
        /// <param name="rarPatch">rar压缩文件目录</param>
        /// <param name="rarName">rar压缩文件</param>
        /// <param name="deleteFlag">是否删除压缩文件</param>
        /// <returns>解压后的文件目录</returns>
        public static string unCompressRAR(string unRarPatch, string rarPatch, string rarName, bool deleteFlag)
        {
            try
            {
                // The App Paths key's default value holds the extractor's full path. If the key is
                // missing, regkey is null and the resulting exception is rethrown to the caller.
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe");
                string str = regkey.GetValue("").ToString();
                regkey.Close();

                if (!Directory.Exists(unRarPatch))
                {
                    Directory.CreateDirectory(unRarPatch);
                }

                //文件名采用相对路径
                string arguments = "x \"" + rarName + "\" \"" + unRarPatch + "\" -y";
                ProcessStartInfo startinfo = new ProcessStartInfo();
                startinfo.FileName = str;
                startinfo.Arguments = arguments;
                startinfo.WindowStyle = ProcessWindowStyle.Hidden;
                //文件位置作为工作路径
                startinfo.WorkingDirectory = rarPatch;
                Process p = new Process();
                p.StartInfo = startinfo;
                p.Start();
                // Blocks the calling thread until extraction ends, so callers can use the
                // extracted files as soon as this returns.
                p.WaitForExit();
                p.Close();

                if (deleteFlag && File.Exists(rarPatch + "\\" + rarName))
                {
                    File.Delete(rarPatch + "\\" + rarName);
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return unRarPatch;
        }
        /// <summary>
        /// 检验系统中是否已经安装过winrar
        /// </summary>
        /// <returns>true则安装，false未安装</returns>
        public static bool Exists()
        {
            try
            {
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\WinRAR.exe");
                string str = regkey.GetValue("").ToString();
                regkey.Close();
                if (string.IsNullOrEmpty(str))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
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
        /// Designer layout: the update and install buttons are wired to their click handlers, and
        /// Load is wired to Form1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownUpdate));
            this.btnDown = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.Location = new System.Drawing.Point(292, 285);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(74, 32);
            this.btnDown.TabIndex = 0;
            this.btnDown.Text = "更新";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnInstall
            // 
            this.btnInstall.BackColor = System.Drawing.Color.Transparent;
            this.btnInstall.Location = new System.Drawing.Point(384, 285);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(74, 32);
            this.btnInstall.TabIndex = 1;
            this.btnInstall.Text = "安装";
            this.btnInstall.UseVisualStyleBackColor = false;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(130, 247);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(334, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(130, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(332, 208);
            this.listBox1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(113, 343);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(131, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "进度";
            // 
            // DownUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(470, 329);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.btnDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DownUpdate";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
