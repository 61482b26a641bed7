/*
 * Creates and fills species_colors for database version 2.6. The table pairs each Dutch species
 * name with an English name and a color name, keyed by id. The whole setup is one SQL string:
 * session settings, a sequence, the table, an owner change, one insert per species and a primary
 * key. CanExecute probes the table first and allows the script only when that probe returns null.
 * OriginalColorScript later joins this table to species on speciesnaam = spc_name_nl, so a
 * speciesnaam must match a species' Dutch name exactly for its color to be copied.
 */
using System;
using System.Linq;
using Sim4Tree.Classes;
using Util_Library;

namespace Sim4Tree.Database.Scripts
{
    public class SpeciesColorsScript : AbstractScript
    {                       
        public override string Script()
        {
            // The SET statements first fix the session: no statement timeout, UTF-8 client
            // encoding, standard string literals, no function body checks, only warnings and worse
            // reported, and public before pg_catalog on the search path. The sequence is created
            // before the table because the id default calls nextval on it. The rows give explicit
            // ids 1 to 34, in no particular order. The primary key firstkey is added only after
            // all inserts, so a duplicate id makes that last statement fail.
            return "SET statement_timeout = 0;SET client_encoding = 'UTF8';SET standard_conforming_strings = on;SET check_function_bodies = false;SET client_min_messages = warning;SET search_path = public, pg_catalog;SET default_tablespace = '';SET default_with_oids = false;create sequence species_colors_id_seq;CREATE TABLE species_colors (id integer DEFAULT nextval('species_colors_id_seq'::regclass) NOT NULL,speciesnaam character varying(255) NOT NULL,speciesname character varying(255) NOT NULL,color character varying(255));ALTER TABLE species_colors OWNER TO postgres;insert into species_colors(id, speciesnaam, speciesname, color) values (2, 'Heide', 'Heathland', 'AntiqueWhite');insert into species_colors(id, speciesnaam, speciesname, color) values (3, 'Amerikaanse eik', 'Red Oak', 'Aquamarine');insert into species_colors(id, speciesnaam, speciesname, color) values (4, 'Voorziening voor bebossing', 'Provision for afforestation', 'Beige');insert into species_colors(id, speciesnaam, speciesname, color) values (5, 'Populier', 'Poplar', 'Blue');insert into species_colors(id, speciesnaam, speciesname, color) values (6, 'Ruwe berk', 'Silver Birch', 'BlueViolet');insert into species_colors(id, speciesnaam, speciesname, color) values (7, 'Lork', 'Larch', 'Brown');insert into species_colors(id, speciesnaam, speciesname, color) values (8, 'Zomereik', 'Pedunculate Oak', 'CadetBlue');insert into species_colors(id, speciesnaam, speciesname, color) values (9, 'Olm Elm', 'Cornflower', 'Blue');insert into species_colors(id, speciesnaam, speciesname, color) values (10, 'Zwarte els', 'Common Alder', 'DarkBlue');insert into species_colors(id, speciesnaam, speciesname, color) values (11, 'Geen soort', 'No species', 'White');insert into species_colors(id, speciesnaam, speciesname, color) values (12, 'Hakhout', 'Coppice forest', 'DarkGray');insert into species_colors(id, speciesnaam, speciesname, color) values (13, 'Open plek', 'Open area', 'Green');insert into species_colors(id, speciesnaam, speciesname, color) values (14, 'Randzone', 'Forest edge', 'DarkGreen');insert into species_colors(id, speciesnaam, speciesname, color) values (15, 'Niet - bos', 'Non - forest', 'DarkOrange');insert into species_colors(id, speciesnaam, speciesname, color) values (16, 'Zilverspar', 'Silver Fir', 'LightGray');insert into species_colors(id, speciesnaam, speciesname, color) values (17, 'Veldesdoorn', 'Field Maple', 'Fuschia');insert into species_colors(id, speciesnaam, speciesname, color) values (18, 'Zwarte populier', 'Black Poplar', 'Black');insert into species_colors(id, speciesnaam, speciesname, color) values (19, 'Witte els', 'Grey Alder', 'GreenYellow');insert into species_colors(id, speciesnaam, speciesname, color) values (20, 'Witte abeel', 'White poplar', 'Lavender');insert into species_colors(id, speciesnaam, speciesname, color) values (21, 'Wintereik', 'Sessile Oak', 'LightSalmon');insert into species_colors(id, speciesnaam, speciesname, color) values (22, 'Ratelpopulier', 'Aspen poplar', 'LightSeaGreen');insert into species_colors(id, speciesnaam, speciesname, color) values (23, 'Oostenrijkse den', 'Austrian Pine', 'Red');insert into species_colors(id, speciesnaam, speciesname, color) values (25, 'Grauwe abeel', 'Grey Poplar', 'Magenta');insert into species_colors(id, speciesnaam, speciesname, color) values (27, 'Gewone es', 'Ash', 'OrangeRed');insert into species_colors(id, speciesnaam, speciesname, color) values (28, 'Douglas', 'Douglas Fir', 'Orchid');insert into species_colors(id, speciesnaam, speciesname, color) values (29, 'Corsicaanse den', 'Corsican Pine', 'LightSteelBlue');insert into species_colors(id, speciesnaam, speciesname, color) values (30, 'Beuk', 'Beech', 'PaleTurquoise');insert into species_colors(id, speciesnaam, speciesname, color) values (31, 'Fijnspar', 'Norway Spruce', 'Tan');insert into species_colors(id, speciesnaam, speciesname, color) values (32, 'Zachte berk', 'Downy Birch', 'Thistle');insert into species_colors(id, speciesnaam, speciesname, color) values (33, 'soort niet herkend door model', 'species not recognized by model', 'Snow');insert into species_colors(id, speciesnaam, speciesname, color) values (34, 'Water', 'Water', 'Violet');insert into species_colors(id, speciesnaam, speciesname, color) values (1, 'Wilg', 'Willow', 'AliceBlue');insert into species_colors(id, speciesnaam, speciesname, color) values (26, 'Gewone esdoorn', 'Sycamore', 'MidnightBlue');insert into species_colors(id, speciesnaam, speciesname, color) values (24, 'Grove den', 'Scots Pine', 'Lime');ALTER TABLE ONLY species_colors ADD CONSTRAINT firstkey PRIMARY KEY(id);";
        }

        public override DatabaseVersion Version()
        {
            return new DatabaseVersion("2.6");
        }

        public override bool CanExecute()
        {
            string table = "species_colors";
            try
            {
                // Returns true only when ExecuteTest gives null for a one-row select on
                // species_colors. If the probe throws, the script is not run.
                return DataUtil.Instance.ExecuteTest(table, "select id from species_colors limit 1;") == null;
            }
            catch
            {
                return false;
            }
        }

    }
}
