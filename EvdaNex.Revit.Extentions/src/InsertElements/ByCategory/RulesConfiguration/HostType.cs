namespace EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration
{
    /// <summary>
    /// The host a tool works on. Names that share a value are the names the different tools use for the
    /// same host (commands, providers, filters, stack settings, packages).
    /// </summary>
    public enum HostType
    {
        Undefined = 0,
        FamilyInstance = Undefined,

        Wall = 1,
        Walls = Wall,
        AssemblyBruttoEnvelopeNoOpenings = Wall,

        WallSelected = 2,
        WallFoundation = WallSelected,
        WallType = WallSelected,
        Wall_HostedByGroup = WallSelected,
        ExternalWallsFoundations = WallSelected,

        Floor = 3,
        Floors = Floor,

        FloorSelected = 4,
        FloorFoundation = FloorSelected,
        FloorType = FloorSelected,
        Floor_HostedByGroup = FloorSelected,
        FloorsFoundations = FloorSelected,

        Roof = 5,
        Roofs = Roof,

        RoofSelected = 6,
        RoofFoundation = RoofSelected,
        RoofType = RoofSelected,
        Roof_HostedByGroup = RoofSelected,
        RoofsFoundations = RoofSelected,

        Assembly = 7,
        Part = Assembly,
        Slab = Assembly,
        PartsByCategory = Assembly,
        AssemblyBruttoEnvelopeNoOpeningsWithPart = Assembly,

        AssemblySelected = 8,
        StructuralIsolatedFoundation = AssemblySelected,
        AssemblyNettoEnvelopeSuboptimalNoOpenings = AssemblySelected,
        Slab_HostedByGroup = AssemblySelected,
        PartsExternalWalls = AssemblySelected,

        StructuralFraming = 9,
        FamilyInstanceBeam = StructuralFraming,
        Structural_Framing = StructuralFraming,

        StructuralFraming_HostedByGroup = 10,
        FamilyType = 11,
        AssemblyNettoEnvelopeNoOpenings = 12
    }
}
