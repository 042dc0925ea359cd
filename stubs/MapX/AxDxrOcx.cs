// Stands in for AxDxrOcxLib, the Windows Forms wrapper of a video player ActiveX control that the
// 3G video form (Cs3GDemo.Form3G) embeds as its video surface. The form calls no member of it, so it is
// a plain control.
namespace AxDxrOcxLib
{
    public class AxDxrOcx : System.Windows.Forms.Control
    {
    }
}
