using Newtonsoft.Json;
using Synetix.Reporting.Extensions;
using Synetix.Reporting.Resources;
using iText.Layout;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace Synetix.Reporting.Design
{
	/// <summary>
	/// Nhóm các phần tử lại với nhau trong báo cáo và được in như một phần riêng biệt
	/// </summary>
	public sealed class ReportSection : ReportElement
	{
		#region Standard Properties
		/// <summary>
		/// Danh sách phần tử thuộc Section
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[JsonProperty]
		public List<ReportElement> ReportElements { get; private set; }

		/// <summary>
		/// Kiểu Section
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[JsonProperty]
		public SectionType SectionType { get; private set; }

		/// <summary>
		/// Khởi tạo Report Section có dữ liệu và tên mặc định
		/// </summary>
		public ReportSection() : this(ReportResources.DEFAULT_SECTION_TITLE)
		{
		}

		/// <summary>
		/// Khởi tạo Report Section có dữ liệu mặc định
		/// </summary>
		/// <param name="name">Tên Section</param>
		public ReportSection(string name) : this(name, SectionType.FixedTop)
		{
		}

		/// <summary>
		/// Khởi tạo Report Section dữ liệu
		/// </summary>
		/// <param name="name">Tên Section</param>
		/// <param name="type">Kiểu Section</param>
		public ReportSection(string name, SectionType type)
		{
			ReportElements = new List<ReportElement>();
			Name = name;
			SectionType = type;
		}

		/// <summary>
		/// Report Section được tạo mặc định
		/// </summary>
		public static List<ReportSection> DefaultSections
		{
			get
			{
				return new List<ReportSection>
				{
					new ReportSection(ReportResources.Header, SectionType.FixedTop) { Height = 100f },
					new ReportSection(ReportResources.Body, SectionType.FillHeight) { Height = 100f },
					new ReportSection(ReportResources.Footer, SectionType.FixedBottom) { Height = 100f }
				};
			}
		}
		#endregion

		#region Override Methods
		#region In báo cáo
		#region Thuần nhất
		/// <summary>
		/// Convenience entry for drawing once with no paging. The section height of 0 means a
		/// FillHeight section draws no detail row here, since the row loop needs the section height
		/// to exceed at least one row height; the new-page flag is discarded.
		/// </summary>
		internal override void DrawPrint(PrintPageEventArgs e, in ReportDocument document, in object bindingSource, float topOffset)
		{
			int iteration = 0;
			this.DrawPrint(e, document, bindingSource, topOffset, 0, out bool _, ref iteration);
		}
		#endregion

		#region Phân trang
		/// <summary>
		/// Draws one page's share of the section. currentIteration is shared with the caller across
		/// pages: rows drawn here advance it, and the next call resumes from that row. needNewPage
		/// is true only when a FillHeight section stops before its longest source runs out.
		/// </summary>
		internal void DrawPrint(PrintPageEventArgs e, in ReportDocument document,
			in object dataSource, float topOffset, float sectionHeight, out bool needNewPage, ref int currentIteration)
		{
			needNewPage = false;
			if (!CanRender)
				return;
			// Only a FillHeight section bound to an array of sources repeats per row. Any other
			// case draws once using the first row of each source.
			if (SectionType == SectionType.FillHeight && dataSource?.GetType().IsArray == true)
			{

				// Lấy số hàng chi tiết lớn nhất
				object[] dataSourceArray = (object[])dataSource;
				// The row count is the longest source, so shorter sources run out before the last
				// row. Sources that are neither IList nor IListSource count as zero rows.
				int numberOfDetails = 0;
				for (int i = 0; i < dataSourceArray.Length; i++)
				{
					// Lấy số dòng của source này
					int currentSourceRowCount = 0;
					if (dataSourceArray[i] is System.Collections.IList list)
						currentSourceRowCount = list.Count;
					else if (dataSourceArray[i] is System.ComponentModel.IListSource listSource)
						currentSourceRowCount = listSource.GetList().Count;

					// Kiểm tra dòng lớn nhất
					numberOfDetails = numberOfDetails.Max(currentSourceRowCount);
				}

				// Vẽ background trước (nếu có)
				if (BackgroundColor != Color.Transparent)
				{
					// Print coordinates are in hundredths of an inch, so inch values below are
					// multiplied by 100. For example, a 0.5 inch section height gives 50.
					using (SolidBrush brush = new SolidBrush(BackgroundColor))
						e.Graphics.FillRectangle(brush, new RectangleF(e.MarginBounds.X, e.MarginBounds.Y + topOffset,
							e.MarginBounds.Width, sectionHeight));
				}

				// Lặp qua từng row được xác định
				float increaseHeight = 0;
				int rowIteration = 0;
				// A row is drawn only if the space used so far plus one more designed row height
				// stays below sectionHeight. For example, with a section height of 300, a row
				// height of 50 and no growth, rows end at 50, 100, 150, 200 and 250, so five rows
				// fit; a sixth would need exactly 300 and is not drawn. The first row of a page
				// is always drawn, since a row too tall for an empty page fits no other page.
				while (currentIteration < numberOfDetails 
					&& sectionHeight > (rowIteration == 0 ? 0 : increaseHeight + Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100 * (rowIteration + 1)))
				{
					// Tạo dữ liệu nguồn
					object[] rowDataSource = null;
					List<object> rowSource = new List<object>();
					for (int i = 0; i < dataSourceArray.Length; i++)
					{
						// Lấy current row
						object currentDataRow = null;
						// When a shorter source is exhausted, its last row is repeated on printed
						// pages so its fields keep a value. An empty source adds nothing, which
						// shrinks the row array and shifts later sources down one index.
						if (dataSourceArray[i] is System.Collections.IList list)
							currentDataRow = list.Count <= currentIteration
								? list.Count > 0
									? list[list.Count - 1]
									: null
								: list[currentIteration];
						else if (dataSourceArray[i] is System.ComponentModel.IListSource listSource)
							currentDataRow = listSource.GetList().Count <= currentIteration
								? listSource.GetList().Count > 0
									? listSource.GetList()[listSource.GetList().Count - 1]
									: null
								: listSource.GetList()[currentIteration];
						if (currentDataRow != null)
							rowSource.Add(currentDataRow);
					}
					rowDataSource = rowSource.ToArray();

					// Kiểm tra kích thước object có thể đẩy được xuống dòng không
					bool noDraw = false;
					// Before drawing, each growable text object is measured with this row's data.
					// If its grown height would pass the section end, the row is left for the next
					// page instead of being cut off, unless it is the page's first row.
					foreach (Elements.TextObject item in ReportElements.Where(x =>
						(x.GetType().IsSubclassOf(typeof(Elements.TextObject)) || x.GetType() == typeof(Elements.TextObject))
						&& ((Elements.TextObject)x).CanGrow))
					{
						Vector2 size = item.GetPrintDrawSizes(e, document, rowDataSource);
						if (rowIteration > 0 && (size.Y + increaseHeight
							+ Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100 * (rowIteration + 1))
							> sectionHeight)
						{
							noDraw = true;
							break;
						}
					}
					// Hủy vòng lặp nếu không vẽ được
					if (noDraw)
					{
						break;
					}

					// Vẽ từng object
					float maxHeightOffset = 0;
					foreach (ReportElement child in ReportElements.OrderBy(x => x.ZIndex))
					{
						// Each row starts below the previous rows' designed heights plus all
						// growth gathered so far.
						child.DrawPrint(e, document, rowDataSource,
							topOffset + increaseHeight + (Height * rowIteration).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
						if (child.GetType().IsSubclassOf(typeof(Elements.TextObject))
							|| child.GetType() == typeof(Elements.TextObject))
						{
							Elements.TextObject childAsTextObj = (Elements.TextObject)child;
							// Growth is the measured height minus the designed height. Starting
							// from 0 keeps objects that shrink from pulling later rows upward.
							maxHeightOffset = maxHeightOffset.Max(
								childAsTextObj.GetPrintDrawSizes(e, document, rowDataSource).Y
								- childAsTextObj.Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100);
						}
					}
					increaseHeight += maxHeightOffset;
					rowIteration++;
					// This counter is advanced only after a row is fully drawn, so a row rejected
					// by the fit check is retried on the next page.
					currentIteration++;
				}

				// Tạo trang mới nếu còn dữ liệu
				if (numberOfDetails > currentIteration)
				{
					// There are rows left, so the caller must start a new page and call again with
					// the same counter.
					needNewPage = true;
					return;
				}
			}
			else
			{
				// Vẽ background trước (nếu có)
				if (BackgroundColor != Color.Transparent)
				{
					using (SolidBrush brush = new SolidBrush(BackgroundColor))
						e.Graphics.FillRectangle(brush, new RectangleF(e.MarginBounds.X, e.MarginBounds.Y + topOffset,
							e.MarginBounds.Width, Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 100));
				}

				// Tạo dữ liệu nguồn
				object[] rowDataSource = null;
				// Non-repeating sections still bind to the first row of each source, so header and
				// footer fields show the first record.
				if (dataSource?.GetType()?.IsArray == true)
				{
					object[] dataSourceArray = (object[])dataSource;
					List<object> rowSource = new List<object>();
					for (int i = 0; i < dataSourceArray.Length; i++)
					{
						// Lấy điểm đầu được xác định
						object currentDataRow = null;
						if (dataSourceArray[i] is System.Collections.IList list)
							currentDataRow = list.Count > 0 ? list[0] : null;
						else if (dataSourceArray[i] is System.ComponentModel.IListSource listSource)
							currentDataRow = listSource.GetList().Count > 0 ? listSource.GetList()[0] : null;
						if (currentDataRow != null)
							rowSource.Add(currentDataRow);
					}
					rowDataSource = rowSource.ToArray();
				}

				// Vẽ từng object
				foreach (ReportElement child in ReportElements.OrderBy(x => x.ZIndex))
				{
					child.DrawPrint(e, document, rowDataSource, topOffset);
				}
			}

		}
		#endregion
		#endregion

		#region Pdf
		#region Thuần nhất
		/// <summary>
		/// Convenience entry for drawing once to the PDF with no paging. As with printing, a
		/// section height of 0 draws no detail rows.
		/// </summary>
		internal override void DrawPdf(Document pdf, in ReportDocument document,
			in object bindingSource, float topOffset)
		{
			int iteration = 0;
			this.DrawPdf(pdf, document, bindingSource, topOffset, 0, out bool _, ref iteration);
		}
		#endregion

		#region Phân trang
		/// <summary>
		/// This is the PDF counterpart of the paged print method. Sizes are in points, which is
		/// inches multiplied by 72; for example, a 0.5 inch height gives 36.
		/// </summary>
		internal void DrawPdf(Document pdf, in ReportDocument document,
			in object bindingSource, float topOffset, float sectionHeight, out bool newPage, ref int currentIteration)
		{
			newPage = false;
			if (!CanRender)
				return;
			if (this.SectionType == SectionType.FillHeight && bindingSource?.GetType().IsArray == true)
			{
				// Lấy số hàng chi tiết lớn nhất
				object[] dataSourceArray = (object[])bindingSource;
				int numberOfDetails = 0;
				for (int i = 0; i < dataSourceArray.Length; i++)
				{
					// Lấy số dòng của source này
					int currentSourceRowCount = 0;
					if (dataSourceArray[i] is System.Collections.IList list)
						currentSourceRowCount = list.Count;
					else if (dataSourceArray[i] is System.ComponentModel.IListSource listSource)
						currentSourceRowCount = listSource.GetList().Count;

					// Kiểm tra dòng lớn nhất
					numberOfDetails = numberOfDetails.Max(currentSourceRowCount);
				}

				// Vẽ background trước (nếu có)
				if (this.BackgroundColor != Color.Transparent)
				{
					// The background is painted on the last page, which is taken to be the page
					// currently being filled.
					var page = pdf.GetPdfDocument().GetLastPage();
					iText.Kernel.Pdf.Canvas.PdfCanvas pdfCanvas =
						new iText.Kernel.Pdf.Canvas.PdfCanvas(page);
					pdfCanvas.SetFillColor(new iText.Kernel.Colors.DeviceRgb(this.BackgroundColor.R,
						this.BackgroundColor.G, this.BackgroundColor.B));
					// PDF space has its origin at the bottom left, so the top edge is flipped. The
					// y value is the page height minus the top margin, minus topOffset, minus
					// sectionHeight. For example, with a page height of 792, a 72 point margin, an
					// offset of 100 and a section height of 300, y is 320.
					iText.Kernel.Geom.Rectangle rectangle = new iText.Kernel.Geom.Rectangle(
						document.ReportSettings.Margins.Left.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
						-document.ReportSettings.Margins.Top.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72
						- topOffset - sectionHeight + page.GetPageSize().GetHeight(),
						page.GetPageSize().GetWidth() - (document.ReportSettings.Margins.Left + document.ReportSettings.Margins.Right).ToInches(
							document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
						sectionHeight);
					pdfCanvas.Rectangle(rectangle);
					pdfCanvas.Fill().Release();
				}

				// Lặp qua từng row được xác định
				float increaseHeight = 0;
				int rowIteration = 0;
				while (currentIteration < numberOfDetails
					&& sectionHeight > (rowIteration == 0 ? 0 : increaseHeight + this.Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 * (rowIteration + 1)))
				{
					// Tạo dữ liệu nguồn
					object[] rowDataSource = null;
					List<object> rowSource = new List<object>();
					for (int i = 0; i < dataSourceArray.Length; i++)
					{
						// Lấy current row
						object currentDataRow = null;
						// As in printing, an exhausted source repeats its last row.
						if (dataSourceArray[i] is System.Collections.IList list)
							currentDataRow = list.Count <= currentIteration
								? list.Count > 0
									? list[list.Count - 1]
									: null
								: list[currentIteration];
						else if (dataSourceArray[i] is System.ComponentModel.IListSource listSource)
							currentDataRow = listSource.GetList().Count <= currentIteration
								? listSource.GetList().Count > 0
									? listSource.GetList()[listSource.GetList().Count - 1]
									: null
								: listSource.GetList()[currentIteration];
						if (currentDataRow != null)
							rowSource.Add(currentDataRow);
					}
					rowDataSource = rowSource.ToArray();

					// Kiểm tra kích thước object có thể đẩy được xuống dòng không
					bool noDraw = false;
					foreach (Elements.TextObject item in this.ReportElements.Where(x =>
						(x.GetType().IsSubclassOf(typeof(Elements.TextObject)) || x.GetType() == typeof(Elements.TextObject))
						&& ((Elements.TextObject)x).CanGrow))
					{
						// The fit check uses the same rule as printing, but sizes are measured by
						// the PDF layout.
						Vector2 size = item.GetPdfDrawSizes(pdf, document, rowDataSource);
						if (rowIteration > 0 && size.Y + increaseHeight + Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72 * (rowIteration + 1) > sectionHeight)
						{
							noDraw = true;
							break;
						}
					}

					// Hủy vòng lặp nếu không vẽ được
					if (noDraw)
					{
						break;
					}

					// Vẽ từng object
					float maxHeightOffset = 0;
					foreach (ReportElement child in this.ReportElements.OrderBy(x => x.ZIndex))
					{
						child.DrawPdf(pdf, document, rowDataSource,
							topOffset + increaseHeight + (this.Height * rowIteration).ToInches(document.ReportSettings.MeasureUnit,
							document.ReportSettings.Dpi) * 72);
						if (child.GetType().IsSubclassOf(typeof(Elements.TextObject))
							|| child.GetType() == typeof(Elements.TextObject))
						{
							Elements.TextObject childAsTextObj = (Elements.TextObject)child;
							maxHeightOffset = maxHeightOffset.Max(
								childAsTextObj.GetPdfDrawSizes(pdf, document, rowDataSource).Y
								- childAsTextObj.Height.ToInches(document.ReportSettings.MeasureUnit,
								document.ReportSettings.Dpi) * 72);
						}
					}
					increaseHeight += maxHeightOffset;
					rowIteration++;
					currentIteration++;
				}

				// Tạo trang mới nếu còn dữ liệu
				if (numberOfDetails > currentIteration)
				{
					newPage = true;
					return;
				}
			}
			else
			{
				// Vẽ background trước (nếu có)
				if (this.BackgroundColor != Color.Transparent)
				{
					var page = pdf.GetPdfDocument().GetLastPage();
					iText.Kernel.Pdf.Canvas.PdfCanvas pdfCanvas =
						new iText.Kernel.Pdf.Canvas.PdfCanvas(page);
					pdfCanvas.SetFillColor(new iText.Kernel.Colors.DeviceRgb(this.BackgroundColor.R,
						this.BackgroundColor.G, this.BackgroundColor.B));
					// The rectangle is flipped the same way as in the paged branch, using the
					// section's own height in place of sectionHeight.
					iText.Kernel.Geom.Rectangle rectangle = new iText.Kernel.Geom.Rectangle(
						document.ReportSettings.Margins.Left.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
						(-document.ReportSettings.Margins.Top - this.Height)
						.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72
						- topOffset + page.GetPageSize().GetHeight(),
						page.GetPageSize().GetWidth() -
						(document.ReportSettings.Margins.Left + document.ReportSettings.Margins.Right).ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72,
						this.Height.ToInches(document.ReportSettings.MeasureUnit, document.ReportSettings.Dpi) * 72);
					pdfCanvas.Rectangle(rectangle);
					pdfCanvas.Fill().Release();
				}

				// Tạo dữ liệu nguồn
				object[] rowDataSource = null;
				if (bindingSource?.GetType()?.IsArray == true)
				{
					object[] dataSourceArray = (object[])bindingSource;
					List<object> rowSource = new List<object>();
					for (int i = 0; i < dataSourceArray.Length; i++)
					{
						// Lấy điểm đầu được xác định
						object currentDataRow = null;
						if (dataSourceArray[i] is System.Collections.IList list)
							currentDataRow = list.Count > 0 ? list[0] : null;
						else if (dataSourceArray[i] is System.ComponentModel.IListSource listSource)
							currentDataRow = listSource.GetList().Count > 0 ? listSource.GetList()[0] : null;
						if (currentDataRow != null)
							rowSource.Add(currentDataRow);
					}
					rowDataSource = rowSource.ToArray();
				}


				// Vẽ từng object
				foreach (ReportElement child in this.ReportElements.OrderBy(x => x.ZIndex))
				{
					child.DrawPdf(pdf, document, rowDataSource, topOffset);
				}
			}

		}
		#endregion
		#endregion

		/// <summary>
		/// Kiểm tra Section có trống hay không
		/// </summary>
		/// <returns></returns>
		public override bool IsEmpty()
		{
			// A null element list is treated the same as an empty one.
			return ReportElements == null || ReportElements.Count == 0;
		}

		/// <summary>
		/// Kiểm tra xem PART có rỗng không
		/// </summary>
		/// <returns></returns>
		protected override bool IsDrawEmpty()
		{
			return this.IsEmpty();
		}

		/// <summary>
		/// Section không bind dữ liệu trực tiếp
		/// </summary>
		/// <param name="source"></param>
		protected override void BindData(in ReportDocument document, in object source)
		{
		}
		#endregion

		#region Additional methods
		/// <summary>
		/// Thêm 1 phần tử vào Section
		/// </summary>
		/// <param name="newElement">Phần tử mới</param>
		public void AddElement(ReportElement newElement)
		{
			// The list may be null after deserialization, so it is recreated on demand.
			if (ReportElements == null)
				ReportElements = new List<ReportElement>();
			ReportElements.Add(newElement);
		}

		/// <summary>
		/// Xóa phần tử khỏi Section
		/// </summary>
		/// <param name="element">Phần tử cần xóa</param>
		public void DeleteElement(ReportElement element)
		{
			if (ReportElements != null)
				ReportElements.Remove(element);
		}

		/// <summary>
		/// Xóa phần tử khỏi Section với id
		/// </summary>
		/// <param name="guid">ID của Object</param>
		public void DeleteElement(string guid)
		{
			if (ReportElements != null)
				ReportElements.RemoveAll(x => x.ID == guid);
		}

		/// <summary>
		/// Lấy phần tử từ id
		/// </summary>
		/// <param name="guid">ID của obj</param>
		public ReportElement GetElement(string guid)
		{
			if (ReportElements != null)
				return ReportElements.FirstOrDefault(x => x.ID == guid);
			else
				return null;
		}

		/// <summary>
		/// Lấy tất cả phần tử
		/// </summary>
		/// <returns></returns>
		public List<ReportElement> GetElements()
		{
			// Callers always get a list, but when the list is null the returned new list is not
			// stored, so additions to it are lost.
			return ReportElements ?? new List<ReportElement>();
		}
		#endregion
	}
}
