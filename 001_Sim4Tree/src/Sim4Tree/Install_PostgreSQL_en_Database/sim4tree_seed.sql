-- Sim4Tree seed data: small, made-up test data (species names are real tree species, every number is invented).
-- Loaded after sim4tree_schema.sql by create_database.sh, which runs psql in this folder (the yield tables are
-- read with \copy from ../Resources/YieldTables, the same files the program loads with server-side COPY).
SET seed = 0.4242;

INSERT INTO parameters VALUES (1, '4.2');

-- Regions (ids are identical in the year copies, names differ a little)
INSERT INTO province VALUES (1, 'Antwerpen', 'Antwerp'), (2, 'Limburg', 'Limburg');
INSERT INTO management_region_2020 VALUES (1, 'North Kempen', 'Noorderkempen', 1), (2, 'South Kempen', 'Zuiderkempen', 1), (3, 'Limburg Plateau', 'Limburgs Plateau', 2);
INSERT INTO management_region_2010 VALUES (1, 'North Kempen (2010)', 'Noorderkempen (2010)', 1), (2, 'South Kempen (2010)', 'Zuiderkempen (2010)', 1), (3, 'Limburg (2010)', 'Limburg (2010)', 2);
INSERT INTO management_region SELECT * FROM management_region_2020;
INSERT INTO forest_grouping_version3point9 VALUES (1, 'Forest group Heide', 'Bosgroep Heide'), (2, 'Forest group Dijle', 'Bosgroep Dijle');
INSERT INTO forest_grouping_version3point8 VALUES (1, 'Forest group Heide (v3.8)', 'Bosgroep Heide (v3.8)'), (2, 'Forest group Dijle (v3.8)', 'Bosgroep Dijle (v3.8)');
INSERT INTO forest_grouping SELECT * FROM forest_grouping_version3point9;
INSERT INTO ecoregion VALUES (1, 'Kempen', 'Campine'), (2, 'Zandleemstreek', 'Sandy loam region'), (3, 'Maasvallei', 'Meuse valley');
INSERT INTO ihd_area VALUES (1, 'Geen SBZ', 'No SAC'), (2, 'SBZ Valleigebied', 'SAC valley area'), (3, 'SBZ Heidebossen', 'SAC heath forests');
INSERT INTO owner_category VALUES (0, 'Onbekend', 'Unknown'), (1, 'Vlaamse overheid', 'Flemish government'), (2, 'Gemeente', 'Municipality'),
  (3, 'Andere openbare eigenaar', 'Other public owner'), (4, 'Privaat', 'Private');
INSERT INTO climate_zone_version3point9 VALUES (1, 'Maritime', 'Maritiem'), (2, 'Transitional', 'Overgangszone');
INSERT INTO climate_zone_version3point8 VALUES (1, 'Maritime (v3.8)', 'Maritiem (v3.8)'), (2, 'Transitional (v3.8)', 'Overgangszone (v3.8)');
INSERT INTO climate_zone SELECT * FROM climate_zone_version3point9;
INSERT INTO soil_series VALUES (1, 'Zbg - droog zand'), (2, 'Zdg - vochtig zand'), (3, 'Lba - droge leem'), (4, 'Ldp - natte leem');
INSERT INTO color VALUES (1, '00FF00', 0, 255, 0, 'Lime'), (2, '5F9EA0', 95, 158, 160, 'CadetBlue'), (3, 'AFEEEE', 175, 238, 238, 'PaleTurquoise'),
  (4, '0000FF', 0, 0, 255, 'Blue'), (5, 'FFA07A', 255, 160, 122, 'LightSalmon'), (6, 'FFFFFF', 255, 255, 255, 'White'),
  (7, 'F5F5DC', 245, 245, 220, 'Beige'), (8, '008000', 0, 128, 0, 'Green'), (9, 'FAEBD7', 250, 235, 215, 'AntiqueWhite'),
  (10, 'EE82EE', 238, 130, 238, 'Violet'), (11, '006400', 0, 100, 0, 'DarkGreen'), (12, 'A9A9A9', 169, 169, 169, 'DarkGray'),
  (13, 'FF8C00', 255, 140, 0, 'DarkOrange'), (21, '1A9641', 26, 150, 65, 'Zeer geschikt'), (22, 'A6D96A', 166, 217, 106, 'Geschikt'),
  (23, 'FDAE61', 253, 174, 97, 'Matig geschikt'), (29, 'BDBDBD', 189, 189, 189, 'Onbepaald');
