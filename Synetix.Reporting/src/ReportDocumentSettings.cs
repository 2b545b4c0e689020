using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

using Synetix.Reporting.Design;
using Synetix.Reporting.Extensions;
using Synetix.Reporting.Helpers;
using Synetix.Reporting.Resources;
using Synetix.Reporting.Output.Data;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Synetix.Reporting
{
	/// <summary>
	/// Represent report document settings like page size, margins, measure unit, dpi, etc.
	/// 
	/// </summary>
    public struct ReportDocumentSettings
    {
		/// <summary>
		/// Represent default Dpi (96). That means 96 pixels per inches.
		/// </summary>
		public const int DEFAULT_DPI = 96;

		[Browsable(true)]
		[Display(
			 Name = "Width"
			, Description = "PageWidthDescr"
			, GroupName = "Basic"
			, ResourceType = typeof(ReportResources)
		)]
		public float Width { get; set; }

		[Browsable(true)]
		[Display(
			 Name = "Height"
			, Description = "PageHeightDescr"
			, GroupName = "Basic"
			, ResourceType = typeof(ReportResources)
		)]
		public float Height { get; set; }

		/// <summary>
		/// The setter is private, but JsonProperty still lets Json.NET fill it on deserialization.
		/// </summary>
		[Browsable(true)]
		[Display(
			 Name = "Dpi"
			, Description = "DpiDescr"
			, GroupName = "Basic"
			, ResourceType = typeof(ReportResources)
		)]
		[JsonProperty]
		public int Dpi { get; private set; }

		/// <summary>
		/// The setter is private, but JsonProperty still lets Json.NET fill it on deserialization.
		/// </summary>
		[Browsable(true)]
		[Display(
			 Name = "MeasureUnit"
			, Description = "MeasureUnitDescr"
			, GroupName = "Basic"
			, ResourceType = typeof(ReportResources)
		)]
		[JsonProperty]
		public ReportMeasureUnit MeasureUnit { get; private set; }

		[Browsable(true)]
		[Display(
			 Name = "Margins"
			, Description = "MarginsDescr"
			, GroupName = "Basic"
			, ResourceType = typeof(ReportResources)
		)]
		public Margin Margins { get; set; }

		[Browsable(true)]
		[Display(
			 Name = "CultureR"
			, Description = "CultureDescr"
			, GroupName = "Basic"
			, ResourceType = typeof(ReportResources)
		)]
		public CultureInfo CurrentCulture { get; set; }

		/// <summary>
		/// Initialize new instance of ReportDocumentSettings with values that are passed as parameters.
		/// </summary>
		/// <param name="width">Page width.</param>
		/// <param name="height">Page height.</param>
		/// <param name="dpi">Image dpi, which is used during conversion of page size inches to pixels width and height.</param>
		/// <param name="orientation">Page orientation (Default - Portrait)</param>
		public ReportDocumentSettings(float width, float height, int dpi, ReportMeasureUnit measureUnit, PageOrientation orientation, Margin margins, CultureInfo culture)
		{
			this.Width = width;
			this.Height = height;
			// Orientation is not stored; it only decides which side is longer. Portrait puts the
			// shorter side in Width and Landscape the longer, so (1123, 794, Portrait) becomes 794
			// x 1123. Equal sides are never swapped.
			if ((orientation == PageOrientation.Portrait && width > height) || (orientation == PageOrientation.Landscape && width < height))
			{
				this.Width = height;
				this.Height = width;
			}

			this.MeasureUnit = measureUnit;
			this.Dpi = dpi;

			this.Margins = margins;

			this.CurrentCulture = culture;
		}

		/// <summary>
		///  Gets standard A5 page size (width: 559; height: 794)
		/// </summary>
		public static ReportDocumentSettings A5
		{
			get
			{
				// Pixel sizes at 96 dpi with a half-inch margin, as for A4.
				return new ReportDocumentSettings(559f, 794f, DEFAULT_DPI, ReportMeasureUnit.Pixels, PageOrientation.Portrait, new Margin(48f), CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		///  Gets standard A4 page size (width: 794; height: 1123)
		/// </summary>
		public static ReportDocumentSettings A4
		{
			get
			{
				// At 96 dpi, 210 mm / 25.4 × 96 ≈ 794 pixels and 297 mm ≈ 1123 pixels; the
				// 48-pixel margin is half an inch.
				return new ReportDocumentSettings(794f, 1123f, DEFAULT_DPI, ReportMeasureUnit.Pixels, PageOrientation.Portrait, new Margin(48f), CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		///  Gets standard A3 page size (width: 1123; height: 1588)
		/// </summary>
		public static ReportDocumentSettings A3
		{
			get
			{
				return new ReportDocumentSettings(1123f, 1588f, DEFAULT_DPI, ReportMeasureUnit.Pixels, PageOrientation.Portrait, new Margin(48f), CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		///  Gets standard B5 page size (width: 688; height: 971)
		/// </summary>
		public static ReportDocumentSettings B5
		{
			get
			{
				return new ReportDocumentSettings(688f, 971f, DEFAULT_DPI, ReportMeasureUnit.Pixels, PageOrientation.Portrait, new Margin(48f), CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		///  Gets standard B4 page size (width: 945; height: 1338)
		/// </summary>
		public static ReportDocumentSettings B4
		{
			get
			{
				return new ReportDocumentSettings(945f, 1338f, DEFAULT_DPI, ReportMeasureUnit.Pixels, PageOrientation.Portrait, new Margin(48f), CultureInfo.InvariantCulture);
			}
		}
		#region Overrides

		public override bool Equals(object obj)
		{
			// Only a boxed ReportDocumentSettings can match; null or any other type returns false.
			if (obj == null || obj.GetType() != GetType())
				return false;

			ReportDocumentSettings other = (ReportDocumentSettings)obj;

			return Width == other.Width &&
				Height == other.Height &&
				Dpi == other.Dpi &&
				MeasureUnit == other.MeasureUnit &&
				Margins == other.Margins &&
				Equals(CurrentCulture, other.CurrentCulture);

		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Every field gets the same factor 397, so the sum ignores field order: swapping
				// the Width and Height values yields the same hash. Overflow wraps instead of
				// throwing.
				return 0x3961 +
					this.Width.GetHashCode() * 397 +
					this.Height.GetHashCode() * 397 +
					this.Dpi.GetHashCode() * 397 +
					this.MeasureUnit.GetHashCode() * 397 +
					this.Margins.GetHashCode() * 397 +
					(this.CurrentCulture?.GetHashCode() ?? 0) * 397;
			}
		}

		public static bool operator ==(ReportDocumentSettings left, ReportDocumentSettings right)
		{
			// Delegates to Equals, so the right operand is boxed on every comparison.
			return left.Equals(right);
		}

		public static bool operator !=(ReportDocumentSettings left, ReportDocumentSettings right)
		{
			return !(left == right);
		}

		#endregion
	}
}
