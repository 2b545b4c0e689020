/*
 * Defines the base for report items: an identity, appearance and geometry settings, a map of bound
 * data members and a map from property names to formula keys. Its attributes give property editors
 * resource-based names, descriptions and groups. Derived items supply data binding, emptiness
 * tests and drawing to either a print page or an iText PDF document. Formula evaluation reads
 * formulas from the document and overwrites the matching properties. CanRender then combines
 * Visible, HideIfEmpty and the derived drawing-emptiness test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json;
using Synetix.Reporting.Core;
using Synetix.Reporting.Resources;

namespace Synetix.Reporting.Design {
    public abstract class ReportElement {
        /// <summary>
        /// Marked for JSON despite the private setter, so the generated identifier is written with
        /// the element; it is hidden from browsing and cannot be edited there.
        /// </summary>
        [JsonProperty]
        [Display(Name = "ElementId", Description = "ElementIdDescription", GroupName = "Basic", ResourceType = typeof(ReportResources))]
        [Browsable(false)]
        public string ID { get; private set; }

        [Display(Name = "Name", Description = "NameDescription", GroupName = "Basic", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public string Name { get; set; } = string.Empty;

        [Display(Name = "Description", Description = "ElementDescription", GroupName = "Basic", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public string Description { get; set; } = string.Empty;

        [Display(Name = "Visible", Description = "VisibleDescription", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public bool Visible { get; set; } = true;

        [Display(Name = "BackColor", Description = "BackColorDescription", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public Color BackgroundColor { get; set; } = Color.Transparent;

        [Display(Name = "Width", Description = "WidthDescription", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public float Width { get; set; }

        [Display(Name = "Height", Description = "HeightDescription", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public float Height { get; set; }

        [Display(Name = "Position", Description = "PositionDescription", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public Vector2 Position { get; set; } = Vector2.Zero;

        [Display(Name = "CenterPoint", Description = "CenterPointDescription", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public Vector2 Center { get; set; } = Vector2.Zero;

        [Display(Name = "Rotation", Description = "RotationDescription", GroupName = "Geometry", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public float Rotation { get; set; }

        [Display(Name = "ZIndex", Description = "ZIndexDescription", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public int ZIndex { get; set; } = 1;

        [Display(Name = "HideIfEmpty", Description = "HideIfEmptyDescription", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public bool HideIfEmpty { get; set; }

        [Display(Name = "Tag", Description = "TagDescription", GroupName = "Basic", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        public object Tag { get; set; }

        /// <summary>
        /// Visible always gates rendering; HideIfEmpty only matters when the derived IsDrawEmpty
        /// reports true. For example, Visible=true, HideIfEmpty=true and IsDrawEmpty()=true gives
        /// false, while HideIfEmpty=false gives true whatever the content.
        /// </summary>
        [JsonIgnore]
        [Display(Name = "CanRender", Description = "CanRenderDescription", GroupName = "Aspect", ResourceType = typeof(ReportResources))]
        [Browsable(false)]
        internal bool CanRender => Visible && (!HideIfEmpty || (HideIfEmpty && !IsDrawEmpty()));

        /// <summary>
        /// Keys are "TypeName.MemberName" and values hold the assembly-qualified member path, built
        /// by the AddDataSource overloads; being a dictionary, each key can appear once.
        /// </summary>
        [JsonProperty]
        [Display(Name = "DataSourceName", Description = "DataSourceNameDescription", GroupName = "Data", ResourceType = typeof(ReportResources))]
        [Browsable(true)]
        protected Dictionary<string, ElementDataSource> DataSource { get; private set; } = new Dictionary<string, ElementDataSource>();

        /// <summary>
        /// Maps a property name such as "Width" to a formula key that the document resolves; only
        /// the property names checked in EvaluateFormulas have any effect here.
        /// </summary>
        [JsonProperty]
        [Display(Name = "Formulas", Description = "FormulasElemDescr", GroupName = "Formulas", ResourceType = typeof(ReportResources))]
        [Browsable(false)]
        public Dictionary<string, string> Formulas { get; private set; } = new Dictionary<string, string>();

        /// <summary>
        /// Every element gets an identifier at construction, so ID is never blank on a new
        /// instance.
        /// </summary>
        protected ReportElement() {
            GenerateId();
        }

        /// <summary>
        /// Assigns a new GUID only when ID is null, empty or whitespace, so repeated calls keep an
        /// existing identifier.
        /// </summary>
        protected void GenerateId() {
            if (string.IsNullOrWhiteSpace(ID)) {
                ID = Guid.NewGuid().ToString();
            }
        }

        /// <summary>
        /// Draws the element onto a print page; topOffset shifts the vertical placement and
        /// bindingSource is the data the element draws.
        /// </summary>
        internal abstract void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource, float topOffset);

        /// <summary>
        /// PDF counterpart of DrawPrint, drawing into an iText document with the same offset and
        /// data inputs.
        /// </summary>
        internal abstract void DrawPdf(iText.Layout.Document pdf, in ReportDocument document, in object bindingSource, float topOffset);

        /// <summary>
        /// Public emptiness test; rendering decisions use IsDrawEmpty instead.
        /// </summary>
        public abstract bool IsEmpty();

        protected abstract bool IsDrawEmpty();

        protected abstract void BindData(in ReportDocument document, in object source);

        /// <summary>
        /// For property Total declared on Shop.Invoice in assembly Shop.Core, the key is
        /// "Invoice.Total" and the source is "Shop.Invoice.Total, Shop.Core". Dictionary.Add throws
        /// when the key already exists. It therefore throws for the same member added twice, and
        /// for same-named members of types that share a short name across namespaces.
        /// </summary>
        public virtual void AddDataSource(PropertyInfo prop) {
            var declType = prop.DeclaringType;
            var typeName = declType.Name;
            var fullTypeName = declType.FullName;
            DataSource.Add(typeName + "." + prop.Name, new ElementDataSource(fullTypeName + "." + prop.Name + ", " + declType.Assembly.GetName().Name));
        }

        /// <summary>
        /// Same key and source format as the property overload, applied to a field.
        /// </summary>
        public virtual void AddDataSource(FieldInfo field) {
            var declType = field.DeclaringType;
            var typeName = declType.Name;
            var fullTypeName = declType.FullName;
            DataSource.Add(typeName + "." + field.Name, new ElementDataSource(fullTypeName + "." + field.Name + ", " + declType.Assembly.GetName().Name));
        }

        /// <summary>
        /// Accepts lambdas such as x =&gt; x.Name, or x =&gt; (object)x.Count, where a conversion
        /// wraps the member access.
        /// </summary>
        public void AddDataSource<TElement, TProp>(Expression<Func<TElement, TProp>> expression) {
            MemberExpression member = null;

            // A conversion wraps the member in a UnaryExpression; anything other than a member
            // access inside it, such as a method call, is rejected.
            if (expression.Body is UnaryExpression unary) {
                if (unary.Operand is MemberExpression me) {
                    member = me;
                } else {
                    throw new ArgumentException();
                }
            } else if (expression.Body is MemberExpression memberExpr) {
                member = memberExpr;
            } else {
                throw new ArgumentException();
            }

            // Only properties and fields are accepted; the member type then picks which
            // AddDataSource overload records the source.
            if (member.Member is PropertyInfo prop) {
                AddDataSource(prop);
            } else if (member.Member is FieldInfo field) {
                AddDataSource(field);
            } else {
                throw new ArgumentException();
            }
        }

        public void ClearDataSources() {
            DataSource.Clear();
        }

        protected void EvaluateFormulas(in ReportDocument document, in object source) {
            var evaluatedSources = new List<object>();
            if (source.GetType().IsArray) {
                // Any element array, a value-type one such as int[] too, gives its items.
                foreach (var item in (Array)source) {
                    evaluatedSources.Add(item);
                }
            } else {
                evaluatedSources.Add(source);
            }
            // A source that is not an array is the single row the formulas see; a null source
            // throws before this check.
            var sources = evaluatedSources.ToArray();
            EvaluateFormulas(in document, in sources);
        }

        /// <summary>
        /// Each formula present in the map is fetched from the document by its key and evaluated
        /// against the rows. Its result overwrites the property, so the design-time value is lost
        /// after the first evaluation. Properties without a formula keep their current values. A
        /// formula key that the document cannot resolve reaches GetFormulaByKey unchecked. Derived
        /// elements can override this to handle their own properties.
        /// </summary>
        protected virtual void EvaluateFormulas(in ReportDocument document, in object[] source) {
            // Lookups use the exact property name with the dictionary's default case-sensitive
            // comparison, so "visible" would be ignored.
            if (Formulas.ContainsKey("Visible")) {
                Visible = document.GetFormulaByKey(Formulas["Visible"]).EvaluateBool(in document, in source);
            }

            if (Formulas.ContainsKey("HideIfEmpty")) {
                HideIfEmpty = document.GetFormulaByKey(Formulas["HideIfEmpty"]).EvaluateBool(in document, in source);
            }

            if (Formulas.ContainsKey("Width")) {
                Width = document.GetFormulaByKey(Formulas["Width"]).EvaluateFloat(in document, in source);
            }

            if (Formulas.ContainsKey("Height")) {
                Height = document.GetFormulaByKey(Formulas["Height"]).EvaluateFloat(in document, in source);
            }

            if (Formulas.ContainsKey("BackgroundColor")) {
                BackgroundColor = document.GetFormulaByKey(Formulas["BackgroundColor"]).EvaluateColor(in document, in source);
            }

            if (Formulas.ContainsKey("Position")) {
                Position = document.GetFormulaByKey(Formulas["Position"]).EvaluateVector2(in document, in source);
            }

            if (Formulas.ContainsKey("Center")) {
                Center = document.GetFormulaByKey(Formulas["Center"]).EvaluateVector2(in document, in source);
            }

            if (Formulas.ContainsKey("Rotation")) {
                Rotation = document.GetFormulaByKey(Formulas["Rotation"]).EvaluateFloat(in document, in source);
            }

            if (Formulas.ContainsKey("ZIndex")) {
                ZIndex = document.GetFormulaByKey(Formulas["ZIndex"]).EvaluateInt(in document, in source);
            }
        }
    }
}
