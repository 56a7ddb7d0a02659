/*
 * Tests XmlDocumentValidator against a small inline schema, checking its boolean result and the
 * LastValidationMessage and LastValidationFailed state it keeps, including that one instance
 * resets that state on each call.
 */
using System.IO;
using System.Xml;
using Telerik.RadInputUtils;
using Xunit;

public class XmlDocumentValidatorTests {
	/// <summary>
	/// Quantity must be an xs:int; name must equal the one enumerated value, which has a non-ASCII
	/// letter.
	/// </summary>
	private const string Schema = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='quantity' type='xs:int' /><xs:element name='name'><xs:simpleType><xs:restriction base='xs:string'><xs:enumeration value='café' /></xs:restriction></xs:simpleType></xs:element></xs:schema>";

	/// <summary>
	/// A new forward-only schema reader is built per call, so no call reads one that is already
	/// consumed.
	/// </summary>
	private static bool Validate(XmlDocumentValidator validator, string xml) {
		XmlDocument document = new XmlDocument();
		document.LoadXml(xml);
		return validator.ValidateDocument(document, new XmlTextReader(new StringReader(Schema)));
	}

	[Fact]
	public void MatchingDocumentIsValid() {
		XmlDocumentValidator validator = new XmlDocumentValidator();
		Assert.True(Validate(validator, "<quantity>3</quantity>"));
		Assert.Equal("", validator.LastValidationMessage);
		Assert.False(validator.LastValidationFailed);
		Assert.True(Validate(validator, "<name>café</name>"));
	}

	[Fact]
	public void WrongTypeIsInvalidAndNamesTheElement() {
		XmlDocumentValidator validator = new XmlDocumentValidator();
		// "three" is not an xs:int.
		Assert.False(Validate(validator, "<quantity>three</quantity>"));
		Assert.Contains("'quantity'", validator.LastValidationMessage);
	}

	[Fact]
	public void FailureIsClearedByTheNextCall() {
		XmlDocumentValidator validator = new XmlDocumentValidator();
		// This failure's message must be cleared by the passing call below.
		Validate(validator, "<quantity>three</quantity>");
		Assert.True(Validate(validator, "<quantity>3</quantity>"));
		Assert.Equal("", validator.LastValidationMessage);
	}
}
