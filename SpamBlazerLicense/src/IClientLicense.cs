using System;

namespace SpamBlazerLicense {
   /// <summary>
   /// The licence the main dialog is showing: the full licence or the trial.
   /// </summary>
   public interface IClientLicense {
      bool LoadFile();
      bool IsTrial { get; }
      bool IsValid();
      DateTime EffectiveEndDate { get; }
   }
}
