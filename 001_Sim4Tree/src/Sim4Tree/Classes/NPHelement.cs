/*
 * Serializable plain holder pairing a species id with a pixel count, a percentage and a computed
 * area.
 */
using System;

namespace Sim4Tree.Classes
{
    [Serializable()]
    public class NPHelement
    {
        public int SpeciesId { get; set; }
        public int NumberOfPixels { get; set; }
        public double Percentage { get; set; }
        public int BerekendOpp { get; set; }

        public NPHelement() { }
    }
}
