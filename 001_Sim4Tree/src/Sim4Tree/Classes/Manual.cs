/*
 * Opens the manual through Process.Start, which hands a fixed document location to the system's
 * default handler, but only when a help URL is configured in Config. ShowUrlHelp also normalises
 * an optional topic by trimming it, encoding spaces as %20 and prefixing an index page query.
 * Callers use the single shared instance exposed through Instance.
 */
using System;
using System.Windows.Forms;
using DotSpatial.Controls;
using DotSpatial.Data;
using Util_Library;
using System.Diagnostics;

namespace Sim4Tree.Classes
{
    /// <summary>
    /// Manual for Sim4Tree
    /// </summary>
    public class Manual
    {
        #region Ophalen van gegevens uit Manual

        public void ShowUrlHelp(string topic = "")
        {
            if (Config.Instance.Application_HelpUrl.Trim() != "")
            {
                if (topic.Trim() != "")
                {
                    topic = topic.Trim().Replace(" ", "%20");

                    topic = "index.html?topic=" + topic;
                }

                    Process.Start("https://docs.example/documenten/simfortree/Handleiding_Sim4Tree_update_v4.pdf");
            }
        }
        #endregion


        #region Variable Instance of singleton

        public static Manual Instance => instance;
        private static readonly Manual instance = new Manual();

        //// Singleton

        /// <summary>
        /// Constructor for the Singleton
        /// </summary>
        public Manual()
        {
        }

        #endregion

    }
}
