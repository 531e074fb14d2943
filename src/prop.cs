/*
 * Keeps shared static settings: a mobile flag, a change-frequency string that stays null until
 * assigned, and one Priority object of statistics.
 */
using System.Windows.Forms;

namespace SitemapCreator
{
    public static class Props
    {
        public static bool mobile = false;
        public static string changeFreq;
        /// <summary>
        /// One instance is shared by every reader of Props.p.
        /// </summary>
        public static Priority p = new Priority();
    }

    public class Priority
    {
        public Priority() { }
        public bool bPriority = false;
        public double mean = 0.0;
        public int pageCount = 0;
        public double standardDeviation = 0.0;
    }
}
