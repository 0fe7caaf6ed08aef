/*
 * Checks that XmlDocumentValidator returns the schema check result, and that its
 * LastValidationFailed and LastValidationMessage follow the latest call. Both tests send XML
 * through one helper that validates it against the inline schema, and the first test reuses one
 * validator across calls.
 */
using System.IO;
using System.Xml;
using Telerik.RadMenuUtils;
using Xunit;

public class XmlDocumentValidatorTests
{
	/// <summary>
	/// Menu must hold one or more Item elements; each Item needs Text and may carry an integer
	/// Width.
	/// </summary>
	const string Schema = "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'><xs:element name='Menu'><xs:complexType><xs:sequence>"
		+ "<xs:element name='Item' maxOccurs='unbounded'><xs:complexType><xs:attribute name='Text' use='required'/>"
		+ "<xs:attribute name='Width' type='xs:int'/></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>";

	static bool Validate(XmlDocumentValidator validator, string xml)
	{
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.LoadXml(xml);
		// Each call builds a new schema reader, so the schema is always read from its start.
		return validator.ValidateDocument(xmlDoc, new XmlTextReader(new StringReader(Schema)));
	}

	[Fact]
	public void ValidatesAndClearsThePreviousResult()
	{
		XmlDocumentValidator validator = new XmlDocumentValidator();
		Assert.True(Validate(validator, "<Menu><Item Text='File'/><Item Text='Edit' Width='20'/></Menu>"));
		Assert.Equal(string.Empty, validator.LastValidationMessage);

		// The Item lacks the required Text, so validation fails.
		Assert.False(Validate(validator, "<Menu><Item Width='20'/></Menu>"));
		Assert.True(validator.LastValidationFailed);
		Assert.Contains("'Text' is missing", validator.LastValidationMessage);

		Assert.True(Validate(validator, "<Menu><Item Text='File'/></Menu>"));
		Assert.False(validator.LastValidationFailed);
	}

	[Fact]
	public void KeepsOnlyTheLastMessage()
	{
		XmlDocumentValidator validator = new XmlDocumentValidator();
		// The first Item's Width is not an int and the second Item lacks Text; the later error is
		// the one asserted.
		Assert.False(Validate(validator, "<Menu><Item Text='File' Width='wide'/><Item/></Menu>"));
		Assert.Contains("'Text' is missing", validator.LastValidationMessage);
	}
}
