/*
 * Holds a base map's display name, its file path and the name of the field that supplies its
 * labels, each starting as an empty string.
 */
using System;
using Util_Library;

namespace Sim4Tree.Classes
{
    public class BaseMap
    {
        //------------------------------------------------------
        // Properties
        //------------------------------------------------------
        public string Name 
        { 
            get
            {
                return mName;
            }
            set
            {
                // Only Name is trimmed on assignment; assigning null here throws
                // NullReferenceException from Trim, while the other two setters store whatever
                // they are given.
                mName = value.Trim();
            }
        }

        public string Filepath 
        { 
            get
            {
                return mFilepath;
            }
            set
            {
                mFilepath = value;
            }
        }

        public string FieldNameContainingLabel
        {
            get
            {
                return mFieldNameContainingLabel;
            }
            set
            {
                mFieldNameContainingLabel = value;
            }
        }
        private string mName = "";
        private string mFilepath = "";
        private string mFieldNameContainingLabel = "";


        // ********************************** constructors ***************************************************
        public BaseMap()
        {
        }

    }
}
