using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Industriemonitor
{
    /// <summary>
    /// Builds a closed tolerance envelope around one or more curves. Each curve is drawn with thick
    /// pens on a bitmap, the outline of the drawn blob is traced, and the traced pixels are mapped
    /// back into curve units.
    /// </summary>
    public class EnvelopeCurveGenerator
    {
        //the size of the control image
        const int XSIZEOFBMP = 600;
        const int YSIZEOFBMP = 600;

        /// <summary>
        /// EXTRAPIXEL is not referenced by the code shown.
        /// </summary>
        const int EXTRAPIXEL = 600;

        /// <summary>
        /// Upper limit on traced contour pixels; the trace stops there instead of looping forever.
        /// </summary>
        const int MAXLOOP = 18000;


        #region Datatypes

        /// <summary>
        /// Datatype for the section descriptors
        /// </summary>
        public class Section
        {
            public Section(float xDelta, float yDelta, float xStartPosition)
            {
                this.xDelta = xDelta;
                this.yDelta = yDelta;
                this.xStartPosition = xStartPosition;
            }

            /// <summary>
            /// field for xDelta of the section
            /// </summary>
            public float xDelta;

            /// <summary>
            /// field for yDelta of the section
            /// </summary>
            public float yDelta;

            /// <summary>
            /// field for xStartPosition of the section
            /// </summary>
            public float xStartPosition;
        }
        #endregion



        #region Privates
        /// <summary>
        /// Ranks contour points for OptimizeEnvelopeCurve. CompareTo sorts by Benchmark in
        /// descending order and never returns 0.
        /// </summary>
        internal class BenchmarkPoint : System.IComparable
        {
            public int index;

            public int X;

            public int Y;

            /// <summary>
            /// benchmark = sum if distances to the next 20 pixels
            /// </summary>
            public float Benchmark;

            public int DX;

            public int DY;


            /// <summary>
            /// benchmark2 = distance
            /// </summary>
            public float Benchmark2;

            int IComparable.CompareTo(object obj)
            {
                if (this.Benchmark > ((BenchmarkPoint)obj).Benchmark) return -1;
                else return 1;
            }
        }
        #endregion


        #region Public_Properties
        private string mPathToContolImages = "";
        /// <summary>
        /// Gets or sets the path to save the debug images
        /// </summary>
        /// <value>The path to debug images.</value>
        public string PathToDebugImages
        {
            get { return mPathToContolImages; }
            set { mPathToContolImages = value; }
        }

        private bool mGenerateDebugImages = false;
        /// <summary>
        /// Gets or sets a value indicating whether to write debug images to disk in the given directory in property PathToDebugImages.
        /// </summary>
        /// <value><c>true</c> if [generate debug images]; otherwise, <c>false</c>.</value>
        public bool GenerateDebugImages
        {
            get { return mGenerateDebugImages; }
            set { mGenerateDebugImages = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvelopeCurveGenerator"/> class.
        /// </summary>
        public EnvelopeCurveGenerator()
        {

        }

        /// <summary>
        /// Converts the curve values to a array of PointFs.
        /// </summary>
        /// <param name="xData">The x data.</param>
        /// <param name="yData">The y data.</param>
        /// <returns>the Curve as PointF[]</returns>
        public PointF[] ConvertDataCurveToPoints(float[] xData, float[] yData)
        {
            // yData must be at least as long as xData; extra y values are ignored.
            PointF[] points = new PointF[xData.Length];

            for (int i = 0; i < xData.Length; i++)
            {
                points[i].X = xData[i];
                points[i].Y = yData[i];
            }

            return points;
        }

        /// <summary>
        /// Gets the boundaries of a curve.
        /// </summary>
        /// <param name="CurvePoints">The curve points.</param>
        /// <returns>returns a rectangle which describe the boundaries of the curve</returns>
        public RectangleF GetCurveRectangle(PointF[] CurvePoints)
        {
            // search leftmost, rightmost, bottom, upper value
            float mMinX = float.MaxValue;
            float mMaxX = float.MinValue;
            float mMinY = float.MaxValue;
            float mMaxY = float.MinValue;

            for (int j = 0; j < CurvePoints.Length; j++)
            {
                if (CurvePoints[j].X < mMinX)
                {
                    mMinX = CurvePoints[j].X;
                }
                if (CurvePoints[j].X > mMaxX)
                {
                    mMaxX = CurvePoints[j].X;
                }
                if (CurvePoints[j].Y < mMinY)
                {
                    mMinY = CurvePoints[j].Y;
                }
                if (CurvePoints[j].Y > mMaxY)
                {
                    mMaxY = CurvePoints[j].Y;
                }
            }

            // An empty array gives MaxValue/MinValue extremes and so a meaningless rectangle.
            RectangleF CurveRectangle = new RectangleF(mMinX, mMinY, mMaxX - mMinX, mMaxY - mMinY);

            return CurveRectangle;

        }

        /// <summary>
        /// Generates the envelope curve.
        /// </summary>
        /// <param name="DataCurvePoints">The data curve points.</param>
        /// <param name="Sections">The sections.</param>
        /// <param name="NumEnvelopeCurvePointsToGenerate">The num envelope curve points to generate.</param>
        /// <returns>returns the points of the new envelope curve</returns>
        public PointF[] GenerateEnvelopeCurve(PointF[] DataCurvePoints, Section[] Sections, int NumEnvelopeCurvePointsToGenerate)
        {
            int i;
            if (DataCurvePoints      == null
                || DataCurvePoints.Length == 0)
            {
                return new PointF[0];
            }



            // create control image
            Bitmap bmp = new Bitmap(XSIZEOFBMP * 2, YSIZEOFBMP * 2);
            Graphics g = System.Drawing.Graphics.FromImage(bmp);
            Pen p = new Pen(Color.Red);
            Pen p4 = new Pen(Color.AliceBlue);
            p4.Width = 10;

            Pen p5 = new Pen(Color.Yellow);
            p5.Width = 10;
            
            Pen p6 = new Pen(Color.Green);
            


            RectangleF rect = GetCurveRectangle(DataCurvePoints);

            //just use the first points
            float outerScaleX = XSIZEOFBMP / rect.Width;
            // A flat curve (Height 0) gives an infinite scale.
            float outerScaleY = YSIZEOFBMP / rect.Height;
            float curveOffsetX  = -rect.X;
            float curveOffsetY = -rect.Y;


            g.TranslateTransform(0, 0);
            g.ScaleTransform(1, 1);


            p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            p.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            p.Width = 2;
            // Sections must hold at least one entry. This overload does not check it, so null or
            // empty Sections throws here.
            p.ScaleTransform(Math.Max(2, Sections[0].xDelta * outerScaleX), Math.Max(2, Sections[0].yDelta * outerScaleY));

            {
                // draw plot
                for (i = 1; i < DataCurvePoints.Length; i++)
                {
                    // which section is the pixel assigned with
                    int whichSection = Sections.Length - 1;
                    for (int j = 0; j < Sections.Length - 1; j++)
                    {
                        // A point is assigned to the section whose start it is at or above and
                        // below the next section's start. Points outside every range fall to the
                        // last section.
                        if (DataCurvePoints[i - 1].X >= Sections[j].xStartPosition && DataCurvePoints[i - 1].X < Sections[j + 1].xStartPosition)
                        {
                            whichSection = j;
                            break;
                        }
                    }

                    p.ResetTransform();
                    p.Width = 2;
                    // The pen is stretched to each section's tolerance in pixels, with at least 2
                    // on each axis. The traced outline therefore lies about xDelta/yDelta away
                    // from the curve.
                    p.ScaleTransform(Math.Max(2, Sections[whichSection].xDelta * outerScaleX + 0), Math.Max(2, Sections[whichSection].yDelta * outerScaleY));
                    g.DrawLine(p, (float)(DataCurvePoints[i - 1].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i - 1].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2, (float)(DataCurvePoints[i].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2);
                }
            }

            // draw a black frame around the image (not only to the inner)
            Pen framePen2 = new Pen(Color.FromArgb(255, 0, 0, 0));
            framePen2.Width = 6;
            // The black frame gives the contour trace a boundary colour at the image edge.
            g.DrawRectangle(framePen2, 0, 0, bmp.Width - 1, bmp.Height - 1);


            //
            // generate envelope
            //
            Point[] Envelope = GetEnvelopeFromCurve(bmp, (int)(((float)(DataCurvePoints[0].X + curveOffsetX) * outerScaleX) + XSIZEOFBMP / 2), (int)((float)(DataCurvePoints[0].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2));

            


            // The green redraw and markers below only serve the debug images; they run after
            // tracing, so they do not affect the envelope.
            for (i = 1; i < DataCurvePoints.Length - 1; i++)
            {
                g.DrawLine(p6, (float)(DataCurvePoints[i - 1].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i - 1].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2, (float)(DataCurvePoints[i].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2);
            }

            p5.Width = 4;
            g.DrawLine(p5, 0 , 0, 1 * outerScaleX, 1 * outerScaleY);

            if (GenerateDebugImages)
            {
                bmp.Save(mPathToContolImages + "\\b0.bmp");
            }

            g.DrawLines(Pens.Yellow, Envelope);

            //
            // extract the number of points defined by PointsToGenerate
            //
            Point[] ListOfEnvelopePoints = new Point[NumEnvelopeCurvePointsToGenerate];
            
            // Samples the contour evenly; for example 600 contour pixels with 7 requested points
            // gives a step of 100. The count must be at least 2, which this overload does not
            // check.
            float a = Envelope.Length / (float)(NumEnvelopeCurvePointsToGenerate - 1);
            for (i = 0; i < NumEnvelopeCurvePointsToGenerate - 1; i++)
            {
                ListOfEnvelopePoints[i] = Envelope[(int)(a * i)];
            }

            // closing the curve
            ListOfEnvelopePoints[NumEnvelopeCurvePointsToGenerate - 1] = ListOfEnvelopePoints[0];

           

            //
            // visualize envelope curve
            //
            Pen p7 = new Pen(Color.FromArgb(100, 10, 255, 255));
            p7.Width = 8;
            g.DrawLines(p7, ListOfEnvelopePoints);

            //
            // transform the points to standard curve space
            //
            PointF[] ListOfProcessedPoints = new PointF[ListOfEnvelopePoints.Length];
            for (i = 0; i < ListOfProcessedPoints.Length; i++)
            {
                // Reverses the drawing transform. Example: 900 px with scale 60 and offset 0 gives
                // (900-300)/60 = 10.
                ListOfProcessedPoints[i].X = (ListOfEnvelopePoints[i].X - XSIZEOFBMP / 2) / outerScaleX - curveOffsetX;
                ListOfProcessedPoints[i].Y = (ListOfEnvelopePoints[i].Y - YSIZEOFBMP / 2) / outerScaleY - curveOffsetY;
            }

            for (i = 1; i < ListOfProcessedPoints.Length - 1; i++)
            {
                g.DrawLine(p6, (float)(ListOfProcessedPoints[i - 1].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(ListOfProcessedPoints[i - 1].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2, (float)(ListOfProcessedPoints[i].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(ListOfProcessedPoints[i].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2);
            }

            if (GenerateDebugImages)
            {
                bmp.Save(mPathToContolImages + "\\b1.bmp");
            }

            //
            // clean up
            //
            g.Dispose();
            bmp.Dispose();

            return ListOfProcessedPoints;
        }

        /// <summary>
        /// Generates the envelope curve for multiple curves
        /// </summary>
        /// <param name="ListOfDataCurvePoints">The list of data curve points.</param>
        /// <param name="Sections">The sections.</param>
        /// <param name="NumEnvelopeCurvePointsToGenerate">The num envelope curve points to generate.</param>
        /// <returns>returns the points of the new envelope curve</returns>
        public PointF[] GenerateEnvelopeCurve(List<PointF[]> ListOfDataCurvePoints, Section[] Sections, int NumEnvelopeCurvePointsToGenerate)
        {
            int j;
            int i;

            // At least 3 points are needed to form a closed envelope.
            if (ListOfDataCurvePoints == null 
                || ListOfDataCurvePoints.Count == 0
                || ListOfDataCurvePoints[0].Length == 0
                || Sections == null
                || Sections.Length == 0
                || NumEnvelopeCurvePointsToGenerate < 3)
            {
                return new PointF[0];
            }


            // create control image
            Bitmap bmp = new Bitmap(XSIZEOFBMP * 2, YSIZEOFBMP * 2);
            Graphics g = System.Drawing.Graphics.FromImage(bmp);
            Pen p = new Pen(Color.Red);
            Pen p4 = new Pen(Color.AliceBlue);
            p4.Width = 10;

            Pen p5 = new Pen(Color.Yellow);
            p5.Width = 10;

            Pen p6 = new Pen(Color.Green);


            RectangleF rect = GetCurveRectangle(ListOfDataCurvePoints[0]);
            RectangleF temp;
            // The reference rectangle is the union of the curves' rectangles, so every curve,
            // wherever it lies, maps into the middle of the bitmap.
            for (j = 1; j < ListOfDataCurvePoints.Count; j++)
            {
                temp = GetCurveRectangle(((PointF[])ListOfDataCurvePoints[j]));
                rect = RectangleF.Union(rect, temp);
            }
            
            float outerScaleX = XSIZEOFBMP / rect.Width;
            float outerScaleY = YSIZEOFBMP / rect.Height;
            float curveOffsetX = -rect.X;
            float curveOffsetY = -rect.Y;


            g.TranslateTransform(0, 0);
            g.ScaleTransform(1, 1);


            // iterate through the curves
            foreach (PointF[] DataCurvePoints in ListOfDataCurvePoints)
            {
                p.EndCap = System.Drawing.Drawing2D.LineCap.Round;
                p.StartCap = System.Drawing.Drawing2D.LineCap.Round;

                // draw plot
                for (i = 1; i < DataCurvePoints.Length; i++)
                {
                    // which section is the pixel assigned with
                    int whichSection = Sections.Length - 1;
                    for (int s = 0; s < Sections.Length - 1; s++)
                    {
                        if (DataCurvePoints[i - 1].X >= Sections[s].xStartPosition && DataCurvePoints[i - 1].X < Sections[s + 1].xStartPosition)
                        {
                            whichSection = s;
                            break;
                        }
                    }

                    p.ResetTransform();
                    p.Width = 2;
                    p.ScaleTransform(Math.Max(2, Sections[whichSection].xDelta * outerScaleX + 0), Math.Max(2, Sections[whichSection].yDelta * outerScaleY));
                    g.DrawLine(p, (float)(DataCurvePoints[i - 1].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i - 1].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2, (float)(DataCurvePoints[i].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2);
                }
            }


            // draw a black frame around the image (not only to the inner)
            Pen framePen = new Pen(Color.FromArgb(255, 0, 0, 0));
            framePen.Width = 6;
            g.DrawRectangle(framePen, 0, 0, bmp.Width - 1, bmp.Height - 1);

            if (GenerateDebugImages)
            {
                bmp.Save(mPathToContolImages + "\\b0.bmp");
            }


            //
            // generate outer envelope
            //
            Point[] OuterEnvelope = GetEnvelopeFromCurve(bmp, (int)(((float)(ListOfDataCurvePoints[0][0].X + curveOffsetX) * outerScaleX) + XSIZEOFBMP / 2), (int)((float)(ListOfDataCurvePoints[0][0].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2));

           

            // iterate through the curves
            foreach (PointF[] DataCurvePoints in ListOfDataCurvePoints)
            {
                for (i = 1; i < DataCurvePoints.Length - 1; i++)
                {
                    g.DrawLine(p6, (float)(DataCurvePoints[i - 1].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i - 1].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2, (float)(DataCurvePoints[i].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(DataCurvePoints[i].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2);
                }
            }


            g.DrawLines(Pens.Yellow, OuterEnvelope);

            p5.Width = 4;
            g.DrawLine(p5, 0, 0, 1 * outerScaleX, 1 * outerScaleY);


            //
            // extract the number of points defined by PointsToGenerate
            //
            Point[] ListOfEnvelopePoints = new Point[NumEnvelopeCurvePointsToGenerate];
            float a =  OuterEnvelope.Length / (float)(NumEnvelopeCurvePointsToGenerate - 1);
            for (i = 0; i < NumEnvelopeCurvePointsToGenerate - 1; i++)
            {
                ListOfEnvelopePoints[i] = OuterEnvelope[(int)(a * i)];
            }

            // closing the curve
            ListOfEnvelopePoints[NumEnvelopeCurvePointsToGenerate - 1] = ListOfEnvelopePoints[0];

           
            //
            // visualize envelope curve
            //
            Pen p7 = new Pen(Color.FromArgb(100, 10, 255, 255));
            p7.Width = 8;
            g.DrawLines(p7, ListOfEnvelopePoints);

            //
            // transform the points to standard curve space
            //
            PointF[] ListOfProcessedPoints = new PointF[ListOfEnvelopePoints.Length];
            for (i = 0; i < ListOfProcessedPoints.Length; i++)
            {
                ListOfProcessedPoints[i].X = (float)(ListOfEnvelopePoints[i].X - XSIZEOFBMP / 2) / outerScaleX - curveOffsetX;
                ListOfProcessedPoints[i].Y = (float)(ListOfEnvelopePoints[i].Y - YSIZEOFBMP / 2) / outerScaleY - curveOffsetY;
            }

            for (i = 1; i < ListOfProcessedPoints.Length - 1; i++)
            {
                g.DrawLine(p6, (float)(ListOfProcessedPoints[i - 1].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(ListOfProcessedPoints[i - 1].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2, (float)(ListOfProcessedPoints[i].X + curveOffsetX) * outerScaleX + XSIZEOFBMP / 2, (float)(ListOfProcessedPoints[i].Y + curveOffsetY) * outerScaleY + YSIZEOFBMP / 2);
            }

            if (GenerateDebugImages)
            {
                bmp.Save(mPathToContolImages + "\\b1.bmp");
            }

            //
            // clean up
            //
            g.Dispose();
            bmp.Dispose();

            return ListOfProcessedPoints;
        } 
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the envelope from curve.
        /// </summary>
        /// <param name="BitmapCurve">The bitmap curve.</param>
        /// <param name="XInsidePoint">The x inside point.</param>
        /// <param name="YInsidePoint">The y inside point.</param>
        /// <returns>the contour pixels of the curve</returns>
        private Point[] GetEnvelopeFromCurve(Bitmap BitmapCurve, int XInsidePoint, int YInsidePoint)
        {

            // Whatever colour the inside point has is treated as the curve colour.
            Color DetectionCurveColor = BitmapCurve.GetPixel(XInsidePoint, YInsidePoint);
            Color White = Color.FromArgb(0, 0, 0, 0);

            // the start point should show the white pixel below the inner pixel
            int StartPixelX = XInsidePoint;
            int StartPixelY = YInsidePoint;
            bool DetectionIsOK = false;

            List<Point> ContourPixelList = new List<Point>();

            int cnt;

            // initial check to find the start pixel (stay in the inner to find a white pixel around)
            for (cnt = 0; cnt < YInsidePoint + 1; cnt++)
            {
                // below the active pixel
                if (BitmapCurve.GetPixel(XInsidePoint, cnt) == DetectionCurveColor)
                {
                    StartPixelY = cnt - 1;
                    DetectionIsOK = true;
                    break;
                }
            }

            // check the detection
            if (!DetectionIsOK || StartPixelY < 0)
            {
                // If the start column is curve-coloured down from row 0, the start would be off
                // the image, and this counts as a failure too.
                throw new ArgumentException("Can't find startpixel! Please check the curve X and Y deltas!");
            }


            //
            // the startpixel is black. This is a (1,0) relative to the nect pixel. Further on we search for the next pixel in the same way we found the startpixel (look in the neighborhood)
            //
            ContourPixelList.Add(new Point(StartPixelX, StartPixelY));


            Point CurrentPoint = new Point(StartPixelX, StartPixelY);
            Color CurrentColor = new Color();
            Color CenterColor = new Color();

            
            //       12345678, (xDelta, yDelta)
            int[,] GetColorInNextLoopDirectionArray = new int[9, 2] { { 0, -1 }, { 1, -1 }, { 1, 0 }, { 1, 1 }, { 0, 1 }, { -1, 1 }, { -1, 0 }, { -1, -1 },{ 0,-1} };

            while (ContourPixelList.Count == 1 || ContourPixelList[ContourPixelList.Count - 1] != ContourPixelList[0])
            {
                // get the start detection color
                CenterColor = BitmapCurve.GetPixel(ContourPixelList[ContourPixelList.Count - 1].X + GetColorInNextLoopDirectionArray[0, 0],
                                                    ContourPixelList[ContourPixelList.Count - 1].Y + GetColorInNextLoopDirectionArray[0, 1]);

                // A neighbour counts as the next contour pixel when it is curve-coloured and the
                // previous neighbour in the sweep was not. The pixel just before it in the sweep,
                // outside the blob, is stored.
                for (int i = 1; i < 9; i++)
                {
                    try
                    {
                        CurrentColor = BitmapCurve.GetPixel(ContourPixelList[ContourPixelList.Count - 1].X + GetColorInNextLoopDirectionArray[i, 0],
                             ContourPixelList[ContourPixelList.Count - 1].Y + GetColorInNextLoopDirectionArray[i, 1]);
                    }
                    catch (Exception ex)
                    {
                        //OK, we gone out side, notify to inc. the scale factor
                        throw new ArgumentException("XDelta or YDelta too large!: " + ex.Message);
                    }


                    // check for color change and if the color is curve color
                    if (CenterColor != CurrentColor && CurrentColor == DetectionCurveColor)
                    {
                        // found the next pixel
                        Point newPixelPosition = new Point(ContourPixelList[ContourPixelList.Count - 1].X + GetColorInNextLoopDirectionArray[i-1, 0], ContourPixelList[ContourPixelList.Count - 1].Y + GetColorInNextLoopDirectionArray[i-1, 1]);

                        if (ContourPixelList.Count > 1)
                        {
                            // Stepping back onto the previous pixel marks a dead end. The current
                            // pixel is painted with the curve colour and dropped, and the step is
                            // retried from the one before.
                            if (newPixelPosition == ContourPixelList[ContourPixelList.Count - 2])
                            {
                                // delete it and retry start pos
                                BitmapCurve.SetPixel(ContourPixelList[ContourPixelList.Count - 1].X, ContourPixelList[ContourPixelList.Count - 1].Y, DetectionCurveColor);
                                ContourPixelList.RemoveAt(ContourPixelList.Count - 1);

                                break;
                            }
                        }


                        ContourPixelList.Add(newPixelPosition);

                        break;
                    }

                    // if 8 reached then we have to be back at the beginning
                    CenterColor = CurrentColor;
                    // A full sweep without an edge means the point is isolated. A message box
                    // shows the position and the partial contour is returned.
                    if (i == 8)
                    {
                        Point errorPos=ContourPixelList[ContourPixelList.Count - 1];
                        System.Windows.Forms.MessageBox.Show(errorPos.ToString());
                        return ContourPixelList.ToArray();
                    }
                }

                // test for the maximum number of loops to avoid a eternal loop
                if (ContourPixelList.Count > MAXLOOP)
                {
                    System.Windows.Forms.MessageBox.Show("Procedure lost at " + ContourPixelList[ContourPixelList.Count - 1].ToString());
                    break;
                }
            }

            return ContourPixelList.ToArray();
        }

        private Point[] OptimizeEnvelopeCurve(int NumOfResultPoints, Point[] EnvelopeCurve)
        {
            // generate benchmark array
            BenchmarkPoint[] Benchmark = new EnvelopeCurveGenerator.BenchmarkPoint[EnvelopeCurve.Length];
            for (int i = 0; i < EnvelopeCurve.Length; i++)
            {
                Benchmark[i] = new EnvelopeCurveGenerator.BenchmarkPoint();
                Benchmark[i].index = i;
                Benchmark[i].X = EnvelopeCurve[i].X;
                Benchmark[i].Y = EnvelopeCurve[i].Y;
            }

            // go through the array and calculate the Euclidean distance to last point
            for (int i = 1; i < Benchmark.Length; i++)
            {
                // euklidische distance 
                Benchmark[i].Benchmark2 = (float)Math.Sqrt(Math.Pow(Benchmark[i].X - Benchmark[i - 1].X, 2) + Math.Pow(Benchmark[i].Y - Benchmark[i - 1].Y, 2));
            }

            // Benchmark sums the step lengths of the next 19 points. The last 20 points keep 0 and
            // so sort last.
            for (int i = 1; i < Benchmark.Length - 20; i++)
            {
                for (int j = 1; j < 20; j++)
                {
                    Benchmark[i].Benchmark += Benchmark[i + j].Benchmark2;
                }
            }

            // implemented in BenchmarkPoint class, simply sort the array
            Array.Sort(Benchmark);

            Point[] result = new Point[NumOfResultPoints];
            // NumOfResultPoints must not exceed the contour length.
            for (int i = 0; i < NumOfResultPoints; i++)
            {
                result[i].X = Benchmark[i].X;
                result[i].Y = Benchmark[i].Y;
            }

            return result;
        } 
        #endregion
    }
}
