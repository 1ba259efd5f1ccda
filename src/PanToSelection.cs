/*
 * Zooms the map to the features held in SelectCollection. It clears the map's selection, selects
 * those features again on the layer from SelectCollection.GetLayerBySelect, turns each feature
 * into a polygon, unions the polygons and sets the view extent to the union's envelope. The
 * geometry bag, and the feature, operator and polygon fields, are reused across runs and loop
 * iterations. Errors, including a null selection, are reported in a message box.
 */
using System;
using System.Windows.Forms;

using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesGDB;
using System.Data.SqlClient;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;

namespace IXVOTEC.TELVOZO.SearchObject
{
    public class PanToSelection : IXVOTEC.TELVOZO.BaseCommandAndTool.BaseCommand
    {
        /// <summary>
        /// Reused between runs, and emptied before each run's polygons are added.
        /// </summary>
        IGeometryCollection pGeometryColl = (IGeometryCollection)new GeometryBag();

        IFeature pFeature = null;
        ITopologicalOperator pTopologicalOperator;
        IPolygon pPolygon;
        
        public PanToSelection() 
        {
        }

        /// <summary>
        /// 命令名称
        /// </summary>
        public override string Caption
        {
            get { return "移动到选中要素"; }
        }
       
        /// <summary>
        /// 命令类名
        /// </summary>
        public override string ClassName
        {
            get { return "PanToSelection"; }
        }


        /// <summary>
        /// 命令索引
        /// </summary>
        public override int CmdIndex
        {
            get { return 3; }
        }

        /// <summary>
        /// 工具是否添加到工具条上
        /// </summary>
        public override bool IsAddToToolBar
        {
            get { return true; }
        }

        /// <summary>
        /// 工具是否有效
        /// </summary>
        public override bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// 命令类名
        /// </summary>
        public override string Name
        {
            get { return "PanToSelection"; }
        }


        /// <summary>
        /// 工具在工具条上显示的图片
        /// </summary>
        public override System.Drawing.Bitmap GetBitmap
        {
            get
            {
                return SearchObjectRes.移动到选中要素;
            }
        }

        /// <summary>
        /// 命令功能是实现
        /// </summary>
        public override void CreateMore()
        {
            try
            {
                // A null selection is thrown as an exception so that the catch below reports it.
                if (SelectCollection.GetSelectionFeatures == null)
                {
                    throw new Exception("当前选择集为空");
                }
                else
                {
                    IArray pArrayFeatures = SelectCollection.GetSelectionFeatures;
                    //在移动之前清除地图上的选择集
                    m_pActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);
                    // The old selection is cleared between two selection-phase refreshes, so its
                    // highlight is gone before the features are selected again.
                    m_pMap.ClearSelection();
                    m_pActiveView.PartialRefresh(esriViewDrawPhase.esriViewGeoSelection, null, null);

                    IFeatureSelection pFeatureSelection;
                    // The features are added to this layer's selection so they stay highlighted
                    // after the zoom.
                    pFeatureSelection = (IFeatureSelection)SelectCollection.GetLayerBySelect;
                    // With no features nothing is zoomed, although the map selection has already
                    // been cleared.
                    if (pArrayFeatures.Count > 0)
                    {
                        pGeometryColl.RemoveGeometries(0, pGeometryColl.GeometryCount);
                        for (int i = 0; i < pArrayFeatures.Count; i++)
                        {
                            pFeature = (IFeature)pArrayFeatures.get_Element(i);
                            pFeatureSelection.Add(pFeature);

                            if (pFeature.ShapeCopy is IPoint)//为点要素附近做多变形
                            {
                                object obj = Type.Missing;
                                object obj1 = Type.Missing;

                                IPoint pPoint = (IPoint)pFeature.ShapeCopy;
                                IEnvelope pEnvelope = pPoint.Envelope;

                                // A point's envelope has zero size, so it is grown by 500 map
                                // units on each side, giving a 1000 by 1000 square centred on the
                                // point.
                                pEnvelope.Expand(500, 500, false);
                                
                                pPolygon = new PolygonClass();
                                IPointCollection pPointCol = (IPointCollection)pPolygon;

                                // Only three corners are added, so the closed polygon is a
                                // triangle; its envelope still matches the expanded square, and
                                // the final extent uses only that envelope.
                                IPoint p1 = new PointClass();
                                p1.PutCoords(pEnvelope.XMin, pEnvelope.YMin);
                                pPointCol.AddPoint(p1, ref obj, ref obj1);

                                p1 = new PointClass();
                                p1.PutCoords(pEnvelope.XMax, pEnvelope.YMin);
                                pPointCol.AddPoint(p1, ref obj, ref obj1);

                                p1 = new PointClass();
                                p1.PutCoords(pEnvelope.XMax, pEnvelope.YMax);
                                pPointCol.AddPoint(p1, ref obj, ref obj1);

                                pPolygon.Close();
                            }
                            else
                            {
                                //如果不能等长度的扩大面积，则显示会出现问题，因为地图的显示是与比例的。
                                pTopologicalOperator = (ITopologicalOperator)pFeature.ShapeCopy;
                                // Buffering by 0.1 map units turns lines and other shapes into
                                // polygons that ConstructUnion can join.
                                pPolygon = (IPolygon)pTopologicalOperator.Buffer(0.1);
                            }
     
                            object o = System.Reflection.Missing.Value;
                            pGeometryColl.AddGeometry(pPolygon, ref o, ref o);
                        }            

                        IPolygon pUnionPolygon = new PolygonClass();
                        pTopologicalOperator = (ITopologicalOperator)pUnionPolygon;
                        // Unions every polygon collected in the bag into pUnionPolygon.
                        pTopologicalOperator.ConstructUnion((IEnumGeometry)pGeometryColl);

                        IEnvelope pUnionEnvelope = pUnionPolygon.Envelope; //显示选择集中对象
                        IActiveView pActiveView = (IActiveView)m_pMap;
                        // The map extent is set to the bounding box of every selected feature.
                        pActiveView.Extent = pUnionEnvelope;

    
                        pActiveView.Refresh();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // The command's Caption is included so the message names the step that failed.
                MessageBox.Show("在" + this.Caption + "过程中发生错误" + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }


    }
}
