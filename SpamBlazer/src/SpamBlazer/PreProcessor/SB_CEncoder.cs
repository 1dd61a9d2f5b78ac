using System;
using System.Collections.Generic;

namespace SpamBlazer.PreProcessor
{
    /// <summary>
    /// Maps token strings to integer codes and caches each one, so one instance always returns the
    /// same code for the same string.
    /// </summary>
    public class SB_CEncoder
    {
        #region Constructor
        public SB_CEncoder()
        {
            m_mapCodeTable = new SortedDictionary<string,int> (); 
        }
        #endregion

        
        #region Public Member Methods

        // GenerateCode assumes that each code is different
        public int iGenerateCode(String rstring)
        {
            int dwCode = -1;

            if (m_mapCodeTable.ContainsKey(rstring))
            {
                dwCode = m_mapCodeTable[rstring];
            }
            else
            {
                // Each new string takes the next number, so no two strings share a code; later
                // lookups return the cached value.
                dwCode = ++sm_iTokenIdGenerator;
                m_mapCodeTable[rstring] = dwCode;
            }

            return dwCode;
        }

        #endregion

        #region Class Attributes

        SortedDictionary<String, int> m_mapCodeTable;
        static private int sm_iTokenIdGenerator = -1;

        #endregion
    }
}
