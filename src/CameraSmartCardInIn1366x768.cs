using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// The gate screen at 1366x768: the 1920x1080 layout of CameraSmartCardInIn scaled down, with its fonts, so each
    /// label stays at least a line of its font high (a shorter label draws no text).
    /// </summary>
    public class CameraSmartCardInIn1366x768 : CameraSmartCardInIn
    {
        public CameraSmartCardInIn1366x768()
        {
            Scale(new SizeF(1366F / 1920F, 768F / 1080F));
            foreach (Control control in Controls)
                control.Font = new Font(control.Font.FontFamily, control.Font.Size * 768F / 1080F, control.Font.Style, control.Font.Unit);
        }
    }
}
