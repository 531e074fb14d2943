/*
 * Image and video entries have the same shape: source, caption and title strings that start empty,
 * plus a nullable ok flag.
 */
using System.Windows.Forms;

namespace SitemapCreator
{
    public class ImageInfo
    {
        /// <summary>
        /// Stays null until set, and statusCode stays 0 until set.
        /// </summary>
        public bool? ok { get; set; }
        public int statusCode { get; set; }

        public ImageInfo() { }

        public string src = "";
        public string caption = "";
        public string title = "";
    }

    public class VideoInfo
    {
        public bool? ok { get; set; }
        public int statusCode { get; set; }

        public VideoInfo() { }

        public string src = "";
        public string caption = "";
        public string title = "";
    }
}