INSERT INTO soil_suitability VALUES (1, 'Zeer geschikt', 'Very suitable', 21), (2, 'Geschikt', 'Suitable', 22), (3, 'Matig geschikt', 'Moderately suitable', 23),
  (9, 'Onbepaald', 'Undefined', 29);
INSERT INTO diameter_class VALUES (1, 19, '0 - 19 cm', '0 - 19 cm'), (2, 39, '20 - 39 cm', '20 - 39 cm'), (3, 59, '40 - 59 cm', '40 - 59 cm'),
  (4, 999, '60 cm en meer', '60 cm and more');
INSERT INTO climate_change_scenario VALUES
  (1, 'Geen klimaatverandering', 'No climate change', 'Geen klimaatverandering (huidig klimaat)', 'No climate change (current climate)', NULL, NULL),
  (2, 'Matige opwarming', 'Moderate warming', 'Matige opwarming: drogere zomers vanaf 2040, sterker vanaf 2070', 'Moderate warming: drier summers from 2040, stronger from 2070', 2040, 2070);
INSERT INTO restrictions VALUES (0, 'Geen restrictie', 100, 100), (1, 'E1 - Integrale bosreservaten', 0, 0), (2, 'E1 - Alluviale en gevoelige bossen', 50, 0),
  (3, 'E2 - Arme bodem', 100, 0), (4, 'E3 - Matige bodem', 100, 50), (5, 'E4 - Behouden van arme bodems onder conifere bestanden', 100, 0),
  (6, 'E4 - Hakhout', 100, 100), (7, 'E4 - Middelhout', 100, 60), (8, 'E6 - Transitie van bos naar heide schrale graslanden', 100, 100);

-- Species: 1..79 tree species; 0, 80 and 90..95 are the fixed ids the code names
INSERT INTO species VALUES
  (0, 'Geen soort', 'No species', NULL, 'GS', NULL, NULL, NULL, NULL, false, false, false, 0, 6, NULL, NULL),
  (1, 'Grove den', 'Scots pine', 'Pinus sylvestris', 'GD', 'Grove dennen', NULL, NULL, NULL, false, false, false, 70, 1, 1.3, 0.49),
  (2, 'Zomereik', 'Pedunculate oak', 'Quercus robur', 'ZE', 'Eik', 'Oak', NULL, NULL, true, true, false, 100, 2, 1.4, 0.65),
  (3, 'Beuk', 'Beech', 'Fagus sylvatica', 'BK', NULL, NULL, NULL, NULL, true, true, false, 100, 3, 1.35, 0.68),
  (4, 'Populier', 'Poplar', 'Populus x canadensis', 'PO', NULL, NULL, NULL, NULL, false, true, false, 30, 4, 1.3, 0.4),
  (5, 'Wintereik', 'Sessile oak', 'Quercus petraea', 'WE', NULL, NULL, NULL, NULL, true, true, false, 100, 5, 1.4, 0.67),
  (80, 'Voorziening voor bebossing', 'Provision for afforestation', NULL, 'VB', NULL, NULL, NULL, NULL, false, false, false, 0, 7, NULL, NULL),
  (90, 'Open plek', 'Open area', NULL, 'OP', NULL, NULL, NULL, NULL, false, false, false, 0, 8, NULL, NULL),
  (91, 'Heide', 'Heathland', NULL, 'HE', NULL, NULL, NULL, NULL, false, false, false, 0, 9, NULL, NULL),
  (92, 'Water', 'Water', NULL, 'WA', NULL, NULL, NULL, NULL, false, false, false, 0, 10, NULL, NULL),
  (93, 'Randzone', 'Forest edge', NULL, 'RZ', NULL, NULL, NULL, NULL, false, false, false, 0, 11, NULL, NULL),
  (94, 'Hakhout', 'Coppice forest', NULL, 'HH', NULL, NULL, NULL, NULL, false, true, false, 0, 12, NULL, NULL),
  (95, 'Niet bos', 'Non-forest', NULL, 'NB', NULL, NULL, NULL, NULL, false, false, false, 0, 13, NULL, NULL);
