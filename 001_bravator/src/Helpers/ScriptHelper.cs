/*
 * Collects named JavaScript snippets for the current HTTP request and writes them out as one
 * block. The dictionary is created on first use and kept in HttpContext.Items, so it lives only
 * for that request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace bravator.Helpers {
	public static class ScriptHelper {

		static Dictionary<String, String> startupScripts {
			get {
				if(HttpContext.Current.Items.Contains("StartupScripts")) {
					return (Dictionary<String, String>)HttpContext.Current.Items["StartupScripts"];
				} else {
					var scripts = new Dictionary<String, String>();
					HttpContext.Current.Items["StartupScripts"] = scripts;
					return scripts;
				}
			}
		}

		public static void RegisterStartupScript(String name, String script) {
			// Registering the same name twice replaces the earlier script.
			startupScripts[name] = script;
		}

		public static String Render() {
			var builder = new StringBuilder();
			foreach(var entry in startupScripts) {
				// Each script is prefixed by its name in a comment and ended with CRLF. The final
				// Trim drops the trailing newline.
				builder.Append("/* " + entry.Key + " */ ");
				builder.Append(entry.Value);
				builder.Append("\r\n");
			}
			return builder.ToString().Trim();
		}
	}
}
