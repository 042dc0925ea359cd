/*
 * Collects the chunks of one picture that arrive as separate packets, for the terminal identified
 * by the cartag passed in. Callers store each chunk by packet index with SetPicData, set
 * BlockCount from the packet header, and use PicIsOK to list the indexes still missing. PicAll
 * then joins the received chunks in index order, and DataLength reports their size. The other
 * string fields describe the picture for its photo record and are set directly by callers.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Text;

namespace velvaBex
{
    /// <summary>
    /// 图片集到达后，存储在pic对象中，调用内容用PicAll来显示
    /// </summary>
    public class PicData
    {
        public string[] picdata;
        /// <summary>
        /// 是否交换完毕，当整体包到达完毕后就表示完毕
        /// </summary>
        public bool isend;

        public int endindex;

        //图片共有多少个包，从包头中取值
        public int blockcount;

        //此图片的终端车机号
        public string cartag;
        public string videoType;

        //对应到照片表的视频类别
        public string videoFormat;
        //对应到照片表的音视频
        public string videoFlag;
        //对应到照片表的通道号
        public string picChannel;
        //对应到照片表的视频ID
        public string videoId;
        public string carcode;
        public string simm;



        /// <summary>
        /// 构造函数分配图片数据内存给65535个成员
        /// </summary>
        public PicData(string cartag)
        {
            // Slots are indexed by packet number, so any index from 0 to 65534 can be stored; a
            // null slot means that packet has not arrived.
            picdata = new string[65535];
            isend = false;
            endindex = -1;
            blockcount = 0;
            this.cartag = cartag;
        }

        /// <summary>
        /// 终端标记
        /// </summary>
        public bool IsEnd
        {
            get
            {
                return isend;
            }
            set
            {
                isend = value;
                // The message is printed on every assignment through the property, including
                // false; writing the public isend field directly skips it.
                Console.WriteLine("已经完结了!");
            }
        }

        /// <summary>
        /// 加到字符串中一起发出
        /// </summary>
        public string PicAll
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder("");
                // When the packet count is unknown (below 1), every slot is joined.
                int count = blockcount < 1 ? picdata.Length : blockcount;

                // Slots past the array end, possible when blockcount exceeds 65535, are swallowed
                // by the empty catch, and null slots are skipped, so gaps are joined without any
                // placeholder.
                for (int index = 0; index < count; index++)
                {
                    try
                    {
                        if (picdata[index] != null)
                            sb.Append(picdata[index]);
                    }
                    catch
                    {
                    }
                }
                return sb.ToString();
            }
        }

        public string[] picdatas
        {
            get
            {
                // Returns the live array, so writes through it change this object's chunks.
                return picdata;
            }
        }

        /// <summary>
        /// 设置图片块数据
        /// </summary>
        public void SetPicData(int picindex, string data)
        {
            // An index outside 0 to 65534 throws IndexOutOfRangeException; storing the same index
            // again replaces the earlier chunk.
            picdata[picindex] = data;
        }

        /// <summary>
        /// 返回数据完整情况,若完整返回空，不完整返回“,”分割的字符串
        /// </summary>
        public string PicIsOK
        {
            get
            {
                try
                {
                    //判断每个包中是否有没有接收到的
                    System.Text.StringBuilder sb = new System.Text.StringBuilder("");
                    // Only the first blockcount slots are checked, so blockcount 0 gives an empty
                    // result; for blockcount 5 with slots 1 and 3 null the result is "1,3".
                    for (int index = 0; index < blockcount; index++)
                    {
                        if (picdata[index] == null)
                        {
                            if (sb.ToString().Equals(""))
                            {
                                sb.Append(index.ToString());
                            }
                            else
                            {
                                sb.Append("," + index.ToString());
                            }
                        }
                    }

                    return sb.ToString();
                }
                catch (Exception err)
                {
                    Console.WriteLine("PicData.PicIsOk" + err.Message);
                    return "";
                }
            }
        }

        /// <summary>
        /// 获取结尾标记
        /// </summary>
        public int EndIndex
        {
            get
            {
                // Starts at -1 from the constructor; this class only stores and returns the value.
                return endindex;
            }
            set
            {
                endindex = value;
            }
        }

        //伸出有多少数据字节
        public int DataLength
        {
            get
            {
                int count = 0;
                for (int index = 0; index < picdata.Length; index++)
                {
                    if (picdata[index] != null)
                    {
                        count = count + picdata[index].Length;
                    }
                }
                // Sums the character lengths of every non-null slot across the whole array, not
                // just blockcount, and halves the total with integer division, so chunks of 6 and
                // 5 characters give 5.
                return count / 2;
            }
        }

        public string CarTag
        {
            get
            {
                return cartag;
            }
        }

        public int BlockCount
        {
            get
            {
                return blockcount;
            }
            set
            {
                blockcount = value;
            }
        }

    }
}
