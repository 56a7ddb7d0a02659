using System;
using System.Xml;
using Telerik.RadInputUtils;

// Validates the XML file named by the first argument against the XSD file named by the second.
XmlDocument document = new XmlDocument();
document.Load(args[0]);
XmlDocumentValidator validator = new XmlDocumentValidator();
using (XmlTextReader schema = new XmlTextReader(args[1])) {
	Console.WriteLine(validator.ValidateDocument(document, schema) ? "valid" : "invalid: " + validator.LastValidationMessage);
}
