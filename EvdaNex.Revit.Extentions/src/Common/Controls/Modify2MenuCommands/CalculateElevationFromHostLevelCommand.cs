using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public class CalculateElevationFromHostLevelCommand
    {
        /// <summary>
        /// Copies the shared parameter file to <paramref name="destSharedParamFile"/> unless it exists, makes
        /// that file the application's shared parameter file and binds every parameter in it to the
        /// categories, as type or instance parameters, in <paramref name="group"/>. Needs an open transaction.
        /// </summary>
        public static void CreateSharedParameters(Document doc, List<Category> categories, string srcSharedParamFile,
            string destSharedParamFile, ForgeTypeId group, bool isTypeParameters)
        {
            if (!File.Exists(destSharedParamFile))
            {
                File.Copy(srcSharedParamFile, destSharedParamFile);
            }

            doc.Application.SharedParametersFilename = destSharedParamFile;
            var definitionFile = doc.Application.OpenSharedParameterFile();

            var categorySet = new CategorySet();
            categories.ForEach(c => categorySet.Insert(c));
            Binding binding = isTypeParameters ? new TypeBinding(categorySet) : new InstanceBinding(categorySet);

            foreach (DefinitionGroup definitionGroup in definitionFile.Groups)
            {
                foreach (Definition definition in definitionGroup.Definitions)
                {
                    // An already bound parameter is rebound to these categories.
                    if (!doc.ParameterBindings.Insert(definition, binding, group))
                    {
                        doc.ParameterBindings.ReInsert(definition, binding, group);
                    }
                }
            }
        }
    }
}
