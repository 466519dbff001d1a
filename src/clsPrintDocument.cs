using System.Collections;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;




namespace Scheduler
{
	partial class clsPrintDocument:PrintDocument
	{
		int leftMargin = 6;
		int topMargin = 25;
		int bottomMargin = 20;
		int middleMargin = 40;
		int colHeight = 90;
		public PageSettings pageSettings = new PageSettings();
		public Font printFont=new Font("Verdana",10);
		public Font printHeaderFont=new Font("Verdana",10);
		public Brush printColor = Brushes.Black; 

		ArrayList theObject;
		ArrayList theTitleObject;
		StringFormat flags = new StringFormat(StringFormatFlags.LineLimit);

		private System.Drawing.Color borderColor = System.Drawing.Color.LightGray;
		string breakString="BREAK%^&";
		int totalPages=1;
		Scheduler.clsPrintData printer;
		ListView pageSetupList;
		// the pages SetContent was given, printed in turn as pageSetupList
		ArrayList thePages;
		int pageListCounter;
		int pageHeight,pageWidth,pageLeft,pageTop,totalColumn,totalTitleLine;
		int pageCounter;
		ArrayList columnListViews;
        int csTotalBorderSpace;

		static int totalLineToPrint = 0;
		static bool refillColumn = false;
		static bool printColumn = false;
		static bool printBorder = false;
		static bool printTitle;
		static bool printSlotColumn;
		static bool printTitleTotal=false;
		static bool printFunctionBoxes=false;
		static int resetCounter=0;
		static int totalPrinted=0;
		static int columnCounter=0;
		
		/// <summary>
		/// Pages print in landscape by default; pageSettings shares the same default settings
		/// object.
		/// </summary>
		public clsPrintDocument(){
			this.DefaultPageSettings.Landscape=true;
			pageSettings = this.DefaultPageSettings;
		}

		/// <summary>
		/// Takes what doPrint built for the next print: pages holds one ListView a page (its Tag
		/// names the page), printLV the link list of sections sharing a slot (number, section in
		/// Tag), which prints after the pages as one more page; data holds the print options.
		/// </summary>
		public void SetContent(ArrayList pages, ListView printLV, Scheduler.clsPrintData data, Font font)
		{
			if (printLV.Items.Count > 0)
			{
				printLV.Columns.Add("Section", 400, HorizontalAlignment.Left);
				foreach (ListViewItem item in printLV.Items)
					item.SubItems.Add(((clsSection)item.Tag).showSectionSchedule());
				pages.Add(printLV);
			}
			thePages = pages;
			printer = data;
			printFont = font;
		}

		// the page setup dialog on this document; OK keeps its settings for the next print
		public void ShowPrintSetup()
		{
			PageSetupDialog setup = new PageSetupDialog();
			setup.Document = this;
			setup.ShowDialog();
		}

		/// <summary>
		/// Prints the content into a file the user names. The code names no PDF printer, so an
		/// installed printer whose name holds "PDF" (such as Microsoft Print to PDF) is taken
		/// when there is one; otherwise the file holds the current printer's output. The printer
		/// settings are put back afterwards.
		/// </summary>
		public void SavePdf()
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.Filter = "PDF files (*.pdf)|*.pdf";
			saveDialog.DefaultExt = "pdf";
			if (saveDialog.ShowDialog() != DialogResult.OK)
				return;
			string printerName = this.PrinterSettings.PrinterName;
			foreach (string installed in PrinterSettings.InstalledPrinters)
			{
				if (installed.ToUpper().IndexOf("PDF") != -1)
				{
					this.PrinterSettings.PrinterName = installed;
					break;
				}
			}
			this.PrinterSettings.PrintToFile = true;
			this.PrinterSettings.PrintFileName = saveDialog.FileName;
			this.Print();
			this.PrinterSettings.PrintToFile = false;
			this.PrinterSettings.PrinterName = printerName;
		}

        static int columnListViewCounter=0;

		/// <summary>
		/// The counters and flags are static, so they are reset here before every print run;
		/// otherwise a second print would continue from the previous run's state.
		/// </summary>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			pageCounter=0;
			totalLineToPrint = 0;
			refillColumn = false;
			printColumn = false;
			printTitleTotal = false;
			printBorder = true;
			printFunctionBoxes = false;
			printTitle = true;
			printSlotColumn = true;
			resetCounter=0;
			totalPages=1;
			totalPrinted=0;
			columnListViewCounter=0;
            // For printFormat 1 borders are printed only when printType is 1.
            if ((printer.printType != 1) && (printer.printFormat == 1)) printBorder = false;
			columnCounter=0;
			theObject = new ArrayList();
			
