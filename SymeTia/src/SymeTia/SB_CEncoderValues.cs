/*
 * Keeps a list of tokens, each with an integer coded key and an information-gain value, together
 * with a creation time, and stores it as plain XML. vFill reads a file written by vPersist and
 * replaces the in-memory list and date with the file's. Both methods report a failure in a message
 * box and return normally, leaving the object as it was.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Text;
using SpamBlazer.PreProcessor;

namespace SymeTia
{
    public class SB_CEncoderValue
    {
        private string m_stringToken;
        private int m_iItsCodedKey;
        private double m_dbInfoGain;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; CodedKey and InfoGain stay 0.
        /// </summary>
        public SB_CEncoderValue()
        {
            this.m_stringToken = "<Enter a valid token>";
        }
 
        public SB_CEncoderValue(string stringToken, int iItsCodedKey, double dbInfoGain)
        {
            this.m_stringToken = stringToken;
            this.m_iItsCodedKey = iItsCodedKey;
            this.m_dbInfoGain = dbInfoGain;
        }

        /// <summary>
        /// XmlSerializer writes only public read/write properties such as these, so a value kept
        /// only in a private field is not saved.
        /// </summary>
        public string StringToken
        {
            get { return m_stringToken; }
            set { m_stringToken = value; }
        }

        public int CodedKey
        {
            get { return m_iItsCodedKey; }
            set { m_iItsCodedKey = value; }
        }

        public double InfoGain
        {
            get { return m_dbInfoGain; }
            set { m_dbInfoGain = value; }
        }
    }//---end SB_CEncoderValue
    
    public class SB_CEncoderValues
    {
        private BindingList<SB_CEncoderValue> m_bindingListEncoderValues;
        private DateTime m_dateTimeCreation;

        /// <summary>
        /// This field is private by default, so XmlSerializer leaves it out of the XML.
        /// </summary>
        XmlSerializer m_xmlSerializerEncoderValues;

        public SB_CEncoderValues()
        {
            m_bindingListEncoderValues = new BindingList<SB_CEncoderValue>();
            // When vFill succeeds, this time is replaced by the CreationDate stored in the file.
            m_dateTimeCreation = DateTime.Now;
            // While deserializing, XmlSerializer creates an SB_CEncoderValues through this
            // constructor, which builds one more serializer for that temporary object.
            m_xmlSerializerEncoderValues = new XmlSerializer(typeof(SB_CEncoderValues));
        }

        public DateTime CreationDate
        {
            get { return m_dateTimeCreation; }
            set { m_dateTimeCreation = value; }
        }

        public BindingList<SB_CEncoderValue> EncoderValues
        {
            get { return m_bindingListEncoderValues; }
            set { m_bindingListEncoderValues = value; }
        }

        public void vFill(string pstringFileName)
        {
            SB_CEncoderValues encoderValuesFromFile;
            try
            {
                using (StreamReader streamReaderEncoderValues = new StreamReader(pstringFileName))
                {
                    // A null result makes the next line throw, and the catch reports that like any
                    // other read failure.
                    encoderValuesFromFile = m_xmlSerializerEncoderValues.Deserialize(streamReaderEncoderValues) as SB_CEncoderValues;
                    m_dateTimeCreation = encoderValuesFromFile.m_dateTimeCreation;
                    // The list object is replaced, not merged, so anything still holding the
                    // previous BindingList keeps seeing the old items.
                    m_bindingListEncoderValues = encoderValuesFromFile.m_bindingListEncoderValues;
                }
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CEncoderValues::vFill could not read ");
                builderExceptionMessage.Append(pstringFileName);
                builderExceptionMessage.Append(" ");
                builderExceptionMessage.Append(e.Message);
                //---
                DialogResult result = MessageBox.Show(builderExceptionMessage.ToString(),
                                                      SB_CUtility.m_stStringSpamBlazerCaption,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
            }
        }

        public void vPersist(string pstringFileName)
        {
            try
            {
                // StreamWriter creates the file or overwrites an existing one from its start.
                using (StreamWriter streamWriterEncoderValues = new StreamWriter(pstringFileName))
                {
                    m_xmlSerializerEncoderValues.Serialize(streamWriterEncoderValues, this);
                }
            }
            catch (Exception e)
            {
                StringBuilder builderExceptionMessage = new StringBuilder();
                builderExceptionMessage.Append("SB_CEncoderValues::vPersist could not write ");
                builderExceptionMessage.Append(pstringFileName);
                builderExceptionMessage.Append(" ");
                builderExceptionMessage.Append(e.Message);
                //---
                DialogResult result = MessageBox.Show(builderExceptionMessage.ToString(),
                                                      SB_CUtility.m_stStringSpamBlazerCaption);
            }
        }
    }//---end SB_CEncoderValues
}//---end namespace SymeTia
