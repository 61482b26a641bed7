/*
 * Recomputes pxl_raster_id for every pixel_2020 row from pxl_x and pxl_y, each divided by 100 and
 * rounded, for version 3.11.
 */
using System;
using Sim4Tree.Classes;

namespace Sim4Tree.Database.Scripts
{
    public class UpdatePixel2020RasterScript : AbstractScript
    {
        public override string Script()
        {
            return
                "UPDATE pixel_2020 SET pxl_raster_id = round(pxl_x/100) - round(pxl_y/100) * 2367 + 5775259;";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("3.11");
        }
    }
}
