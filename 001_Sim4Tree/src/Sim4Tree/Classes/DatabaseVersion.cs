using System;

namespace Sim4Tree.Classes {
  /// <summary>
  /// Two-part "major.minor" version used to compare database schema versions.
  /// </summary>
  public class DatabaseVersion {

    /// <summary>
    /// Weight of a major step in CalculatedVersion; minor numbers of 1000 or more would overlap the
    /// next major.
    /// </summary>
    private const int NumerOfMinorVersions = 1000;
    public DatabaseVersion(string version) {
      // A null version becomes 0.0; a string without a dot throws IndexOutOfRangeException and
      // non-numeric parts throw FormatException.
      String[] splitted = Split(version);
      MajorVersion = int.Parse(splitted[0]);
      MinorVersion = int.Parse(splitted[1]);
    }

    private int MajorVersion {
      get;
      set;
    }
    private int MinorVersion {
      get;
      set;
    }

    private String[] Split(string version) {
      if (version == null) {
        return new string[] { "0", "0" };
      }
      return version.Split('.');
    }
        public static bool operator ==(DatabaseVersion version1, 
                               DatabaseVersion version2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(version1, version2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)version1 == null) || ((object)version2 == null))
            {
                return false;
            }

            return version1.MajorVersion == version2.MajorVersion && version1.MinorVersion == version2.MinorVersion;
        }

        public static bool operator !=(DatabaseVersion version1, DatabaseVersion version2)
        {
            // If both are null, or both are same instance, return false.
            if (System.Object.ReferenceEquals(version1, version2))
            {
                return false;
            }

            // If one is null, but not both, return true.
            if (((object)version1 == null) || ((object)version2 == null))
            {
                return true;
            }

            return version1.MajorVersion != version2.MajorVersion || version1.MinorVersion != version2.MinorVersion;
        }

        

        private static bool IsEqual(DatabaseVersion source, DatabaseVersion target)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(source, target))
            {
				return true;
            }

            // If one is null, but not both, return false.
            if (((object)source == null) || ((object)target == null))
            {
				return false;
            }

            return source.MajorVersion == target.MajorVersion && source.MinorVersion == target.MinorVersion;
        }

        public override bool Equals(Object obj)
        {
            // If parameter is not a DatabaseVersion return false.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            // Return true if the fields match.
			DatabaseVersion target = (DatabaseVersion) obj;
			return IsEqual(this, target);
		}

        public override int GetHashCode()
        {
            // Equal versions give equal hashes as Equals requires; XOR makes 1.2 and 2.1 collide,
            // which is allowed.
            return MajorVersion.GetHashCode() ^ MinorVersion.GetHashCode();
        }

        public static bool operator <(DatabaseVersion version1, DatabaseVersion version2) {
            // These use the overloaded == with null, which returns true only for a null operand;
            // any null makes both < and > false.
            if (version1 == null || version2 == null) {
                return false;
            }
            return version1.CalculatedVersion() < version2.CalculatedVersion();
        }

        public static bool operator >(DatabaseVersion version1, DatabaseVersion version2) {
            if (version1 == null || version2 == null) {
                return false;
            }
            return version1.CalculatedVersion() > version2.CalculatedVersion();
        }

        public int CalculatedVersion() {
            // For example 2.15 gives 2 * 1000 + 15 = 2015, which is greater than 1.999 at 1999.
            return (MajorVersion * NumerOfMinorVersions) + MinorVersion;
        }

        public override String ToString() {
            return $"{MajorVersion}.{MinorVersion}";
        }
  }
}
