/*
 * Turns packed bins into Revit family instances, laying each bin's panels in a row along X and
 * stepping each new row down in Y by the widest panel of the row before it. The origin is fetched
 * once from the provider, and the cursor persists, so repeated Construct calls keep stacking
 * lower. Construct is a lazy iterator, so instances appear in the document only as the caller
 * enumerates it.
 */
using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils.CreateElementUtils;
using EvdaNex.ElementUtils;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.Repository.Data.Factory.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.AssemblyPlacing
{
    /// <summary>
    /// Every panel in a row is placed at the row's starting Y, so panels of different widths line
    /// up on that Y rather than on a shared centre line.
    /// </summary>
    public class AssemblyTypePlacerSteppedRows(
        DocumentContainer docH,
        PackagingConfig config,
        IProvider<XYZ> insertionPointProvider
    ) : IFactory<IEnumerable<FamilyInstance>, List<Bin>>
    {
        private DocumentContainer _docH = docH;
        /// <summary>
        /// Set on the first Construct call that gets a non-null point from the provider, and used
        /// as the X where each row starts.
        /// </summary>
        private XYZ _originalPoint;
        /// <summary>
        /// Running placement cursor, whose Y carries over between rows and between Construct calls.
        /// </summary>
        private XYZ _insertionPoint;
        private readonly IProvider<XYZ> _insertionPointProvider = insertionPointProvider;
        private int _truckNumber = 0;

        private PackagingConfig _config { get; set; } = config;

        public IEnumerable<FamilyInstance> Construct(List<Bin> packages)
        {
            // A null provider or a null result leaves this unset, so nothing is placed and the
            // next call asks the provider again.
            if (_originalPoint == null)
            {
                _originalPoint = _insertionPointProvider?.Provide();
                if (_originalPoint != null)
                {
                    _insertionPoint = new XYZ(
                        _originalPoint.X,
                        _originalPoint.Y,
                        _originalPoint.Z
                    );
                }
            }

            if (_originalPoint != null)
            {
                for (int i = 0; i < packages.Count; i++)
                {
                    var currentPackage = packages[i];

                    // Resets X to the origin while keeping Y where the previous row left it.
                    _insertionPoint = new XYZ(
                        _originalPoint.X,
                        _insertionPoint.Y,
                        _insertionPoint.Z
                    );

                    // The widest panel sets how far the next row drops.
                    var maxWidth = currentPackage.ItemsAssigned.Max(x => x.Panel.W);

                    foreach (var item in currentPackage.ItemsAssigned)
                    {
                        // Moves to the panel's midpoint, so a panel of Length 10 starting at X 0
                        // is placed at X 5.
                        _insertionPoint = new XYZ(
                            _insertionPoint.X + item.Panel.Length / 2,
                            _insertionPoint.Y,
                            _insertionPoint.Z
                        );

                        // Panels without a Symbol entry in AdditionalData are skipped.
                        if (item?.Panel?.AdditionalData?["Symbol"] != null)
                        {
                            var element = _docH.Doc.NewFamilyInstance(
                            _insertionPoint,
                            item.Panel.AdditionalData["Symbol"]as FamilySymbol,
                            Autodesk.Revit.DB.Structure.StructuralType.NonStructural);

                            item.Panel.E.CopyAllInstanceParameters(
                                element,
                                false,
                                false,
                                false);

                            // Tags the new instance with the name of the source element.
                            element.SetParameterValue("Assembly Name", item.Panel.E.Name);

                            // Steps past the second half plus ColumnSpacing (0 when unset), so
                            // with Length 10 and a spacing of 2 the next panel starts at X 12.
                            _insertionPoint = new XYZ(
                                _insertionPoint.X + item.Panel.Length / 2 + (_config?.Spacing?.ColumnSpacing ?? 0),
                                _insertionPoint.Y,
                                _insertionPoint.Z
                            );
                            yield return element;
                        }
                    }

                    // A widest W of 4 and a RowSpacing of 1 start the next row 5 units lower.
                    _insertionPoint = new XYZ(
                        _insertionPoint.X,
                        _insertionPoint.Y - (maxWidth + (_config?.Spacing?.RowSpacing ?? 0)),
                        _insertionPoint.Z
                    );
                }

                // Adds 3 more units below the last row before the next Construct call continues.
                _insertionPoint = new XYZ(
                    _insertionPoint.X,
                    _insertionPoint.Y - 3,
                    _insertionPoint.Z
                );

                // Reached only if the caller enumerates the whole sequence.
                _truckNumber += 1;
            }
        }
    }
}
