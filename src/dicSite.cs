/*
 * Holds what is known about one page: modification and priority strings, a three-state ok flag, a
 * count, a status code, and lists of image and video entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace SitemapCreator
{
    public class dicSite
    {
        public string LastMod { get; set; }
        /// <summary>
        /// Null means undecided; only the constructors that take o set it.
        /// </summary>
        public bool? ok { get; set; }
        public string Priority { get; set; }
        public int Count { get; set; }
        public int StatusCode { get; set; }
        public List<ImageInfo> image = new List<ImageInfo>();
        public List<VideoInfo> video = new List<VideoInfo>();

        public dicSite()
        {
            LastMod = "";
            ok = null;
            Priority = "";
            // Every constructor starts Count at 1, leaves StatusCode at 0, and gives both lists
            // fresh empty instances.
            Count = 1;
        }
        public dicSite(bool? o)
        {
            LastMod = "";
            ok = o;
            Priority = "";
            Count = 1;
        }
        public dicSite(string m, bool? o, string p)
        {
            LastMod = m;
            ok = o;
            Priority = p;
            Count = 1;
        }
    }
}
