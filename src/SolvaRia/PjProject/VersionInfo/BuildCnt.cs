/*
 * Groups assembly metadata strings as internal compile-time constants visible only within this
 * assembly.
 */
namespace SolvaRia.PjProject.VersionInfo
{
    internal struct BuildCnt
    {
        internal const string ASSEMBLY_VERSION = "2.13.0.39";
        internal const string ASSEMBLY_COMPANY = "Example Vendor";
        internal const string ASSEMBLY_COPYRIGHT = "Example Vendor";
    }
}
