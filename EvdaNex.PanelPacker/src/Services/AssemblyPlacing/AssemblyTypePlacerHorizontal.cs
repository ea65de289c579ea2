/*
 * Lays out packed bins as horizontal stacks of panel family instances in the Revit document,
 * starting from a point obtained from the insertion point provider. Each bin becomes a row along
 * X, and rows rise along Z. Each Place call fills a band in Y as deep as the tallest panel, then
 * moves the insertion point on in -Y for the next call. The point and the truck number persist
 * between calls unless BySeparatePoints mode clears the point so that the next call prompts again.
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
  
    public class AssemblyTypePlacerHorizontal : IAssemblyTypePlacer
    {
        private DocumentContainer _docH;
        /// <summary>
        /// Start point of the current truck. It is null until the provider returns one, and it
        /// becomes null again after each Place call in BySeparatePoints mode.
        /// </summary>
        private XYZ _originalPoint;
        /// <summary>
        /// Running placement point: X walks along a row, Z rises once per row, and Y steps once per
        /// Place call.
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
        public Phase _placementPhase { get; set; }

        /// <summary>
        /// Starts at 1 and goes up by one after each Place call that obtained a point. It feeds the
        /// prompt text and the FM TR Number values.
        /// </summary>
        private int _truckNumber = 1;
        public AssemblyTypePlacerHorizontal(DocumentContainer docH, PackagingConfig config, IInsertionPointProvider insertionPointProvider,
            int maxCount)
        {
            _docH = docH;
            _config = config;
            _insertionPointProvider = insertionPointProvider;
            _maxCount = maxCount;
            try
            {
                // If the phase can't be read, it stays null and Place skips setting phases.
                _placementPhase = config.PackagingPlacement.GetPhase(_docH.Doc);
            }
            catch { }
        }

        public IEnumerable<FamilyInstance> Place(List<Bin> packages)
        {
            var familyInstances = new List<FamilyInstance>();
            // Reuses the stored point if there is one; otherwise the provider is asked, and a null
            // answer makes this call place nothing and return an empty list.
            SetNotExistingOriginalPointForStartStacksCreation();
            if (_originalPoint != null)
            {

                double maxH = 0;
                double heightResult = 0;
                StackAlignment orientation = _config.GetStackAlignment();
                int signX = orientation == StackAlignment.Left ? 1 : -1;
                // Left runs rows toward +X and every other alignment toward -X. Front gives signY
                // -1, which pushes shorter panels toward the band's lower-Y edge.
                int signY = orientation == StackAlignment.Front ? -1 : 1;
                var packageHandler = new PanelBinPackageWithMaxLoad(_config);

                // Each package needs at least one assigned item, because Max over an empty
                // sequence throws.
                maxH = SetMaxHeightForAllPackagesItemsAssignedPanels(packages, maxH);

                // Moves Y to the middle of a band maxH deep. Example: origin Y 0 and maxH 4 put
                // the band centre at Y -2, so the band spans -4 to 0.
                _insertionPoint = new XYZ(_originalPoint.X, _insertionPoint.Y - 0.5 * maxH, _insertionPoint.Z);

                if (orientation == StackAlignment.Front || orientation == StackAlignment.Back)
                {
                    // Only Front or Back alignment passes maxH on; with any other alignment the
                    // offset is 0 and every panel is centred in the band.
                    heightResult = maxH;
                }
                for (int i = 0; i < packages.Count; i++)
                {
                    Bin package = packages[i];

                    var maxHFirstItem = package.ItemsAssigned.Max(x => x.Panel.H);

                    // Each row restarts at the origin X.
                    _insertionPoint = new XYZ(_originalPoint.X, _insertionPoint.Y, _insertionPoint.Z);
                    double maxWAllStack = package.ItemsAssigned.Max(x => x.Panel.W);
                    int j = 1;
                    foreach (Item item in package.ItemsAssigned)
                    {
                        // Advancing by half the length before placing, and by the other half plus
                        // ColumnSpacing after, puts each instance at its centre. Example: lengths
                        // 10 and 6 with spacing 1, starting from X 0 with signX 1, give centres 5
                        // and 14.
                        _insertionPoint = new XYZ(_insertionPoint.X + signX * item.Panel.Length / 2, _insertionPoint.Y, _insertionPoint.Z);
                        if (item != null)
                        {
                            if (item.Panel?.AdditionalData?["Symbol"] != null)
                            {
                                FamilyInstance newStackPanelFamilyInstance = CreateStackPanelFamilyInstance(heightResult, signY, item);

                                SetStackPanelParameters(i, j, item, newStackPanelFamilyInstance);
                                SetPanelRealElementAssemblyInstanceParameters(i, j, item);
                                familyInstances.Add(newStackPanelFamilyInstance);
                                // Column numbers count only the items actually placed, starting at
                                // 1.
                                j++;
                                _insertionPoint = new XYZ(_insertionPoint.X + signX * (item.Panel.Length / 2) + signX * (_config?.Spacing?.ColumnSpacing ?? 0), _insertionPoint.Y, _insertionPoint.Z);
                            }
                        }
                    }
                    double heightSecondarySpacing = packageHandler.GetHeightSecondarySpacing(packages, i);
                    // The next row sits higher in Z by this row's widest panel plus the secondary
                    // spacing that PanelBinPackageWithMaxLoad returns for row i.
                    _insertionPoint = new XYZ(_insertionPoint.X, _insertionPoint.Y, _insertionPoint.Z + (maxWAllStack + (heightSecondarySpacing)));
                }
                // Moves Y past the band's far half plus StacksSpacing and returns Z to the origin,
                // so the next call's band follows in -Y. In the example above, Y ends at -4 minus
                // StacksSpacing.
                _insertionPoint = new XYZ(_insertionPoint.X, _insertionPoint.Y - 0.5 * maxH - _config.Spacing.StacksSpacing, _originalPoint.Z);

                if (_config?.PackagingPlacement != null)
                {
                    if (_config.PackagingPlacement.PlacementMethod == PlacementType.BySeparatePoints)
                    {
                        // Clearing both points makes the next call prompt for a fresh point.
                        _originalPoint = null;
                        _insertionPoint = null;
                    }
                }

                _truckNumber++;
            }
            // Phases are set only after a regeneration. If one instance fails, the failure is
            // ignored and the remaining instances are still processed.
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
                            // In BySeparatePoints mode the prompt is formatted with the current
                            // truck number and maxCount.
                            _insertionPointProvider.PromptMessage = string.Format(Localization.GetString("messagePleaseSelectPointForPackagesPlacementWithCount"), _truckNumber, _maxCount);
                        }
                    }
                }
                _originalPoint = _insertionPointProvider?.Provide();
                // A null point leaves placement to the null check in Place, which then skips it.
                if (_originalPoint != null)
                {
                    _insertionPoint = new XYZ(_originalPoint.X, _originalPoint.Y, _originalPoint.Z);
                }
            }
        }

        private FamilyInstance CreateStackPanelFamilyInstance(double maxHAllStack, int signY, Item item)
        {
            // Offset used for Front or Back alignment. Example: with maxH 4, panel H 2 and band
            // centre Y -2, the result is 1. Front puts the centre at -3, so the panel spans -4 to
            // -2; Back puts it at -1, so the panel spans -2 to 0.
            double result = maxHAllStack == 0 ? 0 : (maxHAllStack - item.Panel.H) / 2;
            var newStackPanelPoint = new XYZ(_insertionPoint.X, _insertionPoint.Y + (signY * result), _insertionPoint.Z);
            return CreateFamilyInstanceUtils.NewFamilyInstance(_docH.Doc, newStackPanelPoint, item.Panel.AdditionalData["Symbol"] as FamilySymbol, StructuralType.NonStructural);
        }

        private void SetPanelRealElementAssemblyInstanceParameters(int iRowNumber, int jColumnNumber, Item item)
        {
            try
            {
                // Only assembly sources pass values on to their members. Exceptions here and per
                // member are swallowed, so a missing parameter does not stop placement.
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
                                    // truck, row and column values, the same values the stack
                                    // instance gets.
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

            // The source's instance parameters are copied first, and the explicit values below are
            // written after them.
            ParameterUtilsAc.CopyAllInstanceParameters(item.Panel.E, fI, false, false, true);



            fI.SetParameterValue("Assembly Name", item.Panel.E.Name);
            // False marks a horizontal stack; the vertical placer writes true.
            fI.SetParameterValue("Assembly Vertical Position", false);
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

        private static double SetMaxHeightForAllPackagesItemsAssignedPanels(List<Bin> packages, double maxH)
        {
            for (int i = 0; i < packages.Count; i++)
            {
                // Example: packages whose tallest panels are 3 and 5 give maxH 5.
                var heightPackage = packages[i].ItemsAssigned.Max(x => x.Panel.H);
                if (heightPackage > maxH)
                {
                    maxH = heightPackage;
                }
            }

            return maxH;
        }
    }
}
