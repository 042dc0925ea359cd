namespace velvaBex.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("velvaBex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _001
        {
            get
            {
                object obj = ResourceManager.GetObject("_001", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _002
        {
            get
            {
                object obj = ResourceManager.GetObject("_002", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _003
        {
            get
            {
                object obj = ResourceManager.GetObject("_003", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _004
        {
            get
            {
                object obj = ResourceManager.GetObject("_004", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _005
        {
            get
            {
                object obj = ResourceManager.GetObject("_005", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _006
        {
            get
            {
                object obj = ResourceManager.GetObject("_006", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _007
        {
            get
            {
                object obj = ResourceManager.GetObject("_007", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _008
        {
            get
            {
                object obj = ResourceManager.GetObject("_008", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _009
        {
            get
            {
                object obj = ResourceManager.GetObject("_009", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _010
        {
            get
            {
                object obj = ResourceManager.GetObject("_010", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _011
        {
            get
            {
                object obj = ResourceManager.GetObject("_011", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _012
        {
            get
            {
                object obj = ResourceManager.GetObject("_012", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _013
        {
            get
            {
                object obj = ResourceManager.GetObject("_013", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _123456
        {
            get
            {
                object obj = ResourceManager.GetObject("_123456", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2
        {
            get
            {
                object obj = ResourceManager.GetObject("_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _2005110416570146839
        {
            get
            {
                object obj = ResourceManager.GetObject("_2005110416570146839", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _3
        {
            get
            {
                object obj = ResourceManager.GetObject("_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _4
        {
            get
            {
                object obj = ResourceManager.GetObject("_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _41
        {
            get
            {
                object obj = ResourceManager.GetObject("_41", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Add_16x16111111
        {
            get
            {
                object obj = ResourceManager.GetObject("Add_16x16111111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CAR1_32
        {
            get
            {
                object obj = ResourceManager.GetObject("CAR1_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_AutoHideNo
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_AutoHideNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_AutoHideNo1
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_AutoHideNo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_AutoHideYes
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_AutoHideYes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_AutoHideYes1
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_AutoHideYes1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_CloseDisabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_CloseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_CloseDisabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_CloseDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_CloseEnabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_CloseEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DockWindow_CloseEnabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DockWindow_CloseEnabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_CloseDisabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_CloseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_CloseDisabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_CloseDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_CloseEnabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_CloseEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_CloseEnabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_CloseEnabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollLeftDisabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollLeftDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollLeftDisabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollLeftDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollLeftEnabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollLeftEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollLeftEnabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollLeftEnabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollRightDisabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollRightDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollRightDisabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollRightDisabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollRightEnabled
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollRightEnabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DocumentWindow_ScrollRightEnabled1
        {
            get
            {
                object obj = ResourceManager.GetObject("DocumentWindow_ScrollRightEnabled1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon explorer8
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer8", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon explorer81
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer81", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon explorer811
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer811", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon explorer812
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer812", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon explorer82
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer82", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon explorer83
        {
            get
            {
                object obj = ResourceManager.GetObject("explorer83", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Home111111
        {
            get
            {
                object obj = ResourceManager.GetObject("Home111111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap layer32111111
        {
            get
            {
                object obj = ResourceManager.GetObject("layer32111111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon MISC18
        {
            get
            {
                object obj = ResourceManager.GetObject("MISC18", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MISC181
        {
            get
            {
                object obj = ResourceManager.GetObject("MISC181", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MISC182
        {
            get
            {
                object obj = ResourceManager.GetObject("MISC182", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MISC19
        {
            get
            {
                object obj = ResourceManager.GetObject("MISC19", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MISC191
        {
            get
            {
                object obj = ResourceManager.GetObject("MISC191", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon MISC192
        {
            get
            {
                object obj = ResourceManager.GetObject("MISC192", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon Mygps
        {
            get
            {
                object obj = ResourceManager.GetObject("Mygps", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon Mygps1
        {
            get
            {
                object obj = ResourceManager.GetObject("Mygps1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon Mygps2
        {
            get
            {
                object obj = ResourceManager.GetObject("Mygps2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon OpenFolder
        {
            get
            {
                object obj = ResourceManager.GetObject("OpenFolder", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon OpenFolder1
        {
            get
            {
                object obj = ResourceManager.GetObject("OpenFolder1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon OpenFolder2
        {
            get
            {
                object obj = ResourceManager.GetObject("OpenFolder2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap p000010659111111
        {
            get
            {
                object obj = ResourceManager.GetObject("p000010659111111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] PlayViewOCX
        {
            get
            {
                object obj = ResourceManager.GetObject("PlayViewOCX", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static string PlayViewOCX1
        {
            get
            {
                return ResourceManager.GetString("PlayViewOCX1", resourceCulture);
            }
        }

        internal static string PlayViewOCX2
        {
            get
            {
                return ResourceManager.GetString("PlayViewOCX2", resourceCulture);
            }
        }

        internal static byte[] PlayViewOCX3
        {
            get
            {
                object obj = ResourceManager.GetObject("PlayViewOCX3", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static string PlayViewOCX4
        {
            get
            {
                return ResourceManager.GetString("PlayViewOCX4", resourceCulture);
            }
        }

        internal static byte[] PlayViewOCX5
        {
            get
            {
                object obj = ResourceManager.GetObject("PlayViewOCX5", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static string PlayViewOCX6
        {
            get
            {
                return ResourceManager.GetString("PlayViewOCX6", resourceCulture);
            }
        }

        internal static byte[] PlayViewOCX7
        {
            get
            {
                object obj = ResourceManager.GetObject("PlayViewOCX7", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] vssver
        {
            get
            {
                object obj = ResourceManager.GetObject("vssver", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] vssver1
        {
            get
            {
                object obj = ResourceManager.GetObject("vssver1", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] vssver2
        {
            get
            {
                object obj = ResourceManager.GetObject("vssver2", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] vssver3
        {
            get
            {
                object obj = ResourceManager.GetObject("vssver3", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap 未标题_1_拷贝
        {
            get
            {
                object obj = ResourceManager.GetObject("未标题_1_拷贝", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 钉11111111
        {
            get
            {
                object obj = ResourceManager.GetObject("钉11111111", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon 默认
        {
            get
            {
                object obj = ResourceManager.GetObject("默认", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap 默认1
        {
            get
            {
                object obj = ResourceManager.GetObject("默认1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
