using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Synetix.Reporting.Core;

namespace Synetix.Reporting.Formulas
{

    /// <summary>
    /// Represents a compiled .NET assembly for the formulas in a report
    /// </summary>
    internal sealed class CompiledAssembly
    {
        #region Data Members

        [JsonProperty]
        private byte[] AssemblyData;

        [JsonIgnore]
        private Assembly _assembly;

        [JsonIgnore]
        public Assembly Assembly
        {
            get
            {
                if(_assembly == null)
                {
                    if (AssemblyData == null)
                    {
                        return null;
                    }

                    _assembly = Assembly.Load(AssemblyData);
                }
                return _assembly;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Compiles the compiled C# formulas of a report definition into an
        /// in-memory .Net assembly.
        /// </summary>
        /// <param name="document">The report definition.</param>
        /// <returns>
        /// True if the formulas compiled into a new assembly; false if there are none to compile
        /// or they do not compile.
        /// </returns>
        public bool Compile(in ReportDocument document)
        {
            if (document != null && document.Formulas != null)
            {
                if (document.Formulas.Where(r => r.Value is CSharpFormula && ((CSharpFormula)r.Value).Compiled).Count() > 0)
                {
                    string formulaContent = "using System;using System.Collections.Generic;using Synetix.Reporting.Formulas;public static class CompiledFormulas" + document.ID + "{";

                    foreach (var formula in document.Formulas.Where(r => r.Value is CSharpFormula && ((CSharpFormula)r.Value).Compiled))
                    {
                        string textInFormula = formula.Value.Text;
                        var matches = Regex.Matches(textInFormula, "dataSource\\[\"(\\w)+\"\\]").Cast<Match>().Select(x => x.Value).Distinct().ToList();
                        foreach (var match in matches)
                        {
                            textInFormula = textInFormula.Replace(match, "((" + Regex.Match(match, "\\[\"(\\w)+\"\\]").Value.Replace("[\"", "").Replace("\"]", "") + ")model." + match + ")");
                        }

                        formulaContent += "public static object " + formula.Key + "(Formula.EvaluationModel model){" + textInFormula + "}";
                    }

                    formulaContent += "}";

                    CSharpCompilationOptions options = new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary);

                    Assembly library = typeof(Formula).GetTypeInfo().Assembly;

                    PortableExecutableReference reference = MetadataReference.CreateFromFile(library.Location);

                    CSharpCompilation compilation = CSharpCompilation.Create("CompiledFormulas" + document.ID,options:options)
                        .AddReferences(reference);

                    // The formulas compile against the framework assemblies this library runs on.
                    foreach (string dll in library.GetReferencedAssemblies().Select(x => Assembly.Load(x).Location))
                    {
                        compilation = compilation.AddReferences(MetadataReference.CreateFromFile(dll));
                    }

                    List<MetadataReference> bindingReferences = new List<MetadataReference>();
                    List<string> namespaces = new List<string>();
                    if(document.BindingObjects != null && document.BindingObjects.Count > 0)
                    {
                        foreach (var bindingObject in document.BindingObjects.Where(x => x is DotNetBindingObject))
                        {
                            bindingReferences.Add(MetadataReference.CreateFromFile(((DotNetBindingObject)bindingObject).GetBindingType().Assembly.Location));
                            if(!namespaces.Contains(((DotNetBindingObject)bindingObject).GetBindingType().Namespace))
                            {
                                namespaces.Add(((DotNetBindingObject)bindingObject).GetBindingType().Namespace);
                            }
                        }
                        
                    }
                    compilation = compilation.AddReferences(bindingReferences);

                    foreach(string ns in namespaces)
                    {
                        formulaContent = "using " + ns + ";" + formulaContent;
                    }

                    SyntaxTree tree = CSharpSyntaxTree.ParseText(formulaContent);

                    compilation = compilation.AddSyntaxTrees(tree);

                    MemoryStream stream = new MemoryStream();

                    // The assembly of earlier formulas is dropped, so a failed build leaves none.
                    AssemblyData = null;
                    _assembly = null;
                    if(compilation.Emit(stream).Success)
                    {
                        stream.Seek(0, SeekOrigin.Begin);
                        AssemblyData = stream.ToArray();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Executes a CSharpFormula and returns the result value.
        /// </summary>
        /// <param name="name">The name of the CSharpFormula</param>
        /// <param name="document">The report definition</param>
        /// <param name="parameters">An array of parameters to pass to the formula</param>
        /// <returns>The result of evaluating the C# script</returns>
        public object ExecuteFunction(string name, in ReportDocument document,params object[] parameters)
        {
            MethodInfo method = Assembly?.GetType("CompiledFormulas" + document.ID)?.GetMethod(name);
            if (method == null)
            {
                throw new MissingMethodException("CompiledFormulas" + document.ID, name);
            }
            return method.Invoke(null, parameters);
        }

        #endregion
    }
}
