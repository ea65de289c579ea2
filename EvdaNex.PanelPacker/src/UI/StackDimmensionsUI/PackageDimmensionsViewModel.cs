/*
 * Edits a PackageType's name, stack naming and size for the package dimensions view. Each property
 * setter raises change notification through SetProperty. It then copies the value into Package or
 * Package.PackageSize, so the model object is updated as the user edits. The constructor assigns
 * the model first, then feeds the model's own values back through the setters.
 */
using Autodesk.Revit.DB;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Wpf.Extensions.Base;
using Ac.Mui;

namespace EvdaNex.PanelPacker.UI.StackDimmensionsUI
{
    public class PackageDimmensionsViewModel : ViewModelBase
    {
        private Document _doc;
        private PackageType _package;
        private string _name;
        private string _stackNumberNaming;
        private double _length;
        private double _width;
        private double _height;
        private double _maxLoad;

        public Document Doc { get => _doc; set => SetProperty(ref _doc, value); }
        /// <summary>
        /// When no package has been set, the getter creates one with an empty PackageDimmensions so
        /// the setters below have somewhere to write. The setter stores the value without raising
        /// notification.
        /// </summary>
        public PackageType Package
        {
            get
            {
                if (_package == null)
                {
                    _package = new PackageType();
                    _package.PackageSize = new PackageDimmensions();
                }

                return _package;
            }
            set => _package = value;
        }

        // Extra settings
        public string Name
        {
            get => _name;
            set
            {
                SetProperty(ref _name, value);
                Package.Name = value;
            }
        }
        public string StackNumberNaming
        {
            get => _stackNumberNaming;
            set
            {
                SetProperty(ref _stackNumberNaming, value);
                Package.StackNumberNaming = value;
            }
        }

        // Package size
        public double Length
        {
            get => _length;
            set
            {
                SetProperty(ref _length, value);
                Package.PackageSize.Length = value;
            }
        }
        public double Width
        {
            get => _width;
            set
            {
                SetProperty(ref _width, value);
                Package.PackageSize.Width = value;
            }
        }
        public double Height
        {
            get => _height;
            set
            {
                SetProperty(ref _height, value);
                Package.PackageSize.Height = value;
            }
        }
        public double MaxLoad
        {
            get => _maxLoad;
            set
            {
                SetProperty(ref _maxLoad, value);
                Package.PackageSize.MaxLoad = value;
            }
        }

        /// <summary>
        /// Order matters: Package is assigned before the property setters, so their write-backs
        /// land in the supplied object rather than in a lazily created one. With a null package,
        /// all values go into a new PackageType. Name stays null, StackNumberNaming takes the
        /// localized default, and all four sizes become 0.
        /// </summary>
        public PackageDimmensionsViewModel(Document doc, PackageType package)
        {
            Doc = doc;
            Package = package;

            Name = package?.Name;
            StackNumberNaming = package?.StackNumberNaming ?? Localization.GetString("labelStackNr", "Stack Nr.");

            Length = package?.PackageSize?.Length ?? 0;
            Width = package?.PackageSize?.Width ?? 0;
            Height = package?.PackageSize?.Height ?? 0;
            MaxLoad = package?.PackageSize?.MaxLoad ?? 0;
        }
    }
}
