/*
 * Builds element providers and filters for assembly instances that carry length, height and width
 * values. Construct collects the Assemblies category from the given documents, optionally only
 * visible ones, and applies the filter from CreateHostAssemblyFilter. That filter ANDs an
 * assembly-instance check with not-null checks on the length, height and width parameters. The
 * width check may be met by the depth parameter instead. For host types other than FamilyInstance,
 * the filter also requires the Framing parameter to equal Wall, Floor, Roof or Part. The four
 * parameter names are static, so changing one affects every filter built afterwards.
 */
using EvdaNex.BimCore.Filtering.ElementFilters;
using EvdaNex.BimCore.Filtering.ParameterFilters;
using EvdaNex.BimCore.Services.ElementProviders.ByCategories;
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.Common.Filtering.Implementations;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using EvdaNex.Repository.Data.Factory.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

using IRIP = EvdaNex.BimCore.Services.ElementProviders.IIBimElementsProvider;


namespace EvdaNex.PanelPacker.Services.Factories
{
    public class HostAssemblyElementsProviderFactory : IFactory<IRIP, List<EvdaNex.ElementExtentions.DocumentInfo>>
    {
        public HostAssemblyElementsProviderFactory(bool exportAllInstancesVisibleInView)
        {
            _exportAllInstancesVisibleInView = exportAllInstancesVisibleInView;
        }


        private bool _exportAllInstancesVisibleInView;
        public IRIP Construct(List<EvdaNex.ElementExtentions.DocumentInfo> documnetInfos)
        {
            // Passing FamilyInstance skips the Framing host-type check, so this provider keeps
            // assemblies of every host kind that pass the dimension checks.
            var preFilterAssembly = CreateHostAssemblyFilter(HostType.FamilyInstance);
            return ByDocumentInfoProvider.Create(documnetInfos).
                AddCategory(BuiltInCategory.OST_Assemblies).
                AllVisibleInView(_exportAllInstancesVisibleInView).
                WithAdditionalElementFilter(preFilterAssembly);
        }

        static string _lengthParamName = "Assembly Length";
        public static string LengthParamName
        {
            get { return _lengthParamName; }
            // Setting null restores the default name instead of storing null, so the name read by
            // CreateHostAssemblyFilter is never null; the other three names work the same way.
            set { _lengthParamName = (value == null ? _lengthParamName = "Assembly Length" : value); }
        }

        static string _heightParamName = "Assembly Height";
        public static string HeightParamName
        {
            get { return _heightParamName; }
            set { _heightParamName = (value == null ? _heightParamName = "Assembly Height" : value); }
        }

