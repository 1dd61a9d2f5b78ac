// STAND-IN for the XML licence web service proxy that the 2007 licence code calls. No licence
// server is reached: every request is refused, carrying every element the callers read and a
// note saying why. A registration check answers result code 100 (the licence is not valid); a
// licence check-in answers result code 0 with status "Refused", which its caller reads as a
// licence that is not OK.
using System.Xml;

namespace SpamBlazer.com.softwarekey.secure.XmlLicenseService
{
    public class XmlLicenseService
    {
        public XmlNode InfoCheck(XmlDocument request)
        {
            XmlElement result = Refuse(request, "LicenseInfoCheck", "0");
            Add(result, "Status", "Refused");
            return result;
        }

        public XmlNode ValidateRegistration(XmlDocument request)
        {
            return Refuse(request, "ValidateRegistration", "100", "CustomerID", "CompanyName", "FirstName", "LastName",
                          "Address1", "Address2", "City", "StateProvince", "PostalCode", "Country", "Phone", "Fax",
                          "Email", "ProdOptionID");
        }

        static XmlElement Refuse(XmlDocument request, string name, string resultCode, params string[] emptyElements)
        {
            XmlDocument response = new XmlDocument();
            XmlElement root = response.CreateElement(name + "Result");
            response.AppendChild(root);
            Add(root, "ResultCode", resultCode);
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
