/*
 * Shows a dialog that checks a license registration against a remote XML license web service and
 * reports the reply in a message box. On load it prefills the license ID, password, serial number
 * and product ID from the supplied license file, but only when that file's expire mode is "N".
 * Process first rebuilds the shared request document from the four text boxes, then sends it and
 * formats the reply's result and customer fields into one text block.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using SKCLNET;
using SpamBlazer.PreProcessor;
using System.Xml;

namespace SpamBlazer.Dialog
{
    public partial class CheckRegistrationForm : Form
    {
        /// <summary>
        /// Supplied by the caller and read only by the Load handler to prefill the fields.
        /// </summary>
        private LFile m_LFileLicense;
        /// <summary>
        /// Request document that vBuildXmlInput replaces on every Process click; it stays null
        /// until the first click.
        /// </summary>
        private XmlDocument m_xmlDoc;

        public CheckRegistrationForm(LFile LFileLicense)
        {
            InitializeComponent();

            m_LFileLicense = LFileLicense;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Dispose(); 
            this.Close();
        }

        private void vBuildXmlInput()
        {
            m_xmlDoc = new XmlDocument();

            StringBuilder sbXMLTemplate = new StringBuilder();
            sbXMLTemplate.Append("<?xml version='1.0' encoding='utf-8' ?>");
            sbXMLTemplate.Append("<ValidateRegistration xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'>");
            sbXMLTemplate.Append("</ValidateRegistration>");
            // Turns every single quote in the template into a double quote before parsing; the
            // template holds no other quotes, so only the declaration and namespace attributes
            // change.
            sbXMLTemplate.Replace('\'', '"');
            // Loading gives an empty ValidateRegistration root that carries the two schema
            // namespace declarations.
            m_xmlDoc.LoadXml(sbXMLTemplate.ToString());

            XmlElement elemRoot;
            // Children are appended in a fixed order: LicenseID, Password, SerialNumber,
            // ProductID. Setting InnerText stores the box text as character data, so a value such
            // as a<b is escaped rather than parsed as markup.
            elemRoot = m_xmlDoc.CreateElement("LicenseID");
            elemRoot.InnerText = txtLicenseID.Text;
            m_xmlDoc.DocumentElement.AppendChild(elemRoot);

            elemRoot = m_xmlDoc.CreateElement("Password");
            elemRoot.InnerText = txtPassword.Text;
            m_xmlDoc.DocumentElement.AppendChild(elemRoot);

            elemRoot = m_xmlDoc.CreateElement("SerialNumber");
            elemRoot.InnerText = txtSerial.Text;
            m_xmlDoc.DocumentElement.AppendChild(elemRoot);

            elemRoot = m_xmlDoc.CreateElement("ProductID");
            elemRoot.InnerText = txtProductID.Text;
            m_xmlDoc.DocumentElement.AppendChild(elemRoot);
        }
        private void btnProcess_Click(object sender, EventArgs e)
        {
            com.softwarekey.secure.XmlLicenseService.XmlLicenseService s = new com.softwarekey.secure.XmlLicenseService.XmlLicenseService();

            // Must run before the call, because ValidateRegistration is passed m_xmlDoc as built
            // from the current text box values.
            vBuildXmlInput();
            XmlNode node = s.ValidateRegistration(m_xmlDoc);

            StringBuilder sbResult = new StringBuilder();

            // Every listed child must be present in the reply, because each lookup is dereferenced
            // directly; an empty element yields an empty string.
            String strResultCode = node["ResultCode"].InnerText;
            String strCustomerID = node["CustomerID"].InnerText;
            String strCompanyName = node["CompanyName"].InnerText;
            String strFirstName = node["FirstName"].InnerText;
            String strLastName = node["LastName"].InnerText;
            String strAddress1 = node["Address1"].InnerText;
            String strAddress2 = node["Address2"].InnerText;
            String strCity = node["City"].InnerText;
            String strStateProvince = node["StateProvince"].InnerText;
            String strPostalCode = node["PostalCode"].InnerText;
            String strCountry = node["Country"].InnerText;
            String strPhone = node["Phone"].InnerText;
            String strFax = node["Fax"].InnerText;
            String strEmail = node["Email"].InnerText;
            String strNotes = node["Notes"].InnerText;
            String strProductID = node["ProductID"].InnerText;
            String strProdOptionID = node["ProdOptionID"].InnerText;
            // Stays null for any code other than 0, 100 or 300. Concatenating null prints nothing,
            // so a reply code of 200 shows that code with a blank description line.
            String strResultMessage = null;

            if (strResultCode.Equals("0"))
            {
                strResultMessage = "Success";
            }
            else if (strResultCode.Equals("100"))
            {
                strResultMessage = "Invalid LicenseID/Password/SerialNumber";
            }
            else if (strResultCode.Equals("300"))
            {
                strResultMessage = "License not registered";
            }

            sbResult.Append("Result Code             : " + strResultCode + Environment.NewLine);
            sbResult.Append("Result Description    : " + strResultMessage + Environment.NewLine);
            sbResult.Append("CustomerID              : " + strCustomerID + Environment.NewLine);
            sbResult.Append("Company                 : " + strCompanyName + Environment.NewLine);
            sbResult.Append("First Name              : " + strFirstName + Environment.NewLine);
            sbResult.Append("Last Name               : " + strLastName + Environment.NewLine);
            sbResult.Append("Address1                : " + strAddress1 + Environment.NewLine);
            sbResult.Append("Address2                : " + strAddress2 + Environment.NewLine);
            sbResult.Append("City                    : " + strCity + Environment.NewLine);
            sbResult.Append("State/Province          : " + strStateProvince + Environment.NewLine);
            sbResult.Append("Postal Code             : " + strPostalCode + Environment.NewLine);
            sbResult.Append("Country                 : " + strCountry + Environment.NewLine);
            sbResult.Append("Phone                   : " + strPhone + Environment.NewLine);
            sbResult.Append("Fax                     : " + strFax + Environment.NewLine);
            sbResult.Append("Email                   : " + strEmail + Environment.NewLine);
            sbResult.Append("Notes                   : " + strNotes + Environment.NewLine);
            sbResult.Append("ProductID               : " + strProductID + Environment.NewLine);
            sbResult.Append("ProdOptionID            : " + strProdOptionID + Environment.NewLine);

            // The two-argument overload shows the text with only an OK button, under the shared
            // caption string.
            MessageBox.Show(sbResult.ToString(), SB_CUtility.m_stStringSpamBlazerCaption);
        }

        private void CheckRegistrationForm_Load(object sender, EventArgs e)
        {
            // Only expire mode "N" prefills the fields. For any other mode the handler returns
            // with all four boxes empty, and the serial and product boxes are read-only, so the
            // user cannot fill them in.
            if (m_LFileLicense.ExpireMode != "N")
            {
                return;
            }

            // The numeric license ID and serial number are converted to text. The product ID comes
            // from the shared utility class, not from the license file.
            txtLicenseID.Text = Convert.ToString(m_LFileLicense.GetVarNum(SKGETVARNUM.SKGETVARNUM_LICENSEID));
            txtPassword.Text = m_LFileLicense.GetVarChar(SKGETVARCHAR.SKGETVARCHAR_PASSWORD);
            txtSerial.Text = Convert.ToString(m_LFileLicense.SerialNum);
            txtProductID.Text = SB_CUtility.GetSpamBlazer2003ProductID;

            return;
        }
    }
}
