using EvdaNex.Common.UI;
using EvdaNex.CommonControls.Services;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Shows the folder of the configurations that ConfigurePathsController keeps and stores the one chosen with OK.
    /// </summary>
    public class ConfigurePathsShower
    {
        private string _helpUrl;

        /// <summary>F1 in the dialog opens <paramref name="url"/>.</summary>
        public ConfigurePathsShower SetHelpUrl(string url)
        {
            _helpUrl = url;
            return this;
        }

        /// <summary>True when the user confirmed a folder with OK.</summary>
        public bool? ShowDialog()
        {
            var controller = ConfigurePathsController.Create();
            var view = new ConfigurePathsView { Folder = controller.GetActiveLocation() };
            if (!string.IsNullOrEmpty(_helpUrl))
                WindowHelpCommand.SetWindowHelpCommand(view, _helpUrl);
            var result = view.ShowDialog();
            if (result == true)
                controller.SetActiveLocation(view.Folder);
            return result;
        }
    }
}
