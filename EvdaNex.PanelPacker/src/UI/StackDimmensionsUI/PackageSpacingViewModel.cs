/*
 * Edits the outer and inner spacings of a PackageSpacing for the package spacing view. Front and
 * back are shown as a single value written to both sides of the model, and so are left and right.
 * Column, row and stack spacing map one to one. Each setter notifies through SetProperty before
 * writing to PackageSpacingSettings.
 */
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Wpf.Extensions.Base;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.UI.StackDimmensionsUI
{
    public class PackageSpacingViewModel : ViewModelBase
    {
        private Document _doc;

        private PackageSpacing _packageSpacingSettings;

        private double _frontBackSpacing;
        private double _sidesSpacing;
        private double _columnSpacing;
        private double _rowSpacing;
        private double _stacksSpacing;


        // Properties
        public Document Doc { get => _doc; set => SetProperty(ref _doc, value); }
        /// <summary>
        /// Lazily creates an empty PackageSpacing when none was supplied, so the setters always
        /// have a target.
        /// </summary>
        public PackageSpacing PackageSpacingSettings
        {
            get
            {
                if (_packageSpacingSettings == null)
                {
                    _packageSpacingSettings = new PackageSpacing();
                }
                return _packageSpacingSettings;
            }
            set => _packageSpacingSettings = value;
        }

        /// <summary>
        /// One value drives both FrontSpacing and BackSpacing, so after any set they are equal. For
        /// example, setting 5 makes both 5.
        /// </summary>
        public double FrontBackSpacing
        {
            get => _frontBackSpacing;
            set
            {
                SetProperty(ref _frontBackSpacing, value);
                PackageSpacingSettings.FrontSpacing = value;
                PackageSpacingSettings.BackSpacing = value;
            }
        }
        /// <summary>
        /// Same pairing as FrontBackSpacing, applied to LeftSidesSpacing and RightSideSpacing.
        /// </summary>
        public double SidesSpacing
        {
            get => _sidesSpacing;
            set
            {
                SetProperty(ref _sidesSpacing, value);
                PackageSpacingSettings.LeftSidesSpacing = value;
                PackageSpacingSettings.RightSideSpacing = value;
            }
        }
        public double ColumnSpacing
        {
            get => _columnSpacing;
            set
            {
                SetProperty(ref _columnSpacing, value);
                PackageSpacingSettings.ColumnSpacing = value;
            }
        }
        public double RowSpacing
        {
            get => _rowSpacing;
            set
            {
                SetProperty(ref _rowSpacing, value);
                PackageSpacingSettings.RowSpacing = value;
            }
        }
        public double StacksSpacing
        {
            get => _stacksSpacing;
            set
            {
                SetProperty(ref _stacksSpacing, value);
                PackageSpacingSettings.StacksSpacing = value;
            }
        }


        /// <summary>
        /// Storing the settings first makes the setters write back into the supplied instance. A
        /// null argument yields a new PackageSpacing with every spacing set to 0.
        /// </summary>
        public PackageSpacingViewModel(Document doc, PackageSpacing packageSpacingSettings)
        {
            Doc = doc;
            PackageSpacingSettings = packageSpacingSettings;

            // Secondary spacings
            FrontBackSpacing = packageSpacingSettings?.FrontSpacing ?? 0;
            FrontBackSpacing = packageSpacingSettings?.BackSpacing ?? 0;
            SidesSpacing = packageSpacingSettings?.LeftSidesSpacing ?? 0;
            SidesSpacing = packageSpacingSettings?.RightSideSpacing ?? 0;
            ColumnSpacing = packageSpacingSettings?.ColumnSpacing ?? 0;
            RowSpacing = packageSpacingSettings?.RowSpacing ?? 0;
            StacksSpacing = packageSpacingSettings?.StacksSpacing ?? 0;
        }
    }
}
