/*
 * Hit-testing, handle drawing, tag conversion, off-screen rendering and XML save and load for
 * shapes bounded by the two corners _shapeTL and _shapeBR. The editor asks
 * M_Resize_IsPoint_OnTracker which handle lies under the mouse, and DrawTracker paints those
 * handles at matching places. WriteXML keeps its tables in two static data sets shared by every
 * rectangular object, so successive calls for one save path add rows to the same in-memory tables
 * and rewrite the whole file each time. The two ReadXML overloads read that file back, pick this
 * object's rows by ObjID and rebuild colours and brush from the stored palette and pattern
 * indexes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;

namespace ClassList
{
	public abstract partial class Rectangular: Shape
	{

        #region Variable

        /// <summary>
        /// Shared by every rectangular object: WriteXML loads the object template into it when the
        /// save file does not exist yet, adds one ObjInfo row per call and writes the whole set to
        /// the file.
        /// </summary>
        private static DataSet xmlWDataSet = new DataSet();
        /// <summary>
        /// Holds the animation template. WriteXML copies its Animation table into xmlWDataSet so
        /// animation rows go into the same saved file.
        /// </summary>
        private static DataSet xmlWAnimDataSet = new DataSet();

        #endregion

        #region Variable Access

        /// <summary>
        /// Written as the "Trans" column by WriteXML; only the ReadXML overload that takes a
        /// DataSet reads it back.
        /// </summary>
        public bool Transparency
        {
            get { return _rectangleTransparency; }
            set { _rectangleTransparency = value; }
        }

        #endregion

        #region Function

        /// <summary>
        /// Handle hit zones are squares of side Offset lying outside the shape: corners sit
        /// diagonally past _shapeTL or _shapeBR, and edge midpoints are centred on the edge. The
        /// tests run in order and the first match returns, so where zones overlap on a small shape
        /// the corners win over the midpoints. With TL (100,100), BR (200,160) and an Offset of 20,
        /// the top-left zone is X 80..100, Y 80..100 (edges included) and the middle-right zone is
        /// X 200..220, Y 120..140.
        /// </summary>
        public int M_Resize_IsPoint_OnTracker(int X, int Y)
		{
            //14 and 15 belongs to the pie control points, 12 and 13 belongs to the arc control points.
            int Offset = CommonConstants.SHAPE_TRACKER_SIZE+ 16;
            // Stays -1 when no handle and no control point is under the point.
            int retId = -1;            

            //Top Left
            if (X >= _shapeTL.X - Offset && X <= _shapeTL.X - Offset + Offset && Y >= _shapeTL.Y - Offset && Y <= _shapeTL.Y - Offset + Offset)
            {
                // Top-left handle.
                return 1;
            }            
            //Bottom Right
            else if (X >= _shapeBR.X && X <= _shapeBR.X + Offset && Y >= _shapeBR.Y && Y <= _shapeBR.Y + Offset)
            {
                // Bottom-right handle.
                return 2;
            }
            //Top right
            else if (X >= _shapeBR.X && X <= _shapeBR.X + Offset && Y >= _shapeTL.Y - Offset && Y <= _shapeTL.Y - Offset + Offset)
            {
                // Top-right handle.
                return 3;
            }
            //Bottom left
            else if (X >= _shapeTL.X - Offset && X <= _shapeTL.X - Offset + Offset && Y >= _shapeBR.Y && Y <= _shapeBR.Y + Offset)
            {
                // Bottom-left handle.
                return 4;
            }            
            //Middle Right
            else if (X >= _shapeBR.X && X <= _shapeBR.X + Offset && Y >= _shapeTL.Y - Offset / 2 + (_shapeBR.Y - _shapeTL.Y) / 2 && Y <= _shapeTL.Y - Offset / 2 + (_shapeBR.Y - _shapeTL.Y) / 2 + Offset)
            {
                // Middle-right handle.
                return 5;
            }
            //Middle left
            else if (X >= _shapeTL.X - Offset && X <= _shapeTL.X - Offset + Offset && Y >= _shapeTL.Y - Offset / 2 + (_shapeBR.Y - _shapeTL.Y) / 2 && Y <= _shapeTL.Y - Offset / 2 + (_shapeBR.Y - _shapeTL.Y) / 2 + Offset)
            {
                // Middle-left handle.
                return 6;
            }
            //Middle Top
            else if (X >= _shapeTL.X - Offset / 2 + (_shapeBR.X - _shapeTL.X) / 2 && X <= _shapeTL.X - Offset / 2 + (_shapeBR.X - _shapeTL.X) / 2 + Offset && Y >= _shapeTL.Y - Offset && Y <= _shapeTL.Y - Offset + Offset)
            {
                // Middle-top handle.
                return 7;
            }
            //Middle bottom
            else if (X >= _shapeTL.X - Offset / 2 + (_shapeBR.X - _shapeTL.X) / 2 && X <= _shapeTL.X - Offset / 2 + (_shapeBR.X - _shapeTL.X) / 2 + Offset && Y >= _shapeBR.Y && Y <= _shapeBR.Y + Offset)
            {
                // Middle-bottom handle.
                return 8;
            }

            //Pie Control Points            
            if (_shapeID == DrawingObjects.PIE)
            {
                // Reached only when none of the eight handles matched. The cast to Pie assumes
                // _shapeID matches the concrete type; otherwise it throws InvalidCastException.
                // RectangleF.Contains includes the left and top edges but not the right and bottom
                // ones, so a control point at x accepts X from x-2 up to, but not including, x+3.
                // Control point 2 is tested first and wins if both boxes overlap.
                if ((new System.Drawing.RectangleF(((Pie)this).ControlX2 - (float)2, ((Pie)this).ControlY2 - (float)2, (float)5, (float)5)).Contains((float)X, (float)Y))
                {
                    // Pie control point 2.
                    retId = 14;
                }
                else if ((new System.Drawing.RectangleF(((Pie)this).ControlX1 - (float)2, ((Pie)this).ControlY1 - (float)2, (float)5, (float)5)).Contains((float)X, (float)Y))
                {
                    // Pie control point 1.
                    retId = 15;
                }
            }
            //Arc Control Points
            if (_shapeID == DrawingObjects.ARC)
            {
                // Same 5x5 test as for the pie, for the arc's control points; the cast needs this
                // object to be an Arc.
                if ((new System.Drawing.RectangleF(((Arc)this).ControlX2 - (float)2, ((Arc)this).ControlY2 - (float)2, (float)5, (float)5)).Contains((float)X, (float)Y))
                {
                    // Arc control point 2.
                    retId = 12;
                }
                else if ((new System.Drawing.RectangleF(((Arc)this).ControlX1 - (float)2, ((Arc)this).ControlY1 - (float)2, (float)5, (float)5)).Contains((float)X, (float)Y))
                {
                    // Arc control point 1.
                    retId = 13;
                }
            }

            return retId;
        }
        /// <summary>
        /// Besides testing the point, this normalises the shape: it swaps the corner coordinates so
        /// that _shapeTL is the smaller one, then recomputes height, width and _shapeSize. A group
        /// with zero width or height is given 1 instead.
        /// </summary>
        public bool M_Resize_IsPoint_InShape(int X, int Y)
        {
            System.Drawing.Rectangle rect;
            int temp;
            // The test rectangle reaches 16 pixels further left and up than the shape, but not
            // further right or down.
            int Offset = 16;

            // Swapping keeps the width and height below non-negative. Callers see the reordered
            // corners afterwards.
            if (_shapeTL.X > _shapeBR.X)
            {
                temp = _shapeTL.X;
                _shapeTL.X = _shapeBR.X;
                _shapeBR.X = temp;
            }
            if (_shapeTL.Y > _shapeBR.Y)
            {
                temp = _shapeTL.Y;
                _shapeTL.Y = _shapeBR.Y;
                _shapeBR.Y = temp;
            }
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeID == DrawingObjects.GROUP && _shapeWidth == 0)
                _shapeWidth = 1;
            if (_shapeID == DrawingObjects.GROUP && _shapeHeight == 0)
                _shapeHeight = 1;
            _shapeSize.Height = _shapeHeight;
            _shapeSize.Width = _shapeWidth;
            // With TL (10,10) and BR (50,30) this gives Rectangle(-6,-6,56,36). Rectangle.Contains
            // excludes the right and bottom edges, so it accepts X -6..49 and Y -6..29.
            rect = new System.Drawing.Rectangle(_shapeTL.X - Offset, _shapeTL.Y - Offset, _shapeWidth + Offset, _shapeHeight + Offset);

            return rect.Contains(X, Y);
        }
        /// <summary>
        /// Returns the resize handle under the point, numbered as M_Resize_IsPoint_OnTracker
        /// numbers it (1 to 8, 12 to 15 for the arc and pie control points), or -1.
        /// </summary>
        public override int IsPointOnTracker(int X, int Y)
        {
            // The override simply delegates, so both names share one numbering of handles.
            return M_Resize_IsPoint_OnTracker(X, Y);
        }
        /// <summary>
        /// A point hits a rectangular shape between its corners, edges included (the editor picks
        /// and moves shapes by it).
        /// </summary>
        public override bool IsPointInShape(int X, int Y)
        {
            // Min and Max make the test work whichever way round the corners are stored, without
            // reordering them as M_Resize_IsPoint_InShape does.
            return X >= Math.Min(_shapeTL.X, _shapeBR.X) && X <= Math.Max(_shapeTL.X, _shapeBR.X) &&
                   Y >= Math.Min(_shapeTL.Y, _shapeBR.Y) && Y <= Math.Max(_shapeTL.Y, _shapeBR.Y);
        }
        /// <summary>
        /// A rectangular shape counts as inside the rectangle only when both corners are inside it.
        /// </summary>
        public override bool IsShapeInRect(System.Drawing.Rectangle rect)
        {
            // Rectangle.Contains excludes the right and bottom edges, so a corner lying exactly on
            // those edges of rect puts the shape outside.
            if (rect.Contains(_shapeTL))
                if (rect.Contains(_shapeBR))
                    return true;

            return false;
        }
        /// <summary>
        /// Draws the eight resize handles just outside the corners and edge midpoints, where
        /// M_Resize_IsPoint_OnTracker finds them, and the two control points of an arc or a pie.
        /// </summary>
        public override void DrawTracker(Graphics pG)
        {
            // The drawn boxes have side iTrackerSize, smaller than the Offset-sized hit zones in
            // M_Resize_IsPoint_OnTracker. Each box sits in the inner corner of its hit zone,
            // touching the shape.
            int iTrackerSize = CommonConstants.SHAPE_TRACKER_SIZE;
            // Integer division centres the box on the edge: with TL.X 100, BR.X 201 and a tracker
            // size of 6, iMidX is 100 + 50 - 3 = 147.
            int iMidX = _shapeTL.X + (_shapeBR.X - _shapeTL.X) / 2 - iTrackerSize / 2;
            int iMidY = _shapeTL.Y + (_shapeBR.Y - _shapeTL.Y) / 2 - iTrackerSize / 2;
            // The order here matches the handle numbers 1 to 8 that M_Resize_IsPoint_OnTracker
            // returns.
            System.Drawing.Rectangle[] trackerRects = new System.Drawing.Rectangle[]
            {
                new System.Drawing.Rectangle(_shapeTL.X - iTrackerSize, _shapeTL.Y - iTrackerSize, iTrackerSize, iTrackerSize), //Top Left
                new System.Drawing.Rectangle(_shapeBR.X, _shapeBR.Y, iTrackerSize, iTrackerSize),                                 //Bottom Right
                new System.Drawing.Rectangle(_shapeBR.X, _shapeTL.Y - iTrackerSize, iTrackerSize, iTrackerSize),                  //Top right
                new System.Drawing.Rectangle(_shapeTL.X - iTrackerSize, _shapeBR.Y, iTrackerSize, iTrackerSize),                  //Bottom left
                new System.Drawing.Rectangle(_shapeBR.X, iMidY, iTrackerSize, iTrackerSize),                                      //Middle Right
                new System.Drawing.Rectangle(_shapeTL.X - iTrackerSize, iMidY, iTrackerSize, iTrackerSize),                       //Middle left
                new System.Drawing.Rectangle(iMidX, _shapeTL.Y - iTrackerSize, iTrackerSize, iTrackerSize),                       //Middle Top
                new System.Drawing.Rectangle(iMidX, _shapeBR.Y, iTrackerSize, iTrackerSize)                                       //Middle bottom
            };
            foreach (System.Drawing.Rectangle trackerRect in trackerRects)
            {
                // Fill first, then outline, so each box shows as white with a black border.
                pG.FillRectangle(Brushes.White, trackerRect);
                pG.DrawRectangle(Pens.Black, trackerRect);
            }

            //Arc and Pie Control Points, drawn over the 5x5 boxes M_Resize_IsPoint_OnTracker tests
            if (_shapeID == DrawingObjects.ARC)
            {
                // The cast to Arc assumes _shapeID matches the concrete type; otherwise it throws
                // InvalidCastException.
                pG.FillRectangle(Brushes.Blue, ((Arc)this).ControlX1 - 2, ((Arc)this).ControlY1 - 2, 5, 5);
                pG.FillRectangle(Brushes.Blue, ((Arc)this).ControlX2 - 2, ((Arc)this).ControlY2 - 2, 5, 5);
            }
            else if (_shapeID == DrawingObjects.PIE)
            {
                // The cast to Pie assumes _shapeID matches the concrete type; otherwise it throws
                // InvalidCastException.
                pG.FillRectangle(Brushes.Blue, ((Pie)this).ControlX1 - 2, ((Pie)this).ControlY1 - 2, 5, 5);
                pG.FillRectangle(Brushes.Blue, ((Pie)this).ControlX2 - 2, ((Pie)this).ControlY2 - 2, 5, 5);
            }
        }
        /// <summary>
        /// The conversion common to all rectangular objects: references to tags in the given list
        /// are reset to the default tags and logged; the indirect tag is cleared to -1 without a
        /// log entry. Subclasses call this first and then convert their own tags and fonts.
        /// </summary>
        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, System.Collections.Generic.List<int> lstConvertAppTagId)
        {
            // Each tag is looked up by value in the list, so the order of the list does not
            // matter.
            if (lstConvertAppTagId.Contains(ShapeIdirectAddressTagID))
                ShapeIdirectAddressTagID = -1;
            if (lstConvertAppTagId.Contains(ShowHideAnimationTagID))
            {
                // The two animation tags fall back to the default register tag.
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " object's Show Hide animation tag is set to " + CommonConstants.DefaultRegTagName);
            }
            if (lstConvertAppTagId.Contains(FlashAnimationTagID))
            {
                FlashAnimationTagID = CommonConstants.DefaultRegTagId;
                CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " object's Flash animation tag is set to " + CommonConstants.DefaultRegTagName);
            }
            if (lstConvertAppTagId.Contains(ShapeTouchActionTagID))
            {
                // The touch action tag falls back to the default bit tag, not the register tag.
                ShapeTouchActionTagID = CommonConstants.DefaultBitTagId;
                CommonConstants.ConversionLog("On " + ConversionScreenName + ", " + _shapeID.ToString() + " object's Enable control bit tag is set to " + CommonConstants.DefaultBitTagName);
            }
            // Always returns 0.
            return 0;
        }
        /// <summary>
        /// Declared with new, so it hides the base member: a call made through a Shape reference
        /// runs the base version, not this one.
        /// </summary>
        new public void getDrawData()
        {
            System.Drawing.Color Acolor = new System.Drawing.Color();
            System.Drawing.Graphics g;
            IntPtr dc;
            int k = 0;
            Bitmap myRgnBitmap, myBitmap = new Bitmap(10, 10);
            System.Drawing.Point OldTL = new System.Drawing.Point(_shapeTL.X, _shapeTL.Y);
            System.Drawing.Point OldBR = new System.Drawing.Point(_shapeBR.X, _shapeBR.Y);
            int temp;

            // Cleared first, so it is still false when the method returns early.
            ShapeDrawFlag = false;
            // Width and height come from the corners as stored. Reversed or collapsed corners make
            // one of them zero or negative, and the method then stops with the shape untouched.
            _shapeHeight = _shapeBR.Y - _shapeTL.Y;
            _shapeWidth = _shapeBR.X - _shapeTL.X;
            if (_shapeWidth <= 0 || _shapeHeight <= 0)
                return;

            // The shape is moved to the origin so that Draw paints it at the top-left of the
            // bitmap. The corners saved in OldTL and OldBR are put back further down.
            _shapeTL = new System.Drawing.Point(0, 0);
            _shapeBR = new System.Drawing.Point(_shapeWidth, _shapeHeight);

            int left = _shapeTL.X;
            int top = _shapeTL.Y;
            int right = _shapeBR.X;
            int bottom = _shapeBR.Y;
            // For a 40 x 20 shape this makes a 42 x 21 bitmap.
            myRgnBitmap = new Bitmap(1 + right - left + 1, bottom - top + 1);
            // The shape draws straight into the off-screen bitmap (a gdi32 memory DC has no
            // counterpart under Mono).
            g = Graphics.FromImage(myRgnBitmap);
            // The cast to BitWizard assumes _shapeID matches the concrete type; otherwise it
            // throws InvalidCastException. The flag is set before Draw runs.
            if (_shapeID == DrawingObjects.HIDEPOPUPSCREEN)
            {
                ((ClassList.BitWizard)(this)).BitWizardPicturByteFlag = true;
            }
            Draw(g);

            if (!(_shapeID == DrawingObjects.BITMAP || _shapeID == DrawingObjects.ADVANCEDPICTURE || _shapeID == DrawingObjects.CURSOR))
            {
                myBitmap = new Bitmap(right - left, bottom - top);
            }
            else
            {
                // Picture-type objects get a byte array instead of a second bitmap. For 40 x 20
                // that is 21 * 42 = 882 bytes.
                this._rectanglePixelArray = new byte[((bottom - top) + 1) * (((right + 1) - left) + 1)];
            }
            if (left > right)
            {
                temp = left;
                left = right;
                right = temp;
            }
            if (top > bottom)
            {
                temp = top;
                top = bottom;
                bottom = temp;
            }

            dc = g.GetHdc();
            k = 0;

            g.ReleaseHdc(dc);
            // The original screen position is put back before it is copied into the 16-bit fields
            // below.
            _shapeTL = new System.Drawing.Point(OldTL.X, OldTL.Y);
            _shapeBR = new System.Drawing.Point(OldBR.X, OldBR.Y);
            // Convert.ToInt16 throws OverflowException for coordinates outside -32768..32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            // The second Draw uses the restored coordinates, so it paints at the shape's real
            // position within the same bitmap.
            Draw(g);

            // Both the Graphics and the bitmap it draws on are disposed here.
            g.Dispose();
            myRgnBitmap.Dispose();
        }
        #endregion

        #region Serialzation

        /// <summary>
        /// The same file name is used for the template and for the saved file, so the saved file
        /// keeps the template's table layout.
        /// </summary>
        public override void WriteXML(System.IO.FileStream pfilestream, string SavePath)
        {

            string strTemplatePath, strTemplateAnimPath;
            DataTable objdatatable, objdtAnimTable;
            DataRow objdatarow;
            strTemplatePath = Directory.GetCurrentDirectory() + "\\" + ClassList.CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(10) + ClassList.CommonConstants.objectXMLFileExtension;
            SavePath = SavePath + "\\" + Convert.ToString(10) + ClassList.CommonConstants.objectXMLFileExtension;
            strTemplateAnimPath = Directory.GetCurrentDirectory() + "\\" + ClassList.CommonConstants.XMLTemplateFolder + "\\" + ClassList.CommonConstants.ObjectAnimationXMLFile;


            // When the file already exists, the tables built by earlier calls stay in the static
            // sets and this object's row is added to them. objdtAnimTable holds the ObjInfo table,
            // and objdatatable holds the Animation table.
            if (File.Exists(SavePath))
            {
                objdatatable = xmlWDataSet.Tables["Animation"];
                objdtAnimTable = xmlWDataSet.Tables["ObjInfo"];
                // The Animation table is added to the shared set only once, the first time an
                // animated object is written for this file.
                if (objdatatable == null)
                {
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 || _shapeEV3Shape._ColorAnimation == 1)
                    {
                        xmlWAnimDataSet.ReadXml(strTemplateAnimPath);
                       
                        // The template's Animation table is copied and emptied so it carries the
                        // columns without the template's rows. The copy is needed because a
                        // DataTable can belong to only one DataSet.
                        objdatatable = xmlWAnimDataSet.Tables["Animation"].Copy();
                        objdatatable.Rows.Clear();
                        xmlWDataSet.Tables.Add(objdatatable);

                    }

                }


            }

            else
            {
                // Starting a new file clears both shared sets, so rows from a previous save path
                // are not carried over.
                if (xmlWDataSet.Tables.Count > 0)
                {
                    xmlWDataSet.Tables.Clear();
                }
                if (xmlWAnimDataSet.Tables.Count > 0)
                {
                    xmlWAnimDataSet.Tables.Clear();
                }
                xmlWDataSet.ReadXml(strTemplatePath);
                xmlWAnimDataSet.ReadXml(strTemplateAnimPath);


                objdatatable = xmlWAnimDataSet.Tables["Animation"].Copy();
                objdtAnimTable = xmlWDataSet.Tables["ObjInfo"];
                objdatatable.Rows.Clear();
                // The ObjInfo template rows are removed, so the file holds only rows that these
                // calls add.
                objdtAnimTable.Rows.Clear();
                xmlWDataSet.Tables.Add(objdatatable);

            }
            // These are the same animation codes that decide whether an Animation table is added
            // above.
            if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3 || _shapeEV3Shape._ColorAnimation == 1)
                WriteAnimationXML(pfilestream, objdatatable);

            // For products other than QT, the pattern colour is stored as an index into the
            // product palette. QT products store the true colour instead (see PtrnColr below).
            if (!CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                this._rectanglePatternColor = CommonConstants.GetColorIndex(_shapePatternColor);

            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.SetPatternIndexForQTProducts(this._shapeBrushValue, ref _rectangleFillPattern);
            else
                CommonConstants.SetPatternIndex(this._shapeBrushValue, ref _rectangleFillPattern);

            // On a two-entry palette, index 1 is saved as 100; ReadXML turns 100 back into 1.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (this._rectanglePatternColor == 1)
                    this._rectanglePatternColor = 100;
            }

            // One ObjInfo row per object, keyed by ObjectID; ReadXML later selects it with that
            // key.
            objdatarow = objdtAnimTable.NewRow();
            objdatarow["ObjID"] = ObjectID;
            objdatarow["DTgID"] = ShapeDirectAddressTagID;
            objdatarow["IDTgID"] = ShapeIdirectAddressTagID;
            objdatarow["FillPtrn"] = this._rectangleFillPattern;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                objdatarow["PtrnColr"] = this.RectangleTruePatternCol;
            else
                objdatarow["PtrnColr"] = this._rectanglePatternColor;
            objdatarow["PrcntFill"] = this._rectangleIsPercentFill;
            objdatarow["Filler"] = this._rectangleFiller;

            objdatarow["Gradient"] = this.ShapeGradient;

            // ToArgb returns a signed int, so an opaque colour is stored as a large unsigned
            // number: opaque white 0xFFFFFFFF is saved as 4294967295.
            objdatarow["GradientCol"] = (uint)this.ShapeGradientFillTrueColor.ToArgb();

            objdatarow["Trans"] = this.Transparency;

            objdtAnimTable.Rows.Add(objdatarow);
            // AcceptChanges marks the rows as unchanged, and WriteXml then writes the whole shared
            // set, with the rows of every object written so far.
            objdtAnimTable.AcceptChanges();
            xmlWDataSet.WriteXml(SavePath);

        }

        /// <summary>
        /// If the file does not exist, nothing is read and the object keeps its current values.
        /// </summary>
        public override void ReadXML(System.IO.FileStream pfilestream, string pFilePath, int pObjID)
        {
            // A fresh DataSet on every call, so no rows from other files are mixed in.
            DataSet xmlDataSet = new DataSet();
            pFilePath = pFilePath + "\\" + Convert.ToString(10) + ClassList.CommonConstants.objectXMLFileExtension;
            if (File.Exists(pFilePath))
            {
                // ObjectID is set before the Select calls because they filter on it.
                ObjectID = Convert.ToUInt32(pObjID);
                xmlDataSet.ReadXml(pFilePath);

                if (xmlDataSet.Tables.Contains("Animation"))
                {
                    DataTable objdatatable;
                    objdatatable = xmlDataSet.Tables["Animation"];
                    // ObjID is compared as a quoted string in the filter expression, so for
                    // ObjectID 7 the filter is ObjID = '7'.
                    DataRow[] objDatarow = objdatatable.Select("ObjID = '" + ObjectID + "'");
                    // Only the first matching animation row is used.
                    if (objDatarow.Length > 0)
                        ReadAnimationXML(pfilestream, objDatarow[0]);

                }

                DataTable objObjdatatable;
                // The ObjInfo table is expected in every file this reads.
                objObjdatatable = xmlDataSet.Tables["ObjInfo"];
                DataRow[] ObjobjDatarow = objObjdatatable.Select("ObjID = '" + ObjectID + "'");

                if (ObjobjDatarow.Length > 0)
                {

                    ObjectID = Convert.ToUInt32(ObjobjDatarow[0]["ObjID"]);
                    ShapeDirectAddressTagID = Convert.ToInt32(ObjobjDatarow[0]["DTgID"]);
                    ShapeIdirectAddressTagID = Convert.ToInt32(ObjobjDatarow[0]["IDTgID"]);
                    _rectangleFillPattern = Convert.ToByte(ObjobjDatarow[0]["FillPtrn"]);
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        RectangleTruePatternCol = Convert.ToUInt32(ObjobjDatarow[0]["PtrnColr"]);
                    else
                        _rectanglePatternColor = Convert.ToByte(ObjobjDatarow[0]["PtrnColr"]);

                    _rectangleIsPercentFill = Convert.ToByte(ObjobjDatarow[0]["PrcntFill"]);


                    _rectangleFiller = Convert.ToByte(ObjobjDatarow[0]["Filler"]);

                    // Files without the Gradient or GradientCol columns leave the object's current
                    // gradient settings as they are.
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                        this.ShapeGradient = Convert.ToByte(ObjobjDatarow[0]["Gradient"]);
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("GradientCol"))
                    {
                        uint ar = Convert.ToUInt32(ObjobjDatarow[0]["GradientCol"]);
                        // The unchecked cast undoes the uint conversion in WriteXML: 4294967295
                        // becomes -1, which FromArgb turns into opaque white.
                        this.ShapeGradientFillTrueColor = System.Drawing.Color.FromArgb((int)ar);
                    }

                    // Reverses the save-time mapping: 100 goes back to palette index 1 on
                    // two-entry palettes.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                    {
                        if (this._rectanglePatternColor == 100)
                            this._rectanglePatternColor = 1;
                    }
                    // ColorArray rows hold red, green and blue in columns 0 to 2. A stored index
                    // beyond the palette's rows throws IndexOutOfRangeException.
                    _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_rectanglePatternColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_rectanglePatternColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_rectanglePatternColor, 2]);

                    // Line and fill colours come from the _FGColor and _BGColor indexes in
                    // _shapeEV3Shape, looked up in the same palette.
                    _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 2]);
                    _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 2]);

                    // The stored fill pattern is turned back into the brush value, using the QT
                    // mapping or the other one as in WriteXML.
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        CommonConstants.GetPatternIndexForQtProducts(ref _shapeBrushValue, _rectangleFillPattern);
                    else
                        CommonConstants.GetPatternIndex(ref _shapeBrushValue, _rectangleFillPattern);

                    //  BrushType.
                    if (_rectangleFillPattern > 0)
                        _shapeBrushType = BrushType.Hatch;
                    else
                        _shapeBrushType = BrushType.Solid;


                }
            }
        }

        /// <summary>
        /// Works like the other overload, but reads into the caller's DataSet. ReadXml adds to
        /// whatever that set already holds, and the ObjID filters then pick this object's rows.
        /// </summary>
        public override void ReadXML(System.IO.FileStream pfilestream, System.Data.DataSet xmlDataSet, string pFilePath, int pObjID)
        {

            pFilePath = pFilePath + "\\" + Convert.ToString(10) + ClassList.CommonConstants.objectXMLFileExtension;
            if (File.Exists(pFilePath))
            {
                // ObjectID is set before the Select calls because they filter on it.
                ObjectID = Convert.ToUInt32(pObjID);
                xmlDataSet.ReadXml(pFilePath);

                if (xmlDataSet.Tables.Contains("Animation"))
                {
                    DataTable objdatatable;
                    objdatatable = xmlDataSet.Tables["Animation"];
                    // Only the first row whose ObjID matches is passed to ReadAnimationXML.
                    DataRow[] objDatarow = objdatatable.Select("ObjID = '" + ObjectID + "'");
                    if (objDatarow.Length > 0)
                        ReadAnimationXML(pfilestream, objDatarow[0]);

                }

                DataTable objObjdatatable;
                objObjdatatable = xmlDataSet.Tables["ObjInfo"];
                // The ObjInfo table is expected in every file this reads.
                DataRow[] ObjobjDatarow = objObjdatatable.Select("ObjID = '" + ObjectID + "'");

                if (ObjobjDatarow.Length > 0)
                {

                    ObjectID = Convert.ToUInt32(ObjobjDatarow[0]["ObjID"]);
                    ShapeDirectAddressTagID = Convert.ToInt32(ObjobjDatarow[0]["DTgID"]);
                    ShapeIdirectAddressTagID = Convert.ToInt32(ObjobjDatarow[0]["IDTgID"]);
                    _rectangleFillPattern = Convert.ToByte(ObjobjDatarow[0]["FillPtrn"]);

                    // Files without a Trans column leave the current transparency as it is.
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                        this._rectangleTransparency = Convert.ToBoolean(ObjobjDatarow[0]["Trans"]);

                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        RectangleTruePatternCol = Convert.ToUInt32(ObjobjDatarow[0]["PtrnColr"]);
                    else
                        _rectanglePatternColor = Convert.ToByte(ObjobjDatarow[0]["PtrnColr"]);
                    _rectangleIsPercentFill = Convert.ToByte(ObjobjDatarow[0]["PrcntFill"]);


                    _rectangleFiller = Convert.ToByte(ObjobjDatarow[0]["Filler"]);

                    // Files without the Gradient or GradientCol columns leave the object's current
                    // gradient settings as they are.
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                        this.ShapeGradient = Convert.ToByte(ObjobjDatarow[0]["Gradient"]);
                    if (xmlDataSet.Tables["ObjInfo"].Columns.Contains("GradientCol"))
                    {
                        uint ar = Convert.ToUInt32(ObjobjDatarow[0]["GradientCol"]);
                        // The unchecked cast turns the stored unsigned value back into the signed
                        // ARGB value that FromArgb expects.
                        this.ShapeGradientFillTrueColor = System.Drawing.Color.FromArgb((int)ar);
                    }
                    // Index 100 goes back to 1 on two-entry palettes, as in the other overload.
                    if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
                    {
                        if (this._rectanglePatternColor == 100)
                            this._rectanglePatternColor = 1;
                    }
                    // ColorArray rows hold red, green and blue in columns 0 to 2. An index beyond
                    // the palette's rows throws IndexOutOfRangeException.
                    _shapePatternColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_rectanglePatternColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_rectanglePatternColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_rectanglePatternColor, 2]);
                    _shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._FGColor, 2]);
                    _shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[(int)_shapeEV3Shape._BGColor, 2]);

                    // The brush value and brush type are rebuilt from the stored fill pattern in
                    // the same way as in the other overload.
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        CommonConstants.GetPatternIndexForQtProducts(ref _shapeBrushValue, _rectangleFillPattern);
                    else
                        CommonConstants.GetPatternIndex(ref _shapeBrushValue, _rectangleFillPattern);

                    //  BrushType.
                    if (_rectangleFillPattern > 0)
                        _shapeBrushType = BrushType.Hatch;
                    else
                        _shapeBrushType = BrushType.Solid;

                }
            }
        }

        #endregion

    }
}
