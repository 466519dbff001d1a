using System.Collections;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;




namespace printer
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
    }
}
