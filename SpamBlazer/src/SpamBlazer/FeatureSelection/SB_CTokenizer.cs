using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using SpamBlazer.PreProcessor;
using SymeTia;

namespace SpamBlazer.FeatureSelection
{
    /// <summary>
    /// Builds the symbol table of the training messages (each token coded by SB_CEncoder and
    /// counted per message and category), ranks the tokens by information gain and writes the
    /// trained vectors and the feature file that SB_CTester loads. In test mode the table holds one
    /// message, which vVectoriseTester turns into the tester's test instance.
    /// </summary>
    public class SB_CTokenizer
    {
        public SB_CTokenizer(int iNumCategories)
        {
            m_iNumCategories = iNumCategories;
            m_psbcEncoder = new SB_CEncoder();
            m_mapSymbolTable = new SortedDictionary<int, SB_CTokenHoldAll>();
            m_listMessages = new List<SB_CMesgAncillary>();
        }

        /// <summary>
        /// Adds one message of the given category (1 legitimate, 0 spam): every token of 3 to 15
        /// characters is counted for this message.
        /// </summary>
        public void vBuildSymbolTable(ref string rstringBody, int iCategory)
        {
            SB_CMesgAncillary pmessage = new SB_CMesgAncillary();
            pmessage.vSetCategoryId(iCategory);
            m_listMessages.Add(pmessage);

            foreach (Match mtoken in sm_regexToken.Matches(rstringBody))
            {
                string stringToken = mtoken.Value;
                if (stringToken.Length < iConstMinAcceptableLength || stringToken.Length > iConstMaxAcceptableLength)
                    continue;

                int iCode = m_psbcEncoder.iGenerateCode(stringToken);
                SB_CTokenHoldAll ptoken;
                if (!m_mapSymbolTable.TryGetValue(iCode, out ptoken))
                {
                    ptoken = new SB_CTokenHoldAll(m_iNumCategories, iCode, stringToken);
                    m_mapSymbolTable[iCode] = ptoken;
                }
                ptoken.vAdd2TotalCounter();
                ptoken.vAdd2CategoryCounter(pmessage.iGetMessageId(), iCategory);
            }
        }

        /// <summary>
        /// Drops the tokens seen fewer than 4 times, then gives each remaining token its
        /// information gain: the entropy of the categories less their entropy once it is known
        /// whether a message holds the token.
        /// </summary>
        public void vCalInfoGain()
        {
            List<int> listRare = new List<int>();
            foreach (SB_CTokenHoldAll ptoken in m_mapSymbolTable.Values)
            {
                if (ptoken.iGetTotalCounter() < iConstTokenDiscardThreshold)
                    listRare.Add(ptoken.CodeKey);
            }
            foreach (int iCode in listRare)
                m_mapSymbolTable.Remove(iCode);

            int iNumMessages = m_listMessages.Count;
            int[] piMessagesPerCategory = new int[m_iNumCategories];
            foreach (SB_CMesgAncillary pmessage in m_listMessages)
                piMessagesPerCategory[pmessage.iGetCategoryId()]++;
            double dbCategoryEntropy = dbEntropy(piMessagesPerCategory, iNumMessages);

            foreach (SB_CTokenHoldAll ptoken in m_mapSymbolTable.Values)
            {
                int iWith = ptoken.iCalInfoGainTotalCategory();
                int iWithout = iNumMessages - iWith;
                int[] piWith = new int[m_iNumCategories];
                int[] piWithout = new int[m_iNumCategories];
                for (int c = 0; c < m_iNumCategories; c++)
                {
                    piWith[c] = ptoken.iGetInfoGainWhichCategory(c);
                    piWithout[c] = piMessagesPerCategory[c] - piWith[c];
                }
                ptoken.InfoGain = dbCategoryEntropy
                    - (double)iWith / iNumMessages * dbEntropy(piWith, iWith)
                    - (double)iWithout / iNumMessages * dbEntropy(piWithout, iWithout);
            }
        }

