// Stand-in for ArcGIS Engine's ESRI.ArcGIS.Geodatabase (the engine and its SDE server are not
// here): only the members that the module calls. The SDE workspace is a SQLite file. A feature
// dataset is the set of rows of GDB_FeatureClasses with its name; a feature class is a table with
// OBJECTID, a SHAPE column in WKT and its attribute columns. A where clause goes to SQLite as SQL;
// a spatial relation is then tested with NetTopologySuite.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using NetTopologySuite.IO;
using ESRI.ArcGIS.Geometry;
using NtsGeometry = NetTopologySuite.Geometries.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriSpatialRelEnum
    {
        esriSpatialRelUndefined = 0,
        esriSpatialRelIntersects = 1,
        esriSpatialRelTouches = 4,
        esriSpatialRelOverlaps = 5,
        esriSpatialRelWithin = 7,
        esriSpatialRelContains = 8
    }

    public interface IField
    {
        string Name { get; }
        string AliasName { get; }
    }

    public interface IFields
    {
        int FieldCount { get; }
        IField get_Field(int index);
        int FindField(string name);
    }

    public interface IFeature
    {
        int OID { get; }
        IGeometry Shape { get; }
        IGeometry ShapeCopy { get; }
        IFields Fields { get; }
        IFeatureClass Class { get; }
        object get_Value(int index);
    }

    public interface IFeatureCursor
    {
        IFeature NextFeature();
    }

    public interface IQueryFilter
    {
        string WhereClause { get; set; }
        string SubFields { get; set; }
    }

    public interface ISpatialFilter : IQueryFilter
    {
        IGeometry Geometry { get; set; }
        esriSpatialRelEnum SpatialRel { get; set; }
    }

    public interface IFeatureClass
    {
        string AliasName { get; }
        IFields Fields { get; }
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
    }

    public interface IDataset
    {
        string Name { get; }
        string BrowseName { get; }
    }

    public interface IFeatureClassContainer
    {
        int ClassCount { get; }
        IFeatureClass get_Class(int index);
    }

    public interface IFeatureWorkspace
    {
        IDataset OpenFeatureDataset(string name);
    }

    public class QueryFilterClass : IQueryFilter
    {
        private string m_WhereClause = "";
        private string m_SubFields = "*";

        public string WhereClause { get { return m_WhereClause; } set { m_WhereClause = value; } }
        /// <summary>Kept, but every column is read: callers that ask for DISTINCT drop repeats.</summary>
        public string SubFields { get { return m_SubFields; } set { m_SubFields = value; } }
    }

    public class SpatialFilterClass : QueryFilterClass, ISpatialFilter
    {
        private IGeometry m_Geometry;
        private esriSpatialRelEnum m_SpatialRel;

        public IGeometry Geometry { get { return m_Geometry; } set { m_Geometry = value; } }
        public esriSpatialRelEnum SpatialRel { get { return m_SpatialRel; } set { m_SpatialRel = value; } }
    }

    internal class SdeWorkspace : IFeatureWorkspace
    {
        private readonly string m_ConnectionString;

        internal SdeWorkspace(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        internal SqliteConnection Open()
        {
            SqliteConnection conn = new SqliteConnection(m_ConnectionString);
            conn.Open();
            return conn;
        }

        public IDataset OpenFeatureDataset(string name)
        {
            List<IFeatureClass> classes = new List<IFeatureClass>();
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT ClassName, AliasName FROM GDB_FeatureClasses WHERE DatasetName=@DatasetName ORDER BY rowid", conn))
            {
                cmd.Parameters.AddWithValue("@DatasetName", name);
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        classes.Add(new FeatureClass(this, reader.GetString(0), reader.GetString(1)));
                    }
                }
            }
            // A dataset without feature classes counts as missing in this stub and throws
            // ArgumentException; ArcObjects opens an empty dataset and reports a missing one with
            // a COM error.
            if (classes.Count == 0)
            {
                throw new ArgumentException("No feature dataset " + name + " in the SDE workspace.");
            }
            return new FeatureDataset(name, classes);
        }
    }

    internal class FeatureDataset : IDataset, IFeatureClassContainer
    {
        private readonly string m_Name;
        private readonly List<IFeatureClass> m_Classes;

        internal FeatureDataset(string name, List<IFeatureClass> classes)
        {
            m_Name = name;
            m_Classes = classes;
        }

        public string Name { get { return m_Name; } }
        public string BrowseName { get { return m_Name; } }
        public int ClassCount { get { return m_Classes.Count; } }
        public IFeatureClass get_Class(int index) { return m_Classes[index]; }
    }

    internal class Field : IField
    {
        private readonly string m_Name;

        internal Field(string name)
        {
            m_Name = name;
        }

        public string Name { get { return m_Name; } }
        /// <summary>
        /// The alias is always the column name here, whereas ArcObjects keeps a field alias that
        /// can differ from the name, so dialogs that show aliases show raw names with this stub.
        /// </summary>
        public string AliasName { get { return m_Name; } }
    }

    internal class Fields : IFields
    {
        private readonly List<IField> m_Fields = new List<IField>();

        internal Fields(SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                m_Fields.Add(new Field(reader.GetName(i)));
            }
        }

        public int FieldCount { get { return m_Fields.Count; } }
        public IField get_Field(int index) { return m_Fields[index]; }

        public int FindField(string name)
        {
            return m_Fields.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal class FeatureClass : IFeatureClass, IDataset
    {
        private readonly SdeWorkspace m_Workspace;
        private readonly string m_Name;
        private readonly string m_AliasName;
        private Fields m_Fields;

        internal FeatureClass(SdeWorkspace workspace, string name, string aliasName)
        {
            m_Workspace = workspace;
            m_Name = name;
            m_AliasName = aliasName;
        }

        public string Name { get { return m_Name; } }
        public string BrowseName { get { return m_Name; } }
        public string AliasName { get { return m_AliasName; } }

        public IFields Fields
        {
            get
            {
                if (m_Fields == null)
                {
                    Read("0", delegate(SqliteDataReader reader) { });
                }
                return m_Fields;
            }
        }

        /// <summary>
        /// The recycling flag is ignored and every row becomes a new feature object, whereas
        /// ArcObjects reuses one feature object for the whole cursor when recycling is true. All
        /// matching rows are also read up front before the cursor is returned.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool recycling)
        {
            string where = filter == null || string.IsNullOrEmpty(filter.WhereClause) ? "1" : filter.WhereClause;
            ISpatialFilter spatial = filter as ISpatialFilter;
            List<IFeature> features = new List<IFeature>();
            Read(where, delegate(SqliteDataReader reader)
            {
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                Feature feature = new Feature(this, values);
                if (spatial == null || spatial.Geometry == null
                    || Relates(((GeometryBase)spatial.Geometry).Nts, ((GeometryBase)feature.Shape).Nts, spatial.SpatialRel))
                {
                    features.Add(feature);
                }
            });
            return new FeatureCursor(features);
        }

        private void Read(string where, Action<SqliteDataReader> row)
        {
            using (SqliteConnection conn = m_Workspace.Open())
            using (SqliteCommand cmd = new SqliteCommand("SELECT * FROM \"" + m_Name + "\" WHERE " + where, conn))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                if (m_Fields == null)
                {
                    m_Fields = new Fields(reader);
                }
                while (reader.Read())
                {
                    row(reader);
                }
            }
        }

        /// <summary>
        /// ArcObjects reads a relation as "filter geometry REL feature geometry": Contains gives
        /// the features that the filter geometry contains, Within those that contain it.
        /// </summary>
        private static bool Relates(NtsGeometry filter, NtsGeometry shape, esriSpatialRelEnum rel)
        {
            switch (rel)
            {
                case esriSpatialRelEnum.esriSpatialRelIntersects: return filter.Intersects(shape);
                case esriSpatialRelEnum.esriSpatialRelContains: return filter.Contains(shape);
                case esriSpatialRelEnum.esriSpatialRelWithin: return filter.Within(shape);
                case esriSpatialRelEnum.esriSpatialRelOverlaps: return filter.Overlaps(shape);
                case esriSpatialRelEnum.esriSpatialRelTouches: return filter.Touches(shape);
                // Only five relations are handled; other relations that ArcObjects supports, such
                // as crosses or envelope intersects, throw here.
                default: throw new ArgumentException("The spatial relation " + rel + " is not supported.");
            }
        }
    }

    internal class Feature : IFeature
    {
        private static readonly WKTReader s_WktReader = new WKTReader();
        private readonly FeatureClass m_Class;
        private readonly object[] m_Values;
        private readonly int m_ShapeIndex;

        internal Feature(FeatureClass featureClass, object[] values)
        {
            m_Class = featureClass;
            m_Values = values;
            m_ShapeIndex = featureClass.Fields.FindField("SHAPE");
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is DBNull)
                    values[i] = null;
            }
            m_Values[m_ShapeIndex] = GeometryBase.Wrap(s_WktReader.Read((string)values[m_ShapeIndex]));
        }

        public int OID { get { return Convert.ToInt32(m_Values[m_Class.Fields.FindField("OBJECTID")]); } }
        public IGeometry Shape { get { return (IGeometry)m_Values[m_ShapeIndex]; } }
        public IGeometry ShapeCopy { get { return GeometryBase.Wrap(((GeometryBase)Shape).Nts.Copy()); } }
        public IFields Fields { get { return m_Class.Fields; } }
        public IFeatureClass Class { get { return m_Class; } }
        public object get_Value(int index) { return m_Values[index]; }
    }

    internal class FeatureCursor : IFeatureCursor
    {
        private readonly IEnumerator<IFeature> m_Features;

        internal FeatureCursor(List<IFeature> features)
        {
            m_Features = features.GetEnumerator();
        }

        public IFeature NextFeature()
        {
            return m_Features.MoveNext() ? m_Features.Current : null;
        }
    }
}
