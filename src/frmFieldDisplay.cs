/*
 * A modal dialog with a checked list of field aliases; the static ExecuteFieldDisplay fills it,
 * shows it and turns the checked positions back into field names.
 */
using System;
using System.Windows.Forms;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;

namespace IXVOTEC.TELVOZO.SearchObject
{
    public partial class frmFieldDisplay : Form
    {
        public frmFieldDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 定义显示字段：列出前FieldCount个字段的别名，正在显示的打勾；确定返回打勾的字段名（按字段顺序），取消返回原显示字段。
        /// </summary>
        public static string[] ExecuteFieldDisplay(string[] FieldNameArr, string[] FieldDisplay, int FieldCount, IFeatureLayer pFeatureLayer)
        {
            frmFieldDisplay frm = new frmFieldDisplay();
            IFields pFields = pFeatureLayer.FeatureClass.Fields;
            // FieldCount must not exceed FieldNameArr's length; list item i stands for
            // FieldNameArr[i], which the result mapping below relies on.
            for (int i = 0; i < FieldCount; i++)
            {
                frm.ChkLstFields.Items.Add(pFields.get_Field(pFields.FindField(FieldNameArr[i])).AliasName, Array.IndexOf(FieldDisplay, FieldNameArr[i]) >= 0);
            }
            // Cancel or closing the window returns the very array passed in.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return FieldDisplay;
            }
            // CheckedIndices ascend, so the result keeps FieldNameArr's order: checking items 2
            // and 0 gives { FieldNameArr[0], FieldNameArr[2] }.
            string[] strShown = new string[frm.ChkLstFields.CheckedIndices.Count];
            for (int i = 0; i < strShown.Length; i++)
            {
                strShown[i] = FieldNameArr[frm.ChkLstFields.CheckedIndices[i]];
            }
            return strShown;
        }
    }
}
