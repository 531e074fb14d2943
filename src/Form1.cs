/*
 * Crawls one HTTP(S) site from the entered start URL and writes a page sitemap, plus optional
 * image and video sitemaps. When the page sitemap grows large, it is split into numbered part
 * files under a sitemap index. btnCreate_Click drives the whole run on the UI thread: it fetches
 * pages with HttpWebRequest and resolves anchor and frame links through calcURL into the shared
 * _URLs dictionary, whose ok value marks each URL as pending, parsed or failed. It then checks
 * media URLs with HttpClient and fills the result grid from _dt. Application.DoEvents keeps Cancel
 * responsive, settings persist in the exe configuration, and runs end in ExitProceed, which
 * unlocks the form and drops _URLs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Xml.XPath;
using System.Threading;
using System.Configuration;
using System.Text.RegularExpressions;
using SitemapCreator.ServiceReference2;
 
namespace SitemapCreator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Form1_Load sets this to true once the stored key passes the online check; while it is
        /// false, btnCreate_Click opens the registration dialog instead of crawling. It is public,
        /// and btnCreate_Click reads it again after that dialog closes, so a change made while the
        /// dialog is open takes effect at once.
        /// </summary>
        public bool IsValid = false;

        // サイトマップ作成時関連
        const string SITEMAP01 = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
        /// <summary>
        /// Opening urlset for the PC purpose, with the sitemap namespace and its XML Schema
        /// location. btnCreate_Click and makeFile write it after SITEMAP01 when cmbFor is on its
        /// first entry.
        /// </summary>
        const string SITEMAP02 = "<urlset\r\nxmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"\r\nxmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"\r\n" +
                                 "xsi:schemaLocation=\"http://www.sitemaps.org/schemas/sitemap/0.9\r\n" +
                                 "http://www.sitemaps.org/schemas/sitemap/0.9/sitemap.xsd\">\r\n";
        /// <summary>
        /// Opening urlset for the mobile purpose: it declares the mobile prefix that the
        /// &lt;mobile:mobile /&gt; element written for each URL needs, and it carries no schema
        /// location.
        /// </summary>
        const string SITEMAP03 = "<urlset\r\nxmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"\r\n" +
                                 "xmlns:mobile=\"http://www.google.com/schemas/sitemap-mobile/1.0\">\r\n";
        /// <summary>
        /// Root of the sitemap index that makeFile writes when the URL count or the file size calls
        /// for part files; it is closed with &lt;/sitemapindex&gt;.
        /// </summary>
        const string SITEMAP04 = "<sitemapindex xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">\r\n";

        const string SITEMAP_IMAGE_01 = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
        /// <summary>
        /// Root for the image sitemap; makeImageSitemap writes it after SITEMAP_IMAGE_01, and it
        /// declares the image prefix that its &lt;image:image&gt; entries use.
        /// </summary>
        const string SITEMAP_IMAGE_02 = "<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"\r\n" +
                                        "xmlns:image=\"http://www.google.com/schemas/sitemap-image/1.1\">\r\n";
        const string SITEMAP_VIDEO_01 = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n";
        /// <summary>
        /// Root for the video sitemap; makeVideoSitemap writes it after SITEMAP_VIDEO_01, and it
        /// declares the video prefix that its &lt;video:video&gt; entries need.
        /// </summary>
        const string SITEMAP_VIDEO_02 = "<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\"\r\n" +
                                        "xmlns:video=\"http://www.google.com/schemas/sitemap-video/1.1\">\r\n";




        /// <summary>
        /// Purpose choices bound to cmbFor. btnCreate_Click treats any selection other than the
        /// first entry as mobile, and saveConfig stores the chosen text itself rather than an
        /// index.
        /// </summary>
        readonly string[] arFor = { "PC用", "モバイル用" };
        /// <summary>
        /// Change-frequency choices. Entry 0 means no changefreq element; the others are lowercased
        /// into the element text, so their spelling has to match the values the sitemap format
        /// accepts.
        /// </summary>
        readonly string[] arChangeFrequency = { "なし", "Always", "Hourly", "Daily", "Weekly", "Monthly", "Yearly", "Never" };
        DataTable dtFor = null;
        DataTable dtChangeFrequency = null;
        const int MINIMUM_COUNT = 10000;
        /// <summary>
        /// Standard sortable pattern yyyy-MM-ddTHH:mm:ss. It carries no offset, so every caller
        /// appends +00:00 itself.
        /// </summary>
        const string DATETIME_FORMAT = "s";

        //URL解析用
        readonly string[] _noExt = new string[] { ".bmp", ".tiff", ".png", ".jpg", ".jpeg", ".gif", ".tif" };
        /// <summary>
        /// Suffixes of downloadable file types. A parsed URL ending in one of these gets the F mark
        /// in the grid, while _noExt suffixes (image types) get G and are left out of the page
        /// sitemaps. OkExt and NoExt match both lists against the lowercased end of the URL.
        /// </summary>
        readonly string[] _okExt = new string[] { ".pdf", ".xml", ".txt", ".csv", ".zip", ".doc", ".xls", ".docx", ".dotx", ".docm", ".dotm", ".xlsx",
                                          ".xltx", ".xlsm", ".xltm", ".ppt",".lzh", ".exe", ".mdb", ".swf", ".dll", ".accdb"};
        
        /// <summary>
        /// btnCreate_Click first stores the raw text-box value here, then replaces it with scheme
        /// and host only, the r_host match. calcURL, calcImageURL and calcVideoURL compare link
        /// hosts against that value and prepend it to root-relative paths.
        /// </summary>
        string _Host = "";  /* サイトマップを採集する対象のホストのドメイン */
        /// <summary>
        /// Every URL found during the run, keyed case-insensitively. A value's ok is null while the
        /// page is still to be fetched, true once it was fetched and parsed, and false when the
        /// request, the status or the host check failed. Count grows each time calcURL meets the
        /// URL again, and ExitProceed sets the dictionary to null.
        /// </summary>
        Dictionary<string, dicSite> _URLs = null;
        /// <summary>
        /// Last-modified source for the run, chosen in btnCreate_Click from the radio buttons
        /// before any page is fetched, and read while each page is parsed.
        /// </summary>
        LastModified _lm;
        DateTime _startTime;
        /// <summary>
        /// Set by btnCancel_Click and btnClose_Click. The crawl loop checks it after each
        /// successful page response, and ExitProceed clears it.
        /// </summary>
        bool _cancel = false;
        /// <summary>
        /// Number of pages that answered with a status below 400; it is shown in lFileNum during
        /// the crawl.
        /// </summary>
        int fileNum;
        /// <summary>
        /// Names of the part files that makeFile writes for a split sitemap. btnCreate_Click resets
        /// it to an empty array at the start of each run, so a run without a split moves no part
        /// files.
        /// </summary>
        string[] strFileNames;
        enum LastModified {
            No,
            Server,
            User
        };


        /// <summary>
        /// Result-column marks, by how they are used below: 0 a parsed page, 1 a failure, 2 never
        /// fetched, 3 a page with an image suffix or a reachable image, 4 a page with an _okExt
        /// suffix, 5 a reachable video.
        /// </summary>
        readonly string[] _RESULT_MARK = new string[] { "〇", "×", "?", "G", "F", "V" };
        /// <summary>
        /// Column names of _dt; the designer binds the grid columns to the same names through
        /// DataPropertyName, so renaming one side breaks the display.
        /// </summary>
        readonly string CONST_DATATABLE_RESULT = "result";
        readonly string CONST_DATATABLE_STATUSCODE = "statusCode";
        readonly string CONST_DATATABLE_URL = "URL";
        readonly string CONST_DATATABLE_PAGE = "Page";


        /// <summary>
        /// Result table shown in dataGridView1. Form1_Load adds its columns once; rows are only
        /// ever added in this class, so each run appends to the rows of earlier runs.
        /// </summary>
        DataTable _dt = new DataTable();
        /// <summary>
        /// URL of the current page with its query and fragment cut off; calcURL uses the directory
        /// of this URL as the base for relative links.
        /// </summary>
        String _strCurrentURL = String.Empty;
        /// <summary>
        /// Full URL of the page being fetched, with the query kept. It is also that page's key in
        /// _URLs, and an empty value tells the crawl loop that no pending URL is left.
        /// </summary>
        String _strCurrentPath = String.Empty;


        // サイトマップインデックスに記載するURL
        public string sitemapindexURL = String.Empty;

        public Form1()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The flag is raised before closing so that a crawl still running in btnCreate_Click
            // stops at its next check.
            _cancel = true;
            this.Close();
        }

        /// <summary>
        /// Binds both combos to small DataTables, presets the last-modified text, builds the
        /// columns of _dt, sets the TLS choice, restores saved settings and then checks
        /// registration. The registration part returns early when no key is stored, so any step
        /// placed after it would be skipped in that case.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //変更頻度の生成
            dtChangeFrequency = new DataTable();
            // ID and Name columns. The combo both shows and returns Name, so SelectedValue is the
            // display string and ID is not read.
            dtChangeFrequency.Columns.Add(new DataColumn("ID", typeof(System.Int32)));
            dtChangeFrequency.Columns.Add(new DataColumn("Name", typeof(System.String)));
            for (int i = 0; i < arChangeFrequency.Length; i++)
            {
                //表示する変更頻度の生成
                DataRow d = dtChangeFrequency.NewRow();
                d["ID"] = i;
                d["Name"] = arChangeFrequency[i];
                dtChangeFrequency.Rows.Add(d);
            }
            this.cmbChangeFrequency.DataSource = dtChangeFrequency;
            this.cmbChangeFrequency.DisplayMember = "Name";
            this.cmbChangeFrequency.ValueMember = "Name";


            //用途の生成
            dtFor = new DataTable();
            dtFor.Columns.Add(new DataColumn("ID", typeof(System.Int32)));
            dtFor.Columns.Add(new DataColumn("Name", typeof(System.String)));

            for (int i = 0; i < arFor.Length; i++)
            {
                //表示する用途の生成
                DataRow d = dtFor.NewRow();
                d["ID"] = i;
                d["Name"] = arFor[i];
                dtFor.Rows.Add(d);
            }
            this.cmbFor.DataSource = dtFor;
            this.cmbFor.DisplayMember = "Name";
            this.cmbFor.ValueMember = "Name";
            // Preset with the current UTC time in the same "s" pattern that the run parses back
            // when the user picks the input option; loadConfig, called later, may replace it.
            txtLastModify.Text = DateTime.UtcNow.ToString(DATETIME_FORMAT);
            // Places the caret after the preset scheme text, so typing continues the URL.
            txtURL.SelectionStart = txtURL.Text.Length;


            //チェック用のDataTableをつくる
            DataColumn result = new DataColumn(this.CONST_DATATABLE_RESULT);
            // statusCode is typed Int32. Image and video rows that fail before any response is
            // received leave it as DBNull.
            result.DataType = Type.GetType("System.String");
            DataColumn statusCode = new DataColumn(this.CONST_DATATABLE_STATUSCODE);
            statusCode.DataType = Type.GetType("System.Int32");
            DataColumn URL = new DataColumn(this.CONST_DATATABLE_URL);
            URL.DataType = Type.GetType("System.String");
            DataColumn Page = new DataColumn(this.CONST_DATATABLE_PAGE);
            Page.DataType = Type.GetType("System.String");


            this._dt.Columns.AddRange(new DataColumn[] { 
                                                         result, 
                                                         statusCode,
                                                         URL, 
                                                         Page });

            // SystemDefault lets the operating system choose the TLS versions for the HTTPS
            // requests the crawl makes.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            /* 前回の設定読み込み */
            _ = loadConfig();

            /* 登録確認 */
            /* 前回の登録キーチェック */
            try
            {
                Microsoft.Win32.RegistryKey rk = null;
                // Registration is read from the local-machine registry without write access. A
                // missing key or a missing PK value leaves IsValid false and relabels the create
                // button, so the next click opens registration.
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\obritec\SitemapCreator\3", false);
                if (rk == null)
                {
                    this.btnCreate.Text = Properties.Resources.REGISTRATION;
                    return;
                }
                object o = null;
                o = rk.GetValue("PK");
                if (o == null)
                {
                    IsValid = false;
                    this.btnCreate.Text = Properties.Resources.REGISTRATION;
                    return;
                }
                string pk = o.ToString();
                RegisterPKClient client = new RegisterPKClient();
                // The stored key is checked online with the application name, the version and the
                // resource language. A null result means not valid; any other result marks the
                // copy registered. A network or service failure lands in the catch, which shows
                // the message under the title Loading and leaves IsValid false.
                if (client.MultiLang_IsValid(ProductKey.AppName, pk, ProductKey.Version, Properties.Resources.LANGUAGE) == null)
                    this.btnCreate.Text = Properties.Resources.REGISTRATION;
                else
                    this.IsValid = true;
            }
            catch (Exception ex)
            {
                this.showErrorMessage(ex.Message, "Loading");
            }
        }


        /// <summary>
        /// Runs the whole job synchronously on the UI thread: validate the input, crawl, build the
        /// result rows, check media URLs, write the sitemap to the temp folder, let the user save
        /// it, and end in ExitProceed. Once the controls are locked, each early exit goes through
        /// ExitProceed so the form becomes usable again.
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // 登録していない場合
            if (!this.IsValid)
            {
                // Modal registration dialog with this form as Owner. IsValid is read again after
                // it closes and, if it became true, the button gets back its create label; no
                // crawl starts on this click either way.
                frmRegister f = new frmRegister();
                f.Owner = this;
                f.ShowDialog();
                if (this.IsValid)
                    this.btnCreate.Text = "サイトマップ作成";
                return;
            }

            // サイトマップを作成する場合
            btnCreate.Enabled = false;
            // panel1 holds all the option controls, so disabling it freezes the settings while
            // DoEvents lets other clicks through; only Cancel is enabled during the run.
            panel1.Enabled = false;
            timer1.Enabled = true;
            this.btnCancel.Enabled = true;

            // Settings are saved before any validation, so even a run that stops at once on a bad
            // date or URL keeps the entered values for the next start.
            this.saveConfig();

            this.strFileNames = new string[0];


            /* 記録系の開始 */

            if (rbInput.Checked)
            {
                DateTime dt;
                // TryParse follows the current culture. On failure the box turns red and the run
                // ends before anything is fetched.
                if (!(DateTime.TryParse(txtLastModify.Text, out dt)))
                {
                    txtLastModify.BackColor = Color.Red;
                    lAccess.Text = "日時が不正です。";
                    this.ExitProceed(false);
                    return;
                }
                this._lm = LastModified.User;
            }
            else if (rbNoUse.Checked)
                this._lm = LastModified.No;
            else
                this._lm = LastModified.Server;



            _startTime = DateTime.Now;
            /* 処理O/P開始 */
            String intermediate = String.Empty;     /* サイトマップ生成の中間ファイル */


            _Host = txtURL.Text;
            String strChangeFrequency = String.Empty;


            bool usePriority = false;
            // Any purpose other than the first entry selects the mobile header and adds
            // <mobile:mobile /> to each URL.
            bool mobile = (cmbFor.SelectedValue.ToString() == arFor[0]) ? false : true;
            fileNum = 0;
            lFileNum.Text = fileNum.ToString();


            // Index 0 is the no-frequency entry. Other names are lowercased into the element, so
            // Weekly becomes <changefreq>weekly</changefreq>.
            if (cmbChangeFrequency.SelectedIndex == 0)
            {
                strChangeFrequency = "";
            }
            else {
                strChangeFrequency = "<changefreq>" + cmbChangeFrequency.SelectedValue.ToString().ToLower() + "</changefreq>";
            }
            String strUserLastModify = String.Empty;

            if (this._lm == LastModified.User)
            {
                DateTime dt3;

                // The text was already validated above; parsing it again gives the value that
                // every page's lastmod will carry.
                if (!(DateTime.TryParse(txtLastModify.Text, out dt3)))
                {
                    txtLastModify.BackColor = Color.Red;
                    lAccess.Text = "日時が不正です。";
                    this.ExitProceed(false);
                    return;
                }
                // The parsed value is formatted without any time-zone conversion and labelled
                // +00:00, so an entered 10:30 is written as T10:30:00+00:00 whatever the local
                // zone is.
                strUserLastModify = dt3.ToString(DATETIME_FORMAT) + "+00:00";
            }

            if (rbUsePriority.Checked)
                usePriority = true;

            // makeFile reads these copies instead of the locals of this method, so they have to be
            // set before any split file is written.
            Props.p.bPriority = usePriority;
            Props.mobile = mobile;
            Props.changeFreq = strChangeFrequency;


            // r_host takes scheme and host, r_path takes the URL up to a fragment or quote, and
            // r_http takes it up to a query, fragment or quote. Each uses the first match in the
            // text, so anything before the scheme is dropped.
            Regex r_host = new Regex("(?<host>https?://[^/]+)", RegexOptions.IgnoreCase);
            Regex r_path = new Regex("(?<path>https?://[^#\"]+)", RegexOptions.IgnoreCase);
            Regex r_http = new Regex("(?<http>https?://[^?#\"]+)", RegexOptions.IgnoreCase);
            // FTP URLs are recognised only so that the user gets a specific message instead of the
            // format error.
            Regex r_ftp = new Regex("^ftp://[^?#]+", RegexOptions.IgnoreCase);
            // Page scanning is regex based. r_anchor captures the attributes of each <a> tag, and
            // r_comment is applied first so links inside HTML comments are not followed. r_href
            // accepts double-quoted, single-quoted or unquoted values; IgnorePatternWhitespace
            // lets those alternatives be spaced out in the pattern.
            Regex r_anchor = new Regex(@"<a\b(?<attr>[^>]+)>", RegexOptions.IgnoreCase);
            Regex r_comment = new Regex(@"<!--.*?-->", RegexOptions.Singleline);
            Regex r_href = new Regex(@"\bhref\s*=\s*(?:""(?<url>[^""]*)"" | '(?<url>[^']*)' | (?<url>[^'"">\s]+))", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);


            // Frame sources are followed only when the page contains a frameset; the src of each
            // <frame> tag is then resolved like an anchor href.
            Regex r_frameset = new Regex(@"(?<frameset><\s*frameset\b.*?>)", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
            Regex r_frame = new Regex(@"(?<frame><\s*frame\b.*?>)", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
            Regex r_src = new Regex(@"\bsrc\s*=\s*(?:""(?<url>[^""]*)"" | '(?<url>[^']*)' | (?<url>[^'"">\s]+))", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);


            // Image and video tags are read through double-quoted src and title attributes only.
            // r_video takes each <video>...</video> block lazily so that blocks are matched one by
            // one, and r_videoSourceTag finds the <source> tags inside a block.
            Regex r_image = new Regex(@"(?<image><\s*img\s*[^>]*)", RegexOptions.IgnoreCase);
            Regex r_imagesrc = new Regex(@"src\s*=\s*""(?<src>[^""\s]+)""", RegexOptions.IgnoreCase);
            Regex r_imagetitle = new Regex(@"title\s*=\s*""(?<title>[^""]+)""", RegexOptions.IgnoreCase);

            Regex r_video = new Regex(@"(?<video><\s*video\s*.*?</video>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex r_videosrc = new Regex(@"src\s*=\s*""(?<src>[^""\s]+)""", RegexOptions.IgnoreCase);
            Regex r_videoSourceTag = new Regex(@"(?<source><\s*?source\s+[^>]+>)", RegexOptions.IgnoreCase);


            MatchCollection matches;




            //Matchオブジェクトを取得
            Match m;


            // A start URL that matches r_path is kept up to any fragment. Text without an http(s)
            // scheme gets a slash appended and then falls through to the ftp or format message
            // below.
            this._strCurrentURL = this._Host;
            m = r_path.Match(this._Host);
            if (m.Success) { // 取得されたURLがパス指定の場合
                this._strCurrentPath = m.Groups["path"].Value;
            }
            else {
                this._strCurrentPath = this._Host + "/";
            }

            // Keys compare without regard to case, so links to /Page.html and /page.html count as
            // the same URL.
            _URLs = new Dictionary<string, dicSite>(StringComparer.OrdinalIgnoreCase);

            HttpWebRequest hwrequest = null;

            // Used only for the image and video checks after the crawl, with 40 seconds as the
            // limit for each request.
            HttpClient client = new HttpClient();
            client.Timeout = TimeSpan.FromSeconds(40);


            if (r_http.IsMatch(this._strCurrentPath))
            {
                try
                {
                    //HttpWebRequestの作成
                    hwrequest = (HttpWebRequest)HttpWebRequest.Create(this._strCurrentPath);
                }
                catch (Exception ex)
                {
                    showErrorMessage(ex.Message, "エラー");
                    this.ExitProceed(false);
                    return;
                }
            }
            else if (r_ftp.IsMatch(_strCurrentPath)) // 対象は http か ftp のみ。他のプロトコルは弾く。
            {
                this.lAccess.Text = "FTPには対応していません";
                this.ExitProceed(false);
                return;
            }
            else {
                this.lAccess.Text = "URLのフォーマットが不正です";
                this.ExitProceed(false);
                return;
            }


            // 取得されたURLがパス指定の場合
            m = r_host.Match(this._strCurrentPath);
            // From here on, _Host holds only scheme and host: for an entered URL with a path, just
            // the part before the first path slash is kept.
            this._Host = m.Groups["host"].Value;
            dicSite site = new dicSite();
            System.Net.HttpWebResponse hwresponse;
            try
            {
                // The start page is fetched outside the crawl loop. If it fails the whole run
                // ends, while later failures only mark their own URL.
                hwresponse = (HttpWebResponse)hwrequest.GetResponse();
            }
            catch (Exception ex)
            {
                // An error status comes as a WebException whose response is closed here, so its
                // connection is freed.
                (ex as WebException)?.Response?.Close();
                this.lAccess.Text = this._Host + "のエラーです。\n" + ex.Message;
                this.ExitProceed(false);
                return;
            }
            this.fileNum++;

            // The start page is registered before the loop, so the TryGetValue below finds it and
            // marks it parsed like any other page.
            _URLs.Add(this._strCurrentPath, new dicSite());

            System.IO.Stream stream = null;
            StreamReader sr = null;

            /* すべてのURLを探索 */
            do
            {
                // Each pass of the do loop handles the response already in hwresponse, then picks
                // and fetches the next pending URL. The status is stored before the checks, so
                // failed pages also show their code in the grid.
                _URLs[this._strCurrentPath].StatusCode = (int)hwresponse.StatusCode;
                /* 指定されたページは検索できても、レスポンスがエラーの場合は無視 */
                while ((int)hwresponse.StatusCode < 400)
                {
                    // The inner while runs at most once, because both of its paths end in break. A
                    // response whose final URI, after redirects, is on another host skips parsing
                    // and falls through to the ok = false mark below.
                    if (r_host.Match(hwresponse.ResponseUri.AbsoluteUri).Groups["host"].Value == this._Host)
                    {

                        intermediate = "";
                        // Up to 99 tries are made to get a stream and a reader; if none succeeds,
                        // the one-pass block is left without parsing this page.
                        int whileCount = 0;
                        for (; ; )
                        {
                            whileCount++;
                            if (whileCount >= 100)
                                break;
                            stream = hwresponse.GetResponseStream();
                            if (stream != null)
                            {
                                sr = new StreamReader(stream);
                                if (sr != null) break;
                            }
                        }
                        if (whileCount >= 100) break;

                        // The whole body is read as text; StreamReader defaults to UTF-8 and
                        // switches only when a byte-order mark says otherwise.
                        intermediate = sr.ReadToEnd();

                        // コメントを削除する(コメントにaがあると探してくれないので）
                        intermediate = r_comment.Replace(intermediate, "");
                        // <frame> に含まれているsrc部はURL
                        if (r_frameset.IsMatch(intermediate))
                        { // frameset
                            matches = r_frame.Matches(intermediate);
                            foreach (Match frameMatch in matches)
                            {
                                m = r_src.Match(frameMatch.Groups["frame"].Value);

                                if (m.Success)
                                    this.calcURL(m, this._strCurrentPath);
                            }
                        }

                        // The current path is normally present already. A null value or a missing
                        // key gets a fresh entry marked parsed; otherwise the existing entry keeps
                        // its Count and is marked true.
                        if (this._URLs.TryGetValue(this._strCurrentPath, out site))
                        {
                            if (site == null)
                            {
                                site = new dicSite(true);
                                this._URLs[this._strCurrentPath] = site;
                            }
                            else {
                                site.ok = true;
                            }
                        }
                        else {
                            site = new dicSite(true);
                            _URLs.Add(this._strCurrentPath, site);
                        }

                        // Server mode uses the response's Last-Modified header converted to UTC,
                        // and User mode uses the text prepared above; with No, LastMod is not
                        // assigned here.
                        if (this._lm == LastModified.Server)
                            site.LastMod = hwresponse.LastModified.ToUniversalTime().ToString(DATETIME_FORMAT) + "+00:00";
                        else if (this._lm == LastModified.User)
                            site.LastMod = strUserLastModify;

                        // 画像の処理
                        foreach (Match sourceMatch in r_image.Matches(intermediate))
                        {
                            // Each <img> with a double-quoted src is recorded once per page,
                            // compared without regard to case. The src stays as written until the
                            // media check after the crawl resolves it.
                            bool isContained = false;

                            Match m_src = r_imagesrc.Match(sourceMatch.Groups["image"].Value);
                            if (!m_src.Success) continue;

                            // すでに検索したパスは除外する
                            foreach (ImageInfo ii in site.image)
                            {
                                if (ii.src.ToLower() == m_src.Groups["src"].Value.ToLower())
                                {
                                    isContained = true;
                                    break;
                                }
                            }
                            if (isContained) continue;

                            // 未登録なので登録する
                            ImageInfo info = new ImageInfo();
                            info.src = m_src.Groups["src"].Value;

                            Match m_title = r_imagetitle.Match(sourceMatch.Groups["image"].Value);
                            if (m_title.Success) info.title = m_title.Groups["title"].Value;

                            site.image.Add(info);
                        }

                        // ビデオの処理
                        foreach (Match sourceMatch in r_video.Matches(intermediate))
                        {
                            bool isContained = false;

                            // A <video> block with <source> children contributes the src of each
                            // source; otherwise the first src attribute inside the block, normally
                            // the video tag's own, is used.
                            if (r_videoSourceTag.Match(sourceMatch.Groups["video"].Value).Success)
                            {
                                foreach (Match sourceTag in r_videoSourceTag.Matches(sourceMatch.Groups["video"].Value))
                                {
                                    // Reset for each source, because a duplicate found earlier
                                    // would otherwise cause every later source to be skipped.
                                    isContained = false;
                                    Match m_src = r_videosrc.Match(sourceTag.Groups["source"].Value);

                                    // すでに登録されたURLは除外する
                                    foreach (VideoInfo vi in site.video)
                                    {
                                        if (vi.src.ToLower() == m_src.Groups["src"].Value.ToLower())
                                        {
                                            isContained = true;
                                            break;
                                        }
                                    }
                                    if (isContained) continue;

                                    // まだ登録されていない場合
                                    VideoInfo info = new VideoInfo();
                                    info.src = m_src.Groups["src"].Value;
                                    site.video.Add(info);
                                }
                                // Skips the single-src handling for this block once its sources
                                // have been taken.
                                continue;
                            }

                            Match m2 = r_videosrc.Match(sourceMatch.Groups["video"].Value);

                            // すでに登録されたURLは除外する
                            foreach (VideoInfo vi in site.video)
                            {
                                if (vi.src.ToLower() == m2.Groups["src"].Value.ToLower())
                                {
                                    isContained = true;
                                    break;
                                }
                            }
                            if (isContained) continue;

                            // まだ登録されていない場合
                            VideoInfo info2 = new VideoInfo();
                            info2.src = m2.Groups["src"].Value;
                            site.video.Add(info2);

                        }


                        // ページ内リンクの処理
                        matches = r_anchor.Matches(intermediate);
                        for (int i = 0; i < matches.Count; i++)
                        {

                            // Backslashes are removed before matching, so an href written with
                            // escaped quotes, as inside script strings, still matches r_href.
                            string src = matches[i].Groups["attr"].Value.Replace("\\", "");
                            m = r_href.Match(src);
                            if (m.Success)
                            {
                                this.calcURL(m, this._strCurrentPath);
                            }
                        }
                        // Leaves the one-pass block after a successful parse, which skips the ok =
                        // false mark below.
                        break;
                    }
                    // Reached only for a response whose final host differs from _Host.
                    _URLs[this._strCurrentPath].ok = false;
                    break;
                }

                // Reader, stream and response are closed before the next request so the connection
                // is released.
                if (sr != null) sr.Close();
                if (stream != null) stream.Close();
                if (hwresponse != null) hwresponse.Close();

                /* 処理するURLを変更する部分 */
                while (true)
                {
                    // The first key whose value is null, or whose ok is still null, becomes the
                    // next page. If every key has been visited, the scan ends with _strCurrentPath
                    // empty, which stops both loops. The scan starts again from the first key
                    // after each failed request.
                    foreach (string url in _URLs.Keys)
                    {
                        if (url != String.Empty)
                        {
                            if (_URLs[url] != null)
                            {
                                if (_URLs[url].ok == null) // URL解析をおこなってないやつ
                                {
                                    this._strCurrentPath = url;
                                    m = r_http.Match(this._strCurrentPath);
                                    this._strCurrentURL = m.Groups["http"].Value;
                                    this.lAccess.Text = this._strCurrentPath;
                                    break;
                                }
                                else
                                    this._strCurrentPath = String.Empty;
                            }
                            else {
                                this._strCurrentPath = url;
                                m = r_http.Match(this._strCurrentPath);
                                this._strCurrentURL = m.Groups["http"].Value;
                                this.lAccess.Text = this._strCurrentPath;
                                break;
                            }
                        }
                        else {
                            this._strCurrentPath = String.Empty;
                        }
                    }


                    /* すべてのページを調べたら、終了 */

                    if (this._strCurrentPath == String.Empty)
                        break;

                    hwrequest = null;

                    /* ここからページにアクセス可能か調べてる所 */
                    if (r_http.IsMatch(this._strCurrentPath))
                    {
                        try
                        {
                            //HttpWebRequestの作成
                            hwrequest = (HttpWebRequest)HttpWebRequest.Create(this._strCurrentPath);

                        }
                        catch
                        {
                            // A URL that cannot be turned into a request is marked failed at once;
                            // without the mark, the next scan would pick it again and never end.
                            _URLs[_strCurrentPath] = new dicSite(false);
                            continue;
                        }
                    }
                    else
                    {
                        // Keys without an http(s) scheme get the same failed mark, which keeps the
                        // scan from choosing them again.
                        _URLs[_strCurrentPath] = new dicSite(false);
                        continue;
                    }
                    try
                    {
                        //サーバーからの応答を受信するためのHttpWebResponseを取得
                        hwresponse = (HttpWebResponse)hwrequest.GetResponse();
                        // Status codes of 400 and above are turned into an exception so that they
                        // share the failure path below.
                        if ((int)hwresponse.StatusCode >= 400)
                        {
                            throw new Exception();
                        }
                        this.fileNum++;
                        this.lFileNum.Text = this.fileNum.ToString();
                        // Cancel is honoured only here, after a page has responded. The response
                        // is closed and the run ends without writing any sitemap.
                        if (_cancel)
                        {
                            hwresponse.Close();
                            this.ExitProceed(true);
                            return;
                        }
                        this.Invalidate();
                        // DoEvents lets painting, the timer and the Cancel click run between
                        // requests, while the crawl itself stays on the UI thread.
                        Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        (ex as WebException)?.Response?.Close();
                        _URLs[_strCurrentPath] = new dicSite(false);
                        continue;
                    }
                    // A fetched response leaves the selection loop, and the outer do loop then
                    // parses it.
                    break;
                }
            } while (this._strCurrentPath != String.Empty);



            // 処理済みURLを照査する
            foreach (string url in _URLs.Keys)
            {
                // One grid row per URL: F for _okExt suffixes, G for image suffixes, the circle
                // for other parsed pages, the cross for failures and ? for URLs never fetched.
                DataRow dr = this._dt.NewRow();

                dr[this.CONST_DATATABLE_STATUSCODE] = _URLs[url].StatusCode;
                dr[this.CONST_DATATABLE_URL] = url;

                if (_URLs[url].ok == true)
                {
                    if (OkExt(url))
                        dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[4];
                    else if (NoExt(url))
                        dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[3];
                    else
                        dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[0];

                }
                else if (_URLs[url].ok == false)
                {
                    dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                }
                else
                {
                    dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[2];
                }
                this._dt.Rows.Add(dr);
            }


            /* 画像用サイトマップと動画用サイトマップを作成する */
            foreach (string url in _URLs.Keys)
            {
                // Only parsed pages can carry media lists, so failed and pending entries are
                // skipped.
                if (url == string.Empty) continue;
                if (_URLs[url] == null) continue;
                if (_URLs[url].ok != true) continue;

                if (this.ckbImageSitemap.Checked)
                {
                    for (int i = 0; i < _URLs[url].image.Count; i++)
                    {
                        string newURL = _URLs[url].image[i].src;
                        // The image src is rewritten to an absolute URL before it is stored and
                        // requested. One on another host, or with no scheme, is left out.
                        if (!this.calcImageURL(url, ref newURL))
                        {
                            // RemoveAt together with i-- keeps the loop on the element that has
                            // moved into this index.
                            _URLs[url].image.RemoveAt(i--);
                            continue;
                        }

                        _URLs[url].image[i].src = newURL;
                        DataRow dr = this._dt.NewRow();
                        dr[this.CONST_DATATABLE_PAGE] = url;
                        dr[this.CONST_DATATABLE_URL] = newURL;


                        lAccess.Text = newURL;
                        Application.DoEvents();

                        // .Result が必要らしい。
                        HttpResponseMessage message;
                        try
                        {
                            // Blocking on .Result keeps the checks sequential on the UI thread. A
                            // DNS failure, the 40-second timeout or a bad URI lands in the catch,
                            // and the image is marked failed with no status code.
                            message = client.GetAsync(new Uri(_URLs[url].image[i].src)).Result;
                        }
                        catch (Exception)
                        {
                            // client.GetAsync がエラーで落ちることがある
                            _URLs[url].image[i].ok = false;
                            dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            this._dt.Rows.Add(dr);
                            continue;
                        }

                        try
                        {
                            _URLs[url].image[i].statusCode = (int)message.StatusCode;
                            dr[this.CONST_DATATABLE_STATUSCODE] = (int)message.StatusCode;

                            // A status from 100 to 399 counts as reachable (G); the check does not
                            // look at the content type.
                            if (_URLs[url].image[i].statusCode >= 400)
                            {
                                _URLs[url].image[i].ok = false;
                                dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            }
                            else if (_URLs[url].image[i].statusCode >= 100)
                            {
                                _URLs[url].image[i].ok = true;
                                dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[3];
                            }
                            else
                            {
                                _URLs[url].image[i].ok = false;
                                dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            }

                            this._dt.Rows.Add(dr);
                        }
                        catch
                        {
                            _URLs[url].image[i].ok = false;

                            dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            this._dt.Rows.Add(dr);
                        }
                        finally
                        {
                            message.Dispose();
                        }
                    }

                }

                // 動画処理
                if (this.ckbVideoSitemap.Checked)
                {
                    // Same flow as for images: resolve the URL, drop it when it is on another host
                    // or has no scheme, request it, and mark it V when the status is from 100 to
                    // 399.
                    for (int i = 0; i < _URLs[url].video.Count; i++)
                    {
                        string newURL = _URLs[url].video[i].src;
                        if (!this.calcVideoURL(url, ref newURL))
                        {
                            _URLs[url].video.RemoveAt(i--);
                            continue;
                        }

                        _URLs[url].video[i].src = newURL;
                        DataRow dr = this._dt.NewRow();
                        dr[this.CONST_DATATABLE_PAGE] = url;
                        dr[this.CONST_DATATABLE_URL] = newURL;

                        lAccess.Text = newURL;
                        Application.DoEvents();

                        // .Result が必要らしい。
                        HttpResponseMessage message;
                        try
                        {
                            message = client.GetAsync(new Uri(_URLs[url].video[i].src)).Result;
                        }
                        catch (Exception)
                        {
                            // client.GetAsync がエラーで落ちることがある
                            _URLs[url].video[i].ok = false;
                            dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            this._dt.Rows.Add(dr);
                            continue;
                        }

                        try
                        {
                            _URLs[url].video[i].statusCode = (int)message.StatusCode;
                            dr[this.CONST_DATATABLE_STATUSCODE] = (int)message.StatusCode;

                            if (_URLs[url].video[i].statusCode >= 400)
                            {
                                _URLs[url].video[i].ok = false;
                                dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            }
                            else if (_URLs[url].video[i].statusCode >= 100)
                            {
                                _URLs[url].video[i].ok = true;
                                dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[5];
                            }
                            else
                            {
                                _URLs[url].video[i].ok = false;
                                dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            }

                            this._dt.Rows.Add(dr);
                        }
                        catch
                        {
                            _URLs[url].video[i].ok = false;

                            dr[this.CONST_DATATABLE_RESULT] = this._RESULT_MARK[1];
                            this._dt.Rows.Add(dr);
                        }
                        finally
                        {
                            message.Dispose();
                        }
                    }
                }
            }



                /* 以下、サイトマップの作成に入る */
                dataGridView1.DataSource = this._dt;
                lAccess.Text = "集計中";

                Application.DoEvents();


                // Statistics for priority: d first sums the link counts of parsed URLs and then
                // becomes their mean, p the variance and sqrtNum the standard deviation.
                // fileNumber counts every parsed URL, while pageNumber counts only those without
                // an image suffix.
                double d = 0;
                double p = 0;
                double sqrtNum = 0;
                double prio = 0;
                double fileNumber = 0;
                int pageNumber = 0;

                foreach (String key in _URLs.Keys)
                {
                    if (_URLs[key].ok == true)
                    {
                        fileNumber++;
                        d += _URLs[key].Count;
                        // Image URLs are left out of the page sitemaps, so the split counts the rest.
                        if (!NoExt(key)) pageNumber++;
                    }
                }
                Props.p.pageCount = pageNumber;

                double fileNumberRatio = 0;
                // Ratio of parsed URLs to the 50000 per-file limit, set only above that limit:
                // 120000 URLs give 2.4, and at 50000 or fewer it stays 0.
                if (fileNumber > 50000)
                {
                    fileNumberRatio = fileNumber / 50000;
                }

                if (usePriority == true)
                {
                    if (fileNumber != 0)
                    {
                        // Population mean and standard deviation over the parsed URLs: counts 2, 4
                        // and 6 give mean 4, variance 8/3 and a deviation of about 1.63.
                        d = d / fileNumber;
                        foreach (String key in _URLs.Keys)
                        {
                            if (_URLs[key].ok == true)
                            {
                                p += Math.Pow((_URLs[key].Count - d), 2);
                            }
                        }


                        p = p / fileNumber;
                        sqrtNum = Math.Sqrt(p);
                    }
                    Props.p.mean = d;
                    Props.p.standardDeviation = sqrtNum;
                }

                /* サイトマップ本体のファイル */


                intermediate = SITEMAP01;
                if (mobile == false)
                {
                    intermediate +=
                    SITEMAP02;
                }
                else
                {
                    intermediate +=
                    SITEMAP03;
                }
                foreach (String cs in _URLs.Keys)
                {
                    Boolean b = false;

                    // The suffix test here compares the URL as written, while NoExt lowercases it
                    // first.
                    foreach (string s in _noExt)
                    {
                        if (cs.EndsWith(s))
                        {
                            b = true;
                            break;
                        }
                    }

                    if (b == false)
                    {
                        if (_URLs[cs].ok == true)
                        {
                            intermediate += "<url>\r\n";

                            intermediate += "<loc>" + myUriEncode(cs) + "</loc>\r\n";
                            if (strChangeFrequency != "") intermediate += strChangeFrequency + "\r\n";
                            if (_URLs[cs].LastMod != "") intermediate += "<lastmod>" + _URLs[cs].LastMod + "</lastmod>\r\n";
                            if (usePriority)
                            {
                                if (sqrtNum != 0)
                                {
                                    // A URL at the mean gets 0.5, and each standard deviation
                                    // above it adds 0.1. Count 12 with mean 8 and deviation 4
                                    // gives (1 * 10 + 50) / 100 = 0.6. Values above 1 are cut to
                                    // 1.0, "0.0#" prints 0.6 or 0.55, and with deviation 0 every
                                    // URL gets 1.0.
                                    prio = ((_URLs[cs].Count - d) / sqrtNum * 10 + 50) / 100;
                                }
                                else
                                    prio = 1.0;

                                if (prio > 1) prio = 1.0;
                                intermediate += "<priority>" + prio.ToString("0.0#") + "</priority>\r\n";
                            }
                            if (mobile)
                                intermediate += "<mobile:mobile />\r\n";
                            intermediate += "</url>\r\n";
                            this.Invalidate();
                            Application.DoEvents();
                        } /* Ok All State */
                    } /* not Ok Extension */
                } /* foreach */

                intermediate += "</urlset>";

                // The page sitemap is written first to the temp folder as sitemap.xml, so that its
                // size can be measured before the user picks where to save it.
                string tmpPath = System.IO.Path.GetTempPath() + "\\";
                string tmpFilePath = tmpPath + "sitemap.xml";


                // A StreamWriter built without an encoding writes UTF-8 with no byte-order mark,
                // which matches the encoding declared in SITEMAP01.
                using (StreamWriter sw = new StreamWriter(tmpFilePath, false))
                {
                    sw.Write(intermediate);
                    sw.Flush();
                }
                intermediate = String.Empty;

            /* ここまでがサイトマップ本体 */

            FileInfo fi = new FileInfo(tmpFilePath);
                double fileSizeNum;
                // 52428800 is 50 MB (50 * 1024 * 1024), e.g. a 60 MB file gives 1.2.
                fileSizeNum = (fi.Length / 52428800.0); /* 50MBを超えるファイルサイズの場合、*/
                double finalNum = 0;
                // The larger of the two ratios decides, and only when one of them exceeds 1:
                // 120000 URLs and a 30 MB file give 2.4.
                if (((fileNumberRatio > 1) ||
                     (fileSizeNum > 1)))
                {
                    finalNum = (fileNumberRatio > fileSizeNum) ? fileNumberRatio : fileSizeNum;
                }

                if (finalNum > 1)
                {
                    // The number of parts is the ceiling plus one, so 2.4 gives 4 part files.
                    // makeFile then replaces the temp sitemap.xml with an index pointing to them;
                    // it returns false when the user cancels, having already ended the run.
                    int tmpNum = ((int)Math.Ceiling(finalNum)) + 1;
                    /* 容量が大きいサイトマップ作成、保存 */
                    if (!makeFile(false, tmpNum)) return;
                }

                // The file the user saves is the temp sitemap.xml: either the full sitemap or,
                // after a split, the index.
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                //ファイル名の指定
                sfd.FileName = "sitemap.xml";

                sfd.Filter =
                    "XMLファイル(*.xml)|*.xml";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string savePath = sfd.FileName;
                    // Part files are moved next to the main file, and media sitemap dialogs open
                    // in its folder.
                    string saveFolder = savePath.Substring(0, savePath.LastIndexOf(Path.DirectorySeparatorChar));
                    saveFolder += Path.DirectorySeparatorChar;
                    // An existing file is deleted first, because File.Move does not overwrite its
                    // target.
                    if (File.Exists(savePath)) File.Delete(savePath);
                    File.Move(tmpPath + "sitemap.xml", savePath);

                    // Part files are placed beside the saved file under their fixed names
                    // sitemap1.xml, sitemap2.xml and so on; without a split, strFileNames is empty
                    // and nothing is moved.
                    for (int i = 0; i < strFileNames.Length; i++)
                    {
                        string fileName = saveFolder + strFileNames[i];
                        if (File.Exists(fileName)) File.Delete(fileName);
                        File.Move(tmpPath + strFileNames[i], fileName);
                    }

                    /* 画像用サイトマップ作成 */
                    if (ckbImageSitemap.Checked)
                    {
                        // The image and video sitemaps are built straight from _URLs into the
                        // chosen paths, so they have to run before ExitProceed clears it.
                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.FileName = "sitemap-image.xml";
                        dlg.Filter = "XMLファイル(*.xml)|*.xml";
                        dlg.InitialDirectory = saveFolder;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            this.makeImageSitemap(dlg.FileName);
                        }

                    }

                    // 動画サイトマップ作成
                    if (ckbVideoSitemap.Checked)
                    {
                        SaveFileDialog dlg = new SaveFileDialog();
                        dlg.FileName = "sitemap-video.xml";
                        dlg.Filter = "XMLファイル(*.xml)|*.xml";
                        dlg.InitialDirectory = saveFolder;
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            this.makeVideoSitemap(dlg.FileName);
                        }

                    }

                    TimeSpan ts;
                    ts = DateTime.Now - _startTime;
                    lAccess.Text = ts.TotalSeconds.ToString() + "秒かかりました。";
                }
                else
                {
                    // Declining the save dialog leaves the temp files where they are and reports a
                    // cancel.
                    this.lAccess.Text = "キャンセルされました。";
                }


                intermediate = "";

                // Called with false so that the status text set above stays on screen.
                this.ExitProceed(false);
        }








        /// <summary>
        /// Common end of every run once the controls were locked: unlocks them, stops the
        /// elapsed-time timer and shows the cancel text when asked. Anything that reads _URLs has
        /// to run before this.
        /// </summary>
        private void ExitProceed(Boolean canceled)
        {
            btnCreate.Enabled = true;
            timer1.Enabled = false;
            this.btnCancel.Enabled = false;
            this.panel1.Enabled = true;

            if (canceled)
            {
                this.lAccess.Text = "キャンセルされました。";
            }
            // The cancel flag is cleared at every end, so that the next run does not stop at once.
            this._cancel = false;
            /* 処理したページを残しても無駄なので、処分 */
            _URLs = null;
        }

        bool CheckType(string contentType)
        {
            Regex r2 = new Regex("text/html", RegexOptions.IgnoreCase);

            return r2.IsMatch(contentType);
        }


        /// <summary>
        /// True when the lowercased path ends with an image suffix, so PHOTO.JPG matches. The test
        /// looks at the end of the whole string, so a query after the extension prevents a match.
        /// </summary>
        bool NoExt(string path)
        {
            for (int i = 0; i < _noExt.Length; i++)
            {
                if (path.ToLower().EndsWith(_noExt[i]))
                    return true;
            }
            return false;
        }



        /// <summary>
        /// True when the lowercased path ends with one of the document, archive or program suffixes
        /// in _okExt; only the grid mark depends on it.
        /// </summary>
        bool OkExt(string path)
        {
            for (int i = 0; i < _okExt.Length; i++)
            {
                if (path.ToLower().EndsWith(_okExt[i]))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Runs every 2000 ms while a run is active, with the interval set in the designer, and
        /// shows the seconds since _startTime including their fraction.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan ts;
            ts = DateTime.Now - _startTime;
            this.lPassedTime.Text = ts.TotalSeconds.ToString() + "秒";
            this.Invalidate();
        }

        /// <summary>
        /// Only sets the flag. The crawl loop sees it after its next successful response; the later
        /// media checks and the sitemap writing do not look at it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _cancel = true;
        }

        /// <summary>
        /// Opens the version window modelessly, owned by this form.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            frmVersionInfo frm = new frmVersionInfo();
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// With bAll false, it asks for the index base through frmSitemapIndexURL, then writes
        /// sitemap.xml as a sitemap index listing counter part files. The parsed URLs without an
        /// image suffix go into sitemap1.xml, sitemap2.xml and on, all in the temp folder. It
        /// returns false only when that dialog is cancelled, after ExitProceed(true) has already
        /// ended the run.
        /// </summary>
        private bool makeFile(bool bAll, int counter)
        {
            String intermediate = String.Empty;
            double prio;
            if (bAll)
            {
                intermediate = SITEMAP01;
                if (Props.mobile == false) intermediate += SITEMAP02;
                else intermediate += SITEMAP03;

                foreach (String cs in _URLs.Keys)
                {
                    if (_URLs[cs].ok == true)
                    {
                        intermediate += "<url>\r\n";

                        intermediate += "<loc>" + myUriEncode(cs) + "</loc>\r\n";
                        if (Props.changeFreq != "") intermediate += Props.changeFreq + "\r\n";
                        if (_URLs[cs].LastMod != "") intermediate += "<lastmod>" + _URLs[cs].LastMod + "</lastmod>\r\n";
                        if (Props.p.bPriority)
                        {
                            if (Props.p.standardDeviation != 0)
                            {
                                // Same priority formula as the single-file path, but the mean and
                                // the deviation come from Props because the locals of
                                // btnCreate_Click are out of scope here.
                                prio = ((_URLs[cs].Count - Props.p.mean) / Props.p.standardDeviation * 10 + 50) / 100;
                            }
                            else
                                prio = 1.0;

                            if (prio > 1) prio = 1.0;
                            intermediate += "<priority>" + prio.ToString("0.0#") + "</priority>\r\n";
                        }
                        if (Props.mobile)
                            intermediate += "<mobile:mobile />\r\n";
                        intermediate += "</url>\r\n";

                    } /* Ok All State */
                } /* foreach */

                intermediate += "</urlset>";
            }
            else {
                frmSitemapIndexURL f = new frmSitemapIndexURL();
                
                if (System.Windows.Forms.DialogResult.Cancel == f.ShowDialog(this))
                {
                    this.ExitProceed(true);
                    return false;
                }

                string tmpPath = System.IO.Path.GetTempPath() + "\\";
                //Define File to write
                int fileCapacity = 50000 > Props.p.pageCount / counter + 1 ? (Props.p.pageCount / counter) + 1 : 50000;
                strFileNames = new string[counter];
                for (int i = 0; i < strFileNames.Length; i++)
                {
                    strFileNames[i] = "sitemap" + (i + 1).ToString() + ".xml";
                }

                intermediate = SITEMAP01;
                intermediate += SITEMAP04;

                for (int fileNum = 0; fileNum < strFileNames.Length; fileNum++)
                {
                    intermediate += "<sitemap>\r\n";
                    // Each <loc> is sitemapindexURL followed directly by the part name, so the
                    // base needs its own trailing slash; every lastmod is the current UTC time.
                    intermediate += "<loc>" + myUriEncode(sitemapindexURL + strFileNames[fileNum]) + "</loc>\r\n";
                    intermediate += "<lastmod>" + DateTime.UtcNow.ToString(DATETIME_FORMAT) + "+00:00</lastmod>\r\n";
                    intermediate += "</sitemap>\r\n";
                }
                intermediate += "</sitemapindex>";
                using (StreamWriter sw = new StreamWriter(tmpPath + "sitemap.xml", false))
                {
                    sw.Write(intermediate);
                    sw.Flush();
                }
                intermediate = string.Empty;

                int fileCapacityCounter = 0;
                int fileNumCounter = 0;

                //almostly same as above
                intermediate = SITEMAP01;
                if (Props.mobile == false) intermediate += SITEMAP02;
                else intermediate += SITEMAP03;

                foreach (String cs in _URLs.Keys)
                {
                    // Same filter as pageNumber in btnCreate_Click, parsed URLs without an image
                    // suffix, so fileCapacity and the written files agree.
                    if (_URLs[cs].ok == true && !NoExt(cs))
                    {
                        fileCapacityCounter++;

                        // Once the count passes the capacity, the current part is closed and
                        // written, and this URL becomes the first of the next part, which is why
                        // the counter restarts at 1. With capacity 3, URLs 1 to 3 go to
                        // sitemap1.xml and the fourth opens sitemap2.xml.
                        if (fileCapacityCounter > fileCapacity)
                        {
                            intermediate += "</urlset>";
                            using (StreamWriter sw = new StreamWriter(tmpPath + strFileNames[fileNumCounter], false))
                            {
                                sw.Write(intermediate);
                                sw.Flush();
                            }
                            intermediate = String.Empty;
                            fileCapacityCounter = 1;
                            fileNumCounter++;
                            intermediate = SITEMAP01;
                            if (Props.mobile == false)
                                intermediate += SITEMAP02;
                            else
                                intermediate += SITEMAP03;
                        }

                        intermediate += "<url>\r\n";

                        intermediate += "<loc>" + myUriEncode(cs) + "</loc>\r\n";
                        if (Props.changeFreq != "") intermediate += Props.changeFreq + "\r\n";
                        if (_URLs[cs].LastMod != "") intermediate += "<lastmod>" + _URLs[cs].LastMod + "</lastmod>\r\n";
                        if (Props.p.bPriority)
                        {
                            if (Props.p.standardDeviation != 0)
                            {
                                prio = ((_URLs[cs].Count - Props.p.mean) / Props.p.standardDeviation * 10 + 50) / 100;
                            }
                            else
                                prio = 1.0;

                            if (prio > 1) prio = 1.0;
                            intermediate += "<priority>" + prio.ToString("0.0#") + "</priority>\r\n";
                        }
                        if (Props.mobile)
                            intermediate += "<mobile:mobile />\r\n";
                        intermediate += "</url>\r\n";
                        this.Invalidate();
                        Application.DoEvents();
                    } /* Ok All State */
                } /* foreach */

                intermediate += "</urlset>";
                // The last part, which may be shorter, is written after the loop.
                using (StreamWriter sw = new StreamWriter(tmpPath + strFileNames[fileNumCounter], false))
                {
                    sw.Write(intermediate);
                    sw.Flush();
                }
            }
            return true;
        }



        /// <summary>
        /// Resolves one href or src match against the page being parsed and records it in _URLs.
        /// Absolute URLs are taken only when their host equals _Host, and protocol-relative ones
        /// (//...) are ignored. Relative ones are joined to _Host or to the directory of
        /// _strCurrentURL; a known URL gets its Count raised, and a new one is added for the crawl
        /// loop to fetch.
        /// </summary>
        private void calcURL(Match mURL, String strURL)  //strtURL = http(s)://"hogehogefuga" + "/path/path.html"
        {

            string bURL = String.Empty;

            Match h;
            Regex r_host = new Regex(@"(?<host>https?://[^/""]+)", RegexOptions.IgnoreCase);
            // Fragments, quotes and whitespace end the URL while queries are kept, so
            // page.html#top and page.html become one key.
            Regex r_http = new Regex(@"(?<url>https?://[^#""'\s]+)", RegexOptions.IgnoreCase);
            dicSite site = new dicSite();

            if (mURL.Success)
            {
                bURL = mURL.Groups["url"].Value;


                h = r_host.Match(bURL);

                if (h.Success)
                {
                    // The host comparison ignores case. Because r_host includes the scheme, the
                    // same host under the other scheme is not recorded.
                    if (h.Groups["host"].Value.ToLower() == this._Host.ToLower())
                    {
                        bURL = r_http.Match(bURL).Groups["url"].Value;
                        if (this._URLs.TryGetValue(bURL, out site))
                        {
                            // A key whose value is null gets a new entry instead of a raised
                            // Count.
                            if (site == null)
                            {

                                site = new dicSite();
                                this._URLs[bURL] = site;
                            }
                            else
                                site.Count++;
                        }
                        else {
                            this._URLs.Add(bURL, new dicSite());

                        }
                    }
                } // h.Success

                else if (!(bURL.StartsWith("//")))
                {
                    //Path順序による解析
                    if (bURL.StartsWith("."))
                    {
                        // Leading ../ segments are counted and one leading ./ is stripped:
                        // ../../img/a.html gives iDots 2, and ./a.html becomes a.html. Counting
                        // stops at the first other segment.
                        int iDots = 0;
                        string[] sections = bURL.Split('/'); //strCurrentPath
                        for (int i = 0; i < sections.Length; i++)
                        {
                            if (sections[i] == "..") iDots++;
                            else
                            {
                                if ((i == 0) && (sections[i] == "."))
                                    bURL = bURL.Remove(i, 2);
                                else
                                    break;
                            }
                        }

                        // s becomes the current page's directory without a trailing slash, so a
                        // URL ending in /a/b/page.html gives .../a/b. A slash at index 7 or lower
                        // can only belong to the scheme's //, so when no slash lies beyond it the
                        // host is used.
                        string s = this._strCurrentURL;

                        if (s.EndsWith("/"))
                            s = s.Remove(s.Length - 1);
                        else
                        {
                            int slashPoint = s.LastIndexOf("/");
                            if (slashPoint > 7)
                                s = s.Remove(slashPoint);
                            else
                                s = _Host;
                        }

                        if (iDots > 0)
                        {
                            // Each ../ is three characters, and each one removes one more
                            // directory, stopping at the host: ../img/x.html from /a/b/page.html
                            // resolves to /a/img/x.html.
                            bURL = bURL.Remove(0, iDots * 3);
                            for (int i = 0; i < iDots; i++)
                            {
                                int slashPoint = s.LastIndexOf("/");
                                if (slashPoint > 7)
                                    s = s.Remove(slashPoint);
                                else
                                {
                                    s = _Host;
                                    break;
                                }
                            }

                            if (!(s.EndsWith("/"))) s += "/";

                            bURL = (bURL.StartsWith("/")) ? bURL.Substring(1) : bURL;
                            bURL = s + bURL;
                        }
                        else {
                            bURL = (s.EndsWith("/")) ? s + bURL : s + "/" + bURL;
                        }


                        // The joined URL is cut again at a fragment, quote or space before it is
                        // looked up.
                        bURL = r_http.Match(bURL).Groups["url"].Value;

                        if (this._URLs.TryGetValue(bURL, out site))
                        {
                            if (site == null)
                            {

                                site = new dicSite();
                                this._URLs[bURL] = site;
                            }
                            else
                                site.Count++;
                        }
                        else {
                            this._URLs.Add(bURL, new dicSite());
                        }
                    } // ./で始まる相対指定
                    else if (bURL.StartsWith("/"))
                    {
                        // スラッシュがない場合、ドメインのルートから
                        if (this._Host.EndsWith("/"))
                        {
                            // Root-relative paths are joined to scheme and host with exactly one
                            // slash between them, so /docs/a.html becomes the host followed by
                            // /docs/a.html.
                            bURL = this._Host + bURL.Substring(1);
                        }
                        else {
                            bURL = this._Host + bURL;
                        }

                        // ルートからのファイル指定

                        bURL = r_http.Match(bURL).Groups["url"].Value;

                        if (this._URLs.TryGetValue(bURL, out site))
                        {
                            if (site == null)
                            {

                                site = new dicSite();
                                this._URLs[bURL] = site;
                            }
                            else
                                site.Count++;
                        }
                        else {
                            this._URLs.Add(bURL, new dicSite());
                        }

                    }// /で始まる相対指定
                    else
                    { /* それ以外の相対URL*/

                        /* パス区切りで終わる場合は除く */
                        String tmps;
                        // Plain relative names go into the current page's directory, so b.html
                        // from /dir/page.html gives /dir/b.html; when the current URL ends with a
                        // slash, that URL itself is the directory.
                        if (this._strCurrentURL.EndsWith("/")) tmps = this._strCurrentURL.Remove(this._strCurrentURL.Length - 1);
                        else
                        {
                            tmps = this._strCurrentURL;
                            int slashPoint = tmps.LastIndexOf("/");
                            if (slashPoint > 7)
                                tmps = tmps.Remove(slashPoint);
                            else
                                tmps = this._Host;
                        }


                        bURL = (tmps.EndsWith("/")) ? tmps + bURL : tmps + "/" + bURL;

                        bURL = r_http.Match(bURL).Groups["url"].Value;
  
                        if (this._URLs.TryGetValue(bURL, out site))
                        {
                            if (site == null)
                            {

                                site = new dicSite();
                                this._URLs[bURL] = site;
                            }
                            else
                                site.Count++;
                        }
                        else {
                            this._URLs.Add(bURL, new dicSite());
                        }
                    }
                } // h.Successでない（src, http以外）

            } // mURLにはマッチしていた

        }


        /// <summary>
        /// Turns an image src found on page HTMLPath into an absolute URL in imagePath and returns
        /// true. It returns false for URLs on another scheme or host, and for those with no scheme
        /// (//...). Relative forms resolve as in calcURL, but against the directory of HTMLPath
        /// instead of _strCurrentURL, so they can be resolved after the crawl has finished.
        /// </summary>
        private bool calcImageURL(string HTMLPath, ref string imagePath)
        {
            Regex r_http = new Regex(@"https?://[^\s""]+");
            Regex r_host = new Regex(@"https?://[^/]+");
            Match m2 = r_host.Match(imagePath);
            Match m = r_http.Match(imagePath);

            int lastSlash = HTMLPath.LastIndexOf("/");
            // HTMLPath2 keeps everything through the last slash of the page URL, so
            // .../dir/page.html gives .../dir/, which the relative branches then trim to the
            // directory.
            string HTMLPath2 = HTMLPath.Substring(0, lastSlash + 1);

            if ((m.Success))
            {
                // For an absolute src, the text up to whitespace or a double quote is kept when
                // its scheme and host equal _Host, compared without regard to case.
                if (_Host.ToLower() == m2.Value.ToLower())
                {
                    imagePath = m.Value;
                    return true;
                }
                else
                {
                    return false;
                } // 他のドメイン
            }
            else
            {
                if (imagePath.StartsWith("//"))
                {
                    return false;  // プロトコルが不在のため対象外
                }

                if (imagePath.StartsWith(".")) /* ./  ../  など相対パスである */
                {
                    int iDots = 0;
                    string[] sections = imagePath.Split('/'); //strCurrentPath
                    for (int i = 0; i < sections.Length; i++)
                    {
                        if (sections[i] == "..") iDots++;
                        else
                        {
                            if ((i == 0) && (sections[i] == "."))
                            {
                                imagePath = imagePath.Remove(i, 2);
                            }
                            else
                                break;
                        }

                    }


                    string s = HTMLPath2;

                    if (s.EndsWith("/"))
                        s = s.Remove(s.Length - 1);
                    else
                    {
                        int slashPoint = s.LastIndexOf("/");
                        if (slashPoint > 7)
                            s = s.Remove(slashPoint);
                        else
                            s = _Host;
                    }

                    if (iDots > 0)
                    {
                        imagePath = imagePath.Remove(0, iDots * 3);
                        for (int i = 0; i < iDots; i++)
                        {
                            int slashPoint = s.LastIndexOf("/");
                            if (slashPoint > 7)
                                s = s.Remove(slashPoint);
                            else
                            {
                                s = _Host;
                                break;
                            }
                        }

                        if (!(s.EndsWith("/"))) s += "/";

                        imagePath = (imagePath.StartsWith("/")) ? imagePath.Substring(1) : imagePath;
                        imagePath = s + imagePath;
                    }
                    else {
                        imagePath = (s.EndsWith("/")) ? s + imagePath : s + "/" + imagePath;
                    }

                }
                else
                {
                    // A root-relative src is appended to _Host with a single slash between them.
                    if (imagePath.StartsWith("/")) /* ./  ../  なしの相対パス*/
                    {

                        if (_Host.EndsWith("/"))
                        {
                            imagePath = _Host + imagePath.Substring(1);

                        }
                        else
                        {
                            imagePath = _Host + imagePath;

                        }

                        // ルートからのファイル指定

                    }// /で始まる相対指定
                    else
                    { /* それ以外の相対URL*/
                        String tmps;
                        if (HTMLPath2.EndsWith("/")) tmps = HTMLPath2.Remove(HTMLPath2.Length - 1);
                        else
                        {
                            tmps = HTMLPath2;
                            int slashPoint = tmps.LastIndexOf("/");
                            if (slashPoint > 7)
                                tmps = tmps.Remove(slashPoint);
                            else
                                tmps = this._Host;
                        }

                        imagePath = (tmps.EndsWith("/")) ? tmps + imagePath : tmps + "/" + imagePath;
                    }
                }
            }
            return true;
        }






        /// <summary>
        /// Same resolution as calcImageURL, applied to a video or source src; a false result makes
        /// btnCreate_Click remove the video from its page's list.
        /// </summary>
        private bool calcVideoURL(string HTMLPath, ref string videoPath)
        {
            Regex r_http = new Regex(@"https?://[^\s""]+");
            Regex r_host = new Regex(@"https?://[^/]+");
            Match m2 = r_host.Match(videoPath);
            Match m = r_http.Match(videoPath);

            int lastSlash = HTMLPath.LastIndexOf("/");
            string HTMLPath2 = HTMLPath.Substring(0, lastSlash + 1);

            if ((m.Success))
            {
                if (_Host.ToLower() == m2.Value.ToLower())
                {
                    videoPath = m.Value;
                    return true;
                }
                else
                {
                    return false;
                } // 他のドメイン
            }
            else
            {
                if (videoPath.StartsWith("//"))
                {
                    return false;  // プロトコルが不在のため対象外
                }

                if (videoPath.StartsWith(".")) /* ./  ../  など相対パスである */
                {
                    int iDots = 0;
                    string[] sections = videoPath.Split('/'); //strCurrentPath
                    for (int i = 0; i < sections.Length; i++)
                    {
                        if (sections[i] == "..") iDots++;
                        else
                        {
                            if ((i == 0) && (sections[i] == "."))
                            {
                                videoPath = videoPath.Remove(i, 2);
                            }
                            else
                                break;
                        }

                    }


                    string s = HTMLPath2;

                    if (s.EndsWith("/"))
                        s = s.Remove(s.Length - 1);
                    else
                    {
                        int slashPoint = s.LastIndexOf("/");
                        if (slashPoint > 7)
                            s = s.Remove(slashPoint);
                        else
                            s = _Host;
                    }

                    if (iDots > 0)
                    {
                        videoPath = videoPath.Remove(0, iDots * 3);
                        for (int i = 0; i < iDots; i++)
                        {
                            int slashPoint = s.LastIndexOf("/");
                            if (slashPoint > 7)
                                s = s.Remove(slashPoint);
                            else
                            {
                                s = _Host;
                                break;
                            }
                        }

                        if (!(s.EndsWith("/"))) s += "/";

                        videoPath = (videoPath.StartsWith("/")) ? videoPath.Substring(1) : videoPath;
                        videoPath = s + videoPath;
                    }
                    else {
                        videoPath = (s.EndsWith("/")) ? s + videoPath : s + "/" + videoPath;
                    }
                }
                else
                {
                    if (videoPath.StartsWith("/")) /* ./  ../  なしの相対パス*/
                    {

                        if (_Host.EndsWith("/"))
                        {
                            videoPath = _Host + videoPath.Substring(1);
                        }
                        else
                        {
                            videoPath = _Host + videoPath;
                        }
                    }// /で始まる相対指定
                    else
                    { /* それ以外の相対URL*/
                        String tmps;
                        if (HTMLPath2.EndsWith("/")) tmps = HTMLPath2.Remove(HTMLPath2.Length - 1);
                        else
                        {
                            tmps = HTMLPath2;
                            int slashPoint = tmps.LastIndexOf("/");
                            if (slashPoint > 7)
                                tmps = tmps.Remove(slashPoint);
                            else
                                tmps = this._Host;
                        }

                        videoPath = (tmps.EndsWith("/")) ? tmps + videoPath : tmps + "/" + videoPath;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Writes an image sitemap to path from the image lists of parsed pages. A page gets a
        /// &lt;url&gt; only when at least one of its images passed the check, or when the
        /// write-if-error box is ticked and it has any image; only those images are listed. Errors
        /// while writing are shown in a message box, and the writer is closed either way.
        /// </summary>
        private void makeImageSitemap(string path)
        {
            StreamWriter s = new StreamWriter(path);
            try
            {
                s.Write(SITEMAP_IMAGE_01);
                s.Write(SITEMAP_IMAGE_02);

                foreach (string k in this._URLs.Keys)
                {
                    if (_URLs[k].ok == null) continue;
                    if (_URLs[k].ok == false) continue;
                    if (_URLs[k].image.Count == 0) continue;

                    // isContained tells whether any image of the page would be written, so that no
                    // empty <url> element appears.
                    bool isContained = false;
                    foreach (ImageInfo container in _URLs[k].image)
                    {
                        if (container.ok != true && !(this.ckbWriteIfError.Checked)) continue;
                        isContained = true;
                    }
                    if (!(isContained)) continue;

                    // 出力する
                    s.WriteLine("<url>");
                    s.WriteLine("<loc>" + myUriEncode(k) + "</loc>");
                    foreach (ImageInfo info in _URLs[k].image)
                    {
                        if (info.ok != true && !(this.ckbWriteIfError.Checked)) continue; /* URL参照エラー */

                        s.WriteLine("<image:image>");
                        s.WriteLine("<image:loc>" + myUriEncode(info.src) + "</image:loc>");
                        // Titles are HTML-decoded and then escaped for XML, so &amp;amp; in the
                        // page ends up written once as &amp;.
                        if (info.title.Length > 0)
                            s.WriteLine("<image:title>" + System.Security.SecurityElement.Escape(WebUtility.HtmlDecode(info.title)) + "</image:title>");
                        s.WriteLine("</image:image>");
                    }
                    s.WriteLine("</url>");
                }




                s.WriteLine("</urlset>");
            }
            catch (System.Exception ex)
            {
                this.showErrorMessage(ex.Message, "エラー");
            }
            finally
            {
                s.Close();
            }
        }


        /// <summary>
        /// Same page and entry selection as makeImageSitemap, applied to video lists. Each entry
        /// gets the resolved content location, the title as held in VideoInfo without escaping, and
        /// an empty description.
        /// </summary>
        private void makeVideoSitemap(string path)
        {
            StreamWriter s = new StreamWriter(path);
            try
            {
                s.Write(SITEMAP_VIDEO_01);
                s.Write(SITEMAP_VIDEO_02);

                foreach (string k in this._URLs.Keys)
                {
                    if (_URLs[k].ok == null) continue;
                    if (_URLs[k].ok == false) continue;
                    if (_URLs[k].video.Count == 0) continue;

                    bool isContained = false;
                    foreach (VideoInfo container in _URLs[k].video)
                    {
                        if (container.ok != true && !(this.ckbWriteIfError.Checked)) continue;
                        isContained = true;
                    }
                    if (!(isContained)) continue;

                    // 出力する
                    s.WriteLine("<url>");
                    s.WriteLine("<loc>" + myUriEncode(k) + "</loc>");
                    foreach (VideoInfo info in _URLs[k].video)
                    {
                        if (info.ok != true && !(this.ckbWriteIfError.Checked)) continue; /* URL参照エラー */

                        s.WriteLine("<video:video>");
                        s.WriteLine("<video:content_loc>" + myUriEncode(info.src) + "</video:content_loc>");
                        s.WriteLine("<video:title>" + info.title + "</video:title>");

                        s.WriteLine("<video:description></video:description>");
                        s.WriteLine("</video:video>");
                    }
                    s.WriteLine("</url>");
                }




                s.WriteLine("</urlset>");
            }
            catch (System.Exception ex)
            {
                this.showErrorMessage(ex.Message, "エラー");
            }
            finally
            {
                s.Close();
            }
        }




        /// <summary>
        /// Stores the current choices in the exe's appSettings before each run. The indexer returns
        /// null for a missing key, so each key used here has to exist already in the configuration
        /// file; otherwise the catch shows the error and false is returned. The last-modified text
        /// is stored only in input mode.
        /// </summary>
        private bool saveConfig()
        {
            try
            {
                // アプリケーション設定ファイルを開く
                Configuration Config = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                Config.AppSettings.Settings["url"].Value = this.txtURL.Text;
                Config.AppSettings.Settings["for"].Value = cmbFor.SelectedValue.ToString();
                Config.AppSettings.Settings["frequency"].Value = cmbChangeFrequency.SelectedValue.ToString();

                Config.AppSettings.Settings["drawing"].Value = this.ckbImageSitemap.Checked.ToString();
                Config.AppSettings.Settings["video"].Value = this.ckbVideoSitemap.Checked.ToString();

                Config.AppSettings.Settings["nopriority"].Value = rbNoPriority.Checked.ToString();


                if (rbNoUse.Checked)
                {
                    Config.AppSettings.Settings["responsetime"].Value = "nouse";
                }
                else if (rbServerResponse.Checked)
                {
                    Config.AppSettings.Settings["responsetime"].Value = "server";
                }
                else if (rbInput.Checked)
                {
                    Config.AppSettings.Settings["responsetime"].Value = "input";
                    Config.AppSettings.Settings["lastmodifiedtime"].Value = this.txtLastModify.Text;
                }
                Config.Save();
                return true;
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message, "エラー");
                return false;
            }
            }

        /// <summary>
        /// Restores the saved choices only when a non-empty url is stored. It runs after the combos
        /// are bound in Form1_Load, so SelectedValue can match the saved display names, and any
        /// unknown responsetime value selects no last-modified.
        /// </summary>
        private bool loadConfig()
        {
            try
            {
                // アプリケーション設定ファイルを開く
                Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (!string.IsNullOrEmpty(config.AppSettings.Settings["url"].Value))
                {
                    this.txtURL.Text = config.AppSettings.Settings["url"].Value;
                    this.cmbFor.SelectedValue = config.AppSettings.Settings["for"].Value;
                    this.cmbChangeFrequency.SelectedValue = config.AppSettings.Settings["frequency"].Value;
                    if (config.AppSettings.Settings["drawing"].Value.ToLower() == "true")
                        this.ckbImageSitemap.Checked = true;
                    else
                        this.ckbImageSitemap.Checked = false;
                    if (config.AppSettings.Settings["video"].Value.ToLower() == "true")
                        this.ckbVideoSitemap.Checked = true;
                    else
                        this.ckbVideoSitemap.Checked = false;


                    // Priority mode is saved as the state of the no-priority button, so any value
                    // other than true turns automatic priority on.
                    if (config.AppSettings.Settings["nopriority"].Value.ToLower() == "true")
                        this.rbNoPriority.Checked = true;
                    else
                        this.rbUsePriority.Checked = true;


                    switch (config.AppSettings.Settings["responsetime"].Value)
                    {
                        case "input":
                            rbInput.Checked = true;
                            this.txtLastModify.Text = config.AppSettings.Settings["lastmodifiedtime"].Value;
                            break;
                        case "server":
                            rbServerResponse.Checked = true;
                            break;
                        default:
                            rbNoUse.Checked = true;
                            break;
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                showErrorMessage(ex.Message, "エラー");
                return false;
            }
        }


        private void showErrorMessage(string msg, string title = "エラー")
        {
            MessageBox.Show(msg, title,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Hand,
                  MessageBoxDefaultButton.Button1);
        }

        private void showInfoMessage(string msg, string title = "情報")
        {
            MessageBox.Show(msg, title,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Asterisk,
                  MessageBoxDefaultButton.Button1);
        }



        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The URL link column's value is opened with the shell's default handler.
            if (e.RowIndex >= 0 && e.ColumnIndex == colURL.Index)
            {
                System.Diagnostics.Process.Start(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            }
        }

        /// <summary>
        /// If decoding changes the string, it is taken as already percent-encoded and kept
        /// unchanged, so it is not encoded a second time. Example: "a%20b" decodes to "a b", so
        /// "a%20b" is kept as is. For the XML, an ampersand is escaped unless it already starts
        /// an entity reference, as in an href that the page wrote escaped.
        /// </summary>
        private string myUriEncode(string data)
        {
            // EscapeUriString percent-encodes spaces and non-ASCII characters but leaves reserved
            // characters such as / ? & = as they are.
            string strEncode = Uri.EscapeUriString(data);
            string strDecode = WebUtility.UrlDecode(data);

            if (data != strDecode) {
                strEncode = data;
            }

            // Entity-aware escaping: a&b becomes a&amp;b, while a&amp;b and a&#38;b stay
            // unchanged.
            return Regex.Replace(strEncode, "&(?!(amp|lt|gt|quot|apos|#[0-9]+|#x[0-9a-fA-F]+);)", "&amp;");

        }
    }
}
