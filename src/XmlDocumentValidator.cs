using System;
using System.Xml;
using System.Xml.Schema;

namespace Telerik.RadInputUtils
{
	internal class XmlDocumentValidator {
		protected string validationMessage = String.Empty;

		/// <summary>
		/// Initializes a new instance of the XmlDocumentValidator class.
		/// </summary>
		internal XmlDocumentValidator(){
		}

		/// <summary>
		/// Validates an XmlDocument using an XSD Document
		/// </summary>
		/// <param name="xmlDoc">XmlDocument to validate</param>
		/// <param name="xsdDoc">XSD Document to use for the validation</param>
		/// <returns>Returns true on success, false on failure, after that LastValidationMessage returns the reason for the error.</returns>
		internal bool ValidateDocument(XmlDocument xmlDoc, XmlTextReader xsdDoc) {
			// Clearing first keeps a message from an earlier call from failing this document.
			this.ClearValidationResult();

			// Load schema into schema collection
			XmlSchemaCollection schemaCollection = new XmlSchemaCollection();
			schemaCollection.Add("", xsdDoc);

			// Get XmlReader of XmlDocument
			XmlTextReader xmlReader = new XmlTextReader( new System.IO.StringReader(xmlDoc.OuterXml) );

			// Declare new validating XmlReader class
			XmlValidatingReader xmlValidator = new XmlValidatingReader(xmlReader);
			xmlValidator.Schemas.Add(schemaCollection);

			// Attach event handler for errors & warnings
			xmlValidator.ValidationEventHandler +=new System.Xml.Schema.ValidationEventHandler(ValidationErrorHandler);

			// Read xml, this triggers validation
			while(xmlValidator.Read()){}

			// Close and clean up
			xmlValidator.Close();

			// Validity is judged only from the message left by the handler, so any error or
			// warning raised during the read makes this return false.
			return ! LastValidationFailed;
		}

		public string LastValidationMessage {
			get { return this.validationMessage; }
		}

		/// <summary>
		/// Failure means a handler has stored a non-empty message since the last clear.
		/// </summary>
		public bool LastValidationFailed {
			get { return this.validationMessage != String.Empty; }
		}

		private void ValidationErrorHandler(object sender, ValidationEventArgs args) {
			// Each event overwrites the previous message, so only the last error or warning is
			// kept; an event whose message is empty would not count as a failure.
			this.validationMessage = args.Message;
		}

		private void ClearValidationResult() {
			this.validationMessage = string.Empty;
		}
	}
}
