// Stand-in for the Revit API (Autodesk.Revit.DB.DefinitionFile): a shared-parameter text file (*META/*GROUP/*PARAM, tab separated), read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DefinitionFile
    {
        private DefinitionFile() { }

        public DefinitionGroups Groups { get; } = new DefinitionGroups();

        internal static DefinitionFile Read(string path)
        {
            var file = new DefinitionFile();
            var headers = new Dictionary<string, string[]>();
            var groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (var line in File.ReadAllLines(path))
            {
                if (line.Length == 0 || line[0] == '#') continue;
                var cells = line.Split('\t');
                if (cells[0].StartsWith("*")) { headers[cells[0].Substring(1)] = cells; continue; }
                if (!headers.TryGetValue(cells[0], out var head)) continue;
                string Cell(string column)
                {
                    var i = Array.IndexOf(head, column);
                    return i > 0 && i < cells.Length ? cells[i] : "";
                }
                if (cells[0] == "GROUP")
                {
                    var g = new DefinitionGroup(Cell("NAME"));
                    groupsById[Cell("ID")] = g;
                    file.Groups.Items.Add(g);
                }
                else if (cells[0] == "PARAM" && groupsById.TryGetValue(Cell("GROUP"), out var group))
                {
                    group.Definitions.Items.Add(new ExternalDefinition(Cell("NAME"), Spec(Cell("DATATYPE")), Guid.Parse(Cell("GUID"))));
                }
            }
            return file;
        }

        private static ForgeTypeId Spec(string dataType)
        {
            switch (dataType)
            {
                case "TEXT": case "URL": return SpecTypeId.String.Text;
                case "INTEGER": return SpecTypeId.Int.Integer;
                case "YESNO": return SpecTypeId.Boolean.YesNo;
                case "LENGTH": return SpecTypeId.Length;
                case "MASS": return SpecTypeId.Mass;
                case "AREA": return SpecTypeId.Area;
                case "VOLUME": return SpecTypeId.Volume;
                case "ANGLE": return SpecTypeId.Angle;
                case "MATERIAL": return SpecTypeId.Reference.Material;
                case "NUMBER": return SpecTypeId.Number;
                default: return new ForgeTypeId(dataType);
            }
        }
    }
}
