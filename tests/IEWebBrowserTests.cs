using NativeInterop;
using System;
using System.Windows.Forms;
using Xunit;

namespace IEWebBrowser.Tests
{
	public class IEWebBrowserTests
	{
		/// <summary>
		/// Each call swallows its failures, so on a browser without a document it returns quietly.
		/// </summary>
		[Fact]
		public void CallsReturnWhenTheBrowserHasNoDocument()
		{
			using (WebBrowser webBrowser = new WebBrowser())
			{
				IEWebBrowser.Execute(webBrowser, "text");
				IEWebBrowser.ExecuteDelete(webBrowser);
				IEWebBrowser.OpenBySelf(webBrowser, "<p>markup</p>");
			}
		}

		[Fact]
		public void DecodeStringThrowsOnInputThatIsNotBase64()
		{
			Assert.Throws<FormatException>(() => Bootstrapper.DecodeString("not base64!"));
		}
	}
}
