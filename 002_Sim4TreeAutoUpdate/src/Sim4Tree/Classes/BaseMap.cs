/*
 * Holds a base map's name, file path and the name of the field that supplies its label, each
 * starting as an empty string.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;

using Util_Library;

namespace Sim4Tree.Classes
{
    public class BaseMap
    {
        private string mName = "";
        /// <summary>
        /// The setter trims, so a null value throws here.
        /// </summary>
        public string Name { get => mName; set => mName = value.Trim(); }

        private string mFilepath = "";
        public string Filepath { get => mFilepath; set => mFilepath = value; }

        private string mFieldNameContainingLabel = "";
        public string FieldNameContainingLabel { get => mFieldNameContainingLabel; set => mFieldNameContainingLabel = value; }
    }
}
