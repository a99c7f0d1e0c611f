/*
 * Asks an update server over HTTP whether there is a message for this build, sending the assembly
 * version and the two-letter UI language in the query string. The reply's Message text is returned
 * in an UpdateCheckResult, and any exception while fetching or parsing sets CouldNotCheck instead
 * of escaping.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Globalization;

namespace PhotoSlim {
	public class UpdateCheckResult {
		public bool MustShowMessage { get; set; }
		public string Message { get; set; }
		public bool CouldNotCheck { get; set; }
	}
	
	public delegate void ShowUpdateCheckMessageAction(UpdateCheckResult ucr);
	
	public class ServerConnector {
		private const string SERVER_URL = "http://updates.example";
		
		public string BuildUrl(string path) {
			return SERVER_URL + path;
		}
		
		public UpdateCheckResult MakeUpdateCheck() {
			UpdateCheckResult result = new UpdateCheckResult();
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
						
			try {
				string url = BuildUrl("/update_check?version=" + GetVersionString() + "&lang=" + CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
				XmlReaderSettings settings = new XmlReaderSettings();
				// A response containing a DTD throws here and lands in the catch.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				using(XmlReader reader = XmlReader.Create(url, settings)) {
					doc.Load(reader);
				}
				
				XmlNode messageNode = doc.SelectSingleNode("/Response/Message");		
				if(messageNode != null) {
					// InnerText gives the plain text: entities decoded, the tags of child elements dropped.
					result.Message = messageNode.InnerText;
				}
				
				// A missing or empty element, such as "<Message/>", gives false; on failure this
				// line is skipped, so MustShowMessage stays false.
				result.MustShowMessage = result.Message != null && result.Message.Length > 0;
			} catch(Exception) {
				result.CouldNotCheck = true;
			}
			
			return result;
		}
		
		private string GetVersionString() {
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
	}
}
