using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace  Telerik.RadMenuUtils
{
	internal class XmlDocumentValidator
	{
		protected string validationMessage = string.Empty;

		internal XmlDocumentValidator()
		{}

		/// <summary>
		/// Validates xmlDoc to xsdDoc
		/// </summary>
		/// <returns>Returns true if validation was OK and false otherwise</returns>
		internal bool ValidateDocument(XmlDocument xmlDoc, System.Xml.XmlTextReader xsdDoc)
		{
			// Add the schemas to be used to XmlSchemaCollection
			ClearValidationResult();

			// The schema is registered with an empty target namespace.
			XmlSchemaCollection schemas = new XmlSchemaCollection();
			schemas.Add("", xsdDoc);

			// Create the validating reader and specify the schema collection
			XmlTextReader readerXml = new XmlTextReader(new StringReader(xmlDoc.OuterXml));
			XmlValidatingReader vr = new XmlValidatingReader(readerXml);
			vr.Schemas.Add(schemas);

			// Set the validation event handler
			vr.ValidationEventHandler += new ValidationEventHandler(ValidationErrorHandler);

			// Read and validate the XML data
			while (vr.Read()){}

			// The Close method closes the XmlValidatingReader and the underlying XmlTextReader
			// used to read the XML document. The reader is also closed if the ValidationType
			// is set to none.
			vr.Close();

			// Only the last warning or error message is kept, so failure means at least one event
			// fired; an empty message counts as success.
			return !LastValidationFailed;
		}

		public string LastValidationMessage
		{
			get
			{
				return validationMessage;
			}
		}

		public bool LastValidationFailed
		{
			get
			{
				return validationMessage != string.Empty;
			}
		}

		#region Private Methods
		// Validation error handler
		private void ValidationErrorHandler(object sender, ValidationEventArgs args)
		{
			// Each event overwrites the previous message, so after validation this holds only the
			// final one.
			validationMessage = args.Message;
		}

		private void ClearValidationResult()
		{
			validationMessage = string.Empty;
		}
		#endregion
	}
}