			theTitleObject=printer.getTitleArray();
			
			totalTitleLine= printer.findTitleTotalLine();

			pageListCounter = 0;
			pageSetupList = (ListView)thePages[pageListCounter];
			this.setColumnType();
			base.OnBeginPrint(e);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
            int titleHeight = 0;
			base.OnPrintPage (e);
			pageCounter++;
			Rectangle bounds = new Rectangle(pageLeft, pageTop, pageWidth, pageHeight);
			// Each page is laid out from the column template currently selected by
			// columnListViewCounter.
			ListView lvTemplate=(ListView)columnListViews[columnListViewCounter];
			// When a title is printed, its measured height is taken off the top of the page area
			// before the body is drawn.
			if ((printTitle) && (totalTitleLine>0)){
				titleHeight = this.findTitleHeight(e,bounds.X,bounds.Y,bounds.Width);
				bounds.Y = bounds.Y+titleHeight;
				bounds.Height = bounds.Height-titleHeight;
			}
			// the page's own name (its day, or the list it holds) heads its table
			string pageName = pageSetupList.Tag as string;
			if (pageName != null)
			{
				int nameHeight = (int)printHeaderFont.GetHeight(e.Graphics) + 4;
				e.Graphics.DrawString(pageName, printHeaderFont, printColor, bounds.X, bounds.Y);
				bounds.Y = bounds.Y + nameHeight;
				bounds.Height = bounds.Height - nameHeight;
			}
			Rectangle bounds2 = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
			// printFormat 1 prints either the slot-column layout or the 2D layout; any other
			// format uses the normal list layout.
			if (printer.printFormat == 1) {
				if (!printSlotColumn) {
					print2DMode(e, bounds2);
					return;
				}

                this.PrintColumnSlot(lvTemplate, e, bounds2);
				return;
			}
			this.printNormalMode(lvTemplate, e, bounds2);
		}

		/// <summary>
		/// Sets the page area inside the margins and splits pageSetupList's columns into the
		/// templates of columnListViews, each as wide as the page fits; every template starts
		/// with the first column (the row titles). In printFormat 1 a schedule (printType 1)
		/// prints in slot columns, a timetable in 2D.
		/// </summary>
		private void setColumnType()
		{
			Rectangle area = this.DefaultPageSettings.Bounds;
			Margins margins = this.DefaultPageSettings.Margins;
			pageLeft = area.Left + margins.Left;
			pageTop = area.Top + margins.Top;
			pageWidth = area.Width - margins.Left - margins.Right;
			pageHeight = area.Height - margins.Top - margins.Bottom - bottomMargin;
			printSlotColumn = (printer.printType == 1);
			totalColumn = pageSetupList.Columns.Count;
			columnListViews = new ArrayList();
			ListView template = newTemplate();
			int used = pageSetupList.Columns[0].Width;
			for (int i = 1; i < totalColumn; i++)
			{
				int width = pageSetupList.Columns[i].Width;
				if ((used + width > pageWidth) && (template.Columns.Count > 1))
				{
					template = newTemplate();
					used = pageSetupList.Columns[0].Width;
				}
				addTemplateColumn(template, i, width);
				used = used + width;
			}
		}

		private ListView newTemplate()
		{
			ListView template = new ListView();
			addTemplateColumn(template, 0, pageSetupList.Columns[0].Width);
			columnListViews.Add(template);
			return template;
		}

		// the column's Tag is its index in pageSetupList
		private void addTemplateColumn(ListView template, int index, int width)
		{
			ColumnHeader column = template.Columns.Add(pageSetupList.Columns[index].Text, width);
			column.Tag = index;
		}

		/// <summary>
		/// Draws the title lines centred from the top of the page area and returns the height
		/// they take, with topMargin below them.
		/// </summary>
		private int findTitleHeight(PrintPageEventArgs e, int x, int y, int width)
		{
			StringFormat centre = new StringFormat(flags);
			centre.Alignment = StringAlignment.Center;
			int height = 0;
			for (int i = 0; i < totalTitleLine; i++)
			{
				string line = (string)theTitleObject[i];
				SizeF size = e.Graphics.MeasureString(line, printHeaderFont, width, centre);
				int lineHeight = (int)size.Height;
				if (lineHeight == 0)
					lineHeight = (int)printHeaderFont.GetHeight(e.Graphics);
				e.Graphics.DrawString(line, printHeaderFont, printColor, new RectangleF(x, y + height, width, lineHeight), centre);
				height = height + lineHeight;
			}
			return height + topMargin;
		}

		// the rows of the template's columns, one text line each
		private void printNormalMode(ListView lvTemplate, PrintPageEventArgs e, Rectangle bounds)
		{
			printRows(lvTemplate, e, bounds, 1, (int)printFont.GetHeight(e.Graphics) + 4);
		}

		// the rows of the template's slot columns, colHeight each, so a slot's lines fit
		private void PrintColumnSlot(ListView lvTemplate, PrintPageEventArgs e, Rectangle bounds)
		{
			printRows(lvTemplate, e, bounds, 1, colHeight);
		}

		// every column of pageSetupList on one page width, scaled down to fit
		private void print2DMode(PrintPageEventArgs e, Rectangle bounds)
		{
			ListView whole = new ListView();
			int used = 0;
			for (int i = 0; i < pageSetupList.Columns.Count; i++)
			{
				addTemplateColumn(whole, i, pageSetupList.Columns[i].Width);
				used = used + pageSetupList.Columns[i].Width;
			}
			float scale = 1;
			if (used > bounds.Width)
				scale = (float)bounds.Width / used;
			// one run over the rows: the last template's turn, so the run ends the print
			columnListViewCounter = columnListViews.Count - 1;
			printRows(whole, e, bounds, scale, colHeight);
		}

		/// <summary>
		/// Prints the header and, from totalPrinted on, the rows of pageSetupList that fit, in the
		/// template's columns, with the custom header, footer and page number the options tick.
		/// Break cells ("BREAK%^&", description, "^^^", slots) are shaded and show their
		/// description. Once every row is out, the next template starts on a new page.
		/// </summary>
		private void printRows(ListView template, PrintPageEventArgs e, Rectangle bounds, float scale, int rowHeight)
		{
			Graphics g = e.Graphics;
			// What the print options tick: the custom header (before or after the content, in
			// its alignment), the custom footer (at the page's foot, midway, or after the
			// content) and the page number (at the foot). The rows keep clear of them.
			Font customHeaderFont = new Font(printHeaderFont.FontFamily, printer.customHeaderFontSize);
			Font customFooterFont = new Font(printHeaderFont.FontFamily, printer.customFooterFontSize);
			string[] customHeader = { printer.customHeader1, printer.customHeader2, printer.customHeader3 };
			string[] footerLeft = { printer.customFooterLeft1, printer.customFooterLeft2, printer.customFooterLeft3, printer.customFooterLeft4, printer.customFooterLeft5 };
			string[] footerCenter = { printer.customFooterCenter1, printer.customFooterCenter2, printer.customFooterCenter3, printer.customFooterCenter4, printer.customFooterCenter5 };
			string[] footerRight = { printer.customFooterRight1, printer.customFooterRight2, printer.customFooterRight3, printer.customFooterRight4, printer.customFooterRight5 };
			StringAlignment headerAlignment = StringAlignment.Far;
			if (printer.alignment == 0)
				headerAlignment = StringAlignment.Near;
			else if (printer.alignment == 1)
				headerAlignment = StringAlignment.Center;
			int headerLines = printer.showCustomHeader ? filledLines(customHeader) : 0;
			int footerLines = printer.showCustomFooter ? System.Math.Max(filledLines(footerLeft), System.Math.Max(filledLines(footerCenter), filledLines(footerRight))) : 0;
			int foot = bounds.Bottom - (printer.printPageNumber ? (int)printFont.GetHeight(g) : 0);
			int footerHeight = footerLines * (int)customFooterFont.GetHeight(g);
			bounds.Height = foot - footerHeight - headerLines * (int)customHeaderFont.GetHeight(g) - bounds.Y;
			if (printer.customOrder == 0)
				bounds.Y = bounds.Y + printLines(g, customHeader, headerLines, customHeaderFont, headerAlignment, bounds.Y);
			Pen pen = new Pen(borderColor);
			int headerHeight = (int)printHeaderFont.GetHeight(g) + 4;
			int y = bounds.Y;
			printCells(g, pen, template, null, bounds.X, y, scale, headerHeight);
			y = y + headerHeight;
			int firstRow = y;
			// a page takes at least one row, so a row higher than the page still ends the run
			while ((totalPrinted < pageSetupList.Items.Count) && ((y + rowHeight <= bounds.Bottom) || (y == firstRow)))
			{
				printCells(g, pen, template, pageSetupList.Items[totalPrinted], bounds.X, y, scale, rowHeight);
				y = y + rowHeight;
				totalPrinted++;
			}
			if (printer.customOrder != 0)
				y = y + printLines(g, customHeader, headerLines, customHeaderFont, headerAlignment, y);
			int footerY = foot - footerHeight;
			if (printer.customFooterPosition == 1)
				footerY = (y + footerY) / 2;
			else if (printer.customFooterPosition == 2)
				footerY = y;
			printLines(g, footerLeft, footerLines, customFooterFont, StringAlignment.Near, footerY);
			printLines(g, footerCenter, footerLines, customFooterFont, StringAlignment.Center, footerY);
			printLines(g, footerRight, footerLines, customFooterFont, StringAlignment.Far, footerY);
			if (printer.printPageNumber)
				printLines(g, new string[] { "Page " + pageCounter }, 1, printFont, StringAlignment.Center, foot);
			if (totalPrinted >= pageSetupList.Items.Count)
			{
				totalPrinted = 0;
				columnListViewCounter++;
			}
			// once a page's templates are all out, the next page of SetContent's list follows
			if ((columnListViewCounter >= columnListViews.Count) && (pageListCounter + 1 < thePages.Count))
			{
				pageListCounter++;
				pageSetupList = (ListView)thePages[pageListCounter];
				columnListViewCounter = 0;
				setColumnType();
			}
			e.HasMorePages = (columnListViewCounter < columnListViews.Count);
		}

		// the custom header's lines, or the custom footer's rows, print up to the last one filled,
		// as findTitleTotalLine counts the title's
		private static int filledLines(string[] lines)
		{
			int total = 0;
			for (int i = 0; i < lines.Length; i++)
				if (lines[i].Trim() != "")
					total = i + 1;
			return total;
		}

		// the first count lines from y across the page area, aligned; returns their height
		private int printLines(Graphics g, string[] lines, int count, Font font, StringAlignment alignment, int y)
		{
			int lineHeight = (int)font.GetHeight(g);
			for (int i = 0; i < count; i++)
			{
				float x = pageLeft;
				float width = g.MeasureString(lines[i], font).Width;
				if (alignment == StringAlignment.Center)
					x = pageLeft + (pageWidth - width) / 2;
				else if (alignment == StringAlignment.Far)
					x = pageLeft + pageWidth - width;
				g.DrawString(lines[i], font, printColor, x, y + i * lineHeight);
			}
			return count * lineHeight;
		}

		// one row of cells; a null item prints the column headers
		private void printCells(Graphics g, Pen pen, ListView template, ListViewItem item, int x, int y, float scale, int height)
		{
			for (int i = 0; i < template.Columns.Count; i++)
			{
				ColumnHeader column = template.Columns[i];
				int width = (int)(column.Width * scale);
				Rectangle cell = new Rectangle(x, y, width, height);
				string text = column.Text;
				Font font = printHeaderFont;
				if (item != null)
				{
					int index = (int)column.Tag;
					text = "";
					if (index < item.SubItems.Count)
						text = item.SubItems[index].Text;
					font = printFont;
					if (text.StartsWith(breakString))
					{
						g.FillRectangle(Brushes.Gainsboro, cell);
						text = text.Substring(breakString.Length);
					}
					// a section cell ends in "^^^", its slot count, "$$$" and its number in the
					// link list ("0000": none), which prints in brackets
					if (text.IndexOf("^^^") != -1)
					{
						string link = "";
						int linkMark = text.IndexOf("$$$");
						if ((linkMark != -1) && (int.Parse(text.Substring(linkMark + 3)) != 0))
							link = " [" + int.Parse(text.Substring(linkMark + 3)).ToString() + "]";
						text = text.Substring(0, text.IndexOf("^^^")) + link;
					}
					// getSectionLabel joins a label's lines with "###"
					text = text.Replace("###", "\n");
				}
				g.DrawString(text, font, printColor, cell, flags);
				if (printBorder)
					g.DrawRectangle(pen, cell);
				x = x + width;
			}
		}
    }
}
