using System.Drawing;

namespace LorveLio
{
    /// <summary>
    /// The gate screen at 1366x768: the 1920x1080 layout of CameraSmartCardInIn scaled down.
    /// </summary>
    public class CameraSmartCardInIn1366x768 : CameraSmartCardInIn
    {
        public CameraSmartCardInIn1366x768()
        {
            Scale(new SizeF(1366F / 1920F, 768F / 1080F));
        }
    }
}
