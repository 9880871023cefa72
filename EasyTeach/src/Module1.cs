using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyTeach
{
	public class TolBandSection
	{
		// a toleranceband section is defined by two X-values (X1Value and X2Value), 
		// for each X-Value there is a minus and a plus Y-value, which specify the tolerance band
		// we can specifiy from 2 - 64 Points
		public const int MaxPointsOfToleranceBand = 64;
		public bool aktiveFlag; // flag which shows that an tolerance band is active
		public double X1Value; // in mm (displacement)
		public double X2Value; // in mm
		public int X1ValueIdx;
		public int X2ValueIdx;
		public double posDeltaYValue; // in mN
		public double negDeltaYValue;
		public int NoOfPoints; // number of points from 2 - 64

		public TolBandSection()
		{
			aktiveFlag = false;
			// The -1000000 X values mark a section with no positions set yet.
			X1Value = -1000000.0D;
			X2Value = -1000000.0D;
			posDeltaYValue = Analysis.DefDeltaYValue;
			negDeltaYValue = Analysis.DefDeltaYValue;
			NoOfPoints = 2;
		}
	}
	internal class ReportPrintDocument : System.Drawing.Printing.PrintDocument
	{
		private const string mClassName = "ReportPrintDocument";
		private FarPoint.Win.Spread.FpSpread op_Spread;
		public System.Drawing.Font drawFont16;
		public System.Drawing.Font drawFont12;
		public System.Drawing.Font drawFont10;
		public System.Drawing.Font drawFont8;
		
		public string StrHeaderLine;
		public string StrDateLine;
		public string StrChartHeaderLine;
		
		private string StrPageNrLine;
		
		public System.Drawing.Bitmap bp;
		
		private int CurrPageNr;

		public ReportPrintDocument(FarPoint.Win.Spread.FpSpread aSpread)
		{
			op_Spread = aSpread;
		}

		/// <summary>
		/// The fonts are created on each BeginPrint and used by every OnPrintPage call.
		/// </summary>
		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs ev)
		{
			base.OnBeginPrint(ev);
			drawFont16 = new System.Drawing.Font("Arial", 16.0f);
			drawFont12 = new System.Drawing.Font("Arial", 12.0f);
			drawFont10 = new System.Drawing.Font("Arial", 10.0f);
			drawFont8 = new System.Drawing.Font("Arial", 8.0f);
			CurrPageNr = 0;
		}

		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			
			// The table area is shifted 65 right and 40 down and ends at 660 from the top, where
			// the first page's chart caption begins. Every page uses the same area, so the pages
			// split the rows alike.
			var pos_rect = new Rectangle(e.PageBounds.X + 65, 
			                             e.PageBounds.Y + 40, 
			                             e.PageBounds.Width - 65, 
			                             660 - 40);
			
			// Incremented before drawing, so the first printed page is 1. CurrPageNr is reset
			// in OnBeginPrint, so every print job starts again at page 1.
			this.CurrPageNr++;
			
			// The page count is recomputed for every page from the same rectangle. The spread is
			// then drawn as owner-printed page CurrPageNr.
			int i = op_Spread.GetOwnerPrintPageCount(e.Graphics, pos_rect, 0);
			// With a page count of 0 the table is skipped and HasMorePages stays at its default,
			// so only one page prints.
			if (i > 0)
			{
				op_Spread.OwnerPrintDraw(e.Graphics, pos_rect, 0, this.CurrPageNr);
				if (this.CurrPageNr >= i)
				{
					e.HasMorePages = false;
				}
				else
				{
					e.HasMorePages = true;
				}
			}

			e.Graphics.DrawString(StrHeaderLine, drawFont16, new SolidBrush(Color.Black),
			                           new Rectangle(e.PageBounds.X + 65, 
			                           e.PageBounds.Y, 
			                           e.PageBounds.Width / 2, 
			                           e.PageBounds.Height / 2));

			e.Graphics.DrawString(StrDateLine, drawFont12, new SolidBrush(Color.Black),
			                           new Rectangle(e.PageBounds.X + 580, 
			                           e.PageBounds.Y + 5,
			                           e.PageBounds.Width,
			                           e.PageBounds.Height));

			// The chart caption and image go only on the first page, below the table area, at 660
			// and 680 from the top.
			if (CurrPageNr == 1)
			{
				e.Graphics.DrawString(StrChartHeaderLine, drawFont10, new SolidBrush(Color.Black), 
				                           new Rectangle(e.PageBounds.X + 65, 
				                           e.PageBounds.Y + 660, 
				                           e.PageBounds.Width, 
				                           e.PageBounds.Height));
				
				if (bp != null) 
				{
					e.Graphics.DrawImage(bp, 65f, 680f);
				}
			}
			
			// The line reads as the resource text, then the current page and total, e.g. "3/5".
			// The total is the count from GetOwnerPrintPageCount.
			StrPageNrLine = EasyTeach.Properties.Resources.Drucken_Seite + " " + CurrPageNr + "/" + i;
            e.Graphics.DrawString(StrPageNrLine, drawFont8, 
                                  new SolidBrush(Color.Black), 
                                  new Rectangle(e.PageBounds.X + Convert.ToInt32(65), 
                                                e.PageBounds.Y + e.PageBounds.Height - 60, 
                                                e.PageBounds.Width, 
                                                e.PageBounds.Height));
		}
	}
}
