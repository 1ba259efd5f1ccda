// Stand-in for ArcGIS Engine's ESRI.ArcGIS.esriSystem (the engine is not here): only the members
// that the module calls.
using System.Collections.Generic;

namespace ESRI.ArcGIS.esriSystem
{
    public interface IArray
    {
        int Count { get; }
        object get_Element(int index);
        void Add(object unk);
    }

    public class ArrayClass : IArray
    {
        private readonly List<object> m_Elements = new List<object>();

        public int Count { get { return m_Elements.Count; } }

        public object get_Element(int index) { return m_Elements[index]; }

        public void Add(object unk) { m_Elements.Add(unk); }
    }
}
