/*
 * Builds the toolbar for one explorer window and keeps it tied to that window. The constructor
 * stores the explorer, the shared toolbar list and the add-in, and subscribes to the explorer's
 * Activate and Close events. It builds the controls at once only when bAttach is true. vAttach
 * adds a temporary top bar holding four buttons, a main popup and a registration popup, and makes
 * every button through pAddButton, which sets the caption, gives an icon only for a positive face
 * id and hooks the Click handler. Once all controls exist, the toolbar is marked attached and the
 * licence state enables or disables the menu items.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using SpamBlazerLicense.PreProcessor;

namespace SpamBlazer.UI
{
    public partial class SB_CToolBar
    {
        private ThisAddIn m_pthisApplication;

        /// <summary>
        /// One toolbar per explorer. The explorer's Activate and Close events keep it attached and
        /// take it out of the add-in's list when the explorer closes.
        /// </summary>
        public SB_CToolBar(Explorer pexpWindow, List<SB_CToolBar> plistParent, bool bAttach, ThisAddIn pthisApplication)
        {
            m_pexpWindow = pexpWindow;
            m_plistParent = plistParent;
            m_pthisApplication = pthisApplication;
            // Stays false until vAttach has built every control, so a toolbar created with bAttach
            // false starts out unattached.
            m_bAttached = false;

            // Subscribed whether or not bAttach is true, so an unattached toolbar still receives
            // its explorer's Activate and Close events.
            m_pexpWindow.Activate += new ExplorerEvents_10_ActivateEventHandler(vExplorerActivateHandler);
            m_pexpWindow.Close += new ExplorerEvents_10_CloseEventHandler(vExplorerCloseHandler);

            if (bAttach)
                vAttach();
        }

        /// <summary>
        /// Builds the toolbar: its buttons, the main popup with every menu item and the
        /// registration popup, each control wired to its handler, enabled as the licence state allows.
        /// </summary>
        private void vAttach()
        {
            // The third argument, false, asks for a toolbar rather than a menu bar. The fourth,
            // true, makes the bar temporary, so Office deletes it when the host closes instead of
            // keeping it between sessions.
            m_pbarToolBar = m_pexpWindow.CommandBars.Add(DEFAULT_COMMANDBAR_NAME, MsoBarPosition.msoBarTop, false, true);
            // Office creates a new bar hidden until Visible is set.
            m_pbarToolBar.Visible = true;
            CommandBarControls pcontrols = m_pbarToolBar.Controls;

            // Spam and Legitimate run the same handlers as the Reject Sender and Accept Sender
            // menu items, and Options runs the same one as Options..., so changing one of those
            // handlers changes both controls.
            m_pbtnCtlOptions = pAddButton(pcontrols, "Options", iConstOptionsFaceId, OnSpamBlazerOptionsClick);
            m_pbtnCtlSpam = pAddButton(pcontrols, "Spam", iConstSpamFaceId, OnSpamBlazerRejectEmailClick);
            m_pbtnCtlLegitimate = pAddButton(pcontrols, "Legitimate", iConstLegitimateFaceId, OnSpamBlazerAcceptEmailClick);
            m_pbtnCtlDummy = pAddButton(pcontrols, "SpamBlazer", iConstSpamBlazerFaceId, OnSpamBlazerClick);

            // Popups are made directly because pAddButton only makes buttons. The cast holds
            // because msoControlPopup yields a CommandBarPopup, and true again makes the control
            // temporary.
            m_ppopupCtlSpamBlazer = (CommandBarPopup)pcontrols.Add(MsoControlType.msoControlPopup, Type.Missing, Type.Missing, Type.Missing, true);
            m_ppopupCtlSpamBlazer.Caption = "SpamBlazer";
            CommandBarControls pmenu = m_ppopupCtlSpamBlazer.Controls;
            // Items appear in the popup in the order they are added here, because Add with no
            // Before argument appends.
            m_pmenuOptions = pAddButton(pmenu, "Options...", 0, OnSpamBlazerOptionsClick);
            m_pmenuAcceptEmail = pAddButton(pmenu, "Accept Sender", 0, OnSpamBlazerAcceptEmailClick);
            m_pmenuAcceptDomain = pAddButton(pmenu, "Accept Domain", 0, OnSpamBlazerAcceptDomainClick);
            m_pmenuAcceptNotifyEmail = pAddButton(pmenu, "Accept and Notify", 0, OnSpamBlazerAcceptNotifyEmailClick);
            m_pmenuRejectEmail = pAddButton(pmenu, "Reject Sender", 0, OnSpamBlazerRejectEmailClick);
            m_pmenuRejectDomain = pAddButton(pmenu, "Reject Domain", 0, OnSpamBlazerRejectDomainClick);
            m_pmenuRejectNotifyEmail = pAddButton(pmenu, "Reject and Notify", 0, OnSpamBlazerRejectNotifyEmailClick);
            m_pmenuEvaluateFolder = pAddButton(pmenu, "Evaluate Folder...", 0, OnSpamBlazerEvaluateFolderClick);
            m_pmenuExecuteTraining = pAddButton(pmenu, "Execute Training...", 0, OnSpamBlazerExecuteTrainingClick);
            m_pmenuExamineHelp = pAddButton(pmenu, "Help", 0, OnSpamBlazerExamineHelpClick);
            m_pmenuExamineLogReport = pAddButton(pmenu, "Log Report", 0, OnSpamBlazerExamineLogReportClick);
            m_pmenuExamineStatistics = pAddButton(pmenu, "Statistics", 0, OnSpamBlazerExamineStatisticsClick);
            m_pmenuNotifySpamEmail = pAddButton(pmenu, "Notify Spam", 0, OnSpamBlazerNotifySpamEmailClick);
            m_pmenuNotifyLegitimateEmail = pAddButton(pmenu, "Notify Legitimate", 0, OnSpamBlazerNotifyLegitimateEmailClick);
            m_pmenuNotifyVirusEmail = pAddButton(pmenu, "Notify Virus", 0, OnSpamBlazerNotifyVirusEmailClick);
            m_pmenuNotifyFraudulentEmail = pAddButton(pmenu, "Notify Fraudulent", 0, OnSpamBlazerNotifyFraudulentEmailClick);
            m_pmenuRetrieveUpdates = pAddButton(pmenu, "Retrieve Updates", 0, OnSpamBlazerRetrieveUpdatesClick);
            m_pmenuAbout = pAddButton(pmenu, "About SpamBlazer", 0, OnSpamBlazerAboutClick);

            m_ppopupCtlRegistration = (CommandBarPopup)pcontrols.Add(MsoControlType.msoControlPopup, Type.Missing, Type.Missing, Type.Missing, true);
            m_ppopupCtlRegistration.Caption = "Registration";
            CommandBarControls pregistration = m_ppopupCtlRegistration.Controls;
            m_pmenuRegistration = pAddButton(pregistration, "Register", 0, OnSpamBlazerRegistrationClick);
            m_pmenuUpdateRegistration = pAddButton(pregistration, "Update Registration", 0, OnSpamBlazerUpdateRegistrationClick);
            m_pmenuCheckRegistration = pAddButton(pregistration, "Check Registration", 0, OnSpamBlazerCheckRegistrationClick);
            m_pmenuDeActivation = pAddButton(pregistration, "Manage License...", 0, OnSpamBlazerManageLicenseClick);

            // Marked attached before the menu state is applied; any licence state other than
            // emvl_EnableMenuItems disables the items.
            m_bAttached = true;
            if (SB_CLicenseUtility.GetManageValidLicense == SB_EManageValidLicense.emvl_EnableMenuItems)
                vEnableMenuItems();
            else
                vDisableMenuItems();
        }

        /// <summary>
        /// Appends a temporary button to pcontrols. A face id of 0 or less leaves FaceId and Style
        /// as Office sets them, which is how the menu items get text only.
        /// </summary>
        private CommandBarButton pAddButton(CommandBarControls pcontrols, string stringCaption, int iFaceId,
                                            _CommandBarButtonEvents_ClickEventHandler phandler)
        {
            CommandBarButton pbutton = (CommandBarButton)pcontrols.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            pbutton.Caption = stringCaption;
            if (iFaceId > 0)
            {
                pbutton.FaceId = iFaceId;
                pbutton.Style = MsoButtonStyle.msoButtonIconAndCaption;
            }
            pbutton.Click += phandler;
            return pbutton;
        }
    }
}
