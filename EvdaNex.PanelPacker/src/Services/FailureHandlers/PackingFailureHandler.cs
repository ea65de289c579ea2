/*
 * Handles Revit failures raised during a packing transaction. Warnings are deleted so they do not
 * block the commit. A message that has already had three or more resolution types attempted aborts
 * the transaction with a rollback. A cut-join failure is resolved, and the transaction is then
 * rolled back. The failing element ids are exposed in a public list so the caller can read them
 * after the transaction.
 */
using Autodesk.Revit.DB;
using Ac.Mui;
using EvdaNex.Revit.Extentions.Utilities;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.FailureHandlers
{
    public class PackingFailureHandler : IFailuresPreprocessor
    {
        /// <summary>
        /// Reassigned, not appended, for each non-warning message reached, so it holds the ids of
        /// the last such message; it stays empty when only warnings occur or when the loop aborts
        /// first.
        /// </summary>
        public List<ElementId> elementsId = new List<ElementId>();
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            var fma = failuresAccessor.GetFailureMessages();
            
            foreach (FailureMessageAccessor failureMessageAccessor in fma)
            {
                // This check runs before the severity check, so even a warning that has been
                // retried three or more times ends the loop with a rollback.
                if (failuresAccessor.GetAttemptedResolutionTypes(failureMessageAccessor).Count >= 3)
                {

                    TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                    return FailureProcessingResult.ProceedWithRollBack;
                }

                if (failureMessageAccessor.GetSeverity() == FailureSeverity.Warning)
                {
                    failuresAccessor.DeleteWarning(failureMessageAccessor);
                    continue;
                }

                var failId = failureMessageAccessor.GetFailureDefinitionId();
                elementsId = failureMessageAccessor.GetFailingElementIds().ToList();
                // The loop stops at the first cut-join failure, so later messages in the list are
                // not examined.
                if (failId == BuiltInFailures.CutFailures.CannotCutJoinedElement)
                {
                    failuresAccessor.ResolveFailure(failureMessageAccessor);
                    return FailureProcessingResult.ProceedWithRollBack;
                }
            }

            return FailureProcessingResult.Continue;
        }
    }
}
