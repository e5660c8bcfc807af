/*
 * Loads image names from a skin.xml file into a lookup keyed by control, state and optional
 * special value, all lower-cased and joined with a bar, and answers GetImage queries from it. The
 * constructor fills the dictionary once; Dispose empties and drops it.
 */
using System;
using System.Collections.Generic;

namespace Possible.UI.Forms {
	public class XMLSkin : IDisposable {
		private Dictionary<string, string> array;
		private string actual = "";

		#region "CTOR"
		public XMLSkin(string path) {
			array = new Dictionary<string, string>();

			// A non-empty path without a trailing slash or backslash gets a backslash, so "skins"
			// reads skins\skin.xml; an empty path reads skin.xml from the working directory.
			if (!path.EndsWith("\\") && !path.EndsWith("/") && path != "") {
				path = path + "\\";
			}

			if (System.IO.File.Exists(path + "skin.xml")) {
				System.Xml.XmlTextReader r = new System.Xml.XmlTextReader(path + "skin.xml");
				r.XmlResolver = null;
				while (r.Read()) {
					// Elements at depth 2 name the control; each state element below one adds an
					// entry such as "button|hover|" when special is absent, valued by its text.
					// Dictionary.Add throws on a duplicate key.
					if (r.Depth == 2) {
						actual = r.LocalName;
					} else if (r.Depth == 3 && r.LocalName == "state") {
						string type = "";
						if (r.GetAttribute("special") != null) {
							type = r.GetAttribute("special").ToLower();
						}
						array.Add(actual.ToLower() + "|" + r.GetAttribute("type").ToLower() + "|" + type, r.ReadString());
					}
				}
				r.Close();
			}
		}
		#endregion

		#region "Public methods"
		public string GetImage(string control, string state) {
			return GetImage(control, state, "");
		}
		public string GetImage(string control, string state, string special) {
			if (array.ContainsKey(control.ToLower() + "|" + state.ToLower() + "|" + special.ToLower())) {
				return array[control.ToLower() + "|" + state.ToLower() + "|" + special.ToLower()];
			} else {
				// An unknown combination yields an empty string rather than null.
				return "";
			}
		}
		#endregion

		#region "IDisposable Members"
		public void Dispose() {
			array.Clear();
			array = null;
			actual = null;

		}

		#endregion
	}
}
