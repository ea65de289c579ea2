/*
 * Turns a list of packed bins into Revit family instances, one row per bin along X, with rows
 * stacked downward in Y from a point fetched once from the insertion-point provider. Construct is
 * a lazy iterator, so nothing is created in the document until the caller enumerates it, and each
 * instance is added as it is yielded. The cursor in _insertionPoint persists between calls, so a
 * later call continues below the rows placed by an earlier one.
 */
using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils;
using EvdaNex.ElementUtils.CreateElementUtils;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.Repository.Data.Factory.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.AssemblyPlacing
{
    /// <summary>
    /// Same layout as <see cref="AssemblyTypePlacerSteppedRows"/>, except each row's Y is the midline
    /// of its widest panel, so panels of different widths share one centre line.
    /// </summary>
    public class AssemblyTypePlacerCentredRows(
        DocumentContainer docH,
        PackagingConfig config,
        IProvider<XYZ> insertionPointProvider
    ) : IFactory<IEnumerable<FamilyInstance>, List<Bin>>
    {
        private DocumentContainer _docH = docH;
        /// <summary>
        /// Set on the first Construct call that gets a non-null point from the provider, and every
        /// row restarts its X from here.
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
            // A null provider or a null result leaves this unset, so the call yields nothing and
            // the next call asks the provider again.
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

                    // The row's centre line sits half the widest panel below the cursor, so a
                    // cursor at Y 0 with a widest W of 4 gives a centre line at Y -2.
                    var halfMaxWidth = currentPackage.ItemsAssigned.Max(x => x.Panel.W) / 2;

                    // Each row starts back at the origin's X.
                    _insertionPoint = new XYZ(
                        _originalPoint.X,
                        _insertionPoint.Y - halfMaxWidth,
                        _insertionPoint.Z
                    );

                    foreach (var item in currentPackage.ItemsAssigned)
                    {
                        // Moves to the panel's midpoint, so a panel of Length 10 starting at X 0
                        // is placed at X 5.
                        _insertionPoint = new XYZ(
                            _insertionPoint.X + item.Panel.Length / 2,
                            _insertionPoint.Y,
                            _insertionPoint.Z
                        );

                        // Only panels that carry a Symbol entry in AdditionalData are placed.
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

                            // Tags the new instance with the name of the source element it was
                            // made from.
                            element.SetParameterValue("Assembly Name", item.Panel.E.Name);

                            // Steps past the panel's second half plus ColumnSpacing (0 when
                            // unset), so with Length 10 and a spacing of 2 the next panel starts
                            // at X 12.
                            _insertionPoint = new XYZ(
                                _insertionPoint.X + item.Panel.Length / 2 + (_config?.Spacing?.ColumnSpacing ?? 0),
                                _insertionPoint.Y,
                                _insertionPoint.Z
                            );
                            // If the caller stops enumerating here, the remaining panels and bins
                            // are never placed and the cursor stays mid-row.
                            yield return element;
                        }
                    }

                    // Drops from the centre line by the other half-width plus RowSpacing, so a
                    // centre of -2, a half-width of 2 and a spacing of 1 put the next row's top at
                    // Y -5.
                    _insertionPoint = new XYZ(
                        _insertionPoint.X,
                        _insertionPoint.Y - (halfMaxWidth + (_config?.Spacing?.RowSpacing ?? 0)),
                        _insertionPoint.Z
                    );
                }

                // After the last bin the cursor drops 3 more units, which leaves a gap before the
                // rows of the next Construct call.
                _insertionPoint = new XYZ(
                    _insertionPoint.X,
                    _insertionPoint.Y - 3,
                    _insertionPoint.Z
                );

                // Reached only when the caller enumerates to the end.
                _truckNumber += 1;
            }
        }
    }
}
