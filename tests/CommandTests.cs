/*
 * Exercises the module's selection commands: the selection options dialog and the row it stores,
 * the per-seam selectable-layer dialog and how both search windows then list only those layers,
 * and the clear, invert, pan and statistics commands on a selection made by a search. Each test
 * starts a command by its name or caption with Tool and works any modal dialog inside the callback
 * given to Modal. Afterwards it checks the form controls, the stored options rows,
 * SelectCollection's shared result and the selection on the map layers. Selection checks first run
 * a search so that SelectCollection holds a result.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Geometry;
using IXVOTEC.TELVOZO.SearchObject;
using Xunit;

namespace SearchObject.Tests
{
    public class CommandTests : UiTest
    {
        /// <summary>
        /// Reads five values from the options dialog into one array so a whole snapshot can be
        /// compared: buffer radius, maximum selection count, selection radius, layer choice index
        /// and the selection colour as an ARGB number.
        /// </summary>
        private static string[] Shown(Form options)
        {
            return new[]
            {
                Find<TextBox>(options, "TxtBufferRadius").Text, Find<TextBox>(options, "TxtMaxSelNums").Text,
                Find<TextBox>(options, "TxtSelRadius").Text, Find<ComboBox>(options, "CmbVLayer").SelectedIndex.ToString(),
                Find<Label>(options, "LabSelColor").BackColor.ToArgb().ToString()
            };
        }

        [Fact]
        public void OptionsShowDefaultsThenInsertUpdateReopenAndReset()
        {
            // Values are copied out of the dialog callbacks into these locals and checked only
            // after Modal returns.
            string[] defaults = null, reopened = null, reset = null;
            int insertedRows = 0;
            Modal(() => Tool("SelectionOptions"), options =>
            {
                defaults = Shown(options);
                Find<TextBox>(options, "TxtBufferRadius").Text = "12.5";
                Click(options, "BtnApply");
                // Exactly one row exists after the first Apply, and the later check still finds a
                // single row, so the second Apply updates that row instead of adding one.
                insertedRows = StoredOptions().Count;
                Find<TextBox>(options, "TxtMaxSelNums").Text = "500";
                ChooseColour(options, Color.Red);
                Click(options, "BtnApply");
            });
            Assert.Equal(new[] { "50", "1000", "3", "0", Color.Cyan.ToArgb().ToString() }, defaults);
            Assert.Equal(1, insertedRows);
            // The stored row is read back as one pipe-joined string: the radius typed as 12.5
            // appears as 12, and the count 500 and the red colour from the second Apply sit in the
            // same row.
            Assert.Equal(new[] { "3|12|500|0|" + Color.Red.ToArgb() + "|0" }, StoredOptions());

            Modal(() => Tool("SelectionOptions"), options =>
            {
                reopened = Shown(options);
                Find<TextBox>(options, "TxtSelRadius").Text = "9";
                Click(options, "BtnReSet");
                reset = Shown(options);
            });
            // Reopening shows the stored values, with 12.5 now shown as 12. After the selection
            // radius is edited, BtnReSet brings back these stored values rather than the defaults,
            // so the reset snapshot equals the reopened one.
            Assert.Equal(new[] { "12", "500", "3", "0", Color.Red.ToArgb().ToString() }, reopened);
            Assert.Equal(reopened, reset);
        }

        [Fact]
        public void OptionsRefuseEmptyOrWrongInputAndSaveNothing()
        {
            string empty = null, wrong = null;
            Modal(() => Tool("SelectionOptions"), options =>
            {
                // An empty count and a non-integer count such as 1.5 are refused with different
                // messages, and neither Apply writes a row.
                Find<TextBox>(options, "TxtMaxSelNums").Text = "";
                empty = MessageOf(() => Click(options, "BtnApply"));
                Find<TextBox>(options, "TxtMaxSelNums").Text = "1.5";
                wrong = MessageOf(() => Click(options, "BtnApply"));
            });
            Assert.Equal("输入不能为空!", empty);
            Assert.Equal("输入有误!", wrong);
            Assert.Empty(StoredOptions());
        }

        [Fact]
        public void SelectableLayersAreKeptPerSeamAndForBaseLayersAndBothSearchesListOnlyThem()
        {
            Modal(() => Tool("SetSelectableLayers"), dialog =>
            {
                // Seam one loses its first layer before the dialog switches to seam two and then
                // to the base layers via ChkPubLayer. The expected array holds one entry per seam
                // plus a last one for the base layers, each listing the layers left checked.
                Find<CheckedListBox>(dialog, "ChkLstLayers").SetItemChecked(0, false);
                Find<ComboBox>(dialog, "CmbCoalseamsName").SelectedIndex = 1;
                Find<CheckBox>(dialog, "ChkPubLayer").Checked = true;
                Click(dialog, "BtnClose");
            });
            Assert.Equal(new[] { new[] { "S1_Area" }, new[] { "S2_Point" }, new[] { "B_Line" } }, SelectCollection.SelectableLayer);

            // Both search windows then offer only the seam-one layer still selectable, shown by
            // its caption 面 rather than its name S1_Area.
            Tool("查询任意图元");
            Assert.Equal(new[] { "面" }, Find<ComboBox>(Opened<FrmSearchAnyOnOneLayer>(), "CmbLayersName").Items.Cast<string>());
            Tool("拓扑查询");
            Assert.Equal(new[] { "面" }, Find<ComboBox>(Opened<FrmSearchBySpatialTopology>(), "CmbLayersName").Items.Cast<string>());
        }

        [Fact]
        public void NoLayerCheckedLeavesTheSeamWithoutLayersAndTheDialogReopensWithTheStoredChecks()
        {
            Modal(() => Tool("SetSelectableLayers"), dialog =>
            {
                CheckedListBox layers = Find<CheckedListBox>(dialog, "ChkLstLayers");
                layers.SetItemChecked(0, false);
                layers.SetItemChecked(1, false);
                Click(dialog, "BtnClose");
            });
            // Unchecking every layer of seam one stores an empty array, while seam two, never
            // chosen in the dialog, stays null.
            Assert.Empty(SelectCollection.SelectableLayer[0]);
            Assert.Null(SelectCollection.SelectableLayer[1]);

            bool[] seam = null, baseLayers = null;
            Modal(() => Tool("SetSelectableLayers"), dialog =>
            {
                CheckedListBox layers = Find<CheckedListBox>(dialog, "ChkLstLayers");
                seam = Enumerable.Range(0, layers.Items.Count).Select(layers.GetItemChecked).ToArray();
                Find<CheckBox>(dialog, "ChkPubLayer").Checked = true;
                baseLayers = Enumerable.Range(0, layers.Items.Count).Select(layers.GetItemChecked).ToArray();
                Click(dialog, "BtnClose");
            });
            // On reopening, seam one shows no checks. Ticking ChkPubLayer switches the list to the
            // base layers, whose single layer shows checked.
            Assert.Equal(new[] { false, false }, seam);
            Assert.Equal(new[] { true }, baseLayers);

            Tool("查询任意图元");
            FrmSearchAnyOnOneLayer search = Opened<FrmSearchAnyOnOneLayer>();
            // The search window lists no layers for the empty seam one, and adding a condition
            // there must not fail. Choosing seam two, stored as null, still lists its layer 二号点.
            Assert.Empty(Find<ComboBox>(search, "CmbLayersName").Items);
            Click(search, "BtnAddSql");
            Find<ComboBox>(search, "CmbCoalseamsName").SelectedIndex = 1;
            Assert.Equal(new[] { "二号点" }, Find<ComboBox>(search, "CmbLayersName").Items.Cast<string>());

            Tool("拓扑查询");
            FrmSearchBySpatialTopology topo = Opened<FrmSearchBySpatialTopology>();
            // With no target layer to search, the topology window leaves btnSearchOut enabled, and
            // its options dialog still opens and applies.
            Click(topo, "btnSearchOut");
            Assert.True(Find<Button>(topo, "btnSearchOut").Enabled);
            Modal(() => Click(topo, "btnSearchOptionSetting"), options => Click(options, "BtnApply"));
        }

        [Fact]
        public void ClearSelectionEmptiesTheResultAndTheMapSelection()
        {
            FrmSearchAnyOnOneLayer search = Search("Name='P1'");
            // Clicking row 0 selects the found point on the map. ClearSelection must then null the
            // shared result and leave S1_Point with nothing selected.
            ClickRow(Find<ListView>(search, "lvwSearchOut"), 0);
            Tool("ClearSelection");
            Assert.Null(SelectCollection.GetSelectionFeatures);
            Assert.Empty(Selected(Layer("S1_Point")));
        }

        [Fact]
        public void SwitchSelectionInvertsWithinTheLayerAndTwiceRestores()
        {
            // P1 and P4 are object ids 1 and 4 of S1_Point. Inverting selects the layer's other
            // features, 2 and 3, both in SelectCollection and on the map, and a second inversion
            // brings back 1 and 4.
            Search("Name='P1' OR Name='P4'");
            Tool("SwitchSelection");
            Assert.Equal(new[] { 2, 3 }, Oids(SelectCollection.GetSelectionFeatures));
            Assert.Equal(new[] { 2, 3 }, Selected(Layer("S1_Point")));
            Tool("SwitchSelection");
            Assert.Equal(new[] { 1, 4 }, Oids(SelectCollection.GetSelectionFeatures));
            Assert.Equal(new[] { 1, 4 }, Selected(Layer("S1_Point")));
        }

        [Fact]
        public void PanToSelectionSpansTheSelectedPointsAndShapes()
        {
            Search("Name='P1' OR Name='P4'");
            // The map extent must match these exact values for the two points. Panning does not
            // change which features are selected.
            Tool("PanToSelection");
            IEnvelope extent = MapControl.ActiveView.Extent;
            Assert.Equal(new[] { -490.0, -490.0, 562.0, 510.0 }, new[] { extent.XMin, extent.YMin, extent.XMax, extent.YMax });
            Assert.Equal(new[] { 1, 4 }, Selected(Layer("S1_Point")));

            // The second search runs on layer index 1 and finds area C. Its extent is rounded to
            // six places so that floating-point error does not break the comparison.
            Search("Name='C'", 1);
            Tool("PanToSelection");
            extent = MapControl.ActiveView.Extent;
            Assert.Equal(new[] { 39.9, -0.1, 50.1, 20.1 }, new[] { extent.XMin, extent.YMin, extent.XMax, extent.YMax }.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 3 }, Selected(Layer("S1_Area")));
        }

        [Fact]
        public void StatisticsShowsTheResultLayerAndCount()
        {
            Search("Name LIKE 'P%'");
            // Three names start with P (P1, P2 and P4), so the message gives the result layer's
            // caption 点 and the count 3 on two lines.
            Assert.Equal("图层: 点\n图元个数: 3", MessageOf(() => Tool("SelectionStatistics")));
        }

        [Fact]
        public void CommandsWithNoResultSayTheSelectionIsEmpty()
        {
            // With no search run, the shared result is empty. Invert and statistics then show the
            // common Empty message, while panning reports its own error text.
            Assert.Equal(Empty, MessageOf(() => Tool("SwitchSelection")));
            Assert.Equal(Empty, MessageOf(() => Tool("SelectionStatistics")));
            Assert.Equal("在移动到选中要素过程中发生错误当前选择集为空", MessageOf(() => Tool("PanToSelection")));
        }
    }
}
