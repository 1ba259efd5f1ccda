// Stand-in for ArcGIS Engine's ESRI.ArcGIS.DataSourcesGDB (the engine and SDE are not here): the
// SDE workspace opens the SQLite file that the connection string names.
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    public class SdeWorkspaceFactoryClass
    {
        public IFeatureWorkspace OpenFromString(string connectStr, int hWnd)
        {
            return new SdeWorkspace(connectStr);
        }
    }
}
