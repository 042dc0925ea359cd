/*
 * Keeps one TCP connection to the server whose address and port come from publicVar, and
 * reconnects from a background thread whenever the static check flag is false. After connecting,
 * that thread sends a T01 login line and blocks until the reply arrives. On success, a reader
 * thread passes received lines to readMsg, and a keepalive thread sends ActiveText every three
 * minutes. Outgoing text is GB2312 with CRLF appended. check, curtime and the socket are shared by
 * these threads: error paths clear check so the connect loop opens a new socket, and curtime lets
 * the keepalive thread detect a silent link.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using velvaBex;

namespace velvaBex
{
    class userSock
    {

        /// <summary>
        /// Replaced on each connect attempt by parsing IPServer; when that parse fails, the
        /// previous address is reused.
        /// </summary>
        private IPAddress myIP = IPAddress.Parse("127.0.0.1");
        private int port = 10001;
        static IPEndPoint MyServer;
        private string IPServer = "192.168.1.118";
        private static Socket connectsock;
        private static NetworkStream netstream;
        public static StreamReader nsReader;
        /// <summary>
        /// Shared connected flag. The connect loop sets it right after the stream is built,
        /// closesock and the error handlers clear it, and mysendb refuses to send while it is
        /// false.
        /// </summary>
        public static bool check = false;

        //主要对网络端口初始化
        public void OpenPort()
        {
            // Returns at once while connected. Otherwise it refreshes address and port and starts
            // the connect thread only on the first call for this instance, so later calls just
            // change where the running loop connects next.
            if (check)
                return;
            IPServer = publicVar.IIP;
            port = int.Parse(publicVar.PORT);
            if (!isStartThead)
            {
                Thread mythread = new Thread(delegate()
            {
                while (true)
                {
                    // While connected the loop only polls every five seconds; once check is
                    // cleared, the next pass opens a fresh socket.
                    if (check){
                        Thread.Sleep(5000);
                    }else{

                    try
                    {
                        myIP = IPAddress.Parse(IPServer);
                    }
                    catch
                    {
                    }

                    try
                    {   //构造Socket
                        MyServer = new IPEndPoint(myIP, port);
                        // Closing the old socket makes a reader thread still blocked on it fail;
                        // that thread then sees that connectsock has changed and exits without
                        // touching the new connection's state.
                        if (connectsock != null) connectsock.Close();
                        connectsock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        connectsock.Connect(MyServer);//连接监听程序
                        netstream = new NetworkStream(connectsock);//建立流
                        // check must be true before login runs, because login sends through
                        // mysendb, which drops everything while check is false.
                        check = true;
                        nsReader = new StreamReader(netstream, Encoding.GetEncoding("GB2312"));
                        // login blocks this connect thread until the reply line is read, so no
                        // other connect attempt happens in the meantime.
                        login();//发送登陆信息
                        ActiveText();//打开保持连接的线程
                    }
                    catch
                    {
                        check = false;
                    }
                    }
                }
            });

                mythread.IsBackground = true;
                mythread.Start();//启动连接线程
                isStartThead = true;
            }
        }

        //保持连接线程
        bool isStartThead = false;
        bool isStartTextThead = false;
        /// <summary>
        /// Starts the keepalive thread once per instance; repeat calls after a reconnect return
        /// immediately.
        /// </summary>
        public void ActiveText()
        {
            if (isStartTextThead)
                return;
            isStartTextThead = true;
            try
            {
                ThreadStart ts = new ThreadStart(delegate()
                {
                    ActiveTextCall();
                });

                System.Threading.Thread ThTemp = new System.Threading.Thread(ts);
                ThTemp.IsBackground = true;
                ThTemp.Start();

            }
            catch 
            {
            }

        }

        public void ActiveTextCall()
        {
            while (true)
            {
                try
                {
                    // curtime is refreshed by readloginmsg and by the reader for lines over ten
                    // characters. Once more than five minutes have passed (for example, six
                    // minutes after the last such line), the socket is closed and Socketerrodeal
                    // runs on this thread until the connect loop is back.
                    if (DateTime.Now.Subtract(curtime).TotalMinutes > 5)
                    {
                        closesock();
                        islogin = false;
                        startreadthead = false;
                        Socketerrodeal();
                    }
                    // The three-minute sleep sits between the staleness check and the send, so a
                    // dead link is noticed up to about three minutes after the five-minute mark.
                    Thread.Sleep(1000 * 60 * 3);
                    mysendb("ActiveText");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Returns false for an empty string or while check is false. Otherwise it appends CRLF,
        /// encodes as GB2312 and writes to the current stream; a write failure is logged to err.txt
        /// and returns false but leaves check unchanged.
        /// </summary>
        public bool mysendb(string str)
        {

            if (str == string.Empty)
                return false;
            Console.WriteLine("发送数据:" + str);
            if (!check)
            {
                return false;
            }
            try
            {
                byte[] sentBytes = Encoding.GetEncoding("GB2312").GetBytes(str + "\r\n");  //将字符串加入结束符，便于区分

                netstream.Write(sentBytes, 0, sentBytes.Length);  //发送数据
                netstream.Flush();
                return true;
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
                publicVar.ini.inFile("err.txt", "usersock.mysendb " + str + "error:" + ee.Message);
                return false;
            }
        }

        public void closesock()
        {
            try
            {
                // If no socket was ever created, Close throws and the message box is shown; check
                // and islogin are cleared either way.
                connectsock.Close();
            }
            catch
            {
                MessageBox.Show("连接没有建立！断开无效！");
            }
            check = false;
            islogin = false;
        }
        private string username = null;
        private string password = null;
        public void setUserName(string value)
        {
            username = value;
        }

        public void setPassword(string value)
        {
            password = value;
        }

        public bool login()
        {
            // Sends nothing and returns false unless both credentials were set through the setters
            // and are non-empty.
            if (username != null && password != null && !username.Equals("") && !password.Equals(""))
            {
                // Login line: *HQ,000,T01,(user|password|edition),#.
                mysendb("*HQ,000,T01,(" + username + "|" + password + "|"+publicVar.edition+"),#");
                if (readloginmsg())
                {
                    FormMain.getForm().BeginInvoke(new MethodInvoker(delegate
                    {
                        FormMain.getForm().toolStripStatusLabel1.Text = "网络: 连接正常 ";
                        FormMain.getForm().toolStripStatusLabel1.ForeColor = System.Drawing.Color.Green;
                        map.getFrom().ShowLable.Visible = false;
                    }));
                    // The reader thread starts only after the login reply has been consumed, so
                    // readloginmsg and the reader never read the stream at the same time.
                    loginFlag = false;
                    read();

                    return true;
                }
            }
            return false;
        }

        bool startreadthead = false;
        //启动接受线程
        public void read()
        {
            try
            {
                // startreadthead keeps one reader per connection; the error paths reset it so that
                // the login after a reconnect can start a new one.
                if (!startreadthead)
                {
                    startreadthead = true;
                    ThreadStart ts = new ThreadStart(thredReceive);

                    System.Threading.Thread ThTemp = new System.Threading.Thread(ts);
                    ThTemp.IsBackground = true;
                    ThTemp.Start();

                }
            }
            catch (Exception ee)
            {
                Console.WriteLine("read()" + ee.Message);
            }
        }

        public  bool islogin = false;

        public bool loginFlag = true;

        public bool isduankai = false;

        /// <summary>
        /// Constructing the object starts the connect thread through OpenPort.
        /// </summary>
        public userSock()
        {
            islogin = false;
            OpenPort();
        }

        

        /// <summary>
        /// Marks the link down, then waits for the connect loop to restore it. Each pass shows the
        /// reconnecting text and calls OpenPort, which only refreshes address and port because the
        /// thread is already running. It returns if check is already set; otherwise it sleeps 30
        /// seconds and tests check again. Without a main form it just sleeps in 30-second steps
        /// until check comes back.
        /// </summary>
        public void Socketerrodeal()
        {
            closesock();
            while (!check)
            {
                try
                {
                    #region
                    if (FormMain.getForm() != null)
                    {
                        FormMain.getForm().BeginInvoke(new MethodInvoker(delegate
                        {
                            map.getFrom().ShowLable.Text = "网络断开,正在重新连接中 ……";
                            map.getFrom().ShowLable.Visible = true;
                            map.getFrom().ShowLable.Show();
                            FormMain.getForm().toolStripStatusLabel1.Text = "正在重新连接中 ……";
                            FormMain.getForm().toolStripStatusLabel1.ForeColor = System.Drawing.Color.Green;
                        }));
                        try
                        {
                            OpenPort();
                            if (check)
                                return;
                        }
                        catch (Exception ee)
                        {
                            Console.WriteLine("Socketerrodeal" + ee.Message);
                        }
                    }
                    Thread.Sleep(1000 * 30);
                    #endregion
                }
                catch (Exception ee)
                {
                    Console.WriteLine("Socketerrodeal:" + ee.Message);
                }
            }
        }
        /// <summary>
        /// Reads one byte at a time up to a CR LF pair, decodes the bytes before the CR as GB2312
        /// and splits them on commas. For "*HQ,000,T01,ok" plus CRLF the third field is T01 and the
        /// result is true. E01 shows the fourth field as an error and returns false. A reply longer
        /// than the 1024-byte buffer throws and takes the general error path.
        /// </summary>
        public bool readloginmsg()
        {
            bool ret = false;
            try
            {

                string res = "";
                byte[] result = new byte[1024];
                int i = 0;
                while (true)
                {
                    result[i] = (byte)netstream.ReadByte();
                    if (i > 1)
                    {
                        if (result[i] == 0x0a && result[i - 1] == 0x0d)
                        {
                            // i is the LF position and i-1 the CR, so copying i-1 bytes keeps
                            // exactly the text before the terminator.
                            byte[] temp = new byte[i - 1];
                            Array.Copy(result, temp, i - 1);
                            res = Encoding.GetEncoding("GB2312").GetString(temp);

                            Console.WriteLine("接收数据:readloginmsg" + DateTime.Now.ToString() + res);
                            string[] kk = res.Split(new char[] { ',' });
                            string zidtype = kk[2].ToString().ToUpper();
                            if (zidtype.Equals("T01"))
                            {
                                ret = true;
                            }
                            else if (zidtype.Equals("E01"))
                            {

                                MessageBox.Show(kk[3].ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            }
                            // Any complete reply, accepted or not, counts as traffic for the
                            // keepalive check.
                            curtime = DateTime.Now;
                            break;
                        }


                    }
                    i++;
                }
            }
            catch (IOException)
            {
                islogin = false;
                Socketerrodeal();
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
                // With check cleared, the connect loop tries again once this call returns through
                // login.
                check = false;
                islogin = false;
                if (FormMain.getForm() != null)
                {
                    try
                    {
                        FormMain.getForm().BeginInvoke(new MethodInvoker(delegate
                        {
                            FormMain.getForm().toolStripStatusLabel1.Text = "网络:  断开 ";
                            FormMain.getForm().toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                            map.getFrom().ShowLable.Text = "网络断开";
                            map.getFrom().ShowLable.Visible = true;
                            map.getFrom().ShowLable.Show();
                        }));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
            return ret;

        }


        private static StringBuilder myCompleteMessage = new System.Text.StringBuilder();
        private static DateTime curtime = DateTime.Now;
        /// <summary>
        /// 接受GPS数据线程
        /// </summary>
       
        public void thredReceive()
        {
            // The socket in use when the thread starts. The handlers compare it with connectsock,
            // so a reader left over from a replaced socket exits quietly.
            Socket mysock = connectsock;
            try
            {
                string res1 = "";
                
                    while (true)
                    {
                        // Until publicVar.loadForm is true nothing is read, and the thread only
                        // sleeps in 10 ms steps.
                        if (publicVar.loadForm)
                        {
                            res1 = nsReader.ReadLine();
                            if (res1 == null)
                                throw new EndOfStreamException();

                            // Lines of ten characters or fewer are dropped and do not refresh
                            // curtime.
                            if (res1.Length > 10)
                            {
                                curtime = DateTime.Now;
                                readMsg.getForm().readMsg1(res1);
                            }
                        }
                        
                        System.Threading.Thread.Sleep(10);
                    }
            }
            catch (IOException)
            {
                if (mysock != connectsock)
                    return;
                islogin = false;
                startreadthead = false;
                // This reader thread then blocks in Socketerrodeal until the connect loop is back,
                // and afterwards it ends, since startreadthead was reset.
                Socketerrodeal();
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.Message);
                if (mysock != connectsock)
                    return;
                // Unlike the IOException path, this only clears check and leaves reconnecting to
                // the connect loop.
                check = false;
                islogin = false;
                startreadthead = false;
                if (FormMain.getForm() != null)
                {
                    try
                    {
                        FormMain.getForm().BeginInvoke(new MethodInvoker(delegate
                        {
                            FormMain.getForm().toolStripStatusLabel1.Text = "网络:    断开  ";
                            FormMain.getForm().toolStripStatusLabel1.ForeColor = System.Drawing.Color.Red;
                            map.getFrom().ShowLable.Text = "网络断开";
                            map.getFrom().ShowLable.Visible = true;
                            map.getFrom().ShowLable.Show();
                        }));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Looks for text between '*' and the first '#' in myCompleteMessage. When the extracted
        /// piece is longer than five characters, it goes to readMsg and the buffer is cut up to and
        /// including the '#'. Without a '#', the length is zero and the text stays buffered, and a
        /// buffer over 1000 characters is discarded.
        /// </summary>
        private void doReceice()
        {
            try
            {


                while (true)
                {
                    if (myCompleteMessage.ToString().Length > 1000)
                    {
                        myCompleteMessage = new StringBuilder();
                    }
                    if (myCompleteMessage.ToString().Length > 1)
                    {
                        try
                        {
                            int startflag = myCompleteMessage.ToString().IndexOf("*");
                            if (startflag > 2)
                            {
                                myCompleteMessage.Remove(0, startflag);
                            }
                            int endflag = myCompleteMessage.ToString().IndexOf("#") + 1;
                            string meg = myCompleteMessage.ToString().Substring(startflag, endflag);
                            if (meg.Length > 5)
                            {
                                Console.WriteLine(DateTime.Now.ToString() + meg);
                                Thread.Sleep(1);
                                readMsg.getForm().readMsg1(meg);
                                myCompleteMessage.Remove(0, endflag);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            catch { }
        }
        public static userSock us;
        /// <summary>
        /// Creates the instance, and with it the connect thread, on the first call; later calls
        /// return the same object.
        /// </summary>
        public static userSock getUserSock()
        {
            if (us == null)
            {
                us = new userSock();
            }
            return us;
        }
        
        private delegate void SetPanelCallback(string text);

      

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first: {0x1F, 0xA0} gives
        /// "1FA0".
        /// </summary>
        private string byteToHexStr(byte[] by)
        {
            char[] Digit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            char[] ch = new char[by.Length * 2];
            for (int i = 0; i < by.Length; i++)
            {
                int b = (int)by[i];
                ch[i * 2] = Digit[b >> 4];
                ch[i * 2 + 1] = Digit[b & 0x0F];
            }
            return new string(ch);
        }
        /// <summary>
        /// Produces the same text as byteToHexStr by appending ToString("X2") for each byte.
        /// </summary>
        private string dis_package(byte[] reb)
        {
            string display_buffer = "";
            foreach (byte wtemp in reb)
            {
                display_buffer += wtemp.ToString("X2");
            }
            return display_buffer;
        }
        /// <summary>
        /// Removes only the ASCII space character and keeps tabs and other whitespace: "a b  c"
        /// gives "abc".
        /// </summary>
        private string delspace(string putin)
        {
            string temp = "";
            for (int i = 0; i < putin.Length; i++)
            {
                if (putin[i] != ' ')
                    temp = temp + putin[i];
            }
            return temp;
        }
    }
}
