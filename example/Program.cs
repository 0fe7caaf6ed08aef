using System;
using System.Xml;
using Telerik.RadMenuUtils;

// Validates the XML file named first against the XSD schema named second.
XmlDocument xmlDoc = new XmlDocument();
xmlDoc.Load(args[0]);
using XmlTextReader xsdDoc = new XmlTextReader(args[1]);
XmlDocumentValidator validator = new XmlDocumentValidator();
bool valid = validator.ValidateDocument(xmlDoc, xsdDoc);
Console.WriteLine(valid ? "valid" : "invalid: " + validator.LastValidationMessage);