        static string _widthParamName = "Assembly Width";
        public static string WidthParamName
        {
            get { return _widthParamName; }
            set { _widthParamName = (value == null ? _widthParamName = "Assembly Width" : value); }
        }
        static string _depthParamName = "Assembly Depth";
        public static string DepthParamName
        {
            get { return _depthParamName; }
            set { _depthParamName = (value == null ? _depthParamName = "Assembly Depth" : value); }
        }
        /// <summary>
        /// The static parameter names are read only when this method runs, so names set later do
        /// not change filters that were already built.
        /// </summary>
        public static IMultiCompositionFilter<Element> CreateHostAssemblyFilter(HostType hostType)
        {
            var filterIsAssembly = new IsAssemblyInstance();
            IFilter<Element> containsLength = new NotNullParameterFilter(
               new ParameterByParameterNameProviderAndSharedOrNot(LengthParamName, true).SearchByNameIfNone()
           );

            IFilter<Element> containsHeight = new NotNullParameterFilter(
                new ParameterByParameterNameProviderAndSharedOrNot(HeightParamName, true).SearchByNameIfNone()
            );

            IFilter<Element> containsWidth = new NotNullParameterFilter(
               new ParameterByParameterNameProviderAndSharedOrNot(WidthParamName, true).SearchByNameIfNone()
           );

            // Despite its name, this AND composite holds every check: assembly instance, length,
            // height, width and, when added, host type. An element must pass all of them.
            ICompositionFilter<Element> containsWidthFilter = new CompositeElementAndFilter<Element>();
            // Each call replaces its filter only when the name contains "Width". With the default
            // names only the width filter becomes "width or depth", but a length or height name
            // containing "Width" would also gain the depth alternative.
            AddAlternativeDepthParameterForWidth(ref containsLength, LengthParamName);
            AddAlternativeDepthParameterForWidth(ref containsHeight, HeightParamName);
            AddAlternativeDepthParameterForWidth(ref containsWidth, WidthParamName);

            containsWidthFilter.Filters.Add(filterIsAssembly);
            containsWidthFilter.Filters.Add(containsLength);
            containsWidthFilter.Filters.Add(containsHeight);
            containsWidthFilter.Filters.Add(containsWidth);

            if (hostType != HostType.FamilyInstance)
            {
                // Wall is the fallback, so any non-FamilyInstance host type not listed below, such
                // as WallType or AssemblyNettoEnvelopeNoOpenings, is compared against Wall.
                string type = "Wall";
                switch (hostType)
                {
                    case HostType.Floor:
                    case HostType.FloorType:
                        {
                            type = "Floor";
                            break;
                        }
                    case HostType.Roof:
                    case HostType.RoofType:
                        {
                            type = "Roof";
                            break;
                        }
                    case HostType.AssemblyNettoEnvelopeSuboptimalNoOpenings:
                    case HostType.AssemblyBruttoEnvelopeNoOpeningsWithPart:
                        type = "Part";
                        break;
                }
                // This filter matches when the string value of the Framing parameter, read from
                // the instance or its type, equals the chosen word; for example, HostType.Roof
                // requires Framing to be Roof.
                var hostFilter = new ParameterValueFilter<Element, Parameter>()
                {
                    Criteria = type,
                    CriteriaValueConverterToApi = new EvdaNex.BimCore.Services.Parameters.ValueConverter.EmptyValueConverter(),
                    CriteriaComparer = new EvdaNex.Common.Filtering.Implementations.CriteriaComparers.StringComparers.IsStringEqual<Element, Parameter>(),
                    ValueProvider = new EvdaNex.BimCore.Services.Parameters.ParameterValues.String.StringByParamValueProvider(
                        new EvdaNex.BimCore.Services.Parameters.ParameterInstanceOrTypeByParameterNameProvider("Framing"))
                };

                containsWidthFilter.Filters.Add(hostFilter);
            }
            // The AND composite becomes the single member of a multi-composite filter, which is
            // the type callers receive.
            IMultiCompositionFilter<Element> finalAssemblyFilter = new EvdaNex.BimCore.Filtering.MultiCompositeElementFilter();
            finalAssemblyFilter.Filters.Add(containsWidthFilter);
            return finalAssemblyFilter;
        }
        /// <summary>
        /// Takes the filter by ref so it can swap in an OR composite of the original filter and a
        /// not-null check on DepthParamName; names without "Width" leave the filter untouched.
        /// </summary>
        private static void AddAlternativeDepthParameterForWidth(ref IFilter<Element> containsParameter, string parameterName)
        {

            if (parameterName.Contains("Width"))
            {
                var NotNulldepthCollector = new NotNullParameterFilter(
                new ParameterByParameterNameProviderAndSharedOrNot(DepthParamName, true).SearchByNameIfNone());

                ICompositionFilter<Element> containsParameterOrDepth = new CompositeElementOrFilter<Element>();
                var filters = new List<IFilter<Element>>()
                {
                    containsParameter,
                    NotNulldepthCollector
                };
                containsParameterOrDepth.Filters.AddRange(filters);

                containsParameter = containsParameterOrDepth;
            }
        }
    }
}
