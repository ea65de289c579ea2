// Stand-in for the licence service (EvdaNex.Licensing.LicencingValidation): it always refuses; nothing can unlock it.
using System;

namespace EvdaNex.Licensing
{
    public static class LicencingValidation
    {
        /// <summary>Never runs start, whatever check says: writes one line saying so to standard error.</summary>
        public static void StartIfValid(Action start, Func<bool> check)
        {
            Console.Error.WriteLine("EvdaNex.Licensing stand-in: no valid licence; the command was not started.");
        }
    }
}
