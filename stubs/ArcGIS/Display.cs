// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Display (the engine is not here): a colour as
// ArcObjects keeps it, RGB = red + green * 256 + blue * 65536.
namespace ESRI.ArcGIS.Display
{
    public interface IColor
    {
        int RGB { get; set; }
    }

    public class RgbColorClass : IColor
    {
        public int RGB { get; set; }
    }
}
