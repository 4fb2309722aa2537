// Stand-in for the TGMT plate-reading engine (PlateReader / VehiclePlate): a reader that finds no
// plate in any picture, so every read gives a plate with empty text.
using System.Drawing;

namespace TGMT
{
    public class VehiclePlate
    {
        public string text = "";
    }

    public class PlateReader
    {
        public VehiclePlate Read(Bitmap bmp)
        {
            return new VehiclePlate();
        }
    }
}
