using System.Reflection;
using System.Runtime.CompilerServices;
using SolvaRia.PjProject.VersionInfo;

[assembly: AssemblyVersion(BuildCnt.ASSEMBLY_VERSION)]
[assembly: AssemblyFileVersion(BuildCnt.ASSEMBLY_VERSION)]
[assembly: AssemblyCompany(BuildCnt.ASSEMBLY_COMPANY)]
[assembly: AssemblyCopyright(BuildCnt.ASSEMBLY_COPYRIGHT)]

// The tests build SWIGTYPE_p_pjsua_call_id through its internal constructor to call GetRtpStatistics.
[assembly: InternalsVisibleTo("SipUserAgentAdaptor.Tests")]
