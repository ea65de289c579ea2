/*
 * Drives packing of panel assemblies. It attaches a family symbol to each panel, groups the panels
 * by key, packs the groups into packages and, if configured, merges packages. It then places each
 * non-empty package as a stack of family instances, wraps each stack in a named assembly, and can
 * export the packed bins to text files. Pack is the single entry point and calls the private
 * helpers in that order. The document and its transactions are reached through the shared
 * DocumentContainer, and CreateAssembliesForStacks leaves a fresh transaction open after renaming.
 */
using System.Linq;
using Ac.Mui;
using EvdaNex.Common.Grouping;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.BuisnessLogic;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.AssemblyPlacing;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.PanelPacker.Services.Packaging.Interfaces;
using EvdaNex.Revit.Extentions.Common;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using EvdaNex.Revit.Extentions.Utilities;
using EvdaNex.Revit.UnitUtilities;
using EvdaNex.Utilities;
using EvdaNex.Utilities.Extensions;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Models.BimElement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EvdaNex.ElementUtils;

namespace EvdaNex.PanelPacker.Services.Packaging.Implementations
{
    public class PanelAssemblyPacker : IPanelAssemblyPacker
    {
        private HostType _hostType;
        /// <summary>
        /// Splits panels into groups; each group is packed separately by _packager.
        /// </summary>
        private IGrouper<string, IPanelAssembly> _grouper;
        private DocumentContainer _docH;
        /// <summary>
        /// Supplies the family symbol that placement needs for each panel; its result is stored in
        /// the panel's AdditionalData under "Symbol".
        /// </summary>
        private IValueProvider<IBimElement, FamilySymbol> _panelTypeProvider;
        private IPackager _packager;
        /// <summary>
        /// Optional; it is only used when JoinPackagesIfPosible is set, and if it is null the
        /// packages stay as packed.
        /// </summary>
        private IValueProvider<List<IPackage<Bin>>, List<IPackage<Bin>>> _packageCombiner;


        /// <summary>
        /// Read through null-conditional access in Pack, so a null Config skips joining and export,
        /// although assembly naming reads Config.Package directly.
        /// </summary>
        public PackagingConfig Config { get; set; }

        public PanelAssemblyPacker(DocumentContainer docH, HostType hostType,
            IGrouper<string, IPanelAssembly> grouper,
            PackagingConfig config,
            IValueProvider<IBimElement, FamilySymbol> panelTypeProvider,
            IPackager packager,
            IValueProvider<List<IPackage<Bin>>, List<IPackage<Bin>>> packageCombiner)
        {
            _docH = docH;
            _hostType = hostType;
            _grouper = grouper;
            Config = config;
            _packager = packager;
            _packageCombiner = packageCombiner;
            _panelTypeProvider = panelTypeProvider;
        }

