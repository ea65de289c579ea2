using Autodesk.Revit.DB;
using EvdaNex.ElementUtils;
using EvdaNex.PanelPacker.Dto;

namespace EvdaNex.PanelPacker.Persistance
{
    /// <summary>
    /// Holds how packages are placed and which Revit phase they are placed in.
    /// </summary>
    public class PackagingPlacementSettings
    {

        public PlacementType PlacementMethod { get; set; }
   
        private PlacementPhaseSettings _phaseSettings=new PlacementPhaseSettings();
        /// <summary>
        /// The getter never returns null, because a null assigned by XML is replaced with defaults
        /// on read.
        /// </summary>
        public PlacementPhaseSettings PhaseSettings { get 
            {
                if (_phaseSettings == null)
                    _phaseSettings = new PlacementPhaseSettings();
                return _phaseSettings;
            } 
            set => _phaseSettings= value; }

        /// <summary>
        /// Current uses the document's current phase. Any other type looks up the phase by UId
        /// first and then by Name. It returns null if nothing matches or if the lookup throws.
        /// </summary>
        public Phase GetPhase(Document doc)
        {
            Phase retVal = null;
            try 
            { 
                switch (PhaseSettings.PhaseType)
                {
                    case PlacementPhaseType.Current:
                        {
                            retVal = PhaseUtils.GetCurrentPhase(doc);
                        }
                        break;
                    default:
                        {
                            retVal = PhaseUtils.GetPhaseByUIdFromDoc(PhaseSettings.UId, doc);
                            if (retVal == null)
                            {
                                retVal = PhaseUtils.GetPhaseByNameFromDoc(PhaseSettings.Name, doc);
                            }
                            break;
                        }
                }
            }
            catch 
            { 
            }
            return retVal;
        }
    }
}