INSERT INTO species_colors (id, speciesnaam, speciesname, color) SELECT spc_id + 1, spc_name_nl, spc_name_en, col_name FROM species JOIN color ON col_id = spc_color_id;
-- site class per species and soil series (9 = undefined: those pixels are left out of the simulation);
-- the climate-2 columns apply from the threshold years 2040 (year1) and 2070 (year2)
INSERT INTO species_soil_series_suitability VALUES
  (1,1,2,2,2,3), (1,2,1,1,1,2), (1,3,2,2,2,2), (1,4,3,3,3,3),
  (2,1,3,3,3,3), (2,2,2,2,2,2), (2,3,1,1,1,2), (2,4,2,2,2,2),
  (3,1,3,3,3,9), (3,2,2,2,3,3), (3,3,1,1,2,2), (3,4,9,4,9,9),
  (4,1,9,4,9,9), (4,2,2,2,2,3), (4,3,2,2,2,2), (4,4,1,1,1,1),
  (5,1,2,2,2,2), (5,2,2,2,2,2), (5,3,1,1,1,1), (5,4,3,3,3,3);

-- Model 2: the empirical yield-table model, time step 5 years, 12 ecosystem services
INSERT INTO model VALUES (2, 'Opbrengsttabellen', 'Yield tables', 1, true, true, true, true, 80, 80, 5, 5, false, true, true, false, 12,
  'ohd_ecoservice_7 = ohd_ecoservice_7 + ohd_ecoservice_2, ohd_ecoservice_8 = ohd_ecoservice_8 + ohd_ecoservice_3, ohd_ecoservice_9 = ohd_ecoservice_4, ohd_ecoservice_10 = ohd_ecoservice_10 + ohd_ecoservice_6',
  'ohd_ecoservice_4');
-- services 1..6 are stand states (dominant height, stems, basal area, dbh, mean height, volume),
-- 7..12 flows per time step (harvested stems, basal area, diameter, volume; basal-area and volume increment)
INSERT INTO ecosystem_service SELECT i, i > 6 FROM generate_series(1, 12) i;
INSERT INTO model_ecosystem_service SELECT 2, i, 'emo_ecoservice_' || i FROM generate_series(1, 12) i;
INSERT INTO model_age_class SELECT k, 2, 5 * k - 3, 5 * (k - 1), 5 * k - 1 FROM generate_series(1, 25) k;
INSERT INTO model_age_class_detail SELECT 2, a, a / 5 + 1 FROM generate_series(0, 124) a;
INSERT INTO management VALUES (1, 'Dunning', 'Thinning'), (7, 'Type beheer', 'Type beheer');
INSERT INTO management_value VALUES (31, 1, 'laagdunning, normale stand', 'thinning from below, normal stand'), (32, 1, 'hoogdunning, open stand', 'crown thinning, open stand'),
  (35, 7, 'Regulier beheer', 'Regular management'), (36, 7, 'Nulbeheer', 'Nulbeheer');
INSERT INTO model_management_scenario VALUES (32, 2, 'LD-N', 'laagdunnig met kaalkap, normale stand', 'thinning from below with clear-cut, normal stand', NULL),
  (33, 2, 'HD-O', 'hoogdunning met kaalkap, open stand', 'crown thinning with clear-cut, open stand', NULL),
  (41, 2, 'Nulbeheer', 'Nulbeheer', 'Nulbeheer', NULL);
