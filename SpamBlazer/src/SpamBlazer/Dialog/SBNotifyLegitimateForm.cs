namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Asks before sending legitimate mails, as the virus notice does. The check box is bound to
    /// NotifyLegitimateEmail on the general options.
    /// </summary>
    public class SBNotifyLegitimateForm : SBNotifyVirusForm
    {
        public SBNotifyLegitimateForm()
        {
            vSetNotification("Legitimate", "NotifyLegitimateEmail");
        }
    }
}