        /// <summary>
        /// Takes the tokens of highest information gain as features and writes one vector per
        /// message (count of each feature, then the category) to the Current trained file, and the
        /// features to the Current feature file. The Current pair that was there becomes Previous.
        /// </summary>
        public void vVectorize()
        {
            List<SB_CTokenHoldAll> listFeatures = new List<SB_CTokenHoldAll>();
            foreach (SB_CTokenHoldAll ptoken in m_mapSymbolTable.Values)
            {
                if (ptoken.InfoGain > 0.0)
                    listFeatures.Add(ptoken);
            }
            listFeatures.Sort((left, right) => right.InfoGain.CompareTo(left.InfoGain));
            if (listFeatures.Count > iConstMaxFeatures)
                listFeatures.RemoveRange(iConstMaxFeatures, listFeatures.Count - iConstMaxFeatures);

            string stringTrainedFile = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringCurrentTrainedFile);
            string stringFeatureFile = SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringCurrentFeatureFile);
            File.Copy(stringTrainedFile, SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringPreviousTrainedFile), true);
            File.Copy(stringFeatureFile, SB_CUtility.stringGetUserFileFullPath(SB_CUtility.m_stringPreviousFeatureFile), true);

            // Layout read by SB_CTester.vLoadTrainedFile: feature count, category count, instance
            // count, then each instance's feature counts followed by its category.
            using (BinaryWriter bw = new BinaryWriter(File.Open(stringTrainedFile, FileMode.Create)))
            {
                bw.Write(listFeatures.Count);
                bw.Write(m_iNumCategories);
                bw.Write(m_listMessages.Count);
                foreach (SB_CMesgAncillary pmessage in m_listMessages)
                {
                    foreach (SB_CTokenHoldAll pfeature in listFeatures)
                        bw.Write(iCountInMessage(pfeature, pmessage.iGetMessageId()));
                    bw.Write(pmessage.iGetCategoryId());
                }
            }

            SB_CEncoderValues psbcEncoderValues = new SB_CEncoderValues();
            foreach (SB_CTokenHoldAll pfeature in listFeatures)
                psbcEncoderValues.EncoderValues.Add(new SB_CEncoderValue(pfeature.TokenName, pfeature.CodeKey, pfeature.InfoGain));
            psbcEncoderValues.vPersist(stringFeatureFile);
        }

        /// <summary>
        /// Empties the table so that it holds only the next message to test.
        /// </summary>
        public void vResetForTester()
        {
            m_mapSymbolTable.Clear();
            m_listMessages.Clear();
        }

        /// <summary>
        /// Column j of the tester's test instance becomes the count, in the message of the table,
        /// of the tester's feature j. Features are matched by their token text.
        /// </summary>
        public void vVectoriseTester(ref SB_CTester rtester)
        {
            int iColumn = 0;
            foreach (SB_CEncoderValue pvalue in rtester.TesterEncoderValues.EncoderValues)
            {
                SB_CTokenHoldAll ptoken;
                int iCount = 0;
                if (m_mapSymbolTable.TryGetValue(m_psbcEncoder.iGenerateCode(pvalue.StringToken), out ptoken))
                {
                    foreach (int iOccurrence in ptoken.rGetMapOccurrence().Values)
                        iCount += iOccurrence;
                }
                rtester.vPopulateTestInstance(iColumn, iCount);
                iColumn++;
            }
        }

        #region Private Attributes and Helpers

        private static int iCountInMessage(SB_CTokenHoldAll ptoken, int iMessageId)
        {
            int iCount;
            return ptoken.rGetMapOccurrence().TryGetValue(iMessageId, out iCount) ? iCount : 0;
        }

        /// <summary>
        /// Entropy in bits of a split of iTotal messages into the given counts; 0 for no messages.
        /// </summary>
        private static double dbEntropy(int[] piCounts, int iTotal)
        {
            double dbResult = 0.0;
            if (iTotal == 0)
                return dbResult;
            foreach (int iCount in piCounts)
            {
                if (iCount > 0)
                {
                    double dbP = (double)iCount / iTotal;
                    dbResult -= dbP * Math.Log(dbP, 2);
                }
            }
            return dbResult;
        }

        private int m_iNumCategories;
        private SB_CEncoder m_psbcEncoder;
        private SortedDictionary<int, SB_CTokenHoldAll> m_mapSymbolTable;
        private List<SB_CMesgAncillary> m_listMessages;

        private static readonly Regex sm_regexToken = new Regex(@"[\p{L}\p{N}]+");

        private const int iConstTokenDiscardThreshold = 4;
        private const int iConstMinAcceptableLength = 3;
        private const int iConstMaxAcceptableLength = 15;
        private const int iConstMaxFeatures = 100;

        #endregion
    }
}
