// Stand-in for the Revit API (Autodesk.Revit.ApplicationServices.Application): the session; shared-parameter file setting.
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>Stand-in set-up: a session (Document makes one when none is given).</summary>
        public Application() { }

        public string SharedParametersFilename { get; set; } = "";
        public Creation.Application Create { get; } = new Creation.Application();

        /// <summary>The file SharedParametersFilename names, read; null when it is unset or missing.</summary>
        public DefinitionFile OpenSharedParameterFile() =>
            string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename) ? null : DefinitionFile.Read(SharedParametersFilename);
    }
}
