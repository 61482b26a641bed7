/*
 * Holds a statute selection used to filter pixels: two flags for the VEN area (in and not in), two
 * for the IHD area, and a list of owner category ids. Checked list boxes fill the selection
 * through the Set...Statuten methods and show it again through the SetCheckStateOf... methods,
 * both reading items by positions 0 and 1. GetQueryCondition turns the selection into a filter
 * text, and ToString into a readable summary in the configured language. Both flags of a pair set,
 * or every owner category chosen, means no restriction on that part.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Util_Library;

namespace Sim4Tree.Classes
{
    [Serializable()]
    public class Statuut
    {
        /// <summary>
        /// Labels for the list boxes: key 1 is the area itself and key 2 its complement, in Dutch
        /// or English depending on the configured language.
        /// </summary>
        private Dictionary<int, string> VENvalues = new Dictionary<int, string>();
        private Dictionary<int, string> IHDvalues = new Dictionary<int, string>();

        /// <summary>
        /// All four flags start true, which means no VEN or IHD restriction until list boxes say
        /// otherwise.
        /// </summary>
        private bool mVENgebied = true;
        private bool mNietVENgebied = true;
        private bool mIHDgebied = true;
        private bool mNietIHDgebied = true;

        private bool mUse_for_substatuut;

        /// <summary>
        /// Chosen owner category ids and the total number of categories; equal counts mean every
        /// category is chosen. Both stay null and 0 unless the constructor is asked for the default
        /// list or the properties are set.
        /// </summary>
        private List<int> mEigenaarscategorieIdList;
        private int mMaxAantalEigenaarscategorien;

        private string GetVENQueryCondition()
        {
            // Both boxes unchecked gives a comparison with null, one box checked gives a match on
            // true or false, and both checked gives an empty string that adds no condition.
            if (!mVENgebied && !mNietVENgebied)
            {
                return "(pxl_flemish_ecological_network = null)";
            }
            else if (mVENgebied && !mNietVENgebied)
            {
                return "(pxl_flemish_ecological_network = true)";
            }
            else if (!mVENgebied && mNietVENgebied)
            {
                return "(pxl_flemish_ecological_network = false)";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same conditions as the level 1 branch of the overload below.
        /// </summary>
        private string GetIHDQueryCondition()
        {
            if (!mIHDgebied && !mNietIHDgebied)
            {
                return "(pxl_ihd_area_id = null)";
            }
            else if (mIHDgebied && !mNietIHDgebied)
            {
                return "(pxl_ihd_area_id != 1)";
            }
            else if (!mIHDgebied && mNietIHDgebied)
            {
                return "(pxl_ihd_area_id = 1)";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Level 1 filters on pxl_ihd_area_id and any other level on pxl_ihd_N2 as true or false;
        /// in both cases, both flags set returns an empty string.
        /// </summary>
        private string GetIHDQueryCondition(int beslissingsniveau)
        {
            if (beslissingsniveau == 1)
            {
                if (!mIHDgebied && !mNietIHDgebied)
                {
                    return "(pxl_ihd_area_id = null)";
                }
                else if (mIHDgebied && !mNietIHDgebied)
                {
                    return "(pxl_ihd_area_id != 1)";
                }
                else if (!mIHDgebied && mNietIHDgebied)
                {
                    return "(pxl_ihd_area_id = 1)";
                }
                else
                {
                    return "";
                }
            }
            else
            {
                if (!mIHDgebied && !mNietIHDgebied)
                {
                    return "(pxl_ihd_N2 = null)";
                }
                else if (mIHDgebied && !mNietIHDgebied)
                {
                    return "(pxl_ihd_N2 = true)";
                }
                else if (!mIHDgebied && mNietIHDgebied)
                {
                    return "(pxl_ihd_N2 = false)";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// No default owner category list, and use_for_substatuut false.
        /// </summary>
        public Statuut()
            : this(false, false)
        {
        }

        /// <summary>
        /// macht een instantie van de klasse Statuut
        /// </summary>
        public Statuut(bool create_default_EigenaarscategorieIdList, bool use_for_substatuut)
        {
            // Labels are chosen once here, so a later language change does not relabel an existing
            // instance.
            if (Config.Instance.Application_Language == "nl")
            {
                VENvalues.Add(1, "VEN-gebied");
                VENvalues.Add(2, "Niet VEN-gebied");

                IHDvalues.Add(1, "SBZ-gebied");
                IHDvalues.Add(2, "Niet SBZ-gebied");
            }
            else
            {
                VENvalues.Add(1, "VEN area");
                VENvalues.Add(2, "Not VEN area");

                IHDvalues.Add(1, "SBZ area");
                IHDvalues.Add(2, "Not SBZ area");
            }

            this.mUse_for_substatuut = use_for_substatuut;

            // With the default list, every owner category id from the matching table is selected
            // and the maximum is set to that count, so the owner condition starts empty.
            if (create_default_EigenaarscategorieIdList)
            {
                if (this.mUse_for_substatuut)
                {
                    mEigenaarscategorieIdList = DataUtil.Instance.GetColumnAllIntValues(DataSim4Tree.Instance.Owner_category_Sub_DataTable, "own_id", "", "");
                }
                else
                {
                    mEigenaarscategorieIdList = DataUtil.Instance.GetColumnAllIntValues(DataSim4Tree.Instance.Owner_category_DataTable, "own_id", "", "");
                }
                mMaxAantalEigenaarscategorien = mEigenaarscategorieIdList.Count;
            }
        }

        /// <summary>
        /// Binds the dictionary through a BindingSource, so the box shows the labels and holds keys
        /// 1 and 2; SetVENStatuten reads index 0 as the area and index 1 as its complement.
        /// </summary>
        public void LoadVENCheckedListBox(CheckedListBox VEN_CheckedListBox)
        {
            VEN_CheckedListBox.DataSource = new BindingSource(this.VENvalues, null);
            VEN_CheckedListBox.ValueMember = "Key";
            VEN_CheckedListBox.DisplayMember = "Value";
        }

        public void LoadIHDCheckedListBox(CheckedListBox IHD_CheckedListBox)
        {
            IHD_CheckedListBox.DataSource = new BindingSource(this.IHDvalues, null);
            IHD_CheckedListBox.ValueMember = "Key";
            IHD_CheckedListBox.DisplayMember = "Value";
        }

        /// <summary>
        /// Takes the sub table or the main owner category table, matching the constructor's
        /// use_for_substatuut.
        /// </summary>
        public void LoadEigenaarscategorieCheckedListBox(CheckedListBox Eigenaarscategorie_CheckedListBox)
        {
            if (this.mUse_for_substatuut)
            {
                DataUtil.Instance.LoadCheckedListBox(Eigenaarscategorie_CheckedListBox, DataSim4Tree.Instance.Owner_category_Sub_DataTable);
            }
            else
            {
                DataUtil.Instance.LoadCheckedListBox(Eigenaarscategorie_CheckedListBox, DataSim4Tree.Instance.Owner_category_DataTable);
            }
        }

        /// <summary>
        /// A disabled box leaves the current flags unchanged.
        /// </summary>
        public void SetVENStatuten(CheckedListBox VEN_CheckedListBox)
        {
            if (VEN_CheckedListBox.Enabled)
            {
                mVENgebied = VEN_CheckedListBox.GetItemChecked(0);
                mNietVENgebied = VEN_CheckedListBox.GetItemChecked(1);
            }
        }

        public void SetIHDStatuten(CheckedListBox IHD_CheckedListBox)
        {
            if (IHD_CheckedListBox.Enabled)
            {
                mIHDgebied = IHD_CheckedListBox.GetItemChecked(0);
                mNietIHDgebied = IHD_CheckedListBox.GetItemChecked(1);
            }
        }

        /// <summary>
        /// Replaces the id list with the checked values only when the box is enabled.
        /// </summary>
        public void SetEigenaarscategorieStatuten(CheckedListBox Eigenaarscategorie_CheckedListBox)
        {
            if (Eigenaarscategorie_CheckedListBox.Enabled)
            {
                mEigenaarscategorieIdList = Util.CheckedListBoxValuesToIntList(Eigenaarscategorie_CheckedListBox);
            }
        }

        /// <summary>
        /// Writes the flags back into the box, the reverse of SetVENStatuten.
        /// </summary>
        public void SetCheckStateOfVENCheckedListBox(CheckedListBox VEN_CheckedListBox)
        {
            VEN_CheckedListBox.SetItemChecked(0, mVENgebied);
            VEN_CheckedListBox.SetItemChecked(1, mNietVENgebied);
        }

        public void SetCheckStateOfIHDCheckedListBox(CheckedListBox IHD_CheckedListBox)
        {
            IHD_CheckedListBox.SetItemChecked(0, mIHDgebied);
            IHD_CheckedListBox.SetItemChecked(1, mNietIHDgebied);
        }

        public void SetCheckStateOfEigenaarscategorieCheckedListBox(CheckedListBox Eigenaarscategorie_CheckedListBox)
        {
            Util.CheckedListBoxSetCheckStateUsingIntListValues(Eigenaarscategorie_CheckedListBox, mEigenaarscategorieIdList);
        }

        /// <summary>
        /// use_to_load_subregions switches the field from pxl_owner_category_id to own_id. The id
        /// list must be set. All categories chosen gives no condition and none chosen gives a
        /// comparison with null; otherwise the result is an IN list of the ids, joined with commas
        /// by Util.ListIntToString.
        /// </summary>
        public string GetEigenaarscategorieQueryCondition(bool use_to_load_subregions = false)
        {
            string owner_field;
            if (use_to_load_subregions)
            {
                owner_field = "own_id";
            }
            else
            {
                owner_field = "pxl_owner_category_id";
            }

            if (mEigenaarscategorieIdList.Count == mMaxAantalEigenaarscategorien) return "";

            if (mEigenaarscategorieIdList.Count == 0)
            {
                return "(" + owner_field + " = null)";
            }
            else
            {
                return "(" + owner_field + " IN (" + Util.ListIntToString(mEigenaarscategorieIdList, ",") + "))";
            }
        }

        public bool VENgebied
        {
            get { return mVENgebied; }
            set { this.mVENgebied = value; }
        }

        public bool NietVENgebied
        {
            get { return mNietVENgebied; }
            set { this.mNietVENgebied = value; }
        }

        public bool IHDgebied
        {
            get { return mIHDgebied; }
            set { this.mIHDgebied = value; }
        }

        public bool NietIHDgebied
        {
            get { return mNietIHDgebied; }
            set { this.mNietIHDgebied = value; }
        }

        public List<int> EigenaarscategorieIdList
        {
            get { return mEigenaarscategorieIdList; }
            set { this.mEigenaarscategorieIdList = value; }
        }

        /// <summary>
        /// Must equal the number of categories offered, because GetEigenaarscategorieQueryCondition
        /// compares the list size with it.
        /// </summary>
        public int MaxAantalEigenaarscategorien
        {
            get { return mMaxAantalEigenaarscategorien; }
            set { this.mMaxAantalEigenaarscategorien = value; }
        }

        /// <summary>
        /// Combines the VEN, level-dependent IHD and owner category conditions, any of which may be
        /// empty. The result is wrapped in one pair of parentheses only when something remains, and
        /// is empty when nothing restricts the selection.
        /// </summary>
        public string GetQueryCondition(int beslissingsniveau)
        {
            string where = "";

            where = DataUtil.Instance.AddToQueryCondition(where, GetVENQueryCondition());

            where = DataUtil.Instance.AddToQueryCondition(where, GetIHDQueryCondition(beslissingsniveau));

            where = DataUtil.Instance.AddToQueryCondition(where, GetEigenaarscategorieQueryCondition());

            if (where != "")
            {
                where = "(" + where + ")";
            }

            return where;
        }

        public override string ToString()
        {
            string huidige_sel = "";
            // Both VEN flags cleared names both labels, exactly one set names that label, and both
            // set names nothing; IHD is handled the same way, and the parts are joined with " & ".
            if (!mVENgebied && !mNietVENgebied)
            {
                huidige_sel = huidige_sel + VENvalues[1] + " & " + VENvalues[2];
            }
            else if (mVENgebied && !mNietVENgebied)
            {
                huidige_sel = huidige_sel + VENvalues[1];
            }
            else if (!mVENgebied && mNietVENgebied)
            {
                huidige_sel = huidige_sel + VENvalues[2];
            }

            string temp = "";
            if (!mIHDgebied && !mNietIHDgebied)
            {
                temp = IHDvalues[1] + " & " + IHDvalues[2];
            }
            else if (mIHDgebied && !mNietIHDgebied)
            {
                temp = IHDvalues[1];
            }
            else if (!mIHDgebied && mNietIHDgebied)
            {
                temp = IHDvalues[2];
            }

            if (temp != "")
            {
                if (huidige_sel != "")
                {
                    huidige_sel = huidige_sel + " & ";
                }
                huidige_sel = huidige_sel + temp;
            }

            // Each chosen owner category is looked up by id in the main owner category table, and
            // its name in the configured language is appended. All chosen categories are named
            // even when they make up the full list, although GetQueryCondition adds no owner
            // condition in that case.
            if (mEigenaarscategorieIdList.Count > 0)
            {
                String eig_cat = "";
                foreach (int s in this.mEigenaarscategorieIdList)
                {
                    eig_cat = DataUtil.Instance.GetColumnStringValue(DataSim4Tree.Instance.Owner_category_DataTable, "own_id", s, "own_name_" + Config.Instance.Application_Language, "");
                    if (huidige_sel != "")
                    {
                        huidige_sel = huidige_sel + " & ";
                    }
                    huidige_sel = huidige_sel + eig_cat;
                }
            }

            // The prefix is added only when something was named, so a selection with no VEN or IHD
            // restriction and an empty owner list gives an empty string.
            if (huidige_sel != "")
            {
                if (Config.Instance.Application_Language == "nl")
                {
                    huidige_sel = "Statuut: " + huidige_sel;
                }
                else
                {
                    huidige_sel = "Statute: " + huidige_sel;
                }
            }


            return huidige_sel;
        }
    }
}
