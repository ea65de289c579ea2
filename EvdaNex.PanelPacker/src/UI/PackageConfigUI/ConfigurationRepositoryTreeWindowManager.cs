/*
 * Connects the configuration tree window to a repository of PackagingConfig objects and keeps the
 * two in step through a private Prism event aggregator. The constructor builds the repository,
 * binds the window's configuration combo box to the repository's entries and current entry, and
 * points the save, save-as, delete and rename controls at the repository's commands. When the
 * repository's current config changes, a fresh ConfigurationTreeWindowVM is built from it and
 * bound to the window. When a save, save-as or rename is invoked, the window's current view model
 * is asked to collect the edited config and publish it back on the same aggregator.
 */
using System;
using System.Windows;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Commands;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.CommonControls.Services;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using EvdaNex.CommonControls.UI.TreeConfiguration;
using Prism.Events;

namespace EvdaNex.PanelPacker.UI.PackageConfigUI
{
    public class ConfigurationRepositoryTreeWindowManager :
        CommonControls.UI.TreeConfiguration.Configuration.ConfigManagerBase,
        Repository.Configuration.IConfigManagerVM<ConfigurationTreeWindowVM>
    {
        private DocumentContainer _docH;
        /// <summary>
        /// Created per manager, so only the repository and the view models built here, which are
        /// handed this instance, exchange these events.
        /// </summary>
        private IEventAggregator _eventAggregator;
        private RepositoryManager<PackagingConfig> _repository;


        public ConfigurationRepositoryTreeWindowManager(TreeConfigMainWindow form, DocumentContainer docH)
            :base(docH.Doc, form)
        {
            try
            {
                this._docH = docH;
                this._eventAggregator = new EventAggregator();
                // Subscribed before the repository is built and initialised, so a change event
                // raised during Init already reaches BindActiveConfig.
                this._eventAggregator.GetEvent<RepositoryChangedEvent<PackagingConfig>>().Subscribe(BindActiveConfig);
                
                PathToConfigs = ConfigurePathsController.Create().GetActiveLocation();
                _repository = cPackingConfig.ConstructRepositoryManager(_eventAggregator, true, _docH.Doc);
                _repository.Init();
                // Read after Init; if the repository has no current config, this line throws and
                // the constructor fails.
                this.DefaultConfigName = _repository.CurrentConfig.Item.ConfigurationName;

                this.CbConfigs = this.Window.cbConfigsA;
                // Entries are repository items that wrap a config, so the template shows each
                // entry's Item.ConfigurationName in a TextBlock.
                this.CbConfigs.ItemTemplate = new DataTemplate()
                {
                    VisualTree = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock))
                };
                this.CbConfigs.ItemTemplate.VisualTree.SetBinding(System.Windows.Controls.TextBlock.TextProperty,
                    new System.Windows.Data.Binding("Item.ConfigurationName"));
                this.CbConfigs.DataContext = this._repository;
                // TwoWay, so picking an entry in the combo box writes the repository's
                // CurrentConfig, and a current config set in code moves the selection.
                this.CbConfigs.SetBinding(System.Windows.Controls.ListBox.SelectedItemProperty,
                    new System.Windows.Data.Binding("CurrentConfig")
                    {
                        Mode=System.Windows.Data.BindingMode.TwoWay,                        
                    });
                this.CbConfigs.SetBinding(System.Windows.Controls.ListBox.ItemsSourceProperty,
                    new System.Windows.Data.Binding("AvailableConfigurations"));

                //save button
                this.Window.btSaveA.Command = _repository.SaveCommand;
                // Each command receives the control that invoked it as its parameter.
                this.Window.btSaveA.CommandParameter = this.Window.btSaveA;

                //save as button
                this.Window.TreeConfigSaveAsMenuItem.Command = _repository.SaveAsCommand;
                this.Window.TreeConfigSaveAsMenuItem.CommandParameter = this.Window.TreeConfigSaveAsMenuItem;

                //delete button
                this.Window.TreeConfigDeleteMenuItem.Command = _repository.DeleteCommand;
                this.Window.TreeConfigDeleteMenuItem.CommandParameter = this.Window.TreeConfigDeleteMenuItem;

                //rename button
                this.Window.TreeConfigRenameMenuItem.Command = _repository.RenameCommand;
                this.Window.TreeConfigRenameMenuItem.CommandParameter = this.Window.TreeConfigRenameMenuItem;

                // Each handler hands the request to the window's current view model, which
                // collects the edited config and publishes it as the matching repository event.
                this._eventAggregator.GetEvent<RepositorySaveInvokedEvent>().Subscribe(SaveConfig);
                this._eventAggregator.GetEvent<RepositorySaveAsInvokedEvent>().Subscribe(SaveAsConfig);
                this._eventAggregator.GetEvent<RepositoryRenameInvokedEvent>().Subscribe(RenameConfig);

            }
            catch (Exception)
            {
                // ShowForm shows the error and opens no half-bound window.
                throw;
            }
        }

        public PackagingConfig GetCurentConfig()
        {
            try
            {
                // Any failure here, such as a null CurrentConfig, yields a new default
                // PackagingConfig instead of an exception.
                return this._repository.CurrentConfig.Item;
            }
            catch
            {
            }
            return new PackagingConfig();
        }

        /// <summary>
        /// Ignores the event payload and rebuilds the view model from the repository's current
        /// config; errors are swallowed.
        /// </summary>
        private void BindActiveConfig(PackagingConfig obj)
        {
            try
            {
                this.Window.BindCurrentConfig(this.GetCurentConfigVM());
            }
            catch
            {

            }
        }
        public ConfigurationTreeWindowVM GetCurentConfigVM()
        {
            // Each call creates a new view model over the current config and gives it this
            // manager's aggregator, the same one handed to the repository.
            return new ConfigurationTreeWindowVM(_eventAggregator, this._docH, GetCurentConfig());
        }

        /// <summary>
        /// Returns false, after showing the error, when the save throws.
        /// </summary>
        public bool SaveAndSetDefaultConfig()
        {
            try
            {
                this._repository.SaveAndSetCurrentRepWithEvent();
            }
            catch (Exception ex)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the window's Nodes is not a ConfigurationTreeWindowVM; exceptions are
        /// swallowed here, but CollectCurrentConfiguration has already shown its error dialog
        /// before rethrowing.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                (this.Window.Nodes as ConfigurationTreeWindowVM)?.SaveConfig();

            }
            catch (Exception)
            {
            }
        }

        private void SaveAsConfig()
        {
            try
            {
                (this.Window.Nodes as ConfigurationTreeWindowVM)?.SaveAsConfig();
            }
            catch (Exception)
            {
            }
        }

        private void RenameConfig()
        {
            try
            {
                (this.Window.Nodes as ConfigurationTreeWindowVM)?.RenameConfig();
            }
            catch (Exception)
            {
            }
        }
    }
}
