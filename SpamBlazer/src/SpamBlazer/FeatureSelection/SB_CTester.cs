/*
 * Classifies one message by nearest neighbour over integer features. vLoadTrainingFeatureFiles
 * reads a binary table of reduced training rows, each made of feature values followed by a
 * category, and fills encoder values from a feature file. Callers then clear the test row with
 * vReInitialiseTestInstance, set its features with vPopulateTestInstance and call
 * iCalTestDistance. That method picks the stored row with the smallest sum of absolute feature
 * differences and returns its category. The training file must be loaded first, because it sets
 * the sizes of the table and of the test row.
 */
using System;
using SpamBlazer.PreProcessor;
using SymeTia;

namespace SpamBlazer.FeatureSelection
{
    public class SB_CTester
    {
        public SB_CTester()
        {

        }

        public SB_CEncoderValues TesterEncoderValues
        {
            get
            {
                return m_psbcEncoderValues;
            }
        }

        /// <summary>
        /// Only a strictly smaller distance replaces the best row, so ties keep the earliest one.
        /// For example, test features (1,4) against rows (0,4 → category 1) and (3,3 → category 0)
        /// give distances 1 and 3. Category 1 is then written to the test row's last column and
        /// returned.
        /// </summary>
        public int iCalTestDistance()
        {
            int iCategory = 0;
            int iDistance = 0;
            int iMinDistance = int.MaxValue;
            int iWhichInstanceMin = iConstUndefinedBestInstance;

            for (int i = 0; i < m_iNumReducedInstances; ++i)
            {
                iDistance = 0;
                for (int j = 0; j < m_iNumFeatures; ++j)
                {
                    iDistance += Math.Abs(m_piTestInstance[j] - m_ppiReducedInstances[i, j]);
                }

                if (iDistance < iMinDistance)
                {
                    iMinDistance = iDistance;
                    iWhichInstanceMin = i;
                }
            }


            m_piTestInstance[m_iNumFeatures] = m_ppiReducedInstances[iWhichInstanceMin, m_iNumFeatures];
            return m_piTestInstance[m_iNumFeatures];
        }


        public void vLoadTrainingFeatureFiles(String stringTrainedFile, String stringFeatureFile)
        {
            vLoadTrainedFile(stringTrainedFile);
            vLoadFeatureFile(stringFeatureFile);
        }

        private void vLoadFeatureFile(String stringFeatureFile)
        {
            m_psbcEncoderValues = new SB_CEncoderValues();
            m_psbcEncoderValues.vFill(stringFeatureFile);
        }

        private void vLoadTrainedFile(String stringTrainedFile)
        {
            using (System.IO.BinaryReader br = new System.IO.BinaryReader
                (System.IO.File.Open(stringTrainedFile, System.IO.FileMode.Open)))
            {
                // Layout: three Int32 headers (features, categories, row count), then row count ×
                // (features + 1) Int32 values stored row by row, with the category last in each
                // row.
                m_iNumFeatures = br.ReadInt32();
                m_iNumCategories = br.ReadInt32();
                m_iNumReducedInstances = br.ReadInt32();
                int dwNumCol = m_iNumFeatures + iConstColForCategory;

                m_ppiReducedInstances = new int[m_iNumReducedInstances, dwNumCol];

                for (int i = 0; i < m_iNumReducedInstances; ++i)
                {
                    for (int j = 0; j < dwNumCol; ++j)
                    {
                        m_ppiReducedInstances[i, j] = br.ReadInt32();
                    }
                }

                // The test row has the same width as a stored row, so its last slot can hold the
                // category that iCalTestDistance writes.
                m_piTestInstance = new int[dwNumCol];
            }
        }

        /// <summary>
        /// Columns are 0-based feature positions. The final column is the one iCalTestDistance
        /// fills with the chosen category.
        /// </summary>
        public void vPopulateTestInstance(int iWhichColumn, int iFeatureValue)
        {
            m_piTestInstance[iWhichColumn] = iFeatureValue;
        }

        public void vReInitialiseTestInstance()
        {
            int iNumOfCols = m_iNumFeatures + iConstColForCategory;

            for (int i = 0; i < iNumOfCols; ++i)
                m_piTestInstance[i] = 0;
        }

        #region Private Attributes and Helpers

        private int m_iNumCategories;
        private int m_iNumFeatures;
        private int m_iNumReducedInstances;
        private int[,] m_ppiReducedInstances;
        private int[] m_piTestInstance;
        private SB_CEncoderValues m_psbcEncoderValues;

        private const int iConstColForCategory = 1;
        private const int iConstGreaterThanOne = 1000;
        private const int iConstTokenDiscardThreshold = 4;
        private const int iConstMinAcceptableLength = 3;
        private const int iConstMaxAcceptableLength = 15;
        private const int iConstUndefinedBestInstance = -1;

        #endregion
    }
}
