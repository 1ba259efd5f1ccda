/*
 * Checks the spatial-relation search window: a source feature is picked by clicking the map, a
 * target layer is searched with one of the relations or a buffer, and results are published,
 * selected and sent on to the result window. Tests also cover the selectable-layer and options
 * dialogs opened from this window or beforehand, which change its target list, buffer radius and
 * selection colour. The results are read back as names so each relation's expectation can be
 * written as a short list.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using IXVOTEC.TELVOZO.SearchObject;
using Xunit;

namespace SearchObject.Tests
{
    public class SpatialTopologyTests : UiTest
    {
        private FrmSearchBySpatialTopology Open()
        {
            Tool("拓扑查询");
            return Opened<FrmSearchBySpatialTopology>();
        }

        /// <summary>
        /// Picks anew the source feature at x, y on the map from source layer 0 (points) or 1 (areas),
        /// searches target layer 0 or 1 with the relation and returns the names found.
        /// </summary>
        private string[] Search(FrmSearchBySpatialTopology topo, int source, double x, double y, string relation, int target)
        {
            ComboBox sources = Find<ComboBox>(topo, "CmbLayersName");
            // Choosing the other index first makes the combo raise a change even when this source
            // layer was already chosen, so the map click starts a fresh pick.
            sources.SelectedIndex = 1 - source;
            sources.SelectedIndex = source;
            ClickMap(x, y);
            Find<ComboBox>(topo, "CmbTopoMethod").Text = relation;
            Find<ComboBox>(topo, "cmbLayersNameSearch").SelectedIndex = target;
            Click(topo, "btnSearchOut");
            return Column(Find<ListView>(topo, "lvwSearchOut"), 1);
        }

        [Fact]
        public void TopologySearchFindsPublishesSelectsOutputsAndCloses()
        {
            FrmSearchBySpatialTopology topo = Open();
            Assert.Equal(new[] { "一号煤层", "二号煤层", "公共图层" }, Find<ComboBox>(topo, "CmbCoalseamsName").Items.Cast<string>());
            // Area A, under (5, 35), is listed as the source feature. The target points P1 and P2
            // are published in SelectCollection as ids 1 and 2 of S1_Point.
            Assert.Equal(new[] { "P1", "P2" }, Search(topo, 1, 5, 35, "相交", 0));
            Assert.Equal(new object[] { "A" }, Find<CheckedListBox>(topo, "chklstFeature").Items.Cast<object>());
            Assert.Same(Layer("S1_Point"), SelectCollection.GetLayerBySelect);
            Assert.Equal(new[] { 1, 2 }, Oids(SelectCollection.GetSelectionFeatures));

            // Changing the target combo after the search leaves the rows tied to S1_Point: row 1
            // selects P2 (id 2), and output opens the result window on P2 without selecting
            // anything on S1_Area.
            Find<ComboBox>(topo, "cmbLayersNameSearch").SelectedIndex = 1;
            ClickRow(Find<ListView>(topo, "lvwSearchOut"), 1);
            Assert.Equal(new[] { 2 }, Selected(Layer("S1_Point")));
            Click(topo, "btnOutPut");
            Assert.Equal("P2", Find<ComboBox>(Opened<FrmSearchResult>(), "CmbFeatures").Text);
            Assert.Equal(new[] { 2 }, Selected(Layer("S1_Point")));
            Assert.Empty(Selected(Layer("S1_Area")));

            // Unchecking the first layer in the selectable-layer dialog opened from this window at
            // once cuts the target list to the area layer.
            Modal(() => Click(topo, "btnSetSelectableLayer"), dialog =>
            {
                Find<CheckedListBox>(dialog, "ChkLstLayers").SetItemChecked(0, false);
                Click(dialog, "BtnClose");
            });
            Assert.Equal(new[] { "面" }, Find<ComboBox>(topo, "cmbLayersNameSearch").Items.Cast<string>());

            Click(topo, "btnClose");
            Assert.Empty(Selected(Layer("S1_Point")));
            Assert.True(topo.IsDisposed);
        }

        [Fact]
        public void EachRelationTestsTheSourceAgainstTheTargetAndTheBufferFollowsTheOptions()
        {
            FrmSearchBySpatialTopology topo = Open();
            // From area A, 包含 finds P1 and P2 while 被包含 finds no point; the point at (10, 10) lies
            // within A, and A overlaps B and touches C.
            Assert.Equal(new[] { "P1", "P2" }, Search(topo, 1, 5, 35, "包含", 0));
            Assert.Empty(Search(topo, 1, 5, 35, "被包含", 0));
            Assert.Equal(new[] { "A" }, Search(topo, 0, 10, 10, "被包含", 1));
            Assert.Equal(new[] { "B" }, Search(topo, 1, 5, 35, "交叠", 1));
            Assert.Equal(new[] { "C" }, Search(topo, 1, 5, 35, "切触", 1));
            // The point picked at (30, 10) is P2, so plain intersection finds only P2. The buffer
            // relation with the default radius 50 also reaches P1 and P4, and after the radius is
            // set to 25, P4 drops out.
            Assert.Equal(new[] { "P2" }, Search(topo, 0, 30, 10, "相交", 0));
            Assert.Equal(new[] { "P1", "P2", "P4" }, Search(topo, 0, 30, 10, "半径区域相交", 0));

            Modal(() => Click(topo, "btnSearchOptionSetting"), options =>
            {
                Find<TextBox>(options, "TxtBufferRadius").Text = "25";
                Click(options, "BtnApply");
            });
            Assert.Equal(new[] { "P1", "P2" }, Search(topo, 0, 30, 10, "半径区域相交", 0));
        }

        [Fact]
        public void OptionsSavedInTheDialogReachTheNextTopologyWindow()
        {
            // Options applied through the standalone command reach the next topology window: its
            // layers use red as the selection colour, compared in Win32 RGB form, and the buffer
            // uses radius 25.
            Modal(() => Tool("SelectionOptions"), options =>
            {
                Find<TextBox>(options, "TxtBufferRadius").Text = "25";
                ChooseColour(options, Color.Red);
                Click(options, "BtnApply");
            });
            FrmSearchBySpatialTopology topo = Open();
            Assert.Equal(ColorTranslator.ToWin32(Color.Red), ((IFeatureSelection)Layer("S1_Point")).SelectionColor.RGB);
            Assert.Equal(new[] { "P1", "P2" }, Search(topo, 0, 30, 10, "半径区域相交", 0));
        }
    }
}
