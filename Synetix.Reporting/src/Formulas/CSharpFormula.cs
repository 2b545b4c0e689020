using System.Linq;

namespace Synetix.Reporting.Formulas
{
    /// <summary>
    /// A formula whose <see cref="Formula.Text"/> is the body of a C# method returning object,
    /// e.g. <c>return dataSource["ReportPlayers"].Points &gt; 3;</c>. Compiled formulas are built
    /// into the report's compiled assembly, each as a method named after its key.
    /// </summary>
    public class CSharpFormula : Formula
    {
        /// <summary>Whether the formula is built into the compiled assembly.</summary>
        public bool Compiled { get; set; }

        /// <summary>Runs the compiled method, compiling the report's formulas first if needed.</summary>
        protected override object GetValue(in ReportDocument document, in object[] source)
        {
            if (document.CompiledAssembly.Assembly == null)
                document.CompiledAssembly.Compile(document);

            var model = new EvaluationModel();
            foreach (object row in source)
                model.dataSource[row.GetType().Name] = row;
            return document.CompiledAssembly.ExecuteFunction(document.Formulas.First(x => x.Value == this).Key, document, model);
        }
    }
}
