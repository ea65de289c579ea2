/*
 * Holds the data for one dimension measurement: the line to measure along, the element references
 * it measures, the direction, the category and an alignment tag. The constructor gives each new
 * instance an empty reference array, an empty duplicate-reference dictionary and a zero direction,
 * so callers can add references before setting anything else. MoveTo relocates the measurement
 * line, and IsSlopedStrFraming tests the category.
 */
using EvdaNex.Geometry.Extensions;
using EvdaNex.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace EvdaNex.Revit.FramingDimensioning.BusinessLogic.Measure
{
    public class MeasurementBase
    {
        #region Properties
        /// <summary>
        /// 表示這條線實際沿哪個方向量測的
        /// 對於坡屋頂來說，挑擑構件與T1構件所量測的線不一樣
        /// </summary>
        public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }

        /// <summary>
        /// 表示在斜屋頂構件情況下
        /// 它的垂直方向量測線與實際的量線不一樣
        /// 這個屬性指向它的實際量測線，方便繪製對齊的垂直線
        /// </summary>
        public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }

        /// <summary>
        /// 表示這條標註線需要壓在另一條標註線上
        /// 為兩條線有打斷距離，需要壓在一起量測的情況
        /// 需要適時的翻轉方向
        /// </summary>
        public bool FlipDimension { get; set; }

        /// <summary>
        /// 量測線
        /// </summary>
        public virtual Line MeasureLine { get; set; }

        /// <summary>
        /// 量測線所關聯到的構件元素
        /// </summary>
        public virtual ReferenceArray References { get; set; }

        /// <summary>
        /// 是否與現有尺寸標註線不同？不同以後才會被建
        /// 如果沒有關聯到任何構件，就不會被建
        /// </summary>
        public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }

        /// <summary>
        /// 量測方向
        /// </summary>
        public virtual XYZ Direction { get; set; }

        /// <summary>
        /// 決定量測的對象
        /// </summary>
        public MeasurementCategory MeasurementCategoryType { get; set; }
        /// <summary>
        /// 紀錄需要與哪一條線對齊的標籤
        /// </summary>
        public string Tag { get; set; }
        #endregion Properties

        #region Constructor
        public MeasurementBase()
        {
            Initialize();
        }
        #endregion Constructor

        #region Methode
        private void Initialize()
        {
            // Created here so that References and DuplicateReferences are never null on a fresh
            // instance, even before any reference is added.
            References = new ReferenceArray();
            DuplicateReferences = new Dictionary<string, Reference>();
            // Direction starts as the zero vector and stays that way until a caller assigns a real
            // measurement direction.
            Direction = XYZ.Zero;
        }
        /// <summary>
        /// 移動到指定點
        /// </summary>
        /// <param name="point"></param>
        public virtual void MoveTo(XYZ point)
        {
            // MeasureLine must already be assigned before this is called; the line returned by the
            // MoveTo extension replaces the stored one.
            MeasureLine = MeasureLine.MoveTo(point);
        }

        /// <summary>
        /// 檢查是否為斜屋頂構件
        /// </summary>
        /// <returns>如果是斜屋頂構件回傳 true，否則回傳 false</returns>
        public bool IsSlopedStrFraming()
        {
            // This is true only when the category is Sloped; any other category returns false.
            return MeasurementCategoryType == MeasurementCategory.Sloped;
        }
        #endregion Methode
    }
}
