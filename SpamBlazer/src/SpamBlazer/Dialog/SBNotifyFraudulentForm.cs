namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Asks before sending fraudulent mails, as the virus notice does. The check box is bound to
    /// NotifyFraudulentEmail on the general options.
    /// </summary>
    public class SBNotifyFraudulentForm : SBNotifyVirusForm
    {
        public SBNotifyFraudulentForm()
        {
            vSetNotification("Fraudulent", "NotifyFraudulentEmail");
        }
    }
}
