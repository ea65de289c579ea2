/*
 * Edits the spacing, maximum load and maximum height of a PackageSecondaryRowSpacing for the
 * secondary spacing view. Each setter notifies through SetProperty and then writes the value into
 * PackageSecondarySpacingSettings. The settings object therefore mirrors what the view model
 * holds.
 */
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Wpf.Extensions.Base;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.UI.StackDimmensionsUI
{
    public class PackageSecondarySpacingViewModel : ViewModelBase
    {
        private Document _doc;

        private PackageSecondaryRowSpacing _packageSecondarySpacingSettings;

        private double _secondaryRowSpacing;
        private double _secondaryRowSpacingMaxLoad;
        private double _secondaryRowSpacingMaxHeight;


        // Properties
        public Document Doc { get => _doc; set => SetProperty(ref _doc, value); }
        /// <summary>
        /// Created on first read when nothing was supplied, so the setters below never write into a
        /// null object.
        /// </summary>
        public PackageSecondaryRowSpacing PackageSecondarySpacingSettings
        {
            get
            {
                if (_packageSecondarySpacingSettings == null)
                {
                    _packageSecondarySpacingSettings = new PackageSecondaryRowSpacing();
                }
                return _packageSecondarySpacingSettings;
            }
            set => _packageSecondarySpacingSettings = value;
        }

        public double SecondaryRowSpacing
        {
            get => _secondaryRowSpacing;
            set
            {
                SetProperty(ref _secondaryRowSpacing, value);
                PackageSecondarySpacingSettings.Spacing = value;
            }
        }
        public double SecondaryRowSpacingMaxLoad
        {
            get => _secondaryRowSpacingMaxLoad;
            set
            {
                SetProperty(ref _secondaryRowSpacingMaxLoad, value);
                PackageSecondarySpacingSettings.SpacingMaxLoad = value;
            }
        }
        public double SecondaryRowSpacingMaxHeight
        {
            get => _secondaryRowSpacingMaxHeight;
            set
            {
                SetProperty(ref _secondaryRowSpacingMaxHeight, value);
                PackageSecondarySpacingSettings.SpacingMaxHeight = value;
            }
        }


        /// <summary>
        /// The settings are stored before the three setters run, so the values flow back into that
        /// same instance. With null settings, a new PackageSecondaryRowSpacing is created and all
        /// three values become 0.
        /// </summary>
        public PackageSecondarySpacingViewModel(Document doc, PackageSecondaryRowSpacing packageSecondarySpacingSettings)
        {
            Doc = doc;
            PackageSecondarySpacingSettings = packageSecondarySpacingSettings;

            SecondaryRowSpacing = packageSecondarySpacingSettings?.Spacing ?? 0;
            SecondaryRowSpacingMaxLoad = packageSecondarySpacingSettings?.SpacingMaxLoad ?? 0;
            SecondaryRowSpacingMaxHeight = packageSecondarySpacingSettings?.SpacingMaxHeight ?? 0;
        }
    }
}
