/*
 * Collects per-token statistics over categorized instances: per-category occurrence counts,
 * per-category counts of distinct instances, and a sorted map from instance key to how often the
 * token appeared there. vAdd2CategoryCounter updates all three together, while the total counter
 * only moves through vAdd2TotalCounter. The info gain value is only stored, via InfoGain.
 */
namespace SpamBlazer.PreProcessor
{
	using System;
	using System.Collections.Generic;

	public class SB_CTokenHoldAll
	{
        private const int iConstUndefinedNearest = -1;
        private const int iConstUndefinedRepresentative = -1;
        private const int iConstOccurrenceStarter = 1;

		private Double m_dbInfoGain;
        private int m_iTotalCounter;
        private int [] m_piCategoryCounter;
        private int m_iNumCategories;
        private int[] m_piInfoGainCategoryCounter;
        private SortedDictionary<int, int> m_mapOccurrence;
        private Int32 m_iItsCodedKey;
        private String m_pstringTokenName;

        /// <summary>
        /// Both counter arrays are sized by iNumCategories, so every category index passed later
        /// must lie in 0..iNumCategories-1 or the array access throws.
        /// </summary>
        public SB_CTokenHoldAll(int iNumCategories, Int32 iItsCodedKey, String stringTokenName)
        {
            m_mapOccurrence = new SortedDictionary<int, int>();
            m_iNumCategories = iNumCategories;
            m_iItsCodedKey = iItsCodedKey;
            m_pstringTokenName = stringTokenName;            
            
            m_dbInfoGain = 0.0;
            m_iTotalCounter = 0;
            
            m_piCategoryCounter = new int[m_iNumCategories];
            m_piInfoGainCategoryCounter = new int[m_iNumCategories];

            for (int iLoopVar = 0; iLoopVar < m_iNumCategories; iLoopVar++)
            {
                m_piCategoryCounter[iLoopVar] = 0;
                m_piInfoGainCategoryCounter[iLoopVar] = 0;
            }
        }

        public Double InfoGain
        {
            get { return m_dbInfoGain; }
            set { m_dbInfoGain = value; }
        }

        public Int32 CodeKey
        {
            get { return m_iItsCodedKey; }
        }

        public String TokenName
        {
            get { return m_pstringTokenName; }
        }

        /// <summary>
        /// Each newly seen instance adds exactly one to one category here, so this sum equals the
        /// number of distinct instances in the occurrence map.
        /// </summary>
        public int iCalInfoGainTotalCategory()
        {
            int iRetVal = 0;

            for (int iLoopVar = 0; iLoopVar < m_iNumCategories; iLoopVar++)
            {
                iRetVal += m_piInfoGainCategoryCounter[iLoopVar];
            }

            return iRetVal;
        }

        public int iGetInfoGainWhichCategory(int iWhichCategory)
        {
            return m_piInfoGainCategoryCounter[iWhichCategory];
        }

        public int iGetTotalCounter()
        {
            return m_iTotalCounter;
        }

        /// <summary>
        /// Returns the live map, not a copy, so changes made by the caller alter this token's
        /// state.
        /// </summary>
        public SortedDictionary<int, int> rGetMapOccurrence()
        {
            return m_mapOccurrence;
        }

        /// <summary>
        /// Independent of vAdd2CategoryCounter, which never touches this counter.
        /// </summary>
        public void vAdd2TotalCounter()
        {
            m_iTotalCounter++;
        }

        /// <summary>
        /// Example: (5,0), (5,0), (7,1) gives map {5:2, 7:1}, category counts [2,1], info gain
        /// counts [1,1].
        /// </summary>
        public void vAdd2CategoryCounter(int iWhichInstance, int iWhichCategory)
        {
            if (m_mapOccurrence.ContainsKey(iWhichInstance))
            {
                m_mapOccurrence[iWhichInstance] = m_mapOccurrence[iWhichInstance] + 1;
                m_piCategoryCounter[iWhichCategory]++;
            }
            else
            {
                // First sighting of this instance, so only here the distinct-instance counter
                // grows.
                m_mapOccurrence[iWhichInstance] = 1;
                m_piCategoryCounter[iWhichCategory]++;
                m_piInfoGainCategoryCounter[iWhichCategory]++;
            }
        }
	}
}
