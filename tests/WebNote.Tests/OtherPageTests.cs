/*
 * Tests three standalone pages on the shared site. Each test opens its page with a fresh Browser
 * before posting, because Post rebuilds the form from the last fetched HTML.
 */
using Xunit;

namespace WebNote.Tests
{
	[Collection("site")]
	public class OtherPageTests
	{
		readonly SiteFixture site;
		public OtherPageTests(SiteFixture site) { this.site = site; }

		[Fact]
		public void WebForm2TransfersTheTypedTextToWebForm1()
		{
			var b = new Browser(site);
			b.Get("evlania/WebForm2.aspx");
			// The ampersand must come back HTML-encoded inside the bold tag, so the typed text is
			// shown as text and not as markup.
			Assert.Contains("<b>fish &amp; chips</b>", b.Post("Button1", "TextBox1", "fish & chips"));
		}

		[Fact]
		public void WebRandRefusesAnEmptyOrNonIntegerEntry()
		{
			var b = new Browser(site);
			b.Get("WebSource/Note/WebRand.aspx");
			Assert.Contains("必须输入一个数", b.Post("Button1", "TextBox1", ""));
			Assert.Contains("输入的不是整数", b.Post("Button1", "TextBox1", "abc"));
			// An integer entry must bring back none of the error text.
			Assert.DoesNotContain("输入有误", b.Post("Button1", "TextBox1", "42"));
		}

		[Fact]
		public void DateButtonsOpenTheCalendarDialogThatReturnsTheDate()
		{
			var b = new Browser(site);
			Assert.Contains("onclick=\"openModeBegin()", b.Get("evlania/WebFormJ1.aspx"));
			// b.Html still holds the WebFormJ1 page, so both buttons are checked against the same
			// fetch.
			Assert.Contains("onclick=\"openModeEnd()", b.Html);
			Assert.Contains("window.returnValue", b.Get("WebSource/Note/CalendarForm2.aspx"));
			Assert.Contains("Test1", b.Get("WebSource/Note/Test1.aspx"));
		}
	}
}
