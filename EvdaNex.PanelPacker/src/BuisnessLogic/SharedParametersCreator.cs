namespace EvdaNex.PanelPacker.BuisnessLogic
{
    using Ac.Mui.General.Logs.Tracers;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using UI = Revit.Extentions.Common.Controls;
    using EvdaNex.Utilities;
    using EvdaNex.Revit.Extentions.Utilities;
    using ElementExtentions;
    using Autodesk.Revit.DB;

    public class SharedParametersCreator
    {
        private readonly string _sharedParametersFileName = "PackerSharedParameters.txt";
        private readonly string _sharedParametersGroup = "Panels Packer Parameters";
        private DocumentContainer _docH;
        /// <summary>
        /// Never assigned, so it stays false and the parameters are always created as instance
        /// parameters.
        /// </summary>
        private bool _isTypeParameters;

        public SharedParametersCreator(DocumentContainer docH) => _docH = docH;

        /// <summary>
        /// Copies the shared parameter file into the per-user tool folder once, then binds the
        /// packer parameters to the four listed categories. Any failure, such as a missing source
        /// file, is shown, and the parameters may be absent afterwards.
        /// </summary>
        public void CreateParameters()
        {
            try
            {
                string srcFilePath = Path.Combine(LibraryUtilities.GetLibraryLocation(_docH.Doc.DisplayUnitSystem, LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation), false), _sharedParametersFileName);
                string destFilePath = Path.Combine(AppDomainUtils.ApplicationData.GetApplicationDataAndToolFolder(), _sharedParametersFileName);
                // An existing copy is never overwritten here, so edits to the user's copy survive
                // later runs.
                if (!File.Exists(destFilePath))
                {
                    File.Copy(srcFilePath, destFilePath, overwrite: true);
                }

                var catSet = new List<Category>();
                catSet.Add(_docH.Doc.Settings.Categories[BuiltInCategory.OST_Assemblies]);
                catSet.Add(_docH.Doc.Settings.Categories[BuiltInCategory.OST_StructuralFraming]);
                catSet.Add(_docH.Doc.Settings.Categories[BuiltInCategory.OST_GenericModel]);
                catSet.Add(_docH.Doc.Settings.Categories[BuiltInCategory.OST_Parts]);

                // The helper may repoint the application-wide shared parameter file; saving and
                // restoring it keeps the user's own setting, even if the helper throws.
                var currentSharedParameterFile = _docH.Doc.Application.SharedParametersFilename;
                try
                {
                    UI.Modify2MenuCommands.CalculateElevationFromHostLevelCommand.CreateSharedParameters(_docH.Doc, catSet, srcFilePath, destFilePath, GroupTypeId.IdentityData, _isTypeParameters);
                }
                finally
                {
                    _docH.Doc.Application.SharedParametersFilename = currentSharedParameterFile;
                }
            }
            catch (Exception ex)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
            }
        }
    }
}
