/*
 * Implements ProcessStatusControl with only a cancel flag; status lines, messages and percentages
 * are discarded.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.util;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    public class SimpleProcessStatus : ProcessStatusControl
    {
        public bool Cancelled;

        public void appendStatusReport(string line)
        {
        }

        /// <summary>
        /// Returns a reference to Cancelled, so a caller that sets it through the reference changes
        /// what isCancel reports.
        /// </summary>
        public ref bool getCancelObject()
        {
            return ref Cancelled;
        }

        public bool isCancel()
        {
            return Cancelled;
        }

        public void setMessage(string msg)
        {
        }

        public void setPercentage(double pert)
        {
        }
    }
}
