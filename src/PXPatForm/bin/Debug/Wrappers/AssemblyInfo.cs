using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("WrapperManaged3")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("WrapperManaged3")]
[assembly: AssemblyCopyright("Copyright ©  2014")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: NeutralResourcesLanguage("en-CA")]
[assembly: ComVisible(false)]
[assembly: AllowPartiallyTrustedCallers]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: SecurityRules(SecurityRuleSet.Level1)]
[assembly: Guid("0b3f9711-aaec-46dd-b635-6c7f7070517b")]
[assembly: InternalsVisibleTo("WrapperManaged3.Tests")]
[assembly: InternalsVisibleTo("Example")]
