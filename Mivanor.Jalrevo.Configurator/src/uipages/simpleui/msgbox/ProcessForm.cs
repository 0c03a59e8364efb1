using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui.msgbox
{
    /// <summary>
    /// The progress box for a job that cannot be cancelled: the cancellable box running a job
    /// without arguments, with its Cancel button hidden.
    /// </summary>
    public class ProcessForm : CancellableProcessForm
    {
        public ProcessForm(SimpleHandler hnl)
            : base(delegate (ref bool cancel, ref Label txt) { hnl(); })
        {
            Controls["button10"].Visible = false;
        }
    }
}
