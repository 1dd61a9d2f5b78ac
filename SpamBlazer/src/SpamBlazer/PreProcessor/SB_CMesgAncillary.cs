/*
 * Holds bookkeeping for one message: a category, a running token count and a message ID. The ID
 * comes from a static counter shared by every instance, so the first message gets 0 and IDs follow
 * creation order. The < and > operators compare messages by that ID.
 */
using System;
using SymeTia;

namespace SpamBlazer.PreProcessor
{
    public class SB_CMesgAncillary
    {
        #region Constructor

        public SB_CMesgAncillary()
        {
            m_iCategoryId = iConstUndefinedCategory;
            m_iMessageId = iConstUndefinedMessageId;
            m_iNumTotalTokens = 0;
            vSetMessageId();
        }

        #endregion

        #region General Class Member Methods

        public int iGetCategoryId()
        {
            return m_iCategoryId;
        }

        public int iGetMessageId()
        {
            return m_iMessageId;
        }

        public int iGetTotalTokens()
        {
            return m_iNumTotalTokens;
        }

        public void vAdd2TotalToken()
        {
            m_iNumTotalTokens++;
        }

        /// <summary>
        /// There is no floor, so a reduction larger than the current count leaves it negative.
        /// </summary>
        public void vReduceTotalToken(int iReduction)
        {
            m_iNumTotalTokens -= iReduction;
        }

        public void vSetCategoryId(int iCategoryId)
        {
            m_iCategoryId = iCategoryId;
        }

        /// <summary>
        /// Calling this again on an existing message gives it a new ID above every one issued so
        /// far.
        /// </summary>
        public void vSetMessageId()
        {
            m_iMessageId = ++sm_iMesgIdGenerator;
        }

        #endregion

        #region Class Overloaded Operators

        /// <summary>
        /// Only message IDs are compared; category and token count play no part.
        /// </summary>
        public static Boolean operator <(SB_CMesgAncillary left, SB_CMesgAncillary right)
        {
            return left.m_iMessageId < right.m_iMessageId;
        }

        public static Boolean operator >(SB_CMesgAncillary left, SB_CMesgAncillary right)
        {
            return left.m_iMessageId > right.m_iMessageId;
        }
        #endregion

        #region Class Attributes

        private const int iConstUndefinedCategory = -1;
        private const int iConstUndefinedMessageId = -1;

        static private int sm_iMesgIdGenerator = iConstUndefinedMessageId;

        private int m_iCategoryId;
        private int m_iMessageId;
        private int m_iNumTotalTokens;

        #endregion
    }
}
