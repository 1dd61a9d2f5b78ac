// STAND-IN for the 2007 licence-file library (SKCLNET) that the 2007 licence screens call. The
// product's licence file password and keys are placeholders, so no licence file can be opened or
// verified: the licence reads as an expired demo, and every trigger code, activation and
// registration check is refused with an error the screens show. Nothing passes the licence check.
namespace SKCLNET
{
    public enum SKGETVARNUM { SK_LFCURRENTLICENSEID, SKGETVARNUM_LICENSEID }
    public enum SKGETVARCHAR { SK_LFCURRENTLICENSEPW, SKGETVARCHAR_PASSWORD }

    public class LFile
    {
        public delegate void __Delegate_Trigger(int event_num, int event_data);
        public delegate void __Delegate_StatusChanged(bool bStartUp);
        public delegate void __Delegate_Error();

        public event __Delegate_Trigger Trigger;
        public event __Delegate_StatusChanged StatusChanged;
        public event __Delegate_Error Error;

        public LFile()
        {
            ExpireMode = "E";
            LastErrorString = "";
        }

        public bool EZTrial { get; set; }
        public int LFOpenFlags { get; set; }
        public bool UseEZTrigger { get; set; }
        public string LFPassword { get; set; }
        public string LFName { get; set; }
        public string ExpireMode { get; set; }
        public int LastErrorNumber { get; private set; }
        public string LastErrorString { get; private set; }

        /// <summary>No licence file can be verified, so the licence is an expired demo with nothing left.</summary>
        public bool IsExpired { get { return true; } }
        public bool IsDemo { get { return true; } }
        public bool IsClockTurnedBack { get { return false; } }
        public int DaysLeft { get { return 0; } }
        public long ExecutionsAllowed { get { return 0; } }
        public long SerialNum { get { return 0; } }

        public int GetVarNum(SKGETVARNUM variable)
        {
            return 0;
        }

        public string GetVarChar(SKGETVARCHAR variable)
        {
            return "";
        }

        /// <summary>Counters cannot be written to a licence file that cannot be opened.</summary>
        public void CPAdd(int counter, int value)
        {
            Refuse();
        }

        /// <summary>No browser is started: the address is only reported.</summary>
        public void GotoURL(int flags, int reserved, string url)
        {
            LastErrorNumber = 0;
            LastErrorString = "Visit " + url;
        }

        /// <summary>A trigger code is never accepted; 1 would mean accepted.</summary>
        public int ShowEZTriggerDlg(int flags, ref int licenseID)
        {
            Refuse();
            return 0;
        }

        /// <summary>Online activation is refused: no licence server can sign a licence for placeholder keys.</summary>
        public bool ActivateInstallation(int licenseID, string password)
        {
            Refuse();
            return false;
        }

        void Refuse()
        {
            LastErrorNumber = 9300;
            LastErrorString = "Refused: this build holds only placeholder licence keys, so no licence can be verified or activated.";
        }
    }
}