INSERT INTO model_management_scenario_value VALUES
  (1, 32, 1, 1, 31), (2, 32, 1, 7, 35), (3, 32, 2, 1, 31), (4, 32, 2, 7, 35), (5, 32, 3, 1, 31), (6, 32, 3, 7, 35), (7, 32, 4, 1, 31), (8, 32, 4, 7, 35),
  (9, 33, 1, 1, 32), (10, 33, 1, 7, 35), (11, 33, 2, 1, 32), (12, 33, 2, 7, 35),
  (257, 41, 1, 7, 36), (258, 41, 2, 7, 36), (259, 41, 3, 7, 36), (260, 41, 4, 7, 36);
-- species per model: 1..4 have yield tables, 5 (Wintereik) borrows those of 2 (Zomereik)
INSERT INTO model_species_2020 VALUES (1, 2, 1, 100, 60, 32, NULL), (2, 2, 2, 120, 80, 32, NULL), (3, 2, 3, 120, 75, 32, NULL), (4, 2, 4, 50, 50, 32, NULL);
INSERT INTO model_species_1996 SELECT * FROM model_species_2020;
INSERT INTO model_species_derivative_2020 VALUES (1, 2, 5);
INSERT INTO model_species_derivative_1996 SELECT * FROM model_species_derivative_2020;
INSERT INTO model_species SELECT * FROM model_species_2020;
INSERT INTO model_species_derivative SELECT * FROM model_species_derivative_2020;
\copy empirical_model_species_location FROM '../Resources/YieldTables/empirical_model_species_location_2020.csv' WITH (format csv, delimiter ';', NULL 'NA', header)
\copy empirical_model_scenario FROM '../Resources/YieldTables/empirical_model_scenario_2020_with_ratelpopulier.csv' WITH (format csv, delimiter ';', NULL 'NA', header)
\copy empirical_model_output FROM '../Resources/YieldTables/empirical_model_output_2020_with_ratelpopulier.csv' WITH (format csv, delimiter ';', NULL 'NA', header)

-- Derived (output) variables of model 2. %-placeholders are filled in by frmSimulatieUitvoeren (Calculate_Outputvars).
INSERT INTO derived_variable VALUES
  (1, 'Area', 'Oppervlakte', 'Forest area', 'Bosoppervlakte', 'ha', false, 1, 'SUM', true, true, NULL),
  (2, 'Stock', 'Voorraad', 'Standing stem volume', 'Staande stamvoorraad', 'm3', false, 0, 'SUM', true, true, 1),
  (3, 'BasalArea', 'Grondvlak', 'Basal area per ha', 'Grondvlak per ha', 'm2/ha', false, 1, 'AVG', true, true, 1),
  (4, 'Height', 'Hoogte', 'Dominant height', 'Dominante hoogte', 'm', false, 1, 'AVG', true, true, 1),
  (5, 'Stems', 'Stamtal', 'Number of trees per ha', 'Aantal bomen per ha', 'bomen/ha', false, 0, 'AVG', true, true, 1),
  (6, 'Diameter', 'Diameter', 'Mean diameter at breast height', 'Gemiddelde diameter op borsthoogte', 'cm', false, 1, 'AVG', true, true, 1),
  (10, 'Harvest', 'Oogstvolume', 'Harvested stem volume (thinning and clear-cut)', 'Geoogst stamvolume (dunning en kaalkap)', 'm3', false, 0, 'SUM', true, true, 1),
  (12, 'Increment', 'Bijgroei', 'Current volume increment', 'Lopende volumebijgroei', 'm3/jaar', false, 1, 'SUM', true, true, 1),
  (20, 'Carbon', 'Koolstof', 'Carbon in the tree biomass', 'Koolstof in de boombiomassa', 'ton C', false, 0, 'SUM', true, true, 1),
  (41, 'ClearCut', 'Kaalkap', 'Clear-felled area in the time step', 'Kaalgekapte oppervlakte in de tijdstap', 'ha', false, 1, 'SUM', true, true, 2);
