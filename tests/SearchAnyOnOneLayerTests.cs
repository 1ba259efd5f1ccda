/*
 * Drives the single-layer attribute search window from its initial lists, through building and
 * syntax-checking a WHERE clause and running it, to the result window. Each test opens the window
 * by its command caption, works its combo boxes, buttons and result list, and then checks several
 * things: the result published in SelectCollection, the feature selection on the map layers, the
 * map extent and, in the result window, the field list, the field filter and the saved text file.
 * Closing either window must clear the map selection and dispose the form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.Carto;
using IXVOTEC.TELVOZO.SearchObject;
using Xunit;

namespace SearchObject.Tests
{
    public class SearchAnyOnOneLayerTests : UiTest
    {
        [Fact]
        public void SearchFindsPublishesSelectsZoomsAndCloses()
        {
            Tool("查询任意图元");
            FrmSearchAnyOnOneLayer search = Opened<FrmSearchAnyOnOneLayer>();
            // The initial lists hold the seams plus 公共图层, the first seam's layers by caption, the
            // first layer's fields, and the first field's values, including the quote-bearing Q'3.
            Assert.Equal(new[] { "一号煤层", "二号煤层", "公共图层" }, Find<ComboBox>(search, "CmbCoalseamsName").Items.Cast<string>());
            Assert.Equal(new[] { "点", "面" }, Find<ComboBox>(search, "CmbLayersName").Items.Cast<string>());
            Assert.Equal(new[] { "Name", "Kind" }, Find<ComboBox>(search, "CmbFieldsName").Items.Cast<string>());
            Assert.Equal(new[] { "P1", "P2", "Q'3", "P4" }, Find<ComboBox>(search, "CmbValue").Items.Cast<string>());

            // With the default choices, adding a condition and searching finds P1 alone. The
            // result is published as layer S1_Point with object id 1, and the second column shows
            // its Kind as 钻孔.
            Click(search, "BtnAddSql");
            Click(search, "BtnSearch");
            ListView list = Find<ListView>(search, "lvwSearchOut");
            Assert.Equal(new[] { "P1" }, Column(list, 0));
            Assert.Equal(new[] { "钻孔" }, Column(list, 1));
            Assert.Same(Layer("S1_Point"), SelectCollection.GetLayerBySelect);
            Assert.Equal(new[] { 1 }, Oids(SelectCollection.GetSelectionFeatures));

            // Changing the layer combo after the search does not change what the rows refer to:
            // row 0 still selects feature 1 on S1_Point and nothing on S1_Area, and zooming to it
            // sets x from 0 to 20.
            Find<ComboBox>(search, "CmbLayersName").SelectedIndex = 1;
            ClickRow(list, 0);
            Assert.Equal(new[] { 1 }, Selected(Layer("S1_Point")));
            Assert.Empty(Selected(Layer("S1_Area")));
            list.ContextMenuStrip.Items["tlmZoomToFeature"].PerformClick();
            IActiveView view = MapControl.ActiveView;
            Assert.Equal(new[] { 0.0, 20.0 }, new[] { view.Extent.XMin, view.Extent.XMax });

            // BtnOutResult opens the result window on P1 and keeps the map selection. BtnExit
            // clears the S1_Point selection and disposes the search window.
            Click(search, "BtnOutResult");
            Assert.Equal(new object[] { "P1" }, Find<ComboBox>(Opened<FrmSearchResult>(), "CmbFeatures").Items.Cast<object>());
            Assert.Equal(new[] { 1 }, Selected(Layer("S1_Point")));
            Assert.Empty(Selected(Layer("S1_Area")));
            Click(search, "BtnExit");
            Assert.Empty(Selected(Layer("S1_Point")));
            Assert.True(search.IsDisposed);
        }

        [Fact]
        public void AddConditionBuildsSqlWithCodesQuotesAndConnectors()
        {
            Tool("查询任意图元");
            FrmSearchAnyOnOneLayer search = Opened<FrmSearchAnyOnOneLayer>();
            ComboBox field = Find<ComboBox>(search, "CmbFieldsName"), compare = Find<ComboBox>(search, "CmbCompare");
            ComboBox value = Find<ComboBox>(search, "CmbValue"), connector = Find<ComboBox>(search, "CmbFieldCompare");

            // Builds three conditions. LIKE wraps the value in % and doubles the single quote, so
            // Q'3 becomes '%Q''3%'. The Kind value typed as 钻孔 is written as its code '7'. IS
            // switches the value list to NULL and NOT NULL, preselects NULL and adds no quotes.
            // Later conditions are joined by the connector text; = and <> are written without
            // spaces, while LIKE and IS keep theirs.
            compare.Text = "LIKE";
            value.Text = "Q'3";
            Click(search, "BtnAddSql");
            connector.Text = "OR";
            compare.Text = "=";
            field.SelectedIndex = 1;
            value.Text = "钻孔";
            Click(search, "BtnAddSql");
            connector.Text = "AND";
            compare.Text = "IS";
            Assert.Equal(new[] { "NULL", "NOT NULL" }, value.Items.Cast<string>());
            Assert.Equal("NULL", value.Text);
            value.Text = "NOT NULL";
            Click(search, "BtnAddSql");
            Assert.Equal("Name LIKE '%Q''3%' OR Kind='7' AND Kind IS NOT NULL", Find<RichTextBox>(search, "RTxtSql").Text);

            // AND binds tighter than OR, so the search finds Q'3 by name and P1 and P4 by Kind
            // code 7 (钻孔).
            Click(search, "BtnSearch");
            Assert.Equal(new[] { "P1", "Q'3", "P4" }, Column(Find<ListView>(search, "lvwSearchOut"), 0));

            // BtnClear empties the clause, so the next condition is written alone with no leading
            // connector.
            Click(search, "BtnClear");
            compare.Text = "<>";
            field.SelectedIndex = 0;
            value.Text = "P2";
            Click(search, "BtnAddSql");
            Assert.Equal("Name<>'P2'", Find<RichTextBox>(search, "RTxtSql").Text);
        }

        [Fact]
        public void SyntaxCheckTellsBadClauseFromEmptyAndFoundResults()
        {
            Tool("查询任意图元");
            FrmSearchAnyOnOneLayer search = Opened<FrmSearchAnyOnOneLayer>();
            // ChkLockSqltext is cleared before RTxtSql is typed into. The check then tells apart
            // by message a malformed clause, a valid clause with no matches and a valid clause
            // with matches.
            Find<CheckBox>(search, "ChkLockSqltext").Checked = false;
            RichTextBox sql = Find<RichTextBox>(search, "RTxtSql");

            sql.Text = "Name = = 'P1'";
            Assert.StartsWith("语法检查失败", MessageOf(() => Click(search, "BtnQuerryInfo")));
            sql.Text = "Name='none'";
            Assert.Equal("语法检查成功,但查询到0个图元", MessageOf(() => Click(search, "BtnQuerryInfo")));
            sql.Text = "Name='P1'";
            Assert.Equal("语法检查成功", MessageOf(() => Click(search, "BtnQuerryInfo")));
        }

        [Fact]
        public void ResultWindowShowsFieldsSelectsChoosesFieldsSavesAndCloses()
        {
            // The search finds P1, P2 and P4. The result window lists all three but selects only
            // the first, id 1, on S1_Point.
            FrmSearchAnyOnOneLayer search = Search("Name LIKE 'P%'");
            Click(search, "BtnOutResult");
            FrmSearchResult result = Opened<FrmSearchResult>();
            ComboBox features = Find<ComboBox>(result, "CmbFeatures");
            ListView fields = Find<ListView>(result, "LvwFeatureProperty");
            Assert.Equal(new object[] { "P1", "P2", "P4" }, features.Items.Cast<object>());
            Assert.Equal(new[] { 1 }, Selected(Layer("S1_Point")));

            // Clearing the feature choice empties the field list. Index 2 then selects P4 (id 4)
            // on the map and lists each field name beside that feature's value.
            features.SelectedIndex = -1;
            Assert.Empty(fields.Items);
            features.SelectedIndex = 2;
            Assert.Equal(new[] { 4 }, Selected(Layer("S1_Point")));
            Assert.Equal(new[] { "Name", "Kind" }, Column(fields, 0));
            Assert.Equal(new[] { "P4", "钻孔" }, Column(fields, 1));

            ToolStrip tools = Find<ToolStrip>(result, "myToolStrip");
            Modal(() => tools.Items["CmdFilterField"].PerformClick(), dialog =>
            {
                CheckedListBox choice = Find<CheckedListBox>(dialog, "ChkLstFields");
                Assert.Equal(new[] { true, true }, Enumerable.Range(0, 2).Select(choice.GetItemChecked));
                choice.SetItemChecked(0, false);
                Click(dialog, "BtnOK");
            });
            Assert.Equal(new[] { "Kind" }, Column(fields, 0));
            Modal(() => tools.Items["CmdFilterField"].PerformClick(), dialog => Click(dialog, "BtnCancel"));
            Assert.Equal(new[] { "Kind" }, Column(fields, 0));

            // The old file is deleted first so a stale file can't pass the check. The save dialog
            // is worked by finding its Save button and the combo box level with it, which takes
            // the path. Each written line pads the field name to 25 characters, then adds five
            // spaces and the value.
            string path = Path.GetFullPath("result.txt");
            File.Delete(path);
            Modal(() => tools.Items["CmdOutFile"].PerformClick(), dialog =>
            {
                Button save = dialog.Controls.Cast<Control>().OfType<Button>().Single(b => b.Text == "Save");
                dialog.Controls.Cast<Control>().Single(c => c.GetType() == typeof(ComboBox) && c.Top == save.Top).Text = path;
                save.PerformClick();
            });
            Assert.Contains("Kind".PadRight(25) + "     钻孔", File.ReadAllLines(path));

            // CmdClose clears the map selection and disposes the result window.
            tools.Items["CmdClose"].PerformClick();
            Assert.Empty(Selected(Layer("S1_Point")));
            Assert.True(result.IsDisposed);
        }
    }
}
