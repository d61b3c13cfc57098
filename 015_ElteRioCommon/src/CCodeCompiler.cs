/*
 * Compiles one C# source string into a DLL file on disk with the CodeDOM C# provider and reports
 * success only as a bool. The caller's reference list is used as given, and three base framework
 * assemblies are used when the list is null or empty. Compiler errors and thrown exceptions both
 * end as false, and no error text is handed back.
 */
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;

namespace ElteRio.Common
{
    public static class CCodeCompiler
    {
        public static bool CompileCode(string _Code, string[] _References, string _OutputDllName)
        {
            bool ok = false;

            try
            {
                using (CSharpCodeProvider objCP = new CSharpCodeProvider())
                {
                    CompilerParameters oCPS;
                    CompilerResults objCR;

                    oCPS = new CompilerParameters();

                    // The caller's references replace the default set rather than adding to it, so
                    // a caller passing its own list must include System.dll itself if the source
                    // needs it.
                    if ((_References == null) || (_References.Length == 0))
                    {
                        oCPS.ReferencedAssemblies.Add("System.dll");
                        oCPS.ReferencedAssemblies.Add("System.Data.dll");
                        oCPS.ReferencedAssemblies.Add("System.Xml.dll");
                    }
                    else
                    {
                        foreach (string sRef in _References)
                        {
                            oCPS.ReferencedAssemblies.Add(sRef);
                        }
                    }

                    oCPS.GenerateInMemory           = false;    // Don't generated in memory
                    oCPS.GenerateExecutable         = false;    // Generate DLL
                    oCPS.IncludeDebugInformation    = false;    // No debug information
                    oCPS.TreatWarningsAsErrors      = false;    // Make it loose rules for generation
                    oCPS.CompilerOptions            = @"/optimize";
                                                                // Compile options
                    oCPS.OutputAssembly             = _OutputDllName;
                                                                // Path to the dll generated

                    objCR = objCP.CompileAssemblyFromSource(oCPS, new string[] { _Code });

                    // Warnings do not fail the build because TreatWarningsAsErrors is off; only
                    // real errors make the result false.
                    ok = ((objCR != null) && (!objCR.Errors.HasErrors));
                }
            }
            catch
            {
                ok = false;
            }

            return ok;
        }
    }
}
