// Drives the running site as a browser would: GET a page, then post its form back with the
// page's hidden fields, the fields as the browser holds them, and the control that was used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RoomBooking.Tests
{
    public class WebPage
    {
        public string Url, Html;
        public Dictionary<string, string> Fields = new Dictionary<string, string>();

        public WebPage(string url, string html)
        {
            Url = url;
            Html = html;
            foreach (Match m in Regex.Matches(html, @"<input\b[^>]*>"))
            {
                string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
                // Buttons are left out because a browser sends only the control that was used, and
                // Post adds that control itself.
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                // An unchecked box or radio button sends nothing.
                if ((type == "checkbox" || type == "radio") && Attr(m.Value, "checked") == null) continue;
                // A checkbox with no value attribute posts "on", as a browser does.
                Fields[name] = Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(html, @"<select\b[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(m.Groups[1].Value, @"<option\b[^>]*>").Select(o => o.Value).ToList();
                // With no option marked selected, the first option counts as chosen. An empty
                // select adds no field.
                var chosen = options.FirstOrDefault(o => Attr(o, "selected") != null) ?? options.FirstOrDefault();
                if (chosen != null) Fields[Attr(m.Value, "name")] = Attr(chosen, "value");
            }
        }

        public static string Attr(string tag, string attr)
        {
            // A bare attribute such as checked yields "" while a missing one yields null. The
            // leading \s keeps data-name from matching name. Only double-quoted values are read.
            var m = Regex.Match(tag, @"\s" + attr + @"(?:\s*=\s*""([^""]*)"")?", RegexOptions.IgnoreCase);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // The form name of the control whose ID is id (the last part of its name).
        public string Name(string id, string scope = null)
        {
            // The id is the last $-separated part of the form name. A scope such as one grid row
            // narrows the search when many rows repeat the same id.
            var m = Regex.Match(scope ?? Html, @"name=""([^""]*\$" + id + @")""");
            Assert.True(m.Success, "no control " + id + " on " + Url);
            return m.Groups[1].Value;
        }

        public string Value(string id) => Fields.GetValueOrDefault(Name(id));

        // The HTML of the grid row that holds text.
        public string Row(string text) =>
            Regex.Matches(Html, @"<tr\b.*?</tr>", RegexOptions.Singleline).Select(m => m.Value).FirstOrDefault(r => r.Contains(text));

        // The value of the drop-down option that shows text.
        public string Option(string text) =>
            Attr(Regex.Match(Html, @"<option[^>]*>" + Regex.Escape(text) + "</option>").Value, "value");

        public string Text(string id)
        {
            // Client IDs end in _id. The text runs only to the first closing tag.
            var m = Regex.Match(Html, @"id=""[^""]*_" + id + @"""[^>]*>(.*?)</", RegexOptions.Singleline);
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // Whether the panel with that ID is shown (a hidden popup is rendered with display:none).
        public bool Shows(string id)
        {
            string tag = Regex.Match(Html, @"<div[^>]*id=""[^""]*_" + id + @"""[^>]*>").Value;
            return tag.Length > 0 && !tag.Contains("display:none");
        }

        public string Message => WebUtility.HtmlDecode(Regex.Match(Html, @"class=""dp_message""[^>]*>(.*?)</div>", RegexOptions.Singleline).Groups[1].Value.Trim());

        public string CalendarId => Attr(Regex.Match(Html, @"<div[^>]*class=""dp_calendar""[^>]*>").Value, "data-uid");
    }

    public class Browser
    {
        public static readonly string Root = Environment.GetEnvironmentVariable("ROOMBOOKING_URL") ?? "http://localhost:8080/";
        public static readonly string Login = Environment.UserName;
        /// <summary>
        /// The cookie container carries the session across requests, so one Browser is one session.
        /// </summary>
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Root) };

        public WebPage Get(string path)
        {
            var response = client.GetAsync(path).Result;
            return Read(response);
        }

        // Posts the page back as a click on a button, an image button, or a __doPostBack target.
        public WebPage Post(WebPage page, string button = null, string image = null, string target = "", string argument = "",
            params (string id, string value)[] changes)
        {
            // The event target and argument are overwritten on every post so values from the
            // previous postback are not sent again.
            var fields = new Dictionary<string, string>(page.Fields) { ["__EVENTTARGET"] = target, ["__EVENTARGUMENT"] = argument };
            foreach (var (id, value) in changes)
            {
                // A null value drops the field, as unchecking a box would.
                string name = id.StartsWith("ctl00$") ? id : page.Name(id);
                if (value == null) fields.Remove(name); else fields[name] = value;
            }
            if (button != null) fields[button] = "x";
            // An image button posts its click point as name.x and name.y instead of its name.
            if (image != null) { fields[image + ".x"] = "1"; fields[image + ".y"] = "1"; }
            var response = client.PostAsync(new Uri(new Uri(Root), page.Url), new FormUrlEncodedContent(fields)).Result;
            return Read(response);
        }

        public WebPage Click(WebPage page, string buttonId, params (string id, string value)[] changes) =>
            Post(page, button: page.Name(buttonId), changes: changes);

        public WebPage Link(WebPage page, string linkId)
        {
            // The quotes around the target may be HTML-encoded as &#39;.
            var m = Regex.Match(page.Html, @"__doPostBack\((?:'|&#39;)([^'&]*\$" + linkId + @")(?:'|&#39;)");
            Assert.True(m.Success, "no link " + linkId);
            return Post(page, target: m.Groups[1].Value);
        }

        // Clicks the image button imageId in the grid row that holds text.
        public WebPage RowImage(WebPage page, string text, string imageId) =>
            Post(page, image: page.Name(imageId, page.Row(text)));

        static WebPage Read(HttpResponseMessage response)
        {
            string html = response.Content.ReadAsStringAsync().Result;
            // The body is read first so that a failed status shows the server's error page.
            Assert.True(response.IsSuccessStatusCode, (int)response.StatusCode + " " + html);
            // The request URI is the one after any redirect, with the leading slash trimmed so it
            // stays relative to Root.
            return new WebPage(response.RequestMessage.RequestUri.PathAndQuery.TrimStart('/'), html);
        }

        /// <summary>
        /// Eight hex digits of a fresh GUID, for example "Room3f9a0c12".
        /// </summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // The SMTP sink's maildir: each mail a file in new/.
    public static class Mail
    {
        static string Dir()
        {
            string dir = Environment.GetEnvironmentVariable("ROOMBOOKING_MAILDIR");
            if (dir != null) return dir;
            var d = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "RoomBooking.sln"))) d = d.Parent;
            return Path.Combine(d.FullName, ".run", "mail");
        }

        // The mails to that address whose subject is subject and whose text holds every one of words, waiting up to 10 s.
        public static List<string> To(string address, string subject, params string[] words)
        {
            // Up to 21 tries 500 ms apart, about 10 s. An empty list is returned rather than
            // failing.
            for (int i = 0; ; i++)
            {
                // Quoted-printable soft breaks are removed so that words split across lines still
                // match.
                var found = Directory.GetFiles(Path.Combine(Dir(), "new")).Select(File.ReadAllText)
                    .Select(t => Regex.Replace(t, @"=\r?\n", ""))
                    .Where(t => Regex.IsMatch(t, @"^To:.*" + Regex.Escape(address), RegexOptions.Multiline | RegexOptions.IgnoreCase)
                        && t.Contains("Subject: " + subject) && words.All(t.Contains)).ToList();
                if (found.Count > 0 || i == 20) return found;
                Thread.Sleep(500);
            }
        }
    }
}
