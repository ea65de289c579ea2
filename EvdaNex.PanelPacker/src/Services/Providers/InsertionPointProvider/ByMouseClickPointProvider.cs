/*
 * Asks the user to click a point in the active UI document, with object snaps turned off and a
 * prompt looked up by localization key, and returns that point as the package insertion point.
 */
using Ac.Mui;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace EvdaNex.PanelPacker.Services.Providers.InsertionPointProvider;

public class ByMouseClickPointProvider :IInsertionPointProvider,IProvider<XYZ>
{
    private readonly DocumentContainer _docH;
    public string PromptMessage { get; set; } = Localization.GetString("messagePleaseSelectPointForPackagesPlacement", "Please select point for packages placement");

    public ByMouseClickPointProvider(DocumentContainer docH)
    {
        _docH = docH;
    }

    public XYZ Provide()
    {
        // Pressing Escape makes PickPoint throw Revit's OperationCanceledException, which reaches
        // the caller.
        return _docH.ActiveUiDocument.Selection.PickPoint(ObjectSnapTypes.None, PromptMessage);
    }
}