INSERT INTO model_derived_variable SELECT 2, dva_id, 10 * row_number() OVER (ORDER BY dva_id) FROM derived_variable;
INSERT INTO derived_variable_sql VALUES (1, 2, 'UPDATE output_derived_data_n%level_number SET odd_derived_2 = sq.d2, odd_derived_3 = sq.d3, odd_derived_4 = sq.d4, odd_derived_5 = sq.d5, odd_derived_6 = sq.d6, odd_derived_10 = sq.d10, odd_derived_12 = sq.d12, odd_derived_20 = sq.d20
 FROM (SELECT output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, %pixel_level_regions, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network, output_hard_data.ohd_diameter_class_id,
  SUM(ohd_ecoservice_6) * %pixel_area AS d2, AVG(ohd_ecoservice_3) AS d3, AVG(ohd_ecoservice_1) AS d4, AVG(ohd_ecoservice_2) AS d5, AVG(ohd_ecoservice_4) AS d6,
  SUM(ohd_ecoservice_10) * %pixel_area AS d10, SUM(ohd_ecoservice_12) * %pixel_area AS d12, SUM(ohd_ecoservice_6 * spc_biomass_expansion_factor * spc_wood_density * 0.5) * %pixel_area AS d20
  FROM output_hard_data INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id) INNER JOIN species ON (output_hard_data.ohd_species_id = species.spc_id)
  GROUP BY output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, %pixel_level_regions, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network, output_hard_data.ohd_diameter_class_id) AS sq
 WHERE odd_time_step = sq.ohd_time_step AND odd_species_id = sq.ohd_species_id AND %link_pixel_level_regions AND odd_pixel_owner_category_id = sq.pxl_owner_category_id
  AND odd_pixel_flemish_ecological_network = sq.pxl_flemish_ecological_network AND odd_diameter_class_id IS NOT DISTINCT FROM sq.ohd_diameter_class_id'),
 (2, 2, 'UPDATE output_derived_data_n%level_number SET odd_derived_41 = sq.d41
 FROM (SELECT output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, %pixel_level_regions, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network, output_hard_data.ohd_diameter_class_id,
  SUM(CASE WHEN ohd_chop_down THEN 1 ELSE 0 END) * %pixel_area AS d41
  FROM output_hard_data INNER JOIN pixel ON (output_hard_data.ohd_pixel_id = pixel.pxl_id)
  GROUP BY output_hard_data.ohd_time_step, output_hard_data.ohd_species_id, %pixel_level_regions, pixel.pxl_owner_category_id, pixel.pxl_flemish_ecological_network, output_hard_data.ohd_diameter_class_id) AS sq
 WHERE odd_time_step = sq.ohd_time_step AND odd_species_id = sq.ohd_species_id AND %link_pixel_level_regions AND odd_pixel_owner_category_id = sq.pxl_owner_category_id
  AND odd_pixel_flemish_ecological_network = sq.pxl_flemish_ecological_network AND odd_diameter_class_id IS NOT DISTINCT FROM sq.ohd_diameter_class_id');

-- Level-1 pixels (1 ha): a block of 8 x 6 cells, pxl_raster_id as UpdatePixel2020RasterScript computes it.
-- Species cycle through a fixed list (each entry twice), the rest is random with the fixed seed above.
INSERT INTO pixel
SELECT id, 150000 + 100 * i, 200000 - 100 * j, CASE WHEN i < 2 THEN 1 WHEN i < 4 THEN 2 ELSE 3 END, CASE WHEN j < 3 THEN 1 ELSE 2 END,
  1 + (j >= 3)::int + (i >= 6)::int, CASE WHEN i < 4 THEN 1 ELSE 2 END, 1 + floor(random() * 4)::int, sp, CASE WHEN i < 4 THEN 1 ELSE 2 END,
  CASE WHEN i BETWEEN 5 AND 6 AND j BETWEEN 1 AND 2 THEN 2 WHEN i = 0 AND j >= 4 THEN 3 ELSE 1 END, floor(random() * 5)::int,
  CASE WHEN sp >= 90 THEN 0 WHEN sp = 4 THEN 3 + floor(random() * 40)::int ELSE 5 + floor(random() * 101)::int END,
  random() < 0.25, NULL, 1, NULL, NULL, NULL, NULL, (1500 + i) - (2000 - j) * 2367 + 5775259, false, false, NULL, NULL, random(),
  CASE WHEN random() < 0.7 THEN 0 ELSE 1 + floor(random() * 7)::int END
FROM (SELECT id, (id - 1) % 8 AS i, (id - 1) / 8 AS j, (ARRAY[1,1,1,1,1,1,2,2,2,2,2,3,3,3,3,4,4,4,4,5,5,5,90,91])[(id * 7) % 24 + 1] AS sp
      FROM generate_series(1, 48) id) p;
UPDATE pixel SET pxl_initial_standing_volume_in_reference_year = round(LEAST(pxl_age_in_reference_year * 4, 380) * (0.8 + 0.4 * random()))
 WHERE pxl_species_id < 80;
UPDATE pixel SET pxl_restriction = 1 + pxl_id % 2 WHERE pxl_id IN (10, 21, 39, 44);  -- both E1 restrictions occur

-- Level-2 forest 'Populier' (pixels of 0.1 ha): two zones, three stands
INSERT INTO forest VALUES (1, 'Populier', 'populier.shp', 'BESTAND');  -- its map: Basemaps/Import/populier.shp
INSERT INTO zone VALUES (1, 'Noord', 1), (2, 'Zuid', 1);
INSERT INTO stand VALUES (1, 'Perceel 1', 1, 1), (2, 'Perceel 2', 1, 1), (3, 'Perceel 3', 1, 2);
INSERT INTO pixel
SELECT 1000 + n, 160000 + 30 * (n % 6), 199000 - 30 * (n / 6), 3, 2, 2, 2, CASE WHEN st = 3 THEN 2 ELSE 4 END,
  CASE WHEN st = 3 THEN (CASE WHEN n % 3 = 0 THEN 3 ELSE 2 END) ELSE 4 END, 2, 1, 4,
  CASE st WHEN 1 THEN 10 WHEN 2 THEN 26 ELSE 40 END + floor(random() * 4)::int, false, NULL, 2, 1, CASE WHEN st = 3 THEN 2 ELSE 1 END, st,
  st = 3, NULL, false, false, NULL, NULL, random(), 0
FROM (SELECT n, 1 + (n - 1) / 8 AS st FROM generate_series(1, 24) n) p;
UPDATE pixel SET pxl_initial_standing_volume_in_reference_year = round(pxl_age_in_reference_year * 7 * (0.8 + 0.4 * random()))
 WHERE pxl_data_level = 2;
INSERT INTO pixel_2020 SELECT * FROM pixel;
INSERT INTO pixel_2010 SELECT * FROM pixel;
UPDATE pixel_2010 SET pxl_age_in_reference_year = greatest(pxl_age_in_reference_year - 10, 1) WHERE pxl_species_id < 80;
INSERT INTO area_combination SELECT DISTINCT pxl_province_id, pxl_management_region_id, pxl_forest_grouping_id, pxl_ecoregion_id, pxl_ihd_area_id
 FROM pixel WHERE pxl_data_level = 1;

-- Land-use scenarios: pxl_s<id> lists the pixels that change (afforestation candidates with new ids, deforested pixels)
INSERT INTO scenario_land_use VALUES
  (1, 'Sim4Tree testdata', 'Bosuitbreiding', 'Forest expansion', '+12 ha bos tegen 2050', '+12 ha forest by 2050', 'Landbouwgrond naast bestaand bos wordt bebost',
   'Farmland next to existing forest is afforested', 'Niet bos naar bos', 'Non-forest to forest', 30, 48, 60, 12, 0),
  (2, 'Sim4Tree testdata', 'Ontbossing', 'Deforestation', '-6 ha bos tegen 2040', '-6 ha forest by 2040', 'Bos langs een nieuwe weg verdwijnt, 4 ha wordt elders gecompenseerd',
   'Forest along a new road disappears, 4 ha is compensated elsewhere', 'Bos naar niet bos', 'Forest to non-forest', 30, 48, 46, 4, 6),
  (3, 'Sim4Tree testdata', 'Gemengd', 'Mixed', '+12 ha en -6 ha bos', '+12 ha and -6 ha forest', 'Bebossing en ontbossing samen',
   'Afforestation and deforestation together', 'Beide richtingen', 'Both directions', 30, 48, 54, 12, 6);
INSERT INTO pxl_s1
SELECT 2000 + n, 150000 + 100 * i, 200000 - 100 * j, CASE WHEN i < 2 THEN 1 WHEN i < 4 THEN 2 ELSE 3 END, 2, 2, CASE WHEN i < 4 THEN 1 ELSE 2 END,
  1 + n % 4, 95, CASE WHEN i < 4 THEN 1 ELSE 2 END, 1, 4, 0, false, 0, 1, NULL, NULL, NULL, NULL, (1500 + i) - (2000 - j) * 2367 + 5775259,
  false, false, NULL, NULL, random(), 0, 1 + (n - 1) % 6, 0
FROM (SELECT n, (n - 1) % 6 AS i, 6 + (n - 1) / 6 AS j FROM generate_series(1, 12) n) p;
INSERT INTO pxl_s2 SELECT p.*, 0, 1 + (pxl_id / 8) % 4 FROM pixel p WHERE pxl_data_level = 1 AND pxl_id % 8 = 3 AND pxl_species_id < 80;
-- its compensation: 4 afforestation candidates (ranks 1..4), two in each province
INSERT INTO pxl_s2
SELECT 2100 + n, 150000 + 100 * i, 200000 - 100 * j, CASE WHEN i < 2 THEN 1 WHEN i < 4 THEN 2 ELSE 3 END, 2, 2, CASE WHEN i < 4 THEN 1 ELSE 2 END,
  1 + n % 4, 95, CASE WHEN i < 4 THEN 1 ELSE 2 END, 1, 4, 0, false, 0, 1, NULL, NULL, NULL, NULL, (1500 + i) - (2000 - j) * 2367 + 5775259,
  false, false, NULL, NULL, random(), 0, n, 0
FROM (SELECT n, 1 + n AS i, 8 AS j FROM generate_series(1, 4) n) p;
INSERT INTO pxl_s3 SELECT * FROM pxl_s1;
INSERT INTO pxl_s3 SELECT p.*, 0, 2 + (pxl_id / 8) % 3 FROM pixel p WHERE pxl_data_level = 1 AND pxl_id % 8 = 6 AND pxl_species_id < 80;

-- Cost-benefit amounts (euro)
INSERT INTO cost_benefit_moment VALUES (1, 'Jaarlijks', 'Yearly', 'JAARLIJKS', NULL, NULL), (2, 'Bij dunning en kaalkap', 'At thinning and clear-cut', 'DINNING_KAP', 10, 6),
  (3, 'In een bepaald jaar', 'In a given year', 'BEPAALD_JAAR', NULL, NULL), (4, 'Bij aanplanting', 'At planting', 'AANPLANTING', NULL, NULL),
  (5, 'Op een bepaalde leeftijd', 'At a given age', 'LEEFTIJD', NULL, NULL), (6, 'Bij een bepaalde hoogte', 'At a given height', 'HOOGTE', 1, NULL);
INSERT INTO cost_annual VALUES (1, 10, 'Algemeen beheer en toezicht', 'General management and supervision', true, false, false, 25),
  (2, 20, 'Brandverzekering', 'Fire insurance', true, false, false, 3), (3, 30, 'Onderhoud wegen en grachten', 'Maintenance of roads and ditches', false, false, false, 10);
INSERT INTO cost_technical VALUES (1, 10, 'Aanplanting', 'Planting'), (2, 20, 'Vrijstellen', 'Release cutting'), (3, 30, 'Exploitatiebegeleiding', 'Harvest supervision'),
  (4, 40, 'Snoei', 'Pruning');
INSERT INTO cost_technical_species
SELECT row_number() OVER (ORDER BY s, c), c, (ARRAY[4,5,2,6])[c], s, NULL, c <> 4 OR s IN (2, 3), false,
  (ARRAY[2600,3400,3200,1500])[s] * (ARRAY[1,0.15,0.02,0.1])[c], (ARRAY[NULL,10,NULL,8])[c]
FROM generate_series(1, 4) s, generate_series(1, 4) c;
INSERT INTO cost_benefit_species_derivative VALUES (2, 5);
INSERT INTO benefit_subsidies VALUES
  (1, 4, 10, 'Bebossingssubsidie', 'Afforestation grant', 'https://example.org/bebossing', 'per soort', true, false, true, NULL, NULL, NULL, NULL, NULL, NULL, NULL, false),
  (2, 1, 20, 'Subsidie voor het beheer van bos', 'Forest management grant', 'https://example.org/beheer', '30 euro/ha/jaar (privaat), 15 (gemeente, andere)', true, false, false,
   30, 15, NULL, '(pxl_owner_category_id = 4)', '(pxl_owner_category_id IN (2, 3))', NULL, NULL, false),
  (3, 1, 30, 'Omvormingssubsidie inheems loofhout', 'Conversion grant native broadleaves', 'https://example.org/omvorming', '20 euro/ha/jaar', true, true, false,
   20, NULL, NULL, '(spc_indigenous = true AND spc_broad_leaved_tree = true)', NULL, NULL, NULL, false);
INSERT INTO benefit_subsidies_species VALUES (1, 1, 1200), (1, 2, 2600), (1, 3, 2400), (1, 4, 900), (1, 5, 2600);
INSERT INTO benefit_other_2020 VALUES
  (1, 2, 10, 'Branch wood (energy wood)', 'Takhout (energiehout)', true, 12, 'euro/ton', 'euro/ton', NULL, false, false, true, 50, 20, 'Aandeel takhout dat geoogst wordt', 'TAKHOUT'),
  (2, 1, 20, 'Hunting lease', 'Jachtpacht', true, 8, 'euro/ha/year', 'euro/ha/jaar', NULL, false, false, false, NULL, NULL, NULL, NULL),
  (3, 3, 30, 'Recreational event', 'Recreatief evenement', true, 40, 'euro/ha', 'euro/ha', 2030, false, false, false, NULL, NULL, 'Eenmalig', NULL),
  (4, 1, 40, 'Sale of greenery', 'Verkoop van groen', false, 2, 'euro/ha/year', 'euro/ha/jaar', NULL, false, false, false, NULL, NULL, NULL, NULL);
INSERT INTO benefit_other_2008 SELECT * FROM benefit_other_2020;
UPDATE benefit_other_2008 SET beg_benefit_amount = beg_benefit_amount * 0.8;
INSERT INTO benefit_other SELECT * FROM benefit_other_2020;
-- stem-wood prices per species and diameter class (euro/m3)
INSERT INTO benefit_trunk_woud_species_2020
SELECT 4 * (s - 1) + d, s, d, (ARRAY[[12,28,40,48],[18,55,120,190],[15,35,60,80],[10,24,34,38],[18,50,110,175]])[s][d], false
FROM generate_series(1, 5) s, generate_series(1, 4) d;
INSERT INTO benefit_trunk_woud_species_2008 SELECT * FROM benefit_trunk_woud_species_2020;
UPDATE benefit_trunk_woud_species_2008 SET btws_benefit_amount = round(btws_benefit_amount::numeric * 0.9);
INSERT INTO benefit_trunk_woud_species SELECT * FROM benefit_trunk_woud_species_2020;
