/*
 * Builds a yield table for one site class as a DataTable of rounded values, one row per flagged
 * year. Hoofd takes the site value b[nb] and passes it to Htopt. Htopt turns it into a yearly
 * height curve, plus the ages at which that curve reaches 1.3 and 7. Perk then simulates the stand
 * year by year from that curve, calling Dunning each year to set the thinning target, and returns
 * a matrix of results. Htopt must run first, because Perk reads ht up to index nt+2. The
 * coefficient array c goes to all three helpers, and the thinning flag list goes to Perk and back
 * into Hoofd's row filter.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace FlexibleYieldTables
{
	/// <summary>
	/// Holds only static methods and no fields; each call builds its arrays afresh.
	/// </summary>
	public class YTJapanseLariksZuidSF
	{
		/// <summary>
		/// nb indexes b, so it must be between 0 and 8. nt is the number of years and can be at
		/// most 249, because Htopt writes ht up to index nt+2 in a 252-element array. The thinning
		/// list needs at least nt+2 entries, because Perk reads it up to index nt+1.
		/// </summary>
		public static DataTable Hoofd(int nb, int nt, List<int> yearsBetweenThinningListAllYears)
		{

			// japanse lariks zuid-oost skepsv
			// nb = # bonitate class's door te loop
			// nt = # ages door te loop
			// input parameters zuid-oost limburg 

			int npt = 0;
			double i = 0;
			double sper;
			double spern;
			double[] ht;
			double t7;
			int ktgr;
			double t130;
			double f;
			double g;
			int id;

			double rowid = 200.0;
			// Htopt, Perk and Dunning read these coefficients by index, so moving a value to
			// another slot changes the model.
			double[] c = new double[54];
			double[] b = new double[9];
			double[,] r;


			double NDH;
			double hk;

			c[0] = 0.0;
			c[1] = .8200155;
			c[2] = 1381.38972;
			c[3] = 34.2727404;
			c[4] = 3.2313003;
			c[5] = .3629991;
			c[6] = 3.4875213;
			c[7] = 141.7010225;
			c[8] = 27.806156;
			c[9] = .007581;
			c[10] = 20.6402793;
			c[11] = .0700139;
			c[12] = .1073159;
			c[13] = 1.1308913;
			c[14] = .9563696;
			c[15] = .0461667;
			c[16] = 4.9178208;
			c[17] = 1.4347862;
			c[18] = .0748142;
			c[19] = .0000008;
			c[20] = .6350119;
			c[21] = 0.0;
			c[22] = -.146858;
			c[23] = -.0028213;
			c[24] = .0326878;
			c[25] = .720371;
			c[26] = 68.3164344;
			c[27] = -.5123593;
			c[28] = 60.0;
			c[29] = 1.5722891;
			c[30] = .0830725;
			c[31] = 1.3914409;
			c[32] = .7306422;
			c[33] = 0.0;
			c[34] = 1.088735;
			c[35] = 0.0;
			c[36] = .9940038;
			c[37] = 1.87077;
			c[38] = 1.00616;
			c[39] = -2.8941959;
			c[40] = .5798621;
			c[41] = .9805792;
			c[42] = .9775645;
			c[43] = -.000913;
			c[44] = .8;
			c[45] = 5000.0;
			c[46] = 7.0;

			// Entries 1 to 5 are the nonzero site values; Htopt's curve passes through the
			// selected value at age 50. Entries 0 and 6 to 8 are zero.
			b[0] = 0.0;
			b[1] = 24.1;
			b[2] = 21.1;
			b[3] = 18.1;
			b[4] = 15.1;
			b[5] = 12.1;
			b[6] = 0.0;
			b[7] = 0.0;
			b[8] = 0.0;


			// Columns.Add with only a name creates string-typed columns, so the rounded numbers
			// are stored in converted form.
			DataTable p = new DataTable();

			p.Clear();
			p.Columns.Add("mms_id");
			p.Columns.Add("kbon");
			p.Columns.Add("ktgr");
			p.Columns.Add("iage");
			p.Columns.Add("htop");
			p.Columns.Add("hdom");
			p.Columns.Add("ddom");
			p.Columns.Add("spn");
			p.Columns.Add("fnv");
			p.Columns.Add("gv");
			p.Columns.Add("dv");
			p.Columns.Add("hgv");
			p.Columns.Add("vv");
			p.Columns.Add("fnd");
			p.Columns.Add("gx");
			p.Columns.Add("dd");
			p.Columns.Add("vd");
			p.Columns.Add("fnnd");
			p.Columns.Add("gnd");
			p.Columns.Add("dnd");
			p.Columns.Add("hnd");
			p.Columns.Add("vnd");
			p.Columns.Add("icg");
			p.Columns.Add("img");
			p.Columns.Add("icv");
			p.Columns.Add("imv");
			p.Columns.Add("t");
			p.Columns.Add("Gtot");
			p.Columns.Add("Vtot");
			p.Columns.Add("deltaD");

			// Both loops run exactly once: ktgr is fixed at 3, and npt equals nb.
			for (ktgr = 3; ktgr <= 3; ktgr++)
			{
				for (npt = nb; npt <= nb; npt++)
				{
					// Htopt returns the same site value as Item4, so the spern handed to Perk is
					// still b[nb].
					sper = b[npt];
					spern = sper;
					//                                                                   Start loop bonitiet en dunning        
					var result1 = Htopt(c, sper, nt);
					ht = result1.Item1;
					t130 = result1.Item2;
					t7 = result1.Item3;
					spern = result1.Item4;

					// Only the matrix is read here; Item1, the column-26 value per year at age 50,
					// is not used by Hoofd.
					var result = Perk(c, spern, nt, ktgr, ht, t130, t7, yearsBetweenThinningListAllYears);
					r = result.Item2;


					rowid = rowid + 1;
					// Every simulated year is visited but only years flagged in the thinning list
					// produce a row.
					for (id = 1; id <= nt; id++)
					{
						// Cells are read from r by fixed column number and placed into the
						// DataTable by position only: r[id,2] goes to "htop", r[id,3] to "hdom",
						// and so on up to r[id,27] in "deltaD", whatever the local names suggest.
						i = r[id, 1];
						NDH = r[id, 2];
						hk = r[id, 3];
						double spn = r[id, 4];
						double fnv = r[id, 5];
						double gv = r[id, 6];
						double dv = r[id, 7];
						double hgv = r[id, 8];
						double vv = r[id, 9];
						double fnd = r[id, 10];
						double gx = r[id, 11];
						double dd = r[id, 12];
						double vd = r[id, 13];
						double fnnd = r[id, 14];
						double gnd = r[id, 15];
						double dnd = r[id, 16];
						double hnd = r[id, 17];
						double vnd = r[id, 18];
						double icg = r[id, 19];
						double img = r[id, 20];
						double icv = r[id, 21];
						double imv = r[id, 22];
						double t = r[id, 23];
						double Gtot = r[id, 24];
						double Vtot = r[id, 25];
						f = r[id, 26];
						g = r[id, 27];
						// id runs from 1 to nt, so element 0 of the list is never checked here.
						if (yearsBetweenThinningListAllYears[id] > 0)
						{
							// mms_id is the constant 24. Math.Round rounds halves to even by
							// default, so 2.5 becomes 2. icg is rounded to a whole number, and the
							// other values to 0, 1 or 2 decimals.
							p.Rows.Add(new object[] { 24, npt, ktgr, i, Math.Round(NDH, 1), Math.Round(hk, 1), Math.Round(spn, 1), Math.Round(fnv, 1), Math.Round(gv, 0), Math.Round(dv, 1), Math.Round(hgv, 1), Math.Round(vv, 1), Math.Round(fnd, 0), Math.Round(gx, 0), Math.Round(dd, 1), Math.Round(vd, 1), Math.Round(fnnd, 0), Math.Round(gnd, 0), Math.Round(dnd, 1), Math.Round(hnd, 1), Math.Round(vnd, 1), Math.Round(icg), Math.Round(img, 2), Math.Round(icv, 2), Math.Round(imv, 1), Math.Round(t, 1), Math.Round(Gtot, 0), Math.Round(Vtot, 1), Math.Round(f, 0), Math.Round(g, 2) });
						}
					}
				}
			}

			return p;
		}

		/// <summary>
		/// Returns the curve, the age at height 1.3, the age at height 7, and s. With hdomsk =
		/// 50^b, the curve at age 50 reduces to sn·hdomsk·(f·hdomsk+a)/(hdomsk·(f·hdomsk+a)), which
		/// is sn. So s is the height the curve reaches at age 50, whatever f turns out to be.
		/// </summary>
		public static Tuple<double[], double, double, double> Htopt(double[] c, double s, int nt)
		{
			// c: <54 coefficients

			int i;
			double sn;
			double hdomsk;
			double b;
			double a;
			double sal;
			double ht130;
			double ht7;
			double[] ht = new double[252];
			double f;
			double obs;
			double gt;
			Tuple<double[], double, double, double> result;

			b = c[1];
			a = c[2];
			sal = c[3];

			hdomsk = Math.Pow(50.0, b);
			sn = s;
			f = sn - sal + Math.Sqrt(Math.Pow(sn - sal, 2.0) + 2.0 * a * sn / hdomsk);
			obs = 1.3 / sn * (hdomsk / (hdomsk * f + a));
			// Inverts the curve. Setting gt to 1.3 and calling the scaled ratio R gives age^b =
			// R·a/(1 − f·R), which is raised here to 1/b. The next two lines repeat this for
			// height 7.
			ht130 = Math.Pow((0.0 - obs * a) / (f * obs - 1.0), 1.0 / b);
			obs = 7.0 / sn * (hdomsk / (hdomsk * f + a));
			ht7 = Math.Pow((0.0 - obs * a) / (f * obs - 1.0), 1.0 / b);
			//                                                                   Height curve for 251 years at most
			for (i = 1; i <= nt + 2; i++)
			{
				obs = i;
				gt = sn * Math.Pow(obs, b) * (f * hdomsk + a) / (hdomsk * (f * Math.Pow(obs, b) + a));
				ht[i] = gt;
			}
			result = new Tuple<double[], double, double, double>(ht, ht130, ht7, sn);
			return result;
		}

		/// <summary>
		/// Simulates years 1 to nt+1 into s, one row per year with columns 1 to 27, then derives
		/// increments. It copies rows 1 to nt into r and returns the column-26 mean at age 50 (0
		/// when nt &lt; 50) together with r.
		/// </summary>
		public static Tuple<double, double[,]> Perk(double[] c, double h50, int nt, int ktgr, double[] ht, double t130, double t7, List<int> yearsBetweenThinningListAllYears)
		{
			// t: <251
			// r: 260,>

			double NDH = 0.0;
			double spern = 0.0;
			double[,] r = new double[260, 27 + 1];
			double[,] s = new double[1260, 27 + 1];
			double VSNAG;
			double zddg;
			double m;
			double u;
			double q;
			double h;
			double hgv;

			double xx = c[13];
			double m1 = ktgr;
			// For Hoofd's ktgr of 3 this is 19. Dunning receives it as sper and maps it back with
			// (spern − 10)/3, which gives 3.
			double sdgmax = 3.0 * m1 + 10.0;
			double pi = 3.141592653589;
			double ggzonder = c[45];

			// Only taken for ktgr of 6 or more, which Hoofd never passes.
			if (ktgr >= 6)
			{
				ggzonder = 0.6 * c[45];
			}

			double gxomin = ggzonder;
			double gxdomin = c[6] + c[7] / Math.Sqrt(gxomin);
			// N·π·(d/200)² is the total area of N circles of diameter d/100. With c[45] = 5000,
			// gxdomin ≈ 3.4875 + 141.70/70.71 ≈ 5.49, so vxomax ≈ 11.8.
			double vxomax = ggzonder * pi * Math.Pow(gxdomin / 200.0, 2.0);

			double gx = ggzonder;
			double vv1 = 0.0;
			double mss = 0.0;
			double vcum = 0.0;
			double gcum = 0.0;
			double vv = 0.0;
			double VDsnag1 = 0.0;
			double vvho = 0.0;
			double gv = 0.0;
			double ggzgr = 0.0;
			double vvgzgr = 0.0;
			double ihg = 0.0;
			double hk = 0.0;
			double ktn = 0.0;
			double ktg = 0.0;
			double ktguit = 0.0;
			double spn = 0.0;
			// 107.457/√N recurs for spn throughout; for example, N = 400 gives about 5.37.
			double spnv = 107.457 / Math.Sqrt(ggzonder);

			spn = 107.457 / Math.Sqrt(gx);
			double tgrold, tgrnew;
			double sn, ht7, VDsnag;

			//                                                                   Boom voor de dunningen
			for (int ii = 1; ii <= 251; ii++)
			{
				for (int k = 1; k <= 27; k++)
				{
					s[ii, k] = 0.0;
				}
			}
			//                                                                   Leeg
			for (int ii = 1; ii <= 51; ii++)
			{
				for (int k = 1; k <= 26; k++)
				{
					r[ii, k] = 0.0;
				}
			}
			// Both start at ktgr and carry Dunning's class value from one year to the next.
			tgrold = m1;
			tgrnew = m1;

			// Row 1 is prefilled here, but the main loop below writes the same columns again for
			// year 1.
			for (int i = 1; i <= 1; i++)
			{
				//                                                                   Naaldhoutjaren

				sn = 1.0;

				ht7 = ht[i];
				VDsnag = ht7 - c[24] * Math.Pow(ht7, c[25]);

				// Elke rij module s stelt een jaar voor 1 - 251
				s[i, 1] = sn;
				s[i, 2] = ht7; // height 
				s[i, 3] = VDsnag; // diameter
				s[i, 5] = 10745.7 / (ht7 * Math.Sqrt(ggzonder)); // spn
				s[i, 6] = ggzonder; // G
				s[i, 9] = ht7 * c[44];
				s[i, 15] = ggzonder;
				s[i, 18] = ht7 * c[44];
				s[i, 26] = sn;
			}
			// Each pass handles one year i. It reads ht[i+1] and flag index i, and it depends on
			// variables carried over from the previous pass.
			for (int i = 1; i <= nt + 1; i++)
			{
				ht7 = ht[i];
				double ht170 = ht7;
				double ht130 = ht[i + 1];

				double SDG1 = 0;
				if (yearsBetweenThinningListAllYears[i] > 0) SDG1 = 1;

				tgrnew = tgrold;
				// spern goes in as the previous year's value and is replaced. ggzonder is still
				// last year's stem number at this point, because gx is copied into it only after
				// the call.
				var result = Dunning(c, i, SDG1, sdgmax, spern, tgrnew, tgrold, ht, ggzonder);
				spern = result.Item1;
				tgrnew = result.Item2;

				sn = i;
				double hterug = sn - t130;

				ggzonder = gx;
				gv = ggzgr;

				// For stem numbers between 100 and 250, the two formulas are blended linearly so
				// that each end matches its outer branch. N = 100 gives ht7, N = 250 gives a100,
				// and N = 175 gives an equal mix.
				if (ggzonder <= 100.0)
				{
					VDsnag = ht7;
				}
				else if (ggzonder <= 250.0)
				{
					double a100 = ht7 - c[24] * Math.Pow(ht7, c[25]);
					double a250 = ht7;

					VDsnag = ((a100 * (ggzonder - 100.0)) / 150.0) + ((a250 * (250.0 - ggzonder)) / 150.0);
				}
				else
				{
					VDsnag = ht7 - c[24] * Math.Pow(ht7, c[25]);
				}

				// There are four phases by height: up to 1.3, up to c[46], the first year above
				// c[46] after a year below it, and all later years. Each phase sets gv, vv, gx,
				// ggzgr and the removal terms differently.
				if (ht7 <= 1.3)
				{
					// Only the seedling years

					VDsnag1 = 0.0;
					vv = 0.0;

					s[i, 1] = sn;
					s[i, 2] = ht7;
					s[i, 3] = VDsnag;
					s[i, 5] = 10745.7 / (ht7 * Math.Sqrt(ggzonder)); // spn
					s[i, 6] = ggzonder;
					s[i, 9] = ht7 * c[44];
					s[i, 15] = ggzonder;
					s[i, 18] = ht7 * c[44];
					s[i, 24] = sn;
					NDH = 0.0;
				}
				else if (ht7 <= c[46])
				{
					vv = gxdomin * Math.Exp(-c[4] * Math.Exp(-c[5] * (ht7 - 1.3))) / Math.Exp(-c[4] * Math.Exp(-c[5] * 5.7));
					gv = ggzonder * pi * Math.Pow(vv / 200.0, 2.0);
					ggzgr = gv;
					VDsnag1 = vv;
					NDH = 0.0;
					m = 3.0 * tgrnew + 10.0;
					// m equals the spern from which Dunning derived tgrnew. u is 1 up to c[10] and
					// falls with the square root of the excess above it; for example, m = 25 gives
					// 1 − 0.007581·√4.36 ≈ 0.984.
					if (m <= c[10])
						u = 1.0;
					else
						u = 1.0 - c[9] * Math.Sqrt(m - c[10]);
					// This phase subtracts a fixed 5.7^c[11] term, whereas the later phases
					// subtract (ht170 − 1.3)^c[11], this year's height.
					q = Math.Pow(ht130 - 1.3, c[11]) - Math.Pow(5.7, c[11]);
					h = c[12] + c[8] * q;
					NDH = xx * u * h * Math.Sqrt(h50);
					if (SDG1 == 1)
					{
						vv1 = ggzonder - gx;
						vvgzgr = vv1 * pi * Math.Pow(vvho / 200.0, 2.0);
						ggzgr = gv - vvgzgr;
						if (ggzgr <= 0.0)
							ggzgr = gv;
						VDsnag1 = 200 * Math.Sqrt(ggzgr / gx / pi);
					}
					// hk is floored at c[44]·ht7. ihg takes the factor c[36] only in a flagged
					// year where vv1 is at least 0.001.
					hk = (c[32] + c[33] * (sn)) * Math.Pow(ht7, (c[34] - c[35] * ht7));
					hgv = c[44] * ht7;
					if (hk <= hgv)
						hk = hgv;
					ihg = hk;
					if (SDG1 == 1)
						ihg = c[36] * hk;
					if (vv1 < 0.001)
						ihg = hk;
					// Toproof
					ktn = ggzonder * Math.Exp(c[39]) * Math.Pow(vv, c[37]) * Math.Pow(ihg, c[38]) / 1000.0;
					ktg = gx * Math.Exp(c[39]) * Math.Pow(VDsnag1, c[37]) * Math.Pow(hk, c[38]) / 1000.0;
					ktguit = ktn - ktg;
					if (ktguit < 0.0)
					{
						ktn = c[40] * Math.Pow(gv, c[41]) * Math.Pow(ht7, (c[42] + c[43] * hterug));
						ktg = c[40] * Math.Pow(ggzgr, c[41]) * Math.Pow(ht7, (c[42] + c[43] * hterug));
						ktguit = ktn - ktg;
					}
				}
				else if (ht7 > c[46] && ht[i - 1] < c[46])
				{
					//                                                                   plantjaar
					gv = vxomax + NDH;
					ggzgr = gv;
					vv = 200 * Math.Sqrt(gv / ggzonder / pi);
					VDsnag1 = vv;
					vvgzgr = 0;
					vvho = 0.0;
					ktguit = 0.0;
					gx = ggzonder;
					spn = 107.457 / Math.Sqrt(gx);
					vv1 = 0.0;
					m = 3.0 * tgrnew + 10.0;
					if (m <= c[10])
						u = 1.0;
					else
						u = 1.0 - c[9] * Math.Sqrt(m - c[10]);
					q = Math.Pow(ht130 - 1.3, c[11]) - Math.Pow(ht170 - 1.3, c[11]);
					h = c[12] + c[8] * q;
					NDH = xx * u * h * Math.Sqrt(h50);
					//                                                                   Dunninggroei
					if (SDG1 == 1)
					{
						vv1 = ggzonder - gx;
						vvgzgr = vv1 * pi * Math.Pow(vvho / 200.0, 2.0);
						ggzgr = gv - vvgzgr;
						if (ggzgr <= 0.0)
							ggzgr = gv;
						VDsnag1 = 200 * Math.Sqrt(ggzgr / gx / pi);
					}
					hk = (c[32] + c[33] * (sn)) * Math.Pow(ht7, (c[34] - c[35] * ht7));
					hgv = c[44] * ht7;
					if (hk <= hgv)
						hk = hgv;
					ihg = hk;
					if (SDG1 == 1)
						ihg = c[36] * hk;
					if (vv1 < 0.001)
						ihg = hk;
					ktn = ggzonder * Math.Exp(c[39]) * Math.Pow(vv, c[37]) * Math.Pow(ihg, c[38]) / 1000.0;
					ktg = gx * Math.Exp(c[39]) * Math.Pow(VDsnag1, c[37]) * Math.Pow(hk, c[38]) / 1000.0;
					ktguit = ktn - ktg;
					if (ktguit < 0.0)
					{
						ktn = c[40] * Math.Pow(gv, c[41]) * Math.Pow(ht7, (c[42] + c[43] * hterug));
						ktg = c[40] * Math.Pow(ggzgr, c[41]) * Math.Pow(ht7, (c[42] + c[43] * hterug));
						ktguit = ktn - ktg;
					}
				}
				else
				{
					// Basal area grows by last year's NDH. vv is the diameter that gv and N imply,
					// obtained by inverting the circle-area formula.
					gv = ggzgr + NDH;
					ggzgr = gv;
					vv = 200 * Math.Sqrt(gv / ggzonder / pi);
					m = 3.0 * tgrnew + 10.0;
					if (m <= c[10])
						u = 1.0;
					else
						u = 1.0 - c[9] * Math.Sqrt(m - c[10]);
					q = Math.Pow(ht130 - 1.3, c[11]) - Math.Pow(ht170 - 1.3, c[11]);
					h = c[12] + c[8] * q;
					NDH = xx * u * h * Math.Sqrt(h50);
					spnv = 107.457 / Math.Sqrt(ggzonder);
					gx = ggzonder;
					vv1 = 0.0;
					vvgzgr = 0.0;
					VDsnag1 = vv;
					vvho = 0.0;
					ktg = ktn;
					ktguit = 0.0;
					// Dunninggroei
					if (SDG1 == 1)
					{
						// gx becomes the stem number whose spn equals dgdv, which is the stem
						// number at which kslnh equals spern. For example, ht7 = 15 and spern = 19
						// give dgdv = 2.85 and gx ≈ 1421.6.
						double dgdv = ht7 * spern / 100.0;
						double kglb = c[20] + c[21] * h50 + c[22] * Math.Sqrt(tgrnew) + c[23] * sn;
						VDsnag1 = vv * (kglb * dgdv / spnv + 1.0 - kglb);
						if (VDsnag1 <= vv)
							VDsnag1 = vv;
						gx = Math.Pow(107.457 / dgdv, 2.0);
						double gxmax = 0.9 * ggzonder;
						// For ktgr 7, a thinning that would keep more than 90% of N is cancelled.
						// Hoofd's ktgr of 3 always takes the else path.
						if (gx > gxmax && ktgr == 7)
						{
							gx = ggzonder;
							ggzgr = gv;
							VDsnag1 = vv;
							vvho = 0.0;
							vvgzgr = 0.0;
							vv1 = 0.0;
						}
						else
						{
							kglb = c[20] + c[21] * h50 + c[22] * Math.Sqrt(tgrnew) + c[23] * sn;
							VDsnag1 = vv * (kglb * dgdv / spnv + 1.0 - kglb);
							if (VDsnag1 <= vv)
								VDsnag1 = vv;
							vv1 = ggzonder - gx;
							// ggzgr is the area of gx trees of diameter VDsnag1, and vvgzgr is the
							// removed area. vvho is set only when both the removed area and the
							// removed count are positive; otherwise it keeps the 0 assigned above.
							ggzgr = gx * pi * Math.Pow(VDsnag1 / 200.0, 2.0);
							vvgzgr = gv - ggzgr;

							if (vvgzgr > 0.0 && vv1 > 0.0)
								vvho = 200 * Math.Sqrt(vvgzgr / vv1 / pi);
						}
					}
					hk = (c[32] + c[33] * (sn)) * Math.Pow(ht7, (c[34] - c[35] * ht7));
					ihg = c[36] * hk;
					if (vv1 < 0.001)
						ihg = hk;
					ktn = c[40] * Math.Pow(gv, c[41]) * Math.Pow(ht7, (c[42] + c[43] * hterug));
					ktg = c[40] * Math.Pow(ggzgr, c[41]) * Math.Pow(ht7, (c[42] + c[43] * hterug));
					ktguit = ktn - ktg;
				}
				//                                                                   Bepaal de stand m.b.v. de Gadow-methode
				double hn = 1.0;
				if (gx > 80.0)
					hn = (gx / 80.0);
				double dg = VDsnag1 / c[28];
				zddg = c[26] * Math.Pow(h50, c[27]) * Math.Pow(dg, (c[29] - 1.0)) * Math.Exp(0.0 - Math.Pow(dg, c[29]));
				//                                                                   adjust for thinning intensity et.al.
				double ddg = zddg * (1 - c[30] * ktgr);
				if (ktgr == 7)
				{
					ddg = zddg * (1 - c[30] * 7.0);
				}
				if (gx <= 160.0)
				{
					// √(hn − 1) is 0 at or below gx = 80, about 0.707 at 120, and 1 at 160.
					ddg = ddg * Math.Sqrt(hn - 1.0);
				}
				double vndg1 = VDsnag1 + ddg;
				double vndg2 = VDsnag1 * c[31];
				//                                                                   Bereken VSNAG
				if (ht7 <= 1.3 || hterug <= 0.0)
				{
					VSNAG = 0.0;
				}
				else if (ht7 <= 7)
				{
					VSNAG = vndg2;
				}
				else if (ht7 <= 9.0)
				{
					VSNAG = (2.0 * vndg2 + 1.0 * vndg1) / 3.0;
				}
				else if (ht7 <= 11.0)
				{
					VSNAG = (1.0 * vndg2 + 2.0 * vndg1) / 3.0;
				}
				else if (gx <= 80.0)
				{
					VSNAG = VDsnag1; // standaard Gadow
				}
				else
				{
					VSNAG = vndg1;
				}
				spn = 107.457 / Math.Sqrt(gx);
				// bereken de kroonslankheid kslnh
				double kslnh = 100.0 * spn / ht7;
				// Removals accumulate over all years, so gtot and vtot are the standing amount
				// plus everything removed so far.
				vcum += ktguit;
				gcum += vvgzgr;
				double gtot = ggzgr + gcum;
				double vtot = ktg + vcum;
				// Hoofd reads this column layout by number through r; columns 20 to 23 are filled
				// in the next loop.
				s[i, 1] = sn;
				s[i, 2] = ht7;
				s[i, 3] = VDsnag;
				s[i, 4] = VSNAG;
				s[i, 5] = kslnh;
				s[i, 6] = ggzonder;
				s[i, 7] = gv;
				s[i, 8] = vv;
				s[i, 9] = ihg;
				s[i, 10] = ktn;
				s[i, 11] = vv1;
				s[i, 12] = vvgzgr;
				s[i, 13] = vvho;
				s[i, 14] = ktguit;
				s[i, 15] = gx;
				s[i, 16] = ggzgr;
				s[i, 17] = VDsnag1;
				s[i, 18] = hk;
				s[i, 19] = ktg;
				s[i, 25] = gtot;
				s[i, 26] = vtot;
				s[i, 24] = sn;
				s[i, 27] = NDH;
				tgrold = tgrnew;
			}
			mss = 0.0;
			//                                                                   Bepaal aanwas i en j in m3
			for (int i = 1; i <= nt; i++)
			{
				sn = i;
				// Columns 20 and 22 are central differences of columns 25 and 26, and columns 21
				// and 23 are the value divided by age. For example, 20 at year 9 and 24 at year 11
				// give 2 at year 10. At i = 1, row 0 is all zeros.
				s[i, 20] = (s[i + 1, 25] - s[i - 1, 25]) / 2.0;
				s[i, 21] = s[i, 25] / sn;
				s[i, 22] = (s[i + 1, 26] - s[i - 1, 26]) / 2.0;
				s[i, 23] = s[i, 26] / sn;
				// If nt is below 50, mss stays 0.
				if (sn == 50)
				{
					mss = s[i, 23];
				}
			}
			for (int id = 1; id <= nt; id++)
			{
				// Columns 1 to 27 are copied, so column 27 (NDH) reaches r and Hoofd reads it from
				// r[id, 27].
				for (int mnu = 1; mnu <= 27; mnu++)
				{
					r[id, mnu] = s[id, mnu];
				}
			}
			//                                                                   De waardes in array R lezen voor afvoer naar array P

			Tuple<double, double[,]> result2;

			result2 = new Tuple<double, double[,]>(mss, r);


			return result2;
		}

		/// <summary>
		/// Called with kpr = the year's thinning flag, sper = sdgmax, and fnv = last year's stem
		/// number. Returns the new spern and the class tgrnew = (spern − 10)/3.
		/// </summary>
		public static Tuple<double, double> Dunning(double[] c, int i, double kpr, double sper, double spern, double tgrnew, double tgrold, double[] ht, double fnv)
		{
			// c: <54 

			double spn = 107.457 / Math.Sqrt(fnv);
			double kslnh = 100.0 * spn / ht[i];

			// While both this year's and next year's heights are below 7, the fixed target
			// applies. When next year first reaches 7, the current kslnh is used instead.
			if (ht[i] < 7.0 && ht[i + 1] < 7.0)
				spern = sper;
			if (ht[i] < 7.0 && ht[i + 1] >= 7.0)
				spern = kslnh;
			tgrnew = (spern - 10.0) / 3.0;
			if (ht[i] > 7.0 && kpr == 1.0)
			{
				// Up to age 50 in a thinning year, the target is the larger of kslnh and sper.
				if (i <= 50 && kslnh >= sper)
				{
					spern = kslnh;
				}
				else if (i <= 50 && kslnh < sper)
				{
					spern = sper;
				}
				else if (i > 50)
				{
					// After age 50 the target rises by c[15] per year; for example, sper 19 at i =
					// 60 gives about 19.46.
					spern = sper + c[15] * (i - 50);
				}

				// This is the stem number at which kslnh would equal spern at this height,
				// obtained by inverting the kslnh formula. When it is below 80, spern is
				// recomputed from N = 80; at height 30 that gives about 40.05.
				double kronshoogte = Math.Pow(10745.7 / spern / ht[i], 2.0);

				if (kronshoogte < 80.0)
				{
					kronshoogte = 80.0;
					double kryone = 107.457 / Math.Sqrt(kronshoogte);
					spern = 100.0 * kryone / ht[i];
				}
				tgrnew = (spern - 10.0) / 3.0;
			}
			else if (ht[i] > 7.0 && kpr == 0.0)
			{
				// In a year above 7 without thinning, the class is kept and spern is returned as
				// passed in.
				tgrnew = tgrold;
			}
			else
			{
				// Heights of 7 or less, including exactly 7, return sper even when the crossing
				// test above set spern to kslnh. tgrnew keeps the value already computed from that
				// spern.
				spern = sper;
			}

			var result = new Tuple<double, double>(spern, tgrnew);

			return result;
		}
	}
}
