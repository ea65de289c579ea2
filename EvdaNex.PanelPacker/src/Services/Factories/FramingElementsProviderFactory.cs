/*
 * Builds an element provider over the given documents that collects structural framing and
 * columns, optionally only instances visible in the view, and runs each element through an
 * IsNonEmptyBeam filter built with StructuralMaterialType.Undefined.
 */
using EvdaNex.BimCore.Filtering.ElementFilters;
using EvdaNex.BimCore.Services.ElementProviders.ByCategories;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.Repository.Data.Factory.Interfaces;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System.Collections.Generic;
using IRIP = EvdaNex.BimCore.Services.ElementProviders.IIBimElementsProvider;


namespace EvdaNex.PanelPacker.Services.Factories
{
    public class FramingElementsProviderFactory : IFactory<IRIP, List<DocumentInfo>>
    {
        public FramingElementsProviderFactory(bool exportAllInstancesVisibleInView)
        {
            _exportAllInstancesVisibleInView = exportAllInstancesVisibleInView;

        }
        /// <summary>
        /// This flag is fixed at construction, so every provider this factory builds uses the same
        /// visibility setting.
        /// </summary>
        private readonly bool _exportAllInstancesVisibleInView;
        public IRIP Construct(List<DocumentInfo> documnetInfos)
        {
            IFilter<Element> nonEmptyFraming = new IsNonEmptyBeam(StructuralMaterialType.Undefined);

            return ByDocumentInfoProvider.Create(documnetInfos).
                AddCategory(BuiltInCategory.OST_StructuralFraming).AddCategory(BuiltInCategory.OST_Columns).
                AllVisibleInView(_exportAllInstancesVisibleInView).
                WithAdditionalElementFilter(nonEmptyFraming);
        }
    }
}
