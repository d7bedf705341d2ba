/*
 * Holds a software version as text, given directly or built from four numbers through a resource
 * format string; ToString returns that text unchanged.
 */
using System;
using Storage.Terms.Properties;

namespace StorageTypeLibrary.Units
{
    public class SoftwareVersion
    {
        private String _VersionString;

        public SoftwareVersion(int major, int minor, int maintenance, int build) : this(String.Format(Storage.Terms.Properties.Resources.SOFTWARE_VERSION_FORMAT, major, minor, maintenance, build))
        {
        }

        public SoftwareVersion(String versionString)
        {
            _VersionString = versionString;
        }

        public override string ToString()
        {
            return _VersionString;
        }
    }
}
