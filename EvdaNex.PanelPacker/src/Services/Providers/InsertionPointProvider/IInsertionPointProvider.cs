/*
 * Provides XYZ points and carries a settable PromptMessage string alongside.
 */
namespace EvdaNex.PanelPacker.Services.Providers.InsertionPointProvider
{
    using EvdaNex.Common.ValueProviders.Interfaces;
    using Autodesk.Revit.DB;

    public interface IInsertionPointProvider : IProvider<XYZ>
    {
        string PromptMessage { get; set; }
    }
}
