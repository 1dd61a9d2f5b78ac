namespace SpamBlazer.Dialog
{
    /// <summary>
    /// Asks before sending spam mails, as the virus notice does. The check box is bound to
    /// NotifySpamEmail on the general options.
    /// </summary>
    public class SBNotifySpamForm : SBNotifyVirusForm
    {
        public SBNotifySpamForm()
        {
            vSetNotification("Spam", "NotifySpamEmail");
        }
    }
}
