/*
 * Selects combo box items by typed prefix: each key press in the guarded ComboBox adds its
 * character to a buffer, and the first item whose named string property starts with that buffer
 * becomes selected. The buffer restarts when more than sTimeout seconds pass between keys, and a
 * key that matches nothing is dropped from it.
 */
using System;

namespace Possible.UI.Forms {
	public class ComboboxKeyboardGuard {
		private string enteredString;
		private ComboBox guardedCb;
		private Type patternType;
		private string propertyName;
		private DateTime timeStamp = DateTime.Now;
		private int sTimeout = 1000;

		/// <summary>
		/// Throws ApplicationException for a null box; otherwise hooks KeyDown so every key press
		/// in the box runs Stroke.
		/// </summary>
		public ComboboxKeyboardGuard(ComboBox cbx, int sTimeout, Type patternType, string propertyName) {
			if (cbx != null) {
				guardedCb = cbx;
				this.sTimeout = sTimeout;
				guardedCb.KeyDown += new System.Windows.Forms.KeyEventHandler(guardedCb_KeyDown);
				this.patternType = patternType;
				this.propertyName = propertyName;
			} else {
				throw new ApplicationException("ComboBox NULL");
			}
		}

		private void guardedCb_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			e.SuppressKeyPress = false;
			Stroke(e);
		}

		public void Stroke(System.Windows.Forms.KeyEventArgs e) {

			if (timeStamp.AddSeconds(sTimeout) < DateTime.Now) 
			{ 
				enteredString = "";
			}
			timeStamp = DateTime.Now;
			
			enteredString += ((char)e.KeyValue).ToString();
			System.Reflection.PropertyInfo pInfo = patternType.GetProperty(propertyName);
			
			bool flag = false;
			for (int j = 0; j < guardedCb.Items.Count; j++) {
				// Each item is converted to patternType and its property value cast to string, so
				// that property must return a string; case is ignored.
				if (((string)pInfo.GetValue(Convert.ChangeType(guardedCb.Items[j], patternType), null)).StartsWith(enteredString, StringComparison.OrdinalIgnoreCase)) {
					flag = true;
					guardedCb.SelectedIndex = j;
					break;
				}
			}
			// Example: with items Alpha and Beta, keys B then E select Beta; a following X matches
			// nothing, so the buffer returns to BE.
			if (!flag) { 
				enteredString = enteredString.Substring(0, enteredString.Length - 1);
			}

		}
	}
}
