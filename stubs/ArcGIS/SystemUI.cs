// Stand-in for ArcGIS Engine's ESRI.ArcGIS.SystemUI (the engine is not here): the command
// members that the start calls.
namespace ESRI.ArcGIS.SystemUI
{
    public interface ICommand
    {
        string Name { get; }
        string Caption { get; }
        bool Enabled { get; }
        void OnCreate(object hook);
    }
}
