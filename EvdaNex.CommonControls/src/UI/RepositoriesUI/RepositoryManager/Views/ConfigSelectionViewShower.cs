using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using EvdaNex.Wpf.Extensions.Base;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    public class ConfigSelectionViewShower<TItem>
    {
        /// <summary>
        /// Shows the configurations of <paramref name="vm"/> in a modal dialog. Ok makes the chosen one current
        /// (vm.ApplySelection) and returns ViewModelResult.Ok; closing otherwise returns Cancel and changes nothing.
        /// </summary>
        public ViewModelResult ShowConfigSelection(IConfigurationSelectionViewModel<TItem> vm)
        {
            var view = new ConfigSelectionView { DataContext = vm };
            if (view.ShowDialog() != true)
                return ViewModelResult.Cancel;
            vm.ApplySelection();
            return ViewModelResult.Ok;
        }
    }
}
