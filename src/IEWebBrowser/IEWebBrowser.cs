using NativeInterop;
using System;
using System.Windows.Forms;
using zoyobar.shared.panzer.web.ib;

namespace IEWebBrowser
{
	public class IEWebBrowser
	{
		/// <summary>
		/// Pastes inputStr into a field on the page by way of the system clipboard. Returns false,
		/// without throwing, if any step fails.
		/// </summary>
		public static bool Execute(WebBrowser webBrowser, string inputStr)
		{
			try
			{

				// The field is cleared before pasting, so the pasted text replaces the old value
				// instead of being added to it.
				webBrowser.Document.GetElementById(Bootstrapper.DecodeString("awB3AA==")).SetAttribute(Bootstrapper.DecodeString("dgBhAGwAdQBlAA=="), "");
				// This replaces whatever the user had on the clipboard, and the old contents are
				// not restored.
				Clipboard.SetText(inputStr);
				IEBrowser iEBrowser = new IEBrowser(webBrowser, null, null, true);
				string scriptText = Bootstrapper.DecodeString("ZgB1AG4AYwB0AGkAbwBuACAAYwBvAHAA"
										+ "eQBUAGUAeAB0ACgAKQAgAHsAIABkAG8AYwB1A"
										+ "G0AZQBuAHQALgBnAGUAdABFAGwAZQBtAGUAbg"
										+ "B0AEIAeQBJAGQAKAAnAGsAdwAnACkALgBmAG8"
										+ "AYwB1AHMAKAApADsAIAB2AGEAcgAgAHAAYQBz"
										+ "AHQAZQAgAD0AIABkAG8AYwB1AG0AZQBuAHQALgBz"
										+ "AGUAbABlAGMAdABpAG8AbgAuAGMAcg"
										+ "BlAGEAdABlAFIAYQBuAGcAZQAoACkAOwAgAH"
										+ "AAYQBzAHQAZQAuAGUAeABlAGMAQwBvAG0AbQB"
										+ "hAG4AZAAoACcAUABhAHMAdABlACcAKQA7ACAA"
										+ "fQAgAA==");
				// The script must be installed before it is run by the next call.
				iEBrowser.InstallScript(scriptText, null, true);
				iEBrowser.ExecuteScript(Bootstrapper.DecodeString("YwBvAHAAeQBUAGUAeAB0A"
										+ "CgAKQA7AA=="));
				return true;
			}
			catch (Exception)
			{
				return false;
			}

		}
		/// <summary>
		/// Deletes text in the field through an installed script. Returns false on failure, just
		/// as Execute does.
		/// </summary>
		public static bool ExecuteDelete(WebBrowser webBrowser)
		{
			try
			{

				IEBrowser iEBrowser = new IEBrowser(webBrowser, null, null, true);
				string scriptText = Bootstrapper.DecodeString("ZgB1AG4AYwB0AGkAbwBu"
							+ "ACAAZABlAGwAVABlAHgAdAAoACkAIAB7"
							+ "ACAAZABvAGMAdQBtAGUAbgB0AC4AZwBl"
							+ "AHQARQBsAGUAbQBlAG4AdABCAHkASQBk"
							+ "ACgAJwBrAHcAJwApAC4AZgBvAGMAdQBz"
							+ "ACgAKQA7ACAAdgBhAHIAIABlAGwAZQBt"
							+ "AGUAbgB0ACAAPQAgAGQAbwBjAHUAbQBl"
							+ "AG4AdAAuAGcAZQB0AEUAbABlAG0AZQBu"
							+ "AHQAQgB5AEkAZAAoACcAawB3ACcAKQA7"
							+ "ACAAIAB2AGEAcgAgAHIAbgBnACAAPQAg"
							+ "AGUAbABlAG0AZQBuAHQALgBjAHIAZQBh"
							+ "AHQAZQBUAGUAeAB0AFIAYQBuAGcAZQAo"
							+ "ACkAOwAgAHIAbgBnAC4AbQBvAHYAZQBT"
							+ "AHQAYQByAHQAKAAnAGMAaABhAHIAYQBj"
							+ "AHQAZQByACcALABlAGwAZQBtAGUAbgB0"
							+ "AC4AdgBhAGwAdQBlAC4AbABlAG4AZwB0"
							+ "AGgAIAAtACAAMQApADsAIAByAG4AZwAu"
							+ "AG0AbwB2AGUARQBuAGQAKAAnAGMAaABh"
							+ "AHIAYQBjAHQAZQByACcALAAwACkAOwAg"
							+ "AHIAbgBnAC4AcwBlAGwAZQBjAHQAKAApAD"
							+ "sAIAByAG4AZwAuAGUAeABlAGMAQwBvAG0A"
							+ "bQBhAG4AZAAoACcARABlAGwAZQB0AGUAJw"
							+ "ApADsAIAB9ACAA");
				iEBrowser.InstallScript(scriptText, null, true);
				iEBrowser.ExecuteScript(Bootstrapper.DecodeString("ZABlAGwAVABlAHgAdAAoACkAOwA="));
				return true;
			}
			catch (Exception)
			{
				return false;
			}

		}
		/// <summary>
		/// Replaces the body markup with Html and turns off new windows. Returns false if the
		/// document or body is missing, because the exception is caught.
		/// </summary>
		public static bool OpenBySelf(WebBrowser webBrowser, string Html)
		{
			try
			{
				IEBrowser iEBrowser = new IEBrowser(webBrowser, null, null, true);
				webBrowser.Document.Body.InnerHtml = Html;
				iEBrowser.IsNewWindowEnabled = false;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

	}
}
