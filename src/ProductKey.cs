/*
 * Holds the application name and version number as mutable static fields.
 */
using System;
using System.Windows.Forms;

namespace SitemapCreator
{
    public static class ProductKey
    {
        public static string AppName                    = "SitemapCreator";
        public static int    Version                    = 4;
    }
}
