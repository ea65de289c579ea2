using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Ac.AppApi.v3_0_2.Controllers.Interfaces;

/// <summary>A ribbon command that can be started with the Revit application.</summary>
public interface ISmartRevitAppWithResult
{
    UIApplication UiApp { get; set; }

    Result Start(UIApplication uiApp);

    /// <summary>Whether the command's button is enabled for this application state and selection.</summary>
    bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
}
