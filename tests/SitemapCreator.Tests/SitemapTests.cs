/*
 * End-to-end tests that serve a small site through the Site helper. They run Form1's create button
 * with its save dialogs answered into one temp folder, then read back the written XML and the
 * result grid. Create resets every option before each run, because settings carry over between
 * runs. Further tests cover option-driven elements, image and video sitemaps, and splitting into
 * an index plus parts by calling makeFile directly. Others cover cancelling mid-crawl and input
 * errors that stop a run before any request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SitemapCreator.Tests
{
    public class SitemapTests
    {
        /// <summary>
        /// These are the sitemap protocol namespace and the mobile, image and video extension
        /// namespaces that the written files are checked against.
        /// </summary>
        static readonly XNamespace Map = "http://www.sitemaps.org/schemas/sitemap/0.9";
        static readonly XNamespace Mobile = "http://www.google.com/schemas/sitemap-mobile/1.0";
        static readonly XNamespace Image = "http://www.google.com/schemas/sitemap-image/1.1";
        static readonly XNamespace Video = "http://www.google.com/schemas/sitemap-video/1.1";

        // Links by count: "/" twice, c.html three times, every other page once.
        static Dictionary<string, string> Pages()
        {
            // The root page mixes every link form the crawler must handle: absolute,
            // root-relative, dot and plain paths, a PDF, a 404, another host, a link inside an
            // HTML comment, an image, a frameset page and two img tags.
            return new Dictionary<string, string>
            {
                ["/"] = "<a href=\"{root}a.html\">absolute</a> <a href=\"/dir/b.html\">root</a> <a href=\"./c.html\">dot</a>"
                      + " <a href=\"e.html\">plain</a> <a href=\"doc.pdf\">pdf</a> <a href=\"missing.html\">404</a>"
                      + " <a href=\"http://other.example/x.html\">other host</a> <!-- <a href=\"hidden.html\">comment</a> -->"
                      + " <a href=\"pic.jpg\">image</a> <a href=\"frames.html\">frames</a>"
                      + " <img src=\"img/logo.png\" title=\"ロゴ&マーク\"> <img src=\"img/broken.png\">",
                ["/a.html"] = "<a href=\"c.html\">c</a> <a href=\"/c.html\">c</a> <a href=\"/\">top</a>",
                ["/dir/b.html"] = "<a href=\"../d.html\">up</a>",
                ["/e.html"] = "<video src=\"movie.mp4\"></video> <video><source src=\"clip1.mp4\"><source src=\"/clip2.webm\"></video>",
                ["/frames.html"] = "<frameset><frame src=\"f.html\"></frameset>",
                ["/c.html"] = "", ["/d.html"] = "", ["/f.html"] = "", ["/hidden.html"] = "",
                ["/doc.pdf"] = "%PDF", ["/pic.jpg"] = "jpg", ["/img/logo.png"] = "png",
                ["/movie.mp4"] = "", ["/clip1.mp4"] = "", ["/clip2.webm"] = "",
            };
        }

        /// <summary>
        /// These are paths under the site root that the sitemap must list: the pages and the PDF.
        /// The image, the 404 page, the other host's page and the commented-out link are left out.
        /// </summary>
        static readonly string[] Reached = { "", "a.html", "dir/b.html", "c.html", "d.html", "e.html", "doc.pdf", "frames.html", "f.html" };

        // One folder, kept: Mono's save dialog opens in the folder it saved to last, and asks
        // about a folder that is gone.
        static readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sitemap-tests")).FullName;

        /// <summary>
        /// Opens Form1, passes the licence check as only a test may, sets every option (the
        /// last run's settings are restored at load), and creates with the save dialogs answered.
        /// </summary>
        Form1 Create(string url, Action<Form1> options, params string[] saves)
        {
            // Only the files are removed, so every file found afterwards belongs to this run.
            foreach (string file in Directory.GetFiles(dir)) File.Delete(file);
            Form1 f = Ui.Open();
            // Setting the flag directly skips the registration dialog that an unregistered create
            // opens.
            f.IsValid = true;
            // Each option gets a known value, because the previous test's settings are restored at
            // load.
            Ui.Get<ComboBox>(f, "cmbFor").SelectedIndex = 0;
            Ui.Get<ComboBox>(f, "cmbChangeFrequency").SelectedIndex = 0;
            Ui.Get<RadioButton>(f, "rbNoUse").Checked = true;
            Ui.Get<RadioButton>(f, "rbNoPriority").Checked = true;
            Ui.Get<CheckBox>(f, "ckbImageSitemap").Checked = false;
            Ui.Get<CheckBox>(f, "ckbVideoSitemap").Checked = false;
            Ui.Get<CheckBox>(f, "ckbWriteIfError").Checked = false;
            Ui.Get<TextBox>(f, "txtURL").Text = url;
            options(f);
            // There is one answer per expected save dialog, each saving into dir under its given
            // name.
            using (Answers a = new Answers(saves.Select(n => Ui.Save(Path.Combine(dir, n))).ToArray()))
            {
                Ui.Click(f, "btnCreate");
                // No answer may be left unused and no extra window may open, so the run showed
                // exactly the expected dialogs.
                Assert.Empty(a.Unanswered);
                Assert.Equal(saves.Length, a.Opened.Count);
            }
            // The create button must be enabled again after success, failure or cancel.
            Assert.True(Ui.Get<Button>(f, "btnCreate").Enabled);
            return f;
        }

        XDocument Saved(string name)
        {
            // Reads a file that this run saved into the shared folder.
            return Load(Path.Combine(dir, name));
        }

        // XDocument.Load would take the path as a URI, and the program's temp paths hold a '\\'.
        static XDocument Load(string path)
        {
            return XDocument.Parse(File.ReadAllText(path));
        }

        static DataRow Row(Form1 f, string url)
        {
            // _dt holds the grid's rows; Single fails if a URL appears twice or not at all.
            return Ui.Get<DataTable>(f, "_dt").Rows.Cast<DataRow>().Single(r => (string)r["URL"] == url);
        }

        static string Mark(Form1 f, string url)
        {
            // The result column holds the mark checked below: 〇 for the root page, F for the PDF,
            // G for images, V for a video and × for a link that failed.
            return (string)Row(f, url)["result"];
        }

        string Message(string url)
        {
            // Runs with default options and no save dialog expected, then returns the status
            // label's text.
            Form1 f = Create(url, _ => { });
            string message = Ui.Text(f, "lAccess");
            f.Close();
            return message;
        }

        [Fact]
        public void Create_writes_every_page_reached_on_the_site_and_marks_the_grid()
        {
            using (Site site = new Site(Pages()))
            {
                Form1 f = Create(site.Root, _ => { }, "sitemap.xml");

                XDocument x = Saved("sitemap.xml");
                Assert.Equal(Map + "urlset", x.Root.Name);
                Assert.Equal(Reached.Select(p => site.Root + p).OrderBy(u => u),
                             x.Root.Elements(Map + "url").Select(u => (string)u.Element(Map + "loc")).OrderBy(u => u));
                // Each url holds only loc, because changefreq index 0, rbNoUse and rbNoPriority
                // add no other element.
                Assert.All(x.Root.Elements(Map + "url"), u => Assert.Single(u.Elements()));

                Assert.Equal("〇", Mark(f, site.Root));
                // statusCode keeps the HTTP status as an int.
                Assert.Equal(200, Row(f, site.Root + "a.html")["statusCode"]);
                Assert.Equal("F", Mark(f, site.Root + "doc.pdf"));
                Assert.Equal("G", Mark(f, site.Root + "pic.jpg"));
                Assert.Equal("×", Mark(f, site.Root + "missing.html"));
                // The grid is bound to the same table that Row reads.
                Assert.Same(Ui.Get<DataTable>(f, "_dt"), Ui.Get<DataGridView>(f, "dataGridView1").DataSource);
                Assert.Equal("10", Ui.Text(f, "lFileNum"));
                // A finished run reports its elapsed seconds on lAccess.
                Assert.EndsWith("秒かかりました。", Ui.Text(f, "lAccess"));
                f.Close();
            }

            // A query's '&' is escaped for the XML.
            using (Site site = new Site(new Dictionary<string, string> { ["/"] = "<a href=\"list.html?a=1&b=2\">list</a>", ["/list.html"] = "" }))
            {
                Create(site.Root, _ => { }, "sitemap.xml").Close();
                // The file is parsed back, so loc compares against the raw '&'; the file must hold
                // it escaped to parse at all.
                Assert.Contains(site.Root + "list.html?a=1&b=2", Saved("sitemap.xml").Descendants(Map + "loc").Select(l => (string)l));
            }
        }

        [Fact]
        public void Options_set_the_schema_changefreq_lastmod_and_priority()
        {
            using (Site site = new Site(Pages()))
            {
                Create(site.Root, f =>
                {
                    // Index 1 is the mobile choice, and index 4 is Weekly, which the file writes
                    // in lower case.
                    Ui.Get<ComboBox>(f, "cmbFor").SelectedIndex = 1;
                    Ui.Get<ComboBox>(f, "cmbChangeFrequency").SelectedIndex = 4;
                    Ui.Get<RadioButton>(f, "rbServerResponse").Checked = true;
                    Ui.Get<RadioButton>(f, "rbUsePriority").Checked = true;
                }, "sitemap.xml").Close();

                XElement[] urls = Saved("sitemap.xml").Root.Elements(Map + "url").ToArray();
                Assert.Equal(Reached.Length, urls.Length);
                Assert.All(urls, u =>
                {
                    Assert.Equal("weekly", (string)u.Element(Map + "changefreq"));
                    // With rbServerResponse, lastmod is the time the test server reports, written
                    // with a +00:00 offset.
                    Assert.Equal("2020-01-02T03:04:05+00:00", (string)u.Element(Map + "lastmod"));
                    Assert.NotNull(u.Element(Mobile + "mobile"));
                });
                // Mean 1.3 links, deviation 0.64: ((count - mean) / deviation * 10 + 50) / 100.
                Dictionary<string, string> priority = urls.ToDictionary(u => (string)u.Element(Map + "loc"), u => (string)u.Element(Map + "priority"));
                // For / with 2 links, (2 - 1.3) / 0.64 * 10 + 50 = 60.9, giving 0.61. c.html with
                // 3 gives 76.6, so 0.77, and d.html with 1 gives 45.3, so 0.45.
                Assert.Equal("0.61", priority[site.Root]);
                Assert.Equal("0.77", priority[site.Root + "c.html"]);
                Assert.Equal("0.45", priority[site.Root + "d.html"]);

                Create(site.Root, f =>
                {
                    Ui.Get<RadioButton>(f, "rbInput").Checked = true;
                    Ui.Get<TextBox>(f, "txtLastModify").Text = "2021-05-06T07:08:09";
                }, "sitemap.xml").Close();

                XDocument pc = Saved("sitemap.xml");
                // Create reset cmbFor to the PC choice, so no mobile namespace is declared on the
                // root.
                Assert.Null(pc.Root.Attribute(XNamespace.Xmlns + "mobile"));
                // With rbInput, the typed time is written for every page with a +00:00 offset
                // added.
                Assert.All(pc.Root.Elements(Map + "url"), u => Assert.Equal("2021-05-06T07:08:09+00:00", (string)u.Element(Map + "lastmod")));
            }
        }

        [Fact]
        public void Image_and_video_sitemaps_hold_the_media_that_answers_and_with_the_option_the_media_that_fails()
        {
            using (Site site = new Site(Pages()))
            {
                Action<Form1> media = f =>
                {
                    Ui.Get<CheckBox>(f, "ckbImageSitemap").Checked = true;
                    Ui.Get<CheckBox>(f, "ckbVideoSitemap").Checked = true;
                };
                Form1 g = Create(site.Root, media, "sitemap.xml", "sitemap-image.xml", "sitemap-video.xml");
                // Media links are requested too; broken.png has no page on the site and is marked
                // ×.
                Assert.Equal("G", Mark(g, site.Root + "img/logo.png"));
                Assert.Equal("×", Mark(g, site.Root + "img/broken.png"));
                Assert.Equal("V", Mark(g, site.Root + "movie.mp4"));
                g.Close();

                // Only the root page has images, and without ckbWriteIfError only the image that
                // answered is listed.
                XElement page = Saved("sitemap-image.xml").Root.Elements(Map + "url").Single();
                Assert.Equal(site.Root, (string)page.Element(Map + "loc"));
                XElement logo = page.Elements(Image + "image").Single();
                Assert.Equal(site.Root + "img/logo.png", (string)logo.Element(Image + "loc"));
                // The '&' in the title attribute survives the round trip through the XML.
                Assert.Equal("ロゴ&マーク", (string)logo.Element(Image + "title"));

                XElement videoPage = Saved("sitemap-video.xml").Root.Elements(Map + "url").Single();
                Assert.Equal(site.Root + "e.html", (string)videoPage.Element(Map + "loc"));
                // The video src and both source children, including the root-relative one, are
                // listed in page order.
                Assert.Equal(new[] { "movie.mp4", "clip1.mp4", "clip2.webm" }.Select(v => site.Root + v),
                             videoPage.Elements(Video + "video").Select(v => (string)v.Element(Video + "content_loc")));

                Create(site.Root, f =>
                {
                    media(f);
                    Ui.Get<CheckBox>(f, "ckbWriteIfError").Checked = true;
                }, "sitemap.xml", "sitemap-image.xml", "sitemap-video.xml").Close();
                // With ckbWriteIfError, the failing image is written too, after the working one.
                Assert.Equal(new[] { "img/logo.png", "img/broken.png" }.Select(i => site.Root + i),
                             Saved("sitemap-image.xml").Descendants(Image + "loc").Select(l => (string)l));
            }
        }

        [Fact]
        public void Split_writes_an_index_of_the_part_files_and_cancel_ends_the_run()
        {
            Form1 f = Ui.Open();
            // These are the paths makeFile writes to: the temp folder plus a backslash.
            string tmp = Path.GetTempPath() + "\\";
            // Ten pages that answered plus one failed URL; the failed one must stay out of every
            // part.
            Dictionary<string, dicSite> urls = new Dictionary<string, dicSite>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < 10; i++)
                urls.Add("http://127.0.0.1/page" + i + ".html", new dicSite("", true, ""));
            urls.Add("http://127.0.0.1/missing.html", new dicSite(false));
            // No crawl runs here; _URLs and the Props settings are filled by hand before makeFile
            // is called directly.
            Ui.Set(f, "_URLs", urls);
            Props.p.pageCount = 10;
            Props.p.bPriority = false;
            Props.mobile = false;
            Props.changeFreq = "";

            // makeFile asks for the publish URL through frmSitemapIndexURL; the typed URL prefixes
            // each part name in the index.
            using (new Answers(d =>
            {
                Ui.Get<TextBox>(d, "txtURL").Text = "https://example.com/maps/";
                Ui.Click(d, "btnOK");
            }))
                Assert.True((bool)Ui.Call(f, "makeFile", false, 3));

            // With the split argument 3 and ten pages, three part files are expected.
            string[] parts = { "sitemap1.xml", "sitemap2.xml", "sitemap3.xml" };
            XNamespace m = Map;
            // The index is written as sitemap.xml, with a sitemapindex root.
            XDocument index = Load(tmp + "sitemap.xml");
            Assert.Equal(m + "sitemapindex", index.Root.Name);
            Assert.Equal(parts.Select(p => "https://example.com/maps/" + p), index.Descendants(m + "loc").Select(l => (string)l));
            // Read in order, the parts hold exactly the first ten keys, with none repeated and the
            // missing page left out.
            Assert.Equal(urls.Keys.Take(10), parts.SelectMany(p => Load(tmp + p).Descendants(m + "loc").Select(l => (string)l)));

            // Cancelling the URL dialog makes makeFile return false.
            using (new Answers(d => Ui.Click(d, "btnCancel")))
                Assert.False((bool)Ui.Call(f, "makeFile", false, 3));
            Assert.Equal("キャンセルされました。", Ui.Text(f, "lAccess"));
            f.Close();
        }

        [Fact]
        public void Cancel_stops_the_crawl_and_saves_nothing()
        {
            using (Site site = new Site(Pages(), 300))
            {
                // The click arrives from outside while the crawl runs, as a user's does.
                System.Threading.Timer click = null;
                // The timer fires once after 1000 ms on a pool thread, and BeginInvoke moves the
                // click onto the form's UI thread.
                Form1 f = Create(site.Root, g => click = new System.Threading.Timer(
                    _ => g.BeginInvoke(new Action(() => Ui.Click(g, "btnCancel"))), null, 1000, System.Threading.Timeout.Infinite));
                click.Dispose();
                Assert.Equal("キャンセルされました。", Ui.Text(f, "lAccess"));
                // Fewer rows are counted than the ten of a full run.
                Assert.True(int.Parse(Ui.Text(f, "lFileNum")) < 10);
                // No save dialog opened and no file was written.
                Assert.Empty(Directory.GetFiles(dir));
                f.Close();
            }
        }

        [Fact]
        public void Input_errors_stop_the_run_with_their_message()
        {
            // The unparsable date stops the run before any request, so no save dialog is expected.
            Form1 f = Create("http://127.0.0.1/", g =>
            {
                Ui.Get<RadioButton>(g, "rbInput").Checked = true;
                Ui.Get<TextBox>(g, "txtLastModify").Text = "not a date";
            });
            Assert.Equal("日時が不正です。", Ui.Text(f, "lAccess"));
            // The offending textbox is turned red.
            Assert.Equal(Color.Red, Ui.Get<TextBox>(f, "txtLastModify").BackColor);
            f.Close();

            // Each URL fails at a different check: an unsupported scheme, then a missing scheme.
            Assert.Equal("FTPには対応していません", Message("ftp://127.0.0.1/"));
            Assert.Equal("URLのフォーマットが不正です", Message("127.0.0.1/index.html"));
            string closed;
            // The site is disposed before use, so nothing answers at its root and the run reports
            // a connection error.
            using (Site site = new Site(Pages()))
                closed = site.Root;
            // The message starts with the URL without its trailing slash.
            Assert.StartsWith(closed.TrimEnd('/') + "のエラーです。", Message(closed));
        }
    }
}
