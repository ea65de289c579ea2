/*
 * Lays out packed bins as vertical stacks of panel family instances in the Revit document,
 * starting from a point obtained from the insertion point provider. Each bin becomes a row along
 * X, and rows follow one another in Y at the same Z, each row as deep as its widest panel. The
 * point and the truck number persist between Place calls, so a later call continues where the last
 * one ended. In BySeparatePoints mode the point is cleared so that the next call prompts again.
 * Instances and their source elements receive truck, row and column parameters, and instances are
 * moved to the configured phase.
 */
using Ac.Mui;
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils;
using EvdaNex.ElementUtils.CreateElementUtils;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Implementations;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.PanelPacker.Services.Providers.InsertionPointProvider;
using EvdaNex.Utilities;
using EvdaNex.Utilities.Extensions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.AssemblyPlacing
{
    public class AssemblyTypePlacerVertical : IAssemblyTypePlacer
    {
        private DocumentContainer _docH;
        /// <summary>
        /// Start point of the current truck. It is null until the provider returns one, and it
        /// becomes null again after each call in BySeparatePoints mode.
        /// </summary>
        private XYZ _originalPoint;
        /// <summary>
        /// Running point: X walks along a row, Y steps per row and per call, and Z stays at the
        /// start point's Z.
        /// </summary>
        private XYZ _insertionPoint;
        private readonly IInsertionPointProvider _insertionPointProvider;
        private int _maxCount;

        public DocumentContainer DocH
        {
            get => _docH;
            private set => _docH = value;
        }

        private PackagingConfig _config { get; set; }

        /// <summary>
        /// Starts at 1 and rises after each Place call that obtained a point. It feeds the prompt
        /// and the FM TR Number values.
        /// </summary>
        private int _truckNumber = 1;

        private Phase _placementPhase;

        public AssemblyTypePlacerVertical(DocumentContainer docH, PackagingConfig config, IInsertionPointProvider insertionPointProvider,
            int maxCount)
        {
            _docH = docH;
            _config = config;
            _insertionPointProvider = insertionPointProvider;
            _maxCount = maxCount;
            try
            {
                // If reading the phase throws, it stays null and Place skips setting phases.
                _placementPhase = config.PackagingPlacement.GetPhase(_docH.Doc);
            }
            catch { }
        }

        public IEnumerable<FamilyInstance> Place(List<Bin> packages)
        {
            var familyInstances = new List<FamilyInstance>();
            // With no stored point and none provided, this call places nothing and returns an
            // empty list.
            SetNotExistingOriginalPointForStartStacksCreation();
            if (_originalPoint != null)
            {

                StackAlignment orientation = _config.GetStackAlignment();
                // Front makes rows advance toward +Y; every other alignment makes them advance
                // toward -Y.
                int signY = orientation == StackAlignment.Front ? -1 : 1;
                var packageHandler = new PanelBinPackageWithMaxLoad(_config);
                for (int i = 0; i < packages.Count; i++)
                {
                    Bin package = packages[i];
                    // Right runs a row toward -X and every other alignment toward +X, whereas the
                    // horizontal placer keys this on Left.
                    int signX = orientation == StackAlignment.Right ? -1 : 1;

                    // Signed half of the row's widest panel W. Each package needs at least one
                    // item, because Max throws on an empty sequence.
                    double maxWAllStack = signY * package.ItemsAssigned.Max(x => x.Panel.W) / 2;
                    // Moves Y to the row centre. Example: signY 1 and W 2 from Y 0 give a centre
                    // at -1.
                    _insertionPoint = new XYZ(_originalPoint.X, _insertionPoint.Y - maxWAllStack, _insertionPoint.Z);

                    int j = 1;
                    foreach (Item item in package.ItemsAssigned)
                    {
                        // Half the length before placing, and the other half plus ColumnSpacing
                        // after, centres each instance and leaves the gap between neighbours.
                        _insertionPoint = new XYZ(_insertionPoint.X + signX * item.Panel.Length / 2, _insertionPoint.Y, _insertionPoint.Z);
                        if (item != null)
                        {
                            if (item.Panel?.AdditionalData?["Symbol"] != null)
                            {
                                // The instance goes exactly at the running point, with no
                                // alignment offset.
                                FamilyInstance newStackPanelFamilyInstance = CreateStackPanelFamilyInstance(item);

                                SetStackPanelParameters(i, j, item, newStackPanelFamilyInstance);
                                SetPanelRealElementAssemblyInstanceParameters(i, j, item);
                                familyInstances.Add(newStackPanelFamilyInstance);
                                // Column numbers count only placed items, starting at 1.
                                j++;
                                _insertionPoint = new XYZ(_insertionPoint.X + signX * (item.Panel.Length / 2) + signX * (_config?.Spacing?.ColumnSpacing ?? 0), _insertionPoint.Y, _insertionPoint.Z);
                            }
                        }
                    }
                    double heightSecondarySpacing = packageHandler.GetHeightSecondarySpacing(packages, i);
                    // signY times maxWAllStack always equals W/2, so Y moves by the rest of the
                    // row plus the secondary spacing in the direction of travel. Continuing the
                    // example with spacing 0.5, Y reaches -2.5, and a next row of width 3 is
                    // centred at -4.
                    _insertionPoint = new XYZ(_insertionPoint.X, _insertionPoint.Y - signY * (signY * maxWAllStack + heightSecondarySpacing), _insertionPoint.Z);
                }
                // StacksSpacing separates this call's rows from those of the next call on the same
                // placer.
                _insertionPoint = new XYZ(_insertionPoint.X, _insertionPoint.Y - signY * _config.Spacing.StacksSpacing, _insertionPoint.Z);

                if (_config?.PackagingPlacement != null)
                {
                    if (_config.PackagingPlacement.PlacementMethod == PlacementType.BySeparatePoints)
                    {
                        // Clearing both points makes the next call prompt for a new point,
                        // labelled with the incremented truck number.
                        _originalPoint = null;
                        _insertionPoint = null;
                    }
                }

                _truckNumber++;
            }
            // Phases are set after a regeneration. A failure on one instance is ignored and the
            // remaining instances are still processed.
            if (_placementPhase != null && !familyInstances.IsNullOrEmptyIList())
            {
                try
                {
                    _docH.RegenerateWithRefreshActiveView();
                    foreach (FamilyInstance fI in familyInstances)
                    {
                        try
                        {
                            fI.CreatedPhaseId = _placementPhase.Id;
                        }
                        catch { }
                    }
                }
                catch { }
            }
            return familyInstances;
        }

        private void SetNotExistingOriginalPointForStartStacksCreation()
        {
            if (_originalPoint == null)
            {
                if (_insertionPointProvider != null)
                {
                    if (_config?.PackagingPlacement != null)
                    {
                        if (_config.PackagingPlacement.PlacementMethod == PlacementType.BySeparatePoints)
                        {
                            // The prompt is formatted with the current truck number and maxCount.
                            _insertionPointProvider.PromptMessage = string.Format(Localization.GetString("messagePleaseSelectPointForPackagesPlacementWithCount"), _truckNumber, _maxCount);
                        }
                    }
                }
                // A null from the provider leaves placement to the null check in Place, which skips it.
                _originalPoint = _insertionPointProvider?.Provide();
                if (_originalPoint != null)
                {
                    _insertionPoint = new XYZ(_originalPoint.X, _originalPoint.Y, _originalPoint.Z);
                }
            }
        }

        private FamilyInstance CreateStackPanelFamilyInstance(Item item)
        {
            return CreateFamilyInstanceUtils.NewFamilyInstance(_docH.Doc, _insertionPoint, item.Panel.AdditionalData["Symbol"] as FamilySymbol, StructuralType.NonStructural);
        }

        private void SetPanelRealElementAssemblyInstanceParameters(int iRowNumber, int jColumnNumber, Item item)
        {
            try
            {
                // Only assembly sources pass values on to their members. Exceptions are swallowed,
                // so a missing parameter does not stop placement.
                if (item.Panel.E is AssemblyInstance)
                {
                    var assemblyElements = AssemblyUtils.GetAllAssemblyElements(item.Panel.E as AssemblyInstance);

                    if (!assemblyElements.IsNullOrEmptyIList())
                    {
                        foreach (var ele in assemblyElements)
                        {
                            try
                            {
                                if (ele.Category != null)
                                {
                                    // Only structural framing and column members receive the
                                    // truck, row and column values.
                                    if (ele.Category.Id.IntOrLong() == (long)BuiltInCategory.OST_StructuralFraming || ele.Category.Id.IntOrLong() == (long)BuiltInCategory.OST_Columns)
                                    {
                                        ele.SetParameterValue("FM TR Type", _config.Package.Name);
                                        ele.SetParameterValue("FM TR Number", _truckNumber.ToString());
                                        ele.SetParameterValue("FM TR Row Number", (iRowNumber + 1).ToString());
                                        ele.SetParameterValue("FM TR Column Number", jColumnNumber.ToString());
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private void SetStackPanelParameters(int i, int j, Item item, FamilyInstance fI)
        {
            // The source's instance parameters are copied before the explicit values below are
            // written.
            ParameterUtilsAc.CopyAllInstanceParameters(item.Panel.E, fI, false, false, false);

            fI.SetParameterValue("Assembly Name", item.Panel.E.Name);
            // True marks a vertical stack; the horizontal placer writes false.
            fI.SetParameterValue("Assembly Vertical Position", true);
            fI.SetParameterValue("Assembly Depth", item.Panel.W);
            fI.SetParameterValue("Assembly Height", item.Panel.H);
            fI.SetParameterValue("Assembly Length", item.Panel.Length);
            fI.SetParameterValue("FM TR Type", _config.Package.Name);
            fI.SetParameterValue("FM TR Number", _truckNumber.ToString());
            fI.SetParameterValue("FM TR Row Number", (i + 1).ToString());
            fI.SetParameterValue("FM TR Column Number", j.ToString());

            // The same truck, row and column values are also written back onto the source element.
            item.Panel.E.SetParameterValue("FM TR Type", _config.Package.Name);
            item.Panel.E.SetParameterValue("FM TR Number", _truckNumber.ToString());
            item.Panel.E.SetParameterValue("FM TR Row Number", (i + 1).ToString());
            item.Panel.E.SetParameterValue("FM TR Column Number", j.ToString());
        }

    }
}
