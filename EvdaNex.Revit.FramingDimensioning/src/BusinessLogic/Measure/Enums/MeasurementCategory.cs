namespace EvdaNex.Revit.FramingDimensioning.BusinessLogic.Measure.Enums {
    /// <summary>
    /// What a measurement line measures; the default (0) is no special category.
    /// </summary>
    public enum MeasurementCategory {
        None = 0,
        /// <summary>Framing of a sloped roof.</summary>
        Sloped = 1
    }
}
