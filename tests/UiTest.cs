using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Controls;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using IXVOTEC.TELVOZO.MapLayerManagerLib;
using IXVOTEC.TELVOZO.SearchObject;
using IXVOTEC.TELVOZO.Start;
using IXVOTEC.TELVOZO.SystemConfig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SearchObject.Tests
{
    /// <summary>
    /// Each test builds a fresh database from the shipped schema and the rows below, opens the
    /// start's main window over it, and closes every window when it ends.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        // Seam 01: area A overlaps B and touches C; points 1 and 2 lie in A; point 4 lies 32 from
        // point 2. Kind is coded: 7 is shown as 钻孔.
        private const string Rows = @"
INSERT INTO t_TELVOZO_CoalSeamInfo VALUES ('01', '一号煤层'), ('02', '二号煤层');
INSERT INTO GDB_FeatureClasses VALUES ('TELVOZO_DS01', 'S1_Point', '点'), ('TELVOZO_DS01', 'S1_Area', '面'),
    ('TELVOZO_DS02', 'S2_Point', '二号点'), ('TELVOZO_DS00', 'B_Line', '线');
INSERT INTO t_TELVOZO_FieldCode VALUES ('S1_Point', 'Kind', '7', '钻孔');
CREATE TABLE S1_Point (OBJECTID INTEGER PRIMARY KEY, Name TEXT, Kind TEXT, SHAPE TEXT);
INSERT INTO S1_Point VALUES (1, 'P1', '7', 'POINT (10 10)'), (2, 'P2', '8', 'POINT (30 10)'),
    (3, 'Q''3', NULL, 'POINT (100 100)'), (4, 'P4', '7', 'POINT (62 10)');
CREATE TABLE S1_Area (OBJECTID INTEGER PRIMARY KEY, Name TEXT, SHAPE TEXT);
INSERT INTO S1_Area VALUES (1, 'A', 'POLYGON ((0 0, 40 0, 40 40, 0 40, 0 0))'),
    (2, 'B', 'POLYGON ((30 30, 60 30, 60 60, 30 60, 30 30))'), (3, 'C', 'POLYGON ((40 0, 50 0, 50 20, 40 20, 40 0))');
CREATE TABLE S2_Point (OBJECTID INTEGER PRIMARY KEY, Name TEXT, SHAPE TEXT);
INSERT INTO S2_Point VALUES (1, 'R1', 'POINT (200 0)');
CREATE TABLE B_Line (OBJECTID INTEGER PRIMARY KEY, Name TEXT, SHAPE TEXT);
INSERT INTO B_Line VALUES (1, 'L1', 'LINESTRING (0 -5, 100 -5)');";

        protected const string Empty = "当前选择集为空！操作无效!";
        protected readonly MainForm Main;
        protected readonly AxMapControl MapControl;
        private readonly Timer m_Watchdog = new Timer { Interval = 3000 };
        private readonly List<string> m_Unanswered = new List<string>();
        private HashSet<Form> m_ModalAtLastTick = new HashSet<Form>();

        protected UiTest()
        {
            File.Delete("searchobject-tests.db");
            Execute(File.ReadAllText("schema.sql") + Rows);
            SelectCollection.GetSelectionFeatures = null;
            SelectCollection.GetLayerBySelect = null;
            SelectCollection.SelectableLayer = null;
            Main = new MainForm();
            Main.Show();
            MapControl = Main.Controls.OfType<AxMapControl>().Single();
            // A modal window that no test answers would hang the run: it is closed, and the test fails.
            m_Watchdog.Tick += delegate
            {
                HashSet<Form> modal = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
                foreach (Form stuck in modal.Where(m_ModalAtLastTick.Contains))
                {
                    FieldInfo text = stuck.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    m_Unanswered.Add(text != null ? (string)text.GetValue(stuck) : stuck.Text);
                    stuck.Close();
                }
                m_ModalAtLastTick = modal;
            };
            m_Watchdog.Start();
        }

        public void Dispose()
        {
            m_Watchdog.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Assert.True(m_Unanswered.Count == 0, "Unanswered: " + string.Join("; ", m_Unanswered));
        }

        protected static void Execute(string sql)
        {
            using (SqlConnection conn = new SqlConnection(TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString))
            {
                conn.Open();
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>The stored search options of the user's login, as "SelRadius|BufferRadius|...".</summary>
        protected static List<string> StoredOptions()
        {
            List<string> rows = new List<string>();
            using (SqlConnection conn = new SqlConnection(TELVOZOBaseConfig.Instance.TELVOZOSdeDBConnString))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SELECT SelRadius||'|'||BufferRadius||'|'||MaxSelNums||'|'||OnlyOneYear||'|'||SelColor||'|'||LayerVisibleRequest AS Row"
                    + " FROM t_TELVOZO_SearchOptions WHERE LoginID=@LoginID", conn);
                cmd.Parameters.AddWithValue("@LoginID", Environment.UserName);
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read()) rows.Add(reader["Row"].ToString());
            }
            return rows;
        }

        protected static T Find<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        protected static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        protected static void Click(Control owner, string name)
        {
            Find<Button>(owner, name).PerformClick();
        }

        /// <summary>Answers the options dialog's colour button with a colour.</summary>
        protected static void ChooseColour(Form options, Color colour)
        {
            ColorDialog colours = (ColorDialog)options.GetType().GetField("dlgColor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options);
            Modal(() => Click(options, "BtnSelColor"), dialog =>
            {
                colours.Color = colour;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>Clicks the main window's tool strip item of that name or text.</summary>
        protected void Tool(string name)
        {
            Main.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Name == name || i.Text == name).PerformClick();
        }

        protected IFeatureLayer Layer(string name)
        {
            return MapLayerAOUtil.FindFeatureLayerByNameFromMap(MapControl.Map, name);
        }

        protected static int[] Selected(IFeatureLayer layer)
        {
            return ((FeatureLayerClass)layer).Selected.Select(f => f.OID).ToArray();
        }

        protected static int[] Oids(IArray features)
        {
            return Enumerable.Range(0, features.Count).Select(i => ((IFeature)features.get_Element(i)).OID).ToArray();
        }

        protected static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Selects a row and clicks it, as a user does.</summary>
        protected static void ClickRow(ListView list, int row)
        {
            Rectangle bounds = list.Items[row].Bounds;
            list.Items[row].Selected = true;
            Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 2, bounds.Y + bounds.Height / 2, 0));
        }

        /// <summary>A click on the map at a map position.</summary>
        protected void ClickMap(double x, double y)
        {
            IPoint origin = MapControl.ToMapPoint(0, 0);
            double scale = MapControl.ToMapPoint(1, 0).X - origin.X;
            int px = (int)Math.Round((x - origin.X) / scale), py = (int)Math.Round((origin.Envelope.YMax - y) / scale);
            Raise(MapControl, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, px, py, 0));
        }

        private static void Raise(Control control, string method, MouseEventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs trigger, which opens a modal window, and answers that window with answer once it
        /// shows; the window is closed afterwards if the answer left it open.
        /// </summary>
        protected static void Modal(Action trigger, Action<Form> answer)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            bool answered = false;
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                answered = true;
                try { answer(dialog); }
                finally { if (dialog.Visible) dialog.Close(); }
            };
            timer.Start();
            try { trigger(); }
            finally { timer.Dispose(); }
            Assert.True(answered, "No modal window opened.");
        }

        /// <summary>The text of the message box that trigger shows.</summary>
        protected static string MessageOf(Action trigger)
        {
            string text = null;
            Modal(trigger, box => text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            return text;
        }

        /// <summary>
        /// Opens the search on one layer from the start and runs a where clause typed into it, on
        /// the first seam's points or, with layer 1, its areas.
        /// </summary>
        protected FrmSearchAnyOnOneLayer Search(string where, int layer = 0)
        {
            Tool("查询任意图元");
            FrmSearchAnyOnOneLayer search = Opened<FrmSearchAnyOnOneLayer>();
            Find<ComboBox>(search, "CmbLayersName").SelectedIndex = layer;
            Find<CheckBox>(search, "ChkLockSqltext").Checked = false;
            Find<RichTextBox>(search, "RTxtSql").Text = where;
            Click(search, "BtnSearch");
            return search;
        }
    }
}
