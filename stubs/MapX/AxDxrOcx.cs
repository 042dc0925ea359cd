// Stands in for AxDxrOcxLib, the Windows Forms wrapper of a video player ActiveX control that the
// 3G video form embeds. Nothing in the program calls a member of it yet, so it is a plain control.
namespace AxDxrOcxLib
{
    public class AxDxrOcx : System.Windows.Forms.Control
    {
    }
}