        public void Pack(List<IPanelAssembly> panels)
        {
            PrepareFamilySymbolsForPanels(panels);
            
            // Every panel must have a non-null symbol, otherwise nothing is placed and only a
            // message is shown; an empty panel list passes this check.
            if (panels.All(x=>x?.AdditionalData?["Symbol"]!=null))
            {
                var groups = _grouper.Group(panels);
                if (!groups.IsNullOrEmptyIList())
                {
                    var packages = _packager.Provide(groups);

                    if (!packages.IsNullOrEmptyIList())
                    {
                        if (Config?.PackagingRules?.JoinPackagesIfPosible == true)
                        {
                            // A null combiner or a null result keeps the original packages.
                            packages = _packageCombiner?.Provide(packages) ?? packages;
                        }


                        var index = 0;
                        // The placer is chosen per package from its Function and the total package
                        // count.
                        var panelPlacerProvider = new AssemblyTypePlacerByConfigProvider(_docH, _hostType, Config);
                        var stacks = new List<List<FamilyInstance>>();
                        packages.ForEach(x =>
                        {

                            var placer = panelPlacerProvider.Provide(x.Function, packages.Count);

                            // Empty packages get no stack, but the export below still writes a
                            // file for every package, including empty ones.
                            if (x.Items.Count>0)
                            {
                                var outputFamInst = placer?.Place(x.Items)?.ToList();
                                // A null placer or a null Place result adds a null entry, which
                                // CreateAssembliesForStacks skips while still advancing the
                                // position number.
                                stacks.Add(outputFamInst);
                                index++;
                            }
                        });

                        if (!stacks.IsNullOrEmptyIList())
                        {
                            CreateAssembliesForStacks(stacks);
                        }
                      
                        if (Config?.AdditionalExportRules?.ExportToCsv == true)
                        {
                            var exportedFiles = new List<string>();
                            var parentDirectory = _docH.CurrentProjectDirectory;
                            var exportFolder = _docH.CurrentProjectFileNameWithoutExtension;
                            // The export folder is named after the project file plus a
                            // minute-level timestamp and sits in the project directory.
                            exportFolder = $"{exportFolder}_{StringUtils.GetTimeStampWithMinutes()}";
                            exportFolder = Path.Combine(parentDirectory,exportFolder);
                            // The path is passed by ref, and its value after the call is the
                            // folder used for export. On failure the method returns after the
                            // warning, and the stacks and assemblies already created stay.
                            if (!InputOutputUtilities.CreateDirectoryWithNumber(ref exportFolder))
                            {
                                ProgressUtilities.Hide(false);
                                MessageBox.Show(string.Format(Localization.GetString("messageNoPermissionsToCreate"),
                                        _docH.CurrentProjectDirectory),
                                    Localization.GetString("commandExportToCnc"), MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                                return;
                            }
                            // index restarts at 1 so that files are numbered 1 to the package
                            // count.
                            index = 1;
                            packages.ForEach(x =>
                            {
                                var filePath = ExportBinsToFile(exportFolder, x.Items, index, packages.Count);
                                // ExportBinsToFile returns an empty path on error, and this
                                // existence check keeps that path out of the list.
                                if (InputOutputUtilities.FileExists(filePath))
                                {
                                    exportedFiles.Add(filePath);
                                }

                                index++;
                            });


                            if (!exportedFiles.IsNullOrEmptyIList())
                            {
                                // The logger is initialised, filled with one line per exported
                                // path, shown and then disposed, in that order.
                                LoggerByDataTable.Init(false,false,false);
                                exportedFiles.ForEach(filePath => { LoggerByDataTable.WriteLine(filePath);});
                                LoggerByDataTable.Show("Exported files:", true);
                                LoggerByDataTable.Dispose();
                            }
                        }

                    }

                }
            }
            else
            {
                // Reached when any panel has no symbol.
                MessageBox.Show(
                    Localization.GetString("messageTypeForAssemblyPlacementNotFound", 
                        "Required generic model family 'Framing Assembly' was not found for stacked panels placement"),
                    Localization.GetString(AssemblyPanelsPacker.GetMlCodeForMessage(_hostType, "commandStart")), MessageBoxButtons.OK);
            }
        }

        private void CreateAssembliesForStacks(List<List<FamilyInstance>> stacks)
        {
            try
            {
                // Existing assemblies are gathered from the whole document before creation, since
                // assembly names must be unique document-wide.
                var allAssembliesInDoc = new FilteredElementCollector(this._docH.ActiveUiDocument.Document)
                    .OfCategory(BuiltInCategory.OST_Assemblies).ToElements();

                // The number advances for every stack, including null or failed ones, so assembly
                // names follow stack positions: with naming "Stack", the third stack is named
                // "Stack 3".
                var positionNumber = 1;
                var newInstances = new List<Tuple<string, AssemblyInstance>>();
                foreach (var stack in stacks)
                {
                    try
                    {
                        if (stack != null)
                        {
                            // The assembly category is taken from the first instance, so an empty
                            // stack throws; the inner catch reports it and moves on to the next
                            // stack.
                            var newInstance = Autodesk.Revit.DB.AssemblyInstance.Create(_docH.Doc,
                                stack.Select(x => x.Id).ToList(), stack[0].Category.Id);
                            var numberPart = Config.Package.StackNumberNaming;
                            var newName = $"{numberPart} {positionNumber}";
                            newInstances.Add(new Tuple<string, AssemblyInstance>(newName, newInstance));
                        }
                    }
                    catch (Exception e)
                    {
                        Autodesk.Revit.UI.TaskDialog.Show("Error", e.Message);
                    }

                    positionNumber++;
                }

                if (!newInstances.IsNullOrEmptyIList())
                {
                    // Assemblies are created in the current transaction, which is committed here.
                    // Renaming happens in a new transaction that this method starts and leaves
                    // open without a failure processor.
                    this._docH.CommitTransaction(commitAndStartNewTransaction: false);
                    this._docH.StartTransaction(
                        mssg: Localization.GetString(
                            AssemblyPanelsPacker.GetMlCodeForMessage(_hostType, "commandstart")),
                        failureProcessor: null,
                        docAssociatedTransaction: null);

                    foreach (var tuple in newInstances)
                    {
                        try
                        {
                            SetNameAssemblyInstance(tuple.Item2, tuple.Item1, allAssembliesInDoc);
                        }
                        catch (Exception e)
                        {
                            Autodesk.Revit.UI.TaskDialog.Show("Error", e.Message);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", e.Message);
            }
       
        }

        /// <summary>
        /// Sets a unique assembly type name. The requested name counts as taken only when an
        /// existing assembly in the collected list has that name and a different type id. Otherwise
        /// candidates are formed from the name, the localized copy caption and a counter starting
        /// at 1, and are tried until one is free.
        /// </summary>
        private void SetNameAssemblyInstance(AssemblyInstance asInst,string name, IEnumerable<Element> asInstInDoc)
        {
            var i = 1;
            var nameTemp = name;
            while (asInstInDoc.Any(x=>x.Name==nameTemp && x.GetTypeId()!= asInst.GetTypeId()))
            {
                nameTemp = $"{name} {Localization.GetString("globalCaptionCopy")} {i}";
                i++;
            }

            asInst.AssemblyTypeName = nameTemp;
        }
        
        /// <summary>
        /// Overwrites any earlier "Symbol" entry; a null result from the provider is stored as is
        /// and makes Pack show its message.
        /// </summary>
        private void PrepareFamilySymbolsForPanels(List<IPanelAssembly> panels)
        {
             
            foreach (var panel in panels)
            {
                panel.AdditionalData["Symbol"] = _panelTypeProvider.Provide(panel);
            }
        }
        
        /// <summary>
        /// Writes one text file per package, named project_Pack_index_count.txt (for example
        /// Proj_Pack_2_5.txt), replacing any existing file with that name.
        /// </summary>
        private string ExportBinsToFile(string exportDirectory, List<Bin> bins, int index,int count)
        {
            try
            {
                var filePath = Path.Combine(exportDirectory,$"{_docH.CurrentProjectFileNameWithoutExtension}_Pack_{index}_{count}.txt");
                
                using (var fs = new FileStream(filePath, FileMode.Create))
                {
                    using (var textWriter = new StreamWriter(fs))
                    {
                        foreach (var bin in bins)
                        {
                            // Bins without assigned items produce no line, so a package whose bins
                            // are all empty yields an empty file.
                            if (bin.ItemsAssigned!=null && bin.ItemsAssigned.Count>0)
                            {
                                // Sorting by Size reassigns the bin's list, so the new order stays
                                // on the bin after export.
                                bin.ItemsAssigned = bin.ItemsAssigned.OrderBy(x => x.Size).ToList();
                                var output = string.Empty;
                                foreach (var item in bin.ItemsAssigned)
                                {
                                    // Each item is written as mark,length,width,height; and the
                                    // element id is used when there is no mark. Lengths are
                                    // converted against the current project document.
                                    output += ParameterUtilsAc
                                        .GetParameter(item.Panel.E, BuiltInParameter.ALL_MODEL_MARK)
                                        .GetParameterValueAsStringNotNullable($"{item.Panel.E.Id.IntOrLong()}");

                                    output += ",";
                                    output += MyUnit.CovertFromApiWithRoundingLengthOnly(item.Panel.Length, _docH.CurrentProjectDocument)
                                        .ToString();
                                    output += ",";
                                    output += MyUnit.CovertFromApiWithRoundingLengthOnly(item.Panel.W, _docH.CurrentProjectDocument)
                                        .ToString();
                                
                                    output += ",";
                                    output += MyUnit.CovertFromApiWithRoundingLengthOnly(item.Panel.H, _docH.CurrentProjectDocument).ToString();
                                    output += ";";
                                }

                                if (!string.IsNullOrWhiteSpace(output))
                                {
                                    textWriter.WriteLine(output);

                                }
                            }

                           
                        }
                    }
                }

                return filePath;
            }
            catch (Exception e)
            {
                // Errors are shown in a dialog, and the empty return value tells Pack that no file
                // was written.
                Autodesk.Revit.UI.TaskDialog.Show("Error", e.Message);
            }

            return "";
        }
        
    }
}
