// Stand-in for the Revit API (Autodesk.Revit.ApplicationServices.Application): the session; shared-parameter file setting.
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>Each Document makes its own.</summary>
        internal Application() { }

        public string SharedParametersFilename { get; set; } = "";

        /// <summary>The file SharedParametersFilename names, read; null when it is unset or missing.</summary>
        public DefinitionFile OpenSharedParameterFile() =>
            string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename) ? null : DefinitionFile.Read(SharedParametersFilename);
    }
}
