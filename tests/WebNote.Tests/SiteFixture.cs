/*
 * Runs the web site as a separate server process and drives it over HTTP the way a browser would.
 * SiteFixture copies src/ to a temporary folder, picks a free loopback port, starts the start
 * script and waits until the login page answers. xUnit builds it once for the "site" collection,
 * so all test classes in that collection share one server and one database. Browser keeps cookies
 * and the last page's HTML and URL, and Post rebuilds that page's form from the HTML, so a Get
 * must come before the first Post. Sql reaches the copied database directly to seed rows and check
 * results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Mono.Data.Sqlite;
using Xunit;

namespace WebNote.Tests
{
	/// <summary>Starts the site with the README's start script on its own port, serving a copy of src/ with a fresh database.</summary>
	public class SiteFixture : IDisposable
	{
		public readonly string BaseUrl, Root;
		readonly Process server;

		public SiteFixture()
		{
			// Five levels up from the test binaries' folder is taken as the repository root, where
			// start.sh and src/ are expected.
			string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
			// A new GUID per fixture keeps each run in its own web root.
			Root = Path.Combine(Path.GetTempPath(), "webnote-test-" + Guid.NewGuid().ToString("N"));
			Copy(Path.Combine(repo, "src"), Root);
			// Binding to port 0 makes the OS pick a free port, and the listener is stopped at once
			// so the server can take that port.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			BaseUrl = "http://127.0.0.1:" + port + "/";
			// setsid starts the script in its own process group, which Dispose signals as a whole.
			var info = new ProcessStartInfo("setsid", "bash start.sh " + port) { WorkingDirectory = repo, UseShellExecute = false };
			info.EnvironmentVariables["WEBROOT"] = Root;
			info.EnvironmentVariables["NOBUILD"] = "1";
			// A second port for the script, 1000 away from the HTTP port and still in range: 50000
			// gives 51000, and 64500 gives 63500.
			info.EnvironmentVariables["FCGI_PORT"] = (port < 64000 ? port + 1000 : port - 1000).ToString();
			server = Process.Start(info);
			var client = new HttpClient();
			// Polls up to 120 times with 500 ms pauses, about a minute, until the login page
			// returns a success status.
			for (int i = 0; i < 120; i++)
			{
				try
				{
					// While the server is still starting, a refused connection surfaces through
					// .Result as an AggregateException, which is swallowed so that the loop
					// retries.
					if (client.GetAsync(BaseUrl + "AboutAdmin/login.aspx").Result.IsSuccessStatusCode)
						return;
				}
				catch (AggregateException) { }
				Thread.Sleep(500);
			}
			throw new Exception("site did not start");
		}

		/// <summary>
		/// A recursive copy that leaves out every .db file and every obj directory, so the site
		/// does not start with the source tree's database files.
		/// </summary>
		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				if (!file.EndsWith(".db"))
					File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
			foreach (string dir in Directory.GetDirectories(from))
				if (Path.GetFileName(dir) != "obj")
					Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
		}

		/// <summary>Runs SQL on the test database; @p0, @p1 ... take the values. Returns the first column of the first row.</summary>
		public object Sql(string sql, params object[] args)
		{
			// Opens a new connection for each call, and the using block disposes it, so no
			// connection stays open between statements.
			using (var conn = new SqliteConnection("Data Source=" + Path.Combine(Root, "App_Data/webnote.db")))
			{
				conn.Open();
				var cmd = new SqliteCommand(sql, conn);
				for (int i = 0; i < args.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, args[i]);
				// For an INSERT followed by SELECT last_insert_rowid(), this returns the new row's
				// id. For a statement with no result set, it returns null.
				return cmd.ExecuteScalar();
			}
		}

		public void Dispose()
		{
			// The minus before the id makes kill signal the whole process group that setsid
			// created, not just the script.
			Process.Start("kill", "-TERM -- -" + server.Id).WaitForExit();
			// Deletes the copied web root, including the database.
			Directory.Delete(Root, true);
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<SiteFixture> { }

	/// <summary>A browser's side of the site: cookies, GET, and posting a page's form back as a browser would.</summary>
	public class Browser
	{
		/// <summary>
		/// The cookie container keeps the session cookie, so one Browser stands for one logged-in
		/// user across requests.
		/// </summary>
		public readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
		readonly string baseUrl;
		/// <summary>
		/// Both hold the last response. Post and Field read them.
		/// </summary>
		public string Html, Url;

		public Browser(SiteFixture site)
		{
			baseUrl = site.BaseUrl;
		}

		public string Get(string path)
		{
			// Relative paths resolve against BaseUrl.
			return Read(client.GetAsync(new Uri(new Uri(baseUrl), path)).Result);
		}

		public byte[] Bytes(string path)
		{
			return client.GetByteArrayAsync(new Uri(new Uri(baseUrl), path)).Result;
		}

		string Read(HttpResponseMessage response)
		{
			// Taken from the request message after any redirects, so tests can check which page a
			// redirect landed on.
			Url = response.RequestMessage.RequestUri.AbsolutePath;
			Html = response.Content.ReadAsStringAsync().Result;
			// A non-success status fails the test, with the URL and the returned page in the
			// message.
			Assert.True(response.IsSuccessStatusCode, Url + ": " + Html);
			return Html;
		}

		/// <summary>Posts the current page's form: its fields as they are, changed by values (keyed by the end of a field's name; null unticks), and the named button (none for a postback that sets __EVENTTARGET).</summary>
		public string Post(string button, params string[] values)
		{
			var fields = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
			{
				string tag = m.Value, name = Attr(tag, "name"), type = Attr(tag, "type") ?? "text";
				// Buttons are skipped so that only the button passed in is posted, which is how
				// ASP.NET tells which one was clicked.
				if (name == null || type == "submit" || type == "image" || type == "button") continue;
				// Unticked boxes and radios are left out, as a browser leaves them out.
				if ((type == "checkbox" || type == "radio") && !tag.Contains("checked")) continue;
				fields[name] = Attr(tag, "value") ?? (type == "checkbox" ? "on" : "");
			}
			// The newline right after the opening tag is dropped, as HTML parsing drops it, and
			// entities are decoded.
			foreach (Match m in Regex.Matches(Html, @"<textarea\b[^>]*name=""([^""]*)""[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
				fields[m.Groups[1].Value] = HttpUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "^\r?\n", ""));
			foreach (Match m in Regex.Matches(Html, @"<select\b[^>]*name=""([^""]*)""[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				var options = Regex.Matches(m.Groups[2].Value, @"<option\b[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
				// If no option is marked selected, the first option is posted, as a browser does.
				string chosen = options.FirstOrDefault(o => o.Contains("selected")) ?? options.FirstOrDefault();
				if (chosen != null) fields[m.Groups[1].Value] = Attr(chosen, "value");
			}
			// values is read in pairs of a name end and its value. For example, ("TextBox1",
			// "abc") sets the field whose full name is TextBox1 or ends in $TextBox1.
			for (int i = 0; i < values.Length; i += 2)
			{
				string key = Field(values[i]);
				if (values[i + 1] == null) fields.Remove(key); else fields[key] = values[i + 1];
			}
			// Any value marks the button as the one that was clicked.
			if (button != null)
				fields[Field(button)] = "x";
			string action = HttpUtility.HtmlDecode(Attr(Regex.Match(Html, @"<form\b[^>]*>").Value, "action"));
			// The form's action resolves against the current page's URL, so a relative action
			// posts back within that page's folder.
			var uri = new Uri(new Uri(new Uri(baseUrl), Url), action);
			return Read(client.PostAsync(uri, new FormUrlEncodedContent(fields)).Result);
		}

		/// <summary>Follows the grid's 下一页 (next page) pager link, a postback that sets __EVENTTARGET.</summary>
		public string NextPage()
		{
			// The target name is the first argument of __doPostBack in the pager link. Its quotes
			// are encoded as &#39;, so capturing up to the next & stops at the closing quote.
			return Post(null, "__EVENTTARGET", Regex.Match(Html, @"__doPostBack\(&#39;([^&]+)&#39;[^>]*>下一页").Groups[1].Value);
		}

		/// <summary>The full name of the page's field whose name ends with the given one.</summary>
		public string Field(string end)
		{
			// The first name attribute that matches wins, either exactly or after a $ separator:
			// "Button1" finds "ctl00$Button1" but not "xButton1".
			foreach (Match m in Regex.Matches(Html, @"name=""([^""]*)"""))
				if (m.Groups[1].Value == end || m.Groups[1].Value.EndsWith("$" + end))
					return m.Groups[1].Value;
			// A name that matches nothing is used as given.
			return end;
		}

		static string Attr(string tag, string name)
		{
			// Finds only double-quoted values and HTML-decodes them. A missing attribute gives
			// null.
			Match m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
			return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
		}

		/// <summary>Reads the four digits of the imagecome.aspx picture by drawing candidates as that page draws them.</summary>
		public string Captcha()
		{
			Bitmap shown = new Bitmap(new MemoryStream(Bytes("AboutAdmin/imagecome.aspx")));
			string code = "";
			// Digits are found left to right. Each candidate is drawn after the digits already
			// chosen, with the rest of the image left blank, and the closest picture wins. OrderBy
			// is stable, so a tie goes to the lower digit.
			for (int i = 0; i < 4; i++)
				code += "0123456789".OrderBy(d => Distance(shown, Draw(code + d))).First();
			return code;
		}

		static Bitmap Draw(string text)
		{
			// The canvas is 40 by 15 pixels, with a white field and dark red bold text drawn at
			// (2, 2).
			var bmp = new Bitmap(40, 15, PixelFormat.Format32bppArgb);
			using (Graphics gr = Graphics.FromImage(bmp))
			{
				gr.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, 40, 15));
				gr.DrawString(text, new Font("宋体", 11, FontStyle.Bold), new SolidBrush(Color.DarkRed), 2, 2);
			}
			var gif = new MemoryStream();
			// Saving and reloading as GIF reduces the candidate to a GIF palette before it is
			// compared.
			bmp.Save(gif, ImageFormat.Gif);
			return new Bitmap(gif);
		}

		static int Distance(Bitmap a, Bitmap b)
		{
			int sum = 0;
			// Walks over a's size and reads b at the same points, so b must be at least as large
			// as a. For two 40 by 15 images the sum is at most 40×15×765 = 459000.
			for (int x = 0; x < a.Width; x++)
				for (int y = 0; y < a.Height; y++)
				{
					Color p = a.GetPixel(x, y), q = b.GetPixel(x, y);
					sum += Math.Abs(p.R - q.R) + Math.Abs(p.G - q.G) + Math.Abs(p.B - q.B);
				}
			return sum;
		}
	}
}
