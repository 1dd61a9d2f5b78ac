// STAND-IN for the XML licence web service proxy that the 2007 licence code calls. No licence
// server is reached: every request is answered with result code 100 (the licence is not valid),
// carrying every element the callers read, and a note saying why.
using System.Xml;

namespace SpamBlazer.com.softwarekey.secure.XmlLicenseService
{
    public class XmlLicenseService
    {
        public XmlNode InfoCheck(XmlDocument request)
        {
            return Refuse(request, "LicenseInfoCheck", "Status");
        }

        public XmlNode ValidateRegistration(XmlDocument request)
        {
            return Refuse(request, "ValidateRegistration", "CustomerID", "CompanyName", "FirstName", "LastName",
                          "Address1", "Address2", "City", "StateProvince", "PostalCode", "Country", "Phone", "Fax",
                          "Email", "ProdOptionID");
        }

        static XmlNode Refuse(XmlDocument request, string name, params string[] emptyElements)
        {
            XmlDocument response = new XmlDocument();
            XmlElement root = response.CreateElement(name + "Result");
            response.AppendChild(root);
            Add(root, "ResultCode", "100");
            XmlElement productId = request.DocumentElement["ProductID"];
            Add(root, "ProductID", productId == null ? "" : productId.InnerText);
            Add(root, "Notes", "Refused: this build holds only placeholder licence keys, so no licence server answers.");
            foreach (string element in emptyElements) Add(root, element, "");
            return root;
        }

        static void Add(XmlElement root, string name, string text)
        {
            XmlElement element = root.OwnerDocument.CreateElement(name);
            element.InnerText = text;
            root.AppendChild(element);
        }
    }
}
