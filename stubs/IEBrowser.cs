// Stand-in for panzer's IEBrowser, which no package registry serves: only the members that IEWebBrowser calls.
using System.Windows.Forms;

namespace zoyobar.shared.panzer.web.ib
{
	/// <summary>
	/// Installs and runs scripts in the page of a WebBrowser, and can turn off its new windows.
	/// </summary>
	public class IEBrowser
	{
		private readonly WebBrowser webBrowser;

		/// <summary>
		/// Keeps the browser; isNewWindowEnabled is the first value of IsNewWindowEnabled.
		/// </summary>
		public IEBrowser(WebBrowser webBrowser, object setting, object owner, bool isNewWindowEnabled)
		{
			this.webBrowser = webBrowser;
			this.IsNewWindowEnabled = isNewWindowEnabled;
			this.webBrowser.NewWindow += (sender, e) =>
			{
				if (!this.IsNewWindowEnabled)
				{
					e.Cancel = true;
				}
			};
		}

		/// <summary>
		/// While false, the browser's new windows are cancelled.
		/// </summary>
		public bool IsNewWindowEnabled { get; set; }

		/// <summary>
		/// Adds a script element holding script to the page's head, so that what it defines can be called.
		/// </summary>
		public void InstallScript(string script, object setting, bool append)
		{
			HtmlDocument document = this.webBrowser.Document;
			HtmlElement element = document.CreateElement("script");
			element.SetAttribute("text", script);
			document.GetElementsByTagName("head")[0].AppendChild(element);
		}

		/// <summary>
		/// Runs script in the page.
		/// </summary>
		public object ExecuteScript(string script)
		{
			return this.webBrowser.Document.InvokeScript("eval", new object[] { script });
		}
	}
}
