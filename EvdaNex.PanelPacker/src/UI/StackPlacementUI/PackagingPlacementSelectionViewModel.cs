/*
 * Lets the user pick how packages are placed and in which phase, keeping a
 * PackagingPlacementSettings object in step with both choices. The constructor stores the settings
 * and applies the placement method. It then builds the phase list from the document and selects an
 * entry. Setting CurrentPlacementType or CurrentPhase creates the settings object if it is missing
 * and writes the choice into it. A chosen phase is stored as a new PlacementPhaseSettings copy.
 */
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Utilities;
using EvdaNex.Wpf.Extensions.Base;
using Autodesk.Revit.DB;
using Ac.Mui;
using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.UI.StackPlacementUI
{
    public class PackagingPlacementSelectionViewModel : ViewModelBase
    {
        private DocumentContainer _docH;
        private PackagingPlacementSettings _placementSettings;
        private PlacementType _currentPlacementType;
        private List<PlacementType> _availablePlacementTypes = new List<PlacementType>
                                                                    {
                                                                        PlacementType.AllBySinglePoint,
                                                                        PlacementType.BySeparatePoints
                                                                    };
        /// <summary>
        /// Initial selection, replaced when the constructor runs CollectAndSetPhaseSelection.
        /// </summary>
        private PlacementPhaseSettingsVM _currentPhase = new PlacementPhaseSettingsVM();
        private List<PlacementPhaseSettingsVM> _availablePhases = new List<PlacementPhaseSettingsVM>();

        public PackagingPlacementSettings PlacementSettings
        {
            get => _placementSettings; 
            set
            {
                _placementSettings = value;
            }
        }
        /// <summary>
        /// The getter reads from the settings object rather than the backing field, creating
        /// settings from the backing field's value when none exist. So a value set directly on
        /// PlacementSettings.PlacementMethod is what the view sees.
        /// </summary>
        public PlacementType CurrentPlacementType
        {
            get
            {
                if (_placementSettings == null)
                {
                    _placementSettings = new PackagingPlacementSettings() { PlacementMethod = _currentPlacementType };
                }

                return _placementSettings.PlacementMethod;
            }
            set
            {
                _ = SetProperty(ref _currentPlacementType, value);

                if (_placementSettings == null)
                {
                    _placementSettings = new PackagingPlacementSettings();
                }

                _placementSettings.PlacementMethod = _currentPlacementType;
            }
        }
        public List<PlacementType> AvailablePlacementTypes
        {
            get => _availablePlacementTypes;
            set => _ = SetProperty(ref _availablePlacementTypes, value);
        }
        public PlacementPhaseSettingsVM CurrentPhase
        {
            get => _currentPhase;
            set
            {
                _ = SetProperty(ref _currentPhase, value);

                if (_placementSettings == null)
                {
                    _placementSettings = new PackagingPlacementSettings();
                }

                // Each selection stores a fresh model built by ConvertToModel, or null when the
                // selection is null.
                _placementSettings.PhaseSettings = _currentPhase?.ConvertToModel();
            }
        }
        public List<PlacementPhaseSettingsVM> AvailablePhases
        {
            get => _availablePhases;
            set => _ = SetProperty(ref _availablePhases, value);
        }

        public PackagingPlacementSelectionViewModel(DocumentContainer docH, PackagingPlacementSettings packagingPlacementSettings)
        {
            _docH = docH;

            PlacementSettings = packagingPlacementSettings;
            // With no settings supplied, this falls back to AllBySinglePoint, and the setter
            // creates the settings object.
            CurrentPlacementType = packagingPlacementSettings?.PlacementMethod ?? PlacementType.AllBySinglePoint;

            CollectAndSetPhaseSelection();
        }

        /// <summary>
        /// Builds the phase list with a fixed first entry for the active view phase, followed by
        /// the document's phases. It then selects the saved phase by UId if present, otherwise the
        /// first entry. For example, a saved UId matching no phase in the document selects the
        /// active view entry. That entry's null UId then replaces the saved one through the
        /// CurrentPhase setter.
        /// </summary>
        private void CollectAndSetPhaseSelection()
        {
            var phasesList = new List<PlacementPhaseSettingsVM>()
            {
                new PlacementPhaseSettingsVM()
            };

            // Any failure while reading phases is swallowed. The list keeps the entries added so
            // far, which always include the active view entry.
            try
            {
                var phases = PhaseUtils.GetPhasesFromDocument(_docH.Doc);
                if (!phases.IsNullOrEmptyIList())
                {
                    foreach (var phase in phases)
                    {
                        phasesList.Add(new PlacementPhaseSettingsVM(phase));
                    }
                }
            }
            catch
            {
            }

            AvailablePhases = phasesList;

            if (!string.IsNullOrWhiteSpace(PlacementSettings.PhaseSettings.UId))
            {
                // Pre-existent phase

                if (AvailablePhases.Any(pvm => pvm.UId == PlacementSettings.PhaseSettings.UId))
                {
                    CurrentPhase = phasesList.Find(pvm => pvm.UId == PlacementSettings.PhaseSettings.UId);
                }
                else
                {
                    CurrentPhase = AvailablePhases.FirstOrDefault();
                }
            }
            else
            {
                // Phase information not found, defaults to active view phase
                CurrentPhase = AvailablePhases.FirstOrDefault();
            }
        }
    }

    /// <summary>
    /// Display item for one phase choice. The parameterless form stands for the active view phase,
    /// with a localized name, a null UId and the enum's default PhaseType.
    /// </summary>
    public class PlacementPhaseSettingsVM : ViewModelBase
    {
        public PlacementPhaseType PhaseType { get; set; }
        public string Name { get; set; } = Localization.GetString("labelActivePhase", "Active View Phase");
        public string UId { get; set; }

        public PlacementPhaseSettingsVM()
        {
        }

        public PlacementPhaseSettingsVM(Phase phase)
        {
            PhaseType = PlacementPhaseType.Defined;
            Name = phase.Name;
            UId = phase.UniqueId;
        }

        /// <summary>
        /// Copies the three values into a new model on each call, so later edits to this item do
        /// not reach a model already stored.
        /// </summary>
        public PlacementPhaseSettings ConvertToModel()
        {
            return new PlacementPhaseSettings()
            {
                PhaseType = PhaseType,
                UId = UId,
                Name = Name
            };
        }
    }
}
