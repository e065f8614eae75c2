/*
 * Combines several drawing shapes into one Shape that can be drawn, selected, copied and
 * repositioned as a unit. AddShapeInGroup grows the group's bounding box around the selected
 * shapes and appends them to the child list. It then stores each child's edges as percentages of
 * that box in two point lists. AlignShapes later turns those percentages back into child
 * coordinates inside the current box. Draw and DrawTracker add a Top/Left offset to each child
 * before the call and remove it afterwards, and a group flagged as polygon or polyline is drawn as
 * one Polygon or PolyLine built from its children. The copy constructors deep-copy the children by
 * shape id, recursing into nested groups.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
#region USING_DIRECTIVES
#endregion

namespace ClassList
{
	/// <summary>
	/// A composite shape whose own corners form the bounding box of its children. AlignShapes reads
	/// the child list and the two relative-point lists by the same index, so entry k of each list
	/// must describe the same child.
	/// </summary>
	[Serializable]
	public class Group:Rectangular
	{
		/// <summary>
		/// Child shapes, stored as object and cast to Shape on every use. AddShapeInGroup appends
		/// the same instances it is given, not copies.
		/// </summary>
		private ArrayList _shapesInGroup;
		/// <summary>
		/// For each child, the offset of its top-left from the group's top-left, as an integer
		/// percentage of the group's width and height, e.g. (50,25).
		/// </summary>
		private ArrayList _shapesRelativeTopLeft;
		/// <summary>
		/// For each child, the distance from its bottom-right to the group's bottom-right, as an
		/// integer percentage of the group's width and height.
		/// </summary>
		private ArrayList _shapesRelativeBottomRight;

		/// <summary>
		/// Holds the last rectangle built by Rectangle(); nothing else in this class reads it.
		/// </summary>
		private System.Drawing.Rectangle _rect;
		/// <summary>
		/// The temp flag changes how DrawTracker works. The polygon and polyline flags make Draw
		/// render the children as one figure, stop mouse-up forwarding and gate AlignShapes.
		/// </summary>
		private bool _groupIsTempGroup = false, _groupIsPolyLineGroup = false, _groupIsPolyGonGroup = false;
		/// <summary>
		/// Shared by every Group instance. Each constructor pre-increments it and gives the new
		/// value to _groupObjectCount, so the first group created gets 1.
		/// </summary>
		private static uint _groupObjectID = 0;
		private uint _groupObjectCount = 0;
		/// <summary>
		/// Offsets added to every child's coordinates only while Draw or DrawTracker runs; they are
		/// set through Top and Left.
		/// </summary>
		private int _groupTop = 0;
		private int _groupLeft = 0;

		public Group()
		{
			// All three lists start empty and grow together in AddShapeInGroup.
			_shapesInGroup = new ArrayList();
			_shapesRelativeTopLeft = new ArrayList();
			_shapesRelativeBottomRight = new ArrayList();
			// TL starts at (800,800) and BR at (0,0), an inverted box. The min/max comparisons in
			// AddShapeInGroup then pull TL down to the smallest child top-left below 800 and push
			// BR up to the largest child bottom-right.
			_shapeTL.X = 800;
			_shapeTL.Y = 800;
			_shapeBR.X = 0;
			_shapeBR.Y = 0;
			// Marks this object as a group for the id switches in the copy constructors and
			// AddShapeInGroup.
			_shapeID = DrawingObjects.GROUP;
			IsTempGroup = false;
			// Pre-increments the shared counter and stores the new value as this group's
			// ObjectCount.
			_groupObjectCount = _groupObjectID = ++_groupObjectID;
		}

		/// <summary>
		/// Deep copy: bounds, colors, brush and flags are copied, and each child is rebuilt with
		/// its own type's copy constructor. Top and Left are not copied and stay 0, and the copy
		/// gets a fresh ObjectCount.
		/// </summary>
		public Group( Group pGroup )
		{
			_shapesInGroup = new ArrayList();
			_shapesRelativeTopLeft = new ArrayList();
			_shapesRelativeBottomRight = new ArrayList();
			_shapeTL.X = pGroup._shapeTL.X;
			_shapeBR.X = pGroup._shapeBR.X;
			_shapeTL.Y = pGroup._shapeTL.Y;
			_shapeBR.Y = pGroup._shapeBR.Y;
			// Children are copied in their original order, so index k of the new child list still
			// lines up with index k of the relative lists copied below.
			for( int i = 0; i < pGroup._shapesInGroup.Count; i++ )
			{
				Shape _tmpShape = null;
				// The shape id picks the concrete type to cast to. An id with no case leaves
				// _tmpShape null and adds null, so a new groupable shape type needs a case here
				// and in the ExistingApplPath constructor.
				switch( ( (Shape)pGroup._shapesInGroup[i] )._shapeID )
				{
					case DrawingObjects.RECTANGLE:
						_tmpShape = new RectangleShape( (RectangleShape)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ELLIPSE:
						_tmpShape = new Ellipse( (Ellipse)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ROUNDRECT:
						_tmpShape = new RoundRect( (RoundRect)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.PIE:
						_tmpShape = new Pie( (Pie)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ARC:
						_tmpShape = new Arc( (Arc)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.GOTO:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.MOMENTARY:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.GOTOPOPUPSCREEN:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.NEXT:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.PREV:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.SET:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.RESET:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TOGGLE:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					// All of these action ids are copied as BitWizard, the same as the single-id
					// cases above.
					case DrawingObjects.HIDEPOPUPSCREEN:
					case DrawingObjects.HOLDON:
					case DrawingObjects.HOLDOFF:
					case DrawingObjects.WRITEVALUETOTAG:
					case DrawingObjects.ADDVALUETOTAG:
					case DrawingObjects.SUBTRACTVALUEFROMTAG:
					case DrawingObjects.ADDTAGS:
					case DrawingObjects.SUBTRACTTAGS:
					case DrawingObjects.PRINT:
					case DrawingObjects.PREV_ALARM:
					case DrawingObjects.ACKNOWLEDGE_ALARM:
					case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
					case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
					case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.NEXT_ALARM:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TEXTWIZARD:
						_tmpShape = new TextWizard( (TextWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DISPLAYDATACOIL:
						_tmpShape = new CoilDisplayData( (CoilDisplayData)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DISPLAYDATAREGISTER:
						_tmpShape = new RegisterDisplayData( (RegisterDisplayData)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DISPLAYDATAREGISTERTEXT:
						_tmpShape = new RegisterTextDisplayData( (RegisterTextDisplayData)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DATAENTRYCOIL:
						_tmpShape = new CoilDataEntry( (CoilDataEntry)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DATAENTRYREGISTER:
						_tmpShape = new RegisterDataEntry( (RegisterDataEntry)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.BITMAP:
						_tmpShape = new Picture( (Picture)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ADVANCEDPICTURE:
						_tmpShape = new AdvancedPicture( (AdvancedPicture)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.CURSOR:
						_tmpShape = new AdvancedCursor( (AdvancedCursor)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.BITBUTTON:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.BITLAMP:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.WORDBUTTON:
						_tmpShape = new WordWizard( (WordWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.WORDLAMP:
						_tmpShape = new WordWizard( (WordWizard)pGroup._shapesInGroup[i] );
						break;

					// Nested groups recurse through this same constructor, so the whole tree is
					// copied.
					case DrawingObjects.GROUP:
						_tmpShape = new Group( (Group)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.LINE:
						_tmpShape = new Line( (Line)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.POLYLINE:
						_tmpShape = new PolyLine( (PolyLine)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.POLYGON:
						_tmpShape = new Polygon( (Polygon)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.ANALOGMETER:
						_tmpShape = new AnalogMeter( (AnalogMeter)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.KEYPAD:
						_tmpShape = new Keypad( (Keypad)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DATE:
						_tmpShape = new Date( (Date)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TIME:
						_tmpShape = new Time( (Time)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.SINGLEBARGRAPH:
						_tmpShape = new SingleBargraph( (SingleBargraph)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.MULTIPLEBARGRAPH:
						_tmpShape = new BarGraph( (BarGraph)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TREND:
						_tmpShape = new Trend( (Trend)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.XYTREND:
						_tmpShape = new XYTrend( (XYTrend)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ALARM:
						_tmpShape = new NewAlarmWindow( (NewAlarmWindow)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TEXTOBJECT:
						_tmpShape = new TextObject( (TextObject)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.CUSTOMKEYPAD:
						_tmpShape = new CustomKeypad( (CustomKeypad)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.KEYPADWITHTAG:
						_tmpShape = new KeypadWithTag( (KeypadWithTag)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ASCIIKEYPAD:
						_tmpShape = new AsciiKeypad( (AsciiKeypad)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.HISTORICALTRENDS:
						_tmpShape = new HistoricalTrend( (HistoricalTrend)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.SPEEDOMETER: // SPEEDOMETER
						_tmpShape = new SpeedoMeter( (SpeedoMeter)pGroup._shapesInGroup[i] ); // SPEEDOMETER object
						break;

					case DrawingObjects.EMAILLOG: // Email LOG
						_tmpShape = new EmailLog( (EmailLog)pGroup._shapesInGroup[i] ); // EMAIL LOG
						break;
					case DrawingObjects.ADVANGMETER: // Advanced Analog Guage
						_tmpShape = new AdvancedAnalogMeter( (AdvancedAnalogMeter)pGroup._shapesInGroup[i] ); // ADV ANALOG METER TOOL INDEX
						break;
					case DrawingObjects.ADVBARGRAPH:
						_tmpShape = new AdvancedSingleBargraph( (AdvancedSingleBargraph)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.SCALE:
						_tmpShape = new Scale( (Scale)pGroup._shapesInGroup[i] );
						break;
				}
				_shapesInGroup.Add( _tmpShape );
			}
			// Point is a struct, so each Add stores a value copy. The loop runs to the top-left
			// count and reads the bottom-right list with the same index, so both lists must have
			// the same length.
			for( int i = 0; i < pGroup._shapesRelativeTopLeft.Count; i++ )
			{
				_shapesRelativeTopLeft.Add( (Point)pGroup._shapesRelativeTopLeft[i] );
				_shapesRelativeBottomRight.Add( (Point)pGroup._shapesRelativeBottomRight[i] );
			}
			IsPolyLineGroup = pGroup.IsPolyLineGroup;
			IsPolyGonGroup = pGroup.IsPolyGonGroup;
			// The group's style is copied because Draw applies the group's own colors and brush to
			// a polygon or polyline figure, not the children's.
			ShapeBgColor = pGroup.ShapeBgColor;
			ShapeFgColor = pGroup.ShapeFgColor;
			ShapeFillColor = pGroup.ShapeFillColor;
			ShapeBrushType = pGroup.ShapeBrushType;
			ShapeBrushValue = pGroup.ShapeBrushValue;
			ShapePatternColor = pGroup.ShapePatternColor;
			_shapeID = DrawingObjects.GROUP;
			_groupIsTempGroup = pGroup._groupIsTempGroup;
			// A copy gets its own ObjectCount rather than the source's.
			_groupObjectCount = _groupObjectID = ++_groupObjectID;
		}

		/// <summary>
		/// Same deep copy as the constructor above, except that BitWizard, WordWizard and nested
		/// Group children receive ExistingApplPath through their two-argument constructors. Every
		/// other type uses the same one-argument copy as before.
		/// </summary>
		public Group( Group pGroup, String ExistingApplPath )
		{
			_shapesInGroup = new ArrayList();
			_shapesRelativeTopLeft = new ArrayList();
			_shapesRelativeBottomRight = new ArrayList();
			_shapeTL.X = pGroup._shapeTL.X;
			_shapeBR.X = pGroup._shapeBR.X;
			_shapeTL.Y = pGroup._shapeTL.Y;
			_shapeBR.Y = pGroup._shapeBR.Y;

			for( int i = 0; i < pGroup._shapesInGroup.Count; i++ )
			{
				Shape _tmpShape = null;
				switch( ( (Shape)pGroup._shapesInGroup[i] )._shapeID )
				{
					case DrawingObjects.RECTANGLE:
						_tmpShape = new RectangleShape( (RectangleShape)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ELLIPSE:
						_tmpShape = new Ellipse( (Ellipse)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ROUNDRECT:
						_tmpShape = new RoundRect( (RoundRect)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.PIE:
						_tmpShape = new Pie( (Pie)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ARC:
						_tmpShape = new Arc( (Arc)pGroup._shapesInGroup[i] );
						break;

					// Every bit action id, including MOMENTARY and NEXT_ALARM, goes to the
					// BitWizard copy that takes the path.
					case DrawingObjects.BITLAMP:
					case DrawingObjects.BITBUTTON:
					case DrawingObjects.GOTO:
					case DrawingObjects.NEXT:
					case DrawingObjects.PREV:
					case DrawingObjects.GOTOPOPUPSCREEN:
					case DrawingObjects.HIDEPOPUPSCREEN:
					case DrawingObjects.SET:
					case DrawingObjects.RESET:
					case DrawingObjects.TOGGLE:
					case DrawingObjects.HOLDON:
					case DrawingObjects.HOLDOFF:
					case DrawingObjects.WRITEVALUETOTAG:
					case DrawingObjects.ADDVALUETOTAG:
					case DrawingObjects.SUBTRACTVALUEFROMTAG:
					case DrawingObjects.ADDTAGS:
					case DrawingObjects.SUBTRACTTAGS:
					case DrawingObjects.PRINT:
					case DrawingObjects.NEXT_ALARM:
					case DrawingObjects.PREV_ALARM:
					case DrawingObjects.ACKNOWLEDGE_ALARM:
					case DrawingObjects.ACKNOWLEDGE_ALL_ALARMS:
					case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
					case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
					case DrawingObjects.MOMENTARY:
						_tmpShape = new BitWizard( (BitWizard)pGroup._shapesInGroup[i], ExistingApplPath );
						break;
					case DrawingObjects.TEXTWIZARD:
						_tmpShape = new TextWizard( (TextWizard)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DISPLAYDATACOIL:
						_tmpShape = new CoilDisplayData( (CoilDisplayData)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DISPLAYDATAREGISTER:
						_tmpShape = new RegisterDisplayData( (RegisterDisplayData)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DISPLAYDATAREGISTERTEXT:
						_tmpShape = new RegisterTextDisplayData( (RegisterTextDisplayData)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DATAENTRYCOIL:
						_tmpShape = new CoilDataEntry( (CoilDataEntry)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DATAENTRYREGISTER:
						_tmpShape = new RegisterDataEntry( (RegisterDataEntry)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.BITMAP:
						_tmpShape = new Picture( (Picture)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ADVANCEDPICTURE:
						_tmpShape = new AdvancedPicture( (AdvancedPicture)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.CURSOR:
						_tmpShape = new AdvancedCursor( (AdvancedCursor)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.WORDBUTTON:
						_tmpShape = new WordWizard( (WordWizard)pGroup._shapesInGroup[i], ExistingApplPath );
						break;
					case DrawingObjects.WORDLAMP:
						_tmpShape = new WordWizard( (WordWizard)pGroup._shapesInGroup[i], ExistingApplPath );
						break;

					case DrawingObjects.GROUP:
						// Recurses with the same path, so wizards in nested groups also receive
						// it.
						_tmpShape = new Group( (Group)pGroup._shapesInGroup[i], ExistingApplPath );
						break;
					case DrawingObjects.LINE:
						_tmpShape = new Line( (Line)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.POLYLINE:
						_tmpShape = new PolyLine( (PolyLine)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.POLYGON:
						_tmpShape = new Polygon( (Polygon)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ANALOGMETER:
						_tmpShape = new AnalogMeter( (AnalogMeter)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.KEYPAD:
						_tmpShape = new Keypad( (Keypad)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.DATE:
						_tmpShape = new Date( (Date)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TIME:
						_tmpShape = new Time( (Time)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.SINGLEBARGRAPH:
						_tmpShape = new SingleBargraph( (SingleBargraph)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.MULTIPLEBARGRAPH:
						_tmpShape = new BarGraph( (BarGraph)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.TREND:
						_tmpShape = new Trend( (Trend)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.XYTREND:
						_tmpShape = new XYTrend( (XYTrend)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ALARM:
						_tmpShape = new NewAlarmWindow( (NewAlarmWindow)pGroup._shapesInGroup[i] );
						break;

					case DrawingObjects.TEXTOBJECT:
						_tmpShape = new TextObject( (TextObject)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.CUSTOMKEYPAD:
						_tmpShape = new CustomKeypad( (CustomKeypad)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.KEYPADWITHTAG:
						_tmpShape = new KeypadWithTag( (KeypadWithTag)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.ASCIIKEYPAD:
						_tmpShape = new AsciiKeypad( (AsciiKeypad)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.HISTORICALTRENDS:
						_tmpShape = new HistoricalTrend( (HistoricalTrend)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.SPEEDOMETER: // SPEEDOMETER
						_tmpShape = new SpeedoMeter( (SpeedoMeter)pGroup._shapesInGroup[i] ); // SPEEDOMETER object
						break;
					case DrawingObjects.EMAILLOG: // Email LOG
						_tmpShape = new EmailLog( (EmailLog)pGroup._shapesInGroup[i] ); // EMAIL LOG
						break;
					case DrawingObjects.ADVANGMETER: // Advance Analog Guage
						_tmpShape = new AdvancedAnalogMeter( (AdvancedAnalogMeter)pGroup._shapesInGroup[i] ); // ADV ANALOG METER TOOL INDEX
						break;
					case DrawingObjects.ADVBARGRAPH:
						_tmpShape = new AdvancedSingleBargraph( (AdvancedSingleBargraph)pGroup._shapesInGroup[i] );
						break;
					case DrawingObjects.SCALE:
						_tmpShape = new Scale( (Scale)pGroup._shapesInGroup[i] );
						break;
				}
				_shapesInGroup.Add( _tmpShape );
			}
			// Same value copy of the relative points, driven by the top-left count.
			for( int i = 0; i < pGroup._shapesRelativeTopLeft.Count; i++ )
			{
				_shapesRelativeTopLeft.Add( (Point)pGroup._shapesRelativeTopLeft[i] );
				_shapesRelativeBottomRight.Add( (Point)pGroup._shapesRelativeBottomRight[i] );
			}
			IsPolyLineGroup = pGroup.IsPolyLineGroup;
			IsPolyGonGroup = pGroup.IsPolyGonGroup;
			ShapeBgColor = pGroup.ShapeBgColor;
			ShapeFgColor = pGroup.ShapeFgColor;
			ShapeFillColor = pGroup.ShapeFillColor;
			ShapeBrushType = pGroup.ShapeBrushType;
			ShapeBrushValue = pGroup.ShapeBrushValue;
			ShapePatternColor = pGroup.ShapePatternColor;
			_shapeID = DrawingObjects.GROUP;
			_groupIsTempGroup = pGroup._groupIsTempGroup;
			_groupObjectCount = _groupObjectID = ++_groupObjectID;
		}

		#region Common Properties
		/// <summary>
		/// The setters replace the list reference outright. A caller that swaps one list must keep
		/// RelativeBottomRight at least as long as the shorter of the other two, because
		/// AlignShapes reads it by the same index.
		/// </summary>
		public ArrayList ShapesInGroup
		{
			get { return _shapesInGroup; }
			set { _shapesInGroup = value; }
		}

		public ArrayList RelativeTopLeft
		{
			get { return _shapesRelativeTopLeft; }
			set { _shapesRelativeTopLeft = value; }
		}

		public ArrayList RelativeBottomRight
		{
			get { return _shapesRelativeBottomRight; }
			set { _shapesRelativeBottomRight = value; }
		}

		/// <summary>
		/// Read by DrawTracker: a temp group that is not a polygon or polyline group draws each
		/// child's tracker instead of its own.
		/// </summary>
		public bool IsTempGroup
		{
			get { return _groupIsTempGroup; }
			set { _groupIsTempGroup = value; }
		}

		public bool IsPolyLineGroup
		{
			get { return _groupIsPolyLineGroup; }
			set { _groupIsPolyLineGroup = value; }
		}

		public bool IsPolyGonGroup
		{
			get { return _groupIsPolyGonGroup; }
			set { _groupIsPolyGonGroup = value; }
		}

		/// <summary>
		/// Set once in the constructor from the shared counter; it has no setter.
		/// </summary>
		public uint ObjectCount
		{
			get { return _groupObjectCount; }
		}

		/// <summary>
		/// Vertical offset applied to the children only during Draw and DrawTracker.
		/// </summary>
		public int Top
		{
			get { return _groupTop; }
			set { _groupTop = value; }
		}

		public int Left
		{
			get { return _groupLeft; }
			set { _groupLeft = value; }
		}
		#endregion

		/// <summary>
		/// Recomputes the group's width and height from its corners. It then renders either one
		/// combined figure or each child, and copies the corners into _shapeEV3Shape unless the
		/// group holds ladder instructions.
		/// </summary>
		public override void Draw( Graphics pG )
		{
			int iTmp, tmpX, tmpY;
			// Works on local copies, so the stored corners are not reordered. For example, TL
			// (110,20) and BR (10,220) give width 100 and height 200.
			int iX1 = _shapeTL.X, iX2 = _shapeBR.X, iY1 = _shapeTL.Y, iY2 = _shapeBR.Y;
			if( iX1 > iX2 )
			{   //To swap the co-ordinates in TL and BR
				iTmp = iX1;
				iX1 = iX2;
				iX2 = iTmp;
			}
			if( iY1 > iY2 )
			{  //To swap the co-ordinates in TL and BR
				iTmp = iY1;
				iY1 = iY2;
				iY2 = iTmp;
			}
			//Assigning the group size from TL and BR
			_shapeHeight = iY2 - iY1;
			_shapeWidth = iX2 - iX1;

			// If both flags are set, polygon wins because it is checked first.
			if( IsPolyGonGroup )
			{
				// A new Polygon is built from the children on every Draw and given the group's
				// colors and brush, so the figure's style comes from the group.
				Polygon _polyGon = new Polygon( ShapesInGroup );
				_polyGon.ShapeBgColor = ShapeBgColor;
				_polyGon.ShapeFgColor = ShapeFgColor;
				_polyGon.ShapeFillColor = ShapeFillColor;
				_polyGon.ShapeBrushType = ShapeBrushType;
				_polyGon.ShapeBrushValue = ShapeBrushValue;
				_polyGon.ShapePatternColor = ShapePatternColor;
				_polyGon.Draw( pG );
			}
			else if( IsPolyLineGroup )
			{
				PolyLine _polyLine = new PolyLine( ShapesInGroup );
				_polyLine.ShapeBgColor = ShapeBgColor;
				_polyLine.ShapeFgColor = ShapeFgColor;
				_polyLine.ShapeFillColor = ShapeFillColor;
				_polyLine.ShapeBrushType = ShapeBrushType;
				_polyLine.ShapeBrushValue = ShapeBrushValue;
				_polyLine.ShapePatternColor = ShapePatternColor;
				// This replaces the pattern color set two lines above with the first child's line
				// color. Because it reads child 0, a polyline group with no children makes
				// ArrayList throw ArgumentOutOfRangeException.
				_polyLine.ShapePatternColor = ( (Shape)ShapesInGroup[0] ).ShapeLineColor;
				_polyLine.Draw( pG );
			}
			else
			{
				// Each child is shifted by (Left, Top), drawn, then shifted back, so its stored
				// coordinates are the same after Draw. Without the shift back, children would move
				// by the offset on every repaint.
				for( int i = 0; i < _shapesInGroup.Count; i++ )
				{
					((Shape)_shapesInGroup[i]).ShapeTL = new Point( ((Shape)_shapesInGroup[i]).ShapeTL.X + Left, ((Shape)_shapesInGroup[i]).ShapeTL.Y + Top );
					((Shape)_shapesInGroup[i]).ShapeBR = new Point( ((Shape)_shapesInGroup[i]).ShapeBR.X + Left, ((Shape)_shapesInGroup[i]).ShapeBR.Y + Top );
					((Shape)_shapesInGroup[i]).Draw( pG );
					((Shape)_shapesInGroup[i]).ShapeTL = new Point( ((Shape)_shapesInGroup[i]).ShapeTL.X - Left, ((Shape)_shapesInGroup[i]).ShapeTL.Y - Top );
					((Shape)_shapesInGroup[i]).ShapeBR = new Point( ((Shape)_shapesInGroup[i]).ShapeBR.X - Left, ((Shape)_shapesInGroup[i]).ShapeBR.Y - Top );
				}
			}

			// Groups holding ladder instructions leave _shapeEV3Shape untouched here.
			if( IsLadderInstructionGroup() )
			{
				//rectangular co-ordinates will be considered while exporting instead of the polyline group
			}
			else
			{
				// The stored, unswapped corners are exported, not the normalized ones.
				// Convert.ToInt16 throws OverflowException for any coordinate outside
				// -32768..32767.
				_shapeEV3Shape._TopLeftX = Convert.ToInt16( _shapeTL.X );
				_shapeEV3Shape._TopLeftY = Convert.ToInt16( _shapeTL.Y );
				_shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeBR.X );
				_shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeBR.Y );
			}
		}

		/// <summary>
		/// A normal group, or any polygon or polyline group, gets one tracker from the base class
		/// around its own box. Only a plain temp group shows a tracker on each child, using the
		/// same shift, draw and shift-back steps as Draw.
		/// </summary>
		public override void DrawTracker( Graphics pG )
		{
			if( ( !IsTempGroup || IsPolyGonGroup || IsPolyLineGroup ) ) //don't draw tracker for temp group
				base.DrawTracker( pG );
			else
				// draw tracker for temp group
				for( int i = 0; i < _shapesInGroup.Count; i++ )
				{
					((Shape)_shapesInGroup[i]).ShapeTL = new Point( ((Shape)_shapesInGroup[i]).ShapeTL.X + Left, ((Shape)_shapesInGroup[i]).ShapeTL.Y + Top );
					((Shape)_shapesInGroup[i]).ShapeBR = new Point( ((Shape)_shapesInGroup[i]).ShapeBR.X + Left, ((Shape)_shapesInGroup[i]).ShapeBR.Y + Top );
					((Shape)_shapesInGroup[i]).DrawTracker( pG );
					((Shape)_shapesInGroup[i]).ShapeTL = new Point( ((Shape)_shapesInGroup[i]).ShapeTL.X - Left, ((Shape)_shapesInGroup[i]).ShapeTL.Y - Top );
					((Shape)_shapesInGroup[i]).ShapeBR = new Point( ((Shape)_shapesInGroup[i]).ShapeBR.X - Left, ((Shape)_shapesInGroup[i]).ShapeBR.Y - Top );
				}
		}

		/// <summary>
		/// Absorbs the shapes whose indices are listed in pSelectectedShapes. The first pass grows
		/// the group's box and appends each shape by reference. The second pass runs only once the
		/// box is final and records each shape's edges as percentages of it. Both passes walk the
		/// index list from last to first, so the child order and the relative-point order match.
		/// </summary>
		public void AddShapeInGroup( ArrayList pShape, ArrayList pSelectectedShapes )
		{

			int i, j;
			for( i = pSelectectedShapes.Count - 1; i >= 0; i-- )
			{
				// Each entry is unboxed as an int index into pShape; a boxed value of any other
				// type makes this cast throw InvalidCastException.
				j = (int)pSelectectedShapes[i];
				if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.LINE )
				{
					int itlx, itly, ibrx, ibry;
					// A line's endpoints can run in any direction, so the min and max of its two
					// ends give its box before that box is merged into the group's.
					itlx = ( (Line)pShape[j] ).ShapeTL.X < ( (Line)pShape[j] ).ShapeBR.X ? ( (Line)pShape[j] ).ShapeTL.X : ( (Line)pShape[j] ).ShapeBR.X;
					itly = ( (Line)pShape[j] ).ShapeTL.Y < ( (Line)pShape[j] ).ShapeBR.Y ? ( (Line)pShape[j] ).ShapeTL.Y : ( (Line)pShape[j] ).ShapeBR.Y;
					ibrx = ( (Line)pShape[j] ).ShapeTL.X > ( (Line)pShape[j] ).ShapeBR.X ? ( (Line)pShape[j] ).ShapeTL.X : ( (Line)pShape[j] ).ShapeBR.X;
					ibry = ( (Line)pShape[j] ).ShapeTL.Y > ( (Line)pShape[j] ).ShapeBR.Y ? ( (Line)pShape[j] ).ShapeTL.Y : ( (Line)pShape[j] ).ShapeBR.Y;
					_shapeTL.X = itlx < _shapeTL.X ? itlx : _shapeTL.X;
					_shapeBR.X = ibrx > _shapeBR.X ? ibrx : _shapeBR.X;
					_shapeTL.Y = itly < _shapeTL.Y ? itly : _shapeTL.Y;
					_shapeBR.Y = ibry > _shapeBR.Y ? ibry : _shapeBR.Y;
					if( i == 0 )
					{
						_shapeBR.X = ( (Line)pShape[j] ).ShapeTL.X > _shapeBR.X ? ( (Line)pShape[j] ).ShapeTL.X : _shapeBR.X;
						_shapeBR.Y = ( (Line)pShape[j] ).ShapeTL.Y > _shapeBR.Y ? ( (Line)pShape[j] ).ShapeTL.Y : _shapeBR.Y;
					}
					else if( i == pSelectectedShapes.Count - 1 )
					{
						_shapeTL.X = ( (Line)pShape[j] ).ShapeBR.X < _shapeTL.X ? ( (Line)pShape[j] ).ShapeBR.X : _shapeTL.X;
						_shapeTL.Y = ( (Line)pShape[j] ).ShapeBR.Y < _shapeTL.Y ? ( (Line)pShape[j] ).ShapeBR.Y : _shapeTL.Y;
					}
				}
				else if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.POLYLINE )
				{
					// Polylines contribute their PolyLineTopLeft and PolyLineRightBottom extents
					// rather than ShapeTL and ShapeBR.
					_shapeTL.X = ( (PolyLine)pShape[j] ).PolyLineTopLeft.X < _shapeTL.X ? ( (PolyLine)pShape[j] ).PolyLineTopLeft.X : _shapeTL.X;
					_shapeBR.X = ( (PolyLine)pShape[j] ).PolyLineRightBottom.X > _shapeBR.X ? ( (PolyLine)pShape[j] ).PolyLineRightBottom.X : _shapeBR.X;
					_shapeTL.Y = ( (PolyLine)pShape[j] ).PolyLineTopLeft.Y < _shapeTL.Y ? ( (PolyLine)pShape[j] ).PolyLineTopLeft.Y : _shapeTL.Y;
					_shapeBR.Y = ( (PolyLine)pShape[j] ).PolyLineRightBottom.Y > _shapeBR.Y ? ( (PolyLine)pShape[j] ).PolyLineRightBottom.Y : _shapeBR.Y;
				}
				else if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.POLYGON )
				{
					// Polygons are read through a PolyLine cast, which works only if Polygon is a
					// PolyLine.
					_shapeTL.X = ( (PolyLine)pShape[j] ).PolyLineTopLeft.X < _shapeTL.X ? ( (PolyLine)pShape[j] ).PolyLineTopLeft.X : _shapeTL.X;
					_shapeBR.X = ( (PolyLine)pShape[j] ).PolyLineRightBottom.X > _shapeBR.X ? ( (PolyLine)pShape[j] ).PolyLineRightBottom.X : _shapeBR.X;
					_shapeTL.Y = ( (PolyLine)pShape[j] ).PolyLineTopLeft.Y < _shapeTL.Y ? ( (PolyLine)pShape[j] ).PolyLineTopLeft.Y : _shapeTL.Y;
					_shapeBR.Y = ( (PolyLine)pShape[j] ).PolyLineRightBottom.Y > _shapeBR.Y ? ( (PolyLine)pShape[j] ).PolyLineRightBottom.Y : _shapeBR.Y;
				}
				else
				{
					// Every other shape, nested groups included, must be Rectangular or this cast
					// throws. Its corners are merged as stored, without reordering.
					_shapeTL.X = ( (Rectangular)pShape[j] ).ShapeTL.X < _shapeTL.X ? ( (Rectangular)pShape[j] ).ShapeTL.X : _shapeTL.X;
					_shapeBR.X = ( (Rectangular)pShape[j] ).ShapeBR.X > _shapeBR.X ? ( (Rectangular)pShape[j] ).ShapeBR.X : _shapeBR.X;
					_shapeTL.Y = ( (Rectangular)pShape[j] ).ShapeTL.Y < _shapeTL.Y ? ( (Rectangular)pShape[j] ).ShapeTL.Y : _shapeTL.Y;
					_shapeBR.Y = ( (Rectangular)pShape[j] ).ShapeBR.Y > _shapeBR.Y ? ( (Rectangular)pShape[j] ).ShapeBR.Y : _shapeBR.Y;
				}
				// Appended after any children the group already had.
				_shapesInGroup.Add( pShape[j] );
			}
			// This pass needs the final box from the loop above, so the two loops cannot be
			// merged.
			for( i = pSelectectedShapes.Count - 1; i >= 0; i-- )
			{
				j = (int)pSelectectedShapes[i];
				if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.LINE )
				{
					int rxLine1, rxLine2, ryLine1, ryLine2, xlf1 = 0, ylf1 = 0;
					rxLine1 = ( (Line)pShape[j] ).ShapeTL.X;
					rxLine2 = ( (Line)pShape[j] ).ShapeBR.X;
					ryLine1 = ( (Line)pShape[j] ).ShapeTL.Y;
					ryLine2 = ( (Line)pShape[j] ).ShapeBR.Y;
					// Line top-left: the offset from the group's left and top edges as an integer
					// percent of width and height, with zero or negative offsets and sizes
					// replaced by 1. Example: group (10,20)-(110,220) and a line from (60,70) to
					// (90,170) give x = 50*100/100 = 50 and y = 50*100/200 = 25.
					xlf1 = ( ( -_shapeTL.X + rxLine1 ) > 0 ? ( -_shapeTL.X + rxLine1 ) : 1 ) * 100 / ( ( ShapeBR.X - ShapeTL.X ) > 0 ? ( ShapeBR.X - ShapeTL.X ) : 1 );
					ylf1 = ( ( ryLine1 - _shapeTL.Y ) > 0 ? ( ryLine1 - _shapeTL.Y ) : 1 ) * 100 / ( ( ShapeBR.Y - ShapeTL.Y ) > 0 ? ( ShapeBR.Y - ShapeTL.Y ) : 1 );
					_shapesRelativeTopLeft.Add( new Point( Math.Abs( xlf1 ), Math.Abs( ylf1 ) ) );
					// Line bottom-right: the distance from the line's second end to the group's
					// right and bottom edges. The same example gives (110-90)*100/100 = 20 and
					// (220-170)*100/200 = 25.
					_shapesRelativeBottomRight.Add( new Point( Math.Abs( ( ( _shapeBR.X - rxLine2 ) * 100 ) / ( ( ShapeBR.X - ShapeTL.X ) > 0 ? ( ShapeBR.X - ShapeTL.X ) : 1 ) ),
															   Math.Abs( ( ( _shapeBR.Y - ryLine2 ) * 100 / ( ( ShapeBR.Y - ShapeTL.Y ) > 0 ? ( ShapeBR.Y - ShapeTL.Y ) : 1 ) ) ) ) );
				}
				else if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.POLYLINE )
				{
					int rxLine1, rxLine2, ryLine1, ryLine2;
					rxLine1 = ( (PolyLine)pShape[j] ).PolyLineTopLeft.X;
					rxLine2 = ( (PolyLine)pShape[j] ).PolyLineRightBottom.X;
					ryLine1 = ( (PolyLine)pShape[j] ).PolyLineTopLeft.Y;
					ryLine2 = ( (PolyLine)pShape[j] ).PolyLineRightBottom.Y;
					// Polyline percentages divide by width+1 and height+1 and take the absolute
					// value, so the sign of the difference does not matter. For example, TL.X 10,
					// BR.X 110 and extent X 60 give |(10-60)*100/101| = 49 after C# truncation
					// toward zero.
					_shapesRelativeTopLeft.Add( new Point( Math.Abs( ( ( _shapeTL.X - rxLine1 ) * 100 ) / ( ShapeBR.X - ShapeTL.X + 1 ) )
															, Math.Abs( ( ( _shapeTL.Y - ryLine1 ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y + 1 ) ) ) );
					_shapesRelativeBottomRight.Add( new Point( Math.Abs( ( ( _shapeBR.X - rxLine2 ) * 100 ) / ( ShapeBR.X - ShapeTL.X + 1 ) )
																, Math.Abs( ( ( _shapeBR.Y - ryLine2 ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y + 1 ) ) ) );
				}
				else if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.POLYGON )
				{
					int rxLine1, rxLine2, ryLine1, ryLine2;
					rxLine1 = ( (PolyLine)pShape[j] ).PolyLineTopLeft.X;
					rxLine2 = ( (PolyLine)pShape[j] ).PolyLineRightBottom.X;
					ryLine1 = ( (PolyLine)pShape[j] ).PolyLineTopLeft.Y;
					ryLine2 = ( (PolyLine)pShape[j] ).PolyLineRightBottom.Y;
					// Same formula as the polyline branch.
					_shapesRelativeTopLeft.Add( new Point( Math.Abs( ( ( _shapeTL.X - rxLine1 ) * 100 ) / ( ShapeBR.X - ShapeTL.X + 1 ) ), Math.Abs( ( ( _shapeTL.Y - ryLine1 ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y + 1 ) ) ) );
					_shapesRelativeBottomRight.Add( new Point( Math.Abs( ( ( _shapeBR.X - rxLine2 ) * 100 ) / ( ShapeBR.X - ShapeTL.X + 1 ) ), Math.Abs( ( ( _shapeBR.Y - ryLine2 ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y + 1 ) ) ) );
				}
				else if( ( (Shape)pShape[j] )._shapeID == DrawingObjects.GROUP )
				{
					// A nested group adds relative points only when it is a polygon or polyline
					// group; a plain nested group adds nothing to either list.
					if( ( (Group)pShape[j] ).IsPolyGonGroup || ( (Group)pShape[j] ).IsPolyLineGroup )
					{
						_shapesRelativeTopLeft.Add( new Point( Math.Abs( ( ( _shapeTL.X - ( (Rectangular)pShape[j] ).ShapeTL.X ) * 100 ) / ( ShapeBR.X - ShapeTL.X ) ), Math.Abs( ( ( _shapeTL.Y - ( (Rectangular)pShape[j] ).ShapeTL.Y ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y ) ) ) );
						_shapesRelativeBottomRight.Add( new Point( Math.Abs( ( ( ( _shapeBR.X - ( (Rectangular)pShape[j] ).ShapeBR.X ) * 100 ) / ( ShapeBR.X - ShapeTL.X ) ) ), Math.Abs( ( ( ( _shapeBR.Y - ( (Rectangular)pShape[j] ).ShapeBR.Y ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y ) ) ) ) );
					}
				}
				else
				{
					// Rectangular children divide by the bare width and height, so a group with
					// zero width or height throws DivideByZeroException here. With group
					// (10,20)-(110,220), a child at (35,70)-(85,120) yields top-left (25,25) and
					// bottom-right (25,50).
					_shapesRelativeTopLeft.Add( new Point( Math.Abs( ( ( _shapeTL.X - ( (Rectangular)pShape[j] ).ShapeTL.X ) * 100 ) / ( ShapeBR.X - ShapeTL.X ) ), Math.Abs( ( ( _shapeTL.Y - ( (Rectangular)pShape[j] ).ShapeTL.Y ) * 100 ) / ( ShapeBR.Y - ShapeTL.Y ) ) ) );
					_shapesRelativeBottomRight.Add( new Point( Math.Abs( ( (_shapeBR.X - ( (Rectangular)pShape[j] ).ShapeBR.X) * 100 ) / (ShapeBR.X - ShapeTL.X) ), Math.Abs( ( (_shapeBR.Y - ( (Rectangular)pShape[j] ).ShapeBR.Y) * 100 ) / (ShapeBR.Y - ShapeTL.Y) ) ) );
				}
			}
			// Same export-corner update as in Draw.
			if( IsLadderInstructionGroup() )
			{
				//rectangular co-ordinates will be considered while exporting instead of the polyline group
			}
			else
			{
				_shapeEV3Shape._TopLeftX = Convert.ToInt16( _shapeTL.X );
				_shapeEV3Shape._TopLeftY = Convert.ToInt16( _shapeTL.Y );
				_shapeEV3Shape._BottomRightX = Convert.ToInt16( _shapeBR.X );
				_shapeEV3Shape._BottomRightY = Convert.ToInt16( _shapeBR.Y );
			}
		}

		/// <summary>
		/// Moves every child by (pX, pY) through SetTopLeft and SetBottomRight; the group's own
		/// corners and the relative lists stay as they are.
		/// </summary>
		public void AlignShapes( int pX, int pY )
		{
			for( int i = 0; i < ShapesInGroup.Count; i++ )
			{
				( (Shape)ShapesInGroup[i] ).SetTopLeft( ( (Shape)ShapesInGroup[i] ).ShapeTL.X + pX, ( (Shape)ShapesInGroup[i] ).ShapeTL.Y + pY );
				( (Shape)ShapesInGroup[i] ).SetBottomRight( ( (Shape)ShapesInGroup[i] ).ShapeBR.X + pX, ( (Shape)ShapesInGroup[i] ).ShapeBR.Y + pY );
			}
		}

		/// <summary>
		/// Places every child back inside the group's current box from the stored percentages,
		/// keeping each child's current width and height, then refreshes the group itself.
		/// </summary>
		public void AlignShapes()
		{
			// Polygon and polyline groups are skipped unless CommonConstants.blSimulation is set.
			// The flag is cleared here, so it lets exactly one call through.
			if( IsPolyGonGroup || IsPolyLineGroup )
			{
				if( CommonConstants.blSimulation == true )
					CommonConstants.blSimulation = false;
				else
					return;
			}
			int iX1, iY1, iX2, iY2;

			// A synthetic single left-button click at (0,0), passed to SetResizePoint.
			MouseEventArgs _tmpMouseArgs = new MouseEventArgs( MouseButtons.Left, 1, 0, 0, 0 );
			// Stops at the shorter of the child list and the top-left list, and reads
			// RelativeBottomRight with the same index.
			for( int i = 0; i < ShapesInGroup.Count && i < RelativeTopLeft.Count; i++ )
			{
				// The child's size is captured before any move so that it can be kept.
				Size _tmpSize = new Size( ( (Shape)ShapesInGroup[i] ).ShapeBR.X - ( (Shape)ShapesInGroup[i] ).ShapeTL.X, ( (Shape)ShapesInGroup[i] ).ShapeBR.Y - ( (Shape)ShapesInGroup[i] ).ShapeTL.Y );
				// Top-left from percentages: with group (10,20)-(110,220) and relative top-left
				// (50,25), iX1 = floor(50*100/100 + 10) = 60 and iY1 = floor(25*200/100 + 20) =
				// 70.
				iX1 = Convert.ToInt32( Math.Floor( Convert.ToDouble( ( ( (Point)RelativeTopLeft[i] ).X * (float)( ShapeBR.X - (float)ShapeTL.X ) / 100 ) + (float)ShapeTL.X ) ) );
				iY1 = Convert.ToInt32( Math.Floor( Convert.ToDouble( ( ( (Point)RelativeTopLeft[i] ).Y * (float)( ShapeBR.Y - (float)ShapeTL.Y ) / 100 ) + (float)ShapeTL.Y ) ) );
				// Bottom-right is computed as percent-of-size minus the far edge, which is
				// normally negative and is made positive below. Relative bottom-right (20,25)
				// gives |20 - 110| = 90 and |50 - 220| = 170.
				iX2 = Convert.ToInt32( Math.Floor( Convert.ToDouble( ( ( (Point)RelativeBottomRight[i] ).X * (float)( ShapeBR.X - (float)ShapeTL.X ) / 100 ) - (float)ShapeBR.X ) ) );
				iY2 = Convert.ToInt32( Math.Floor( Convert.ToDouble( ( ( (Point)RelativeBottomRight[i] ).Y * (float)( ShapeBR.Y - (float)ShapeTL.Y ) / 100 ) - (float)ShapeBR.Y ) ) );
				iX1 = ( iX1 == 0 ) ? _shapeTL.X : Math.Abs( iX1 );
				iY1 = ( iY1 == 0 ) ? _shapeTL.Y : Math.Abs( iY1 );   //if relative co-ordinates  if 0,0 then assigning shapes TL co-ordinaites to it.
				iX2 = Math.Abs( iX2 );
				iY2 = Math.Abs( iY2 );
				if( ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.GROUP ) //calculate current changes in x - direction and y - direction
				{
					int iX;
					int iY;
					// A nested group's move delta is its current top-left minus the new one. The
					// delta is handed to its SetResizePoint by reference before the nested group
					// is moved.
					iX = ( (Shape)ShapesInGroup[i] ).ShapeTL.X - iX1;
					iY = ( (Shape)ShapesInGroup[i] ).ShapeTL.Y - iY1;
					( (Group)ShapesInGroup[i] ).SetResizePoint( ref iX, ref iY, 4, _tmpMouseArgs );
					//if group then resize it also
				}

				( (Shape)ShapesInGroup[i] ).SetTopLeft( iX1, iY1 );
				// These two steps reduce to iX2 = iX1 + old width and iY2 = iY1 + old height, so
				// the computed bottom-right cancels out and the child only moves. For example, iX1
				// 60 with width 30 gives 90.
				iX2 = iX2 + _tmpSize.Width - ( iX2 - iX1 );                         //add difference between actual width and old width
				iY2 = iY2 + _tmpSize.Height - ( iY2 - iY1 );                        //add difference between actual height and old height
				( (Shape)ShapesInGroup[i] ).SetBottomRight( iX2, iY2 );
				// Lines skip the Rectangular cast and getDrawData; every other child must be
				// Rectangular to refresh its draw data after the move.
				if( !( ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.LINE ) )
					( (Rectangular)ShapesInGroup[i] ).getDrawData();
			}
			int x = 0;
			int y = 0;
			// Finally the group itself gets a zero-offset SetResizePoint with the same synthetic
			// click, then refreshes its own draw data.
			SetResizePoint( ref x, ref y, 4, _tmpMouseArgs );
			getDrawData();
		}

		/// <summary>
		/// Forwards mouse-up to each child in order. For polygon or polyline groups the loop breaks
		/// on its first pass, so no child receives it.
		/// </summary>
		public override void OnMouseUp( object sender, MouseEventArgs e )
		{
			for( int i = 0; i < _shapesInGroup.Count; i++ )
			{
				if( IsPolyGonGroup || IsPolyLineGroup )
					break;
				( (Shape)_shapesInGroup[i] ).OnMouseUp( sender, e );
			}
		}

		/// <summary>
		/// Scans direct children only, without entering nested groups. Any id in the first list
		/// returns true, and on text-based products a second set of ids also counts. An empty group
		/// returns false.
		/// </summary>
		public bool isNotAllowedOverlappingObjectsPresent()
		{
			for( int i = 0; i < ShapesInGroup.Count; i++ )
			{
				if( ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.GOTO || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.GOTOPOPUPSCREEN ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.NEXT || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.PREV ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.BITBUTTON || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SET ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.RESET || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.MOMENTARY ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.TOGGLE || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.HOLDOFF ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.HOLDON || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.WRITEVALUETOTAG ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ADDVALUETOTAG || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ADDTAGS || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SUBTRACTTAGS ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.PRINT || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.TREND ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.XYTREND || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.HISTORICALTRENDS ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.KEYPAD || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DISPLAYDATACOIL ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DISPLAYDATAREGISTER || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ASCIIKEYPAD ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.EMAILLOG || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ADVANGMETER ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ADVBARGRAPH || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SCALE )
				{
					return true;
				}
				else if( CommonConstants.IsProductIsTextBased( CommonConstants.ProductDataInfo.iProductID ) )
				{
					if( ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.TEXTOBJECT || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT ||
						( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DATAENTRYREGISTER || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DATAENTRYCOIL ||
						( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SINGLEBARGRAPH || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ADVBARGRAPH ||
						( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SCALE || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.ALARM )
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Uses ShapeTL as the corner as stored; only the width and height are made positive. The
		/// result is also kept in _rect.
		/// </summary>
		public System.Drawing.Rectangle Rectangle()
		{
			_rect = new System.Drawing.Rectangle( _shapeTL.X, _shapeTL.Y, Math.Abs( _shapeBR.X - _shapeTL.X ), Math.Abs( _shapeBR.Y - _shapeTL.Y ) );
			return _rect;
		}

		/// <summary>
		/// True when any direct child has a ladder-instruction id; Draw and AddShapeInGroup skip
		/// the export-corner update for such groups. Nested groups are not searched.
		/// </summary>
		public bool IsLadderInstructionGroup()
		{
			for( int i = 0; i < ShapesInGroup.Count; i++ )
			{
				if( ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.BIT_INSTRUCTION || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.TIMER_INSTRUCTION ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.COUNTER_INSTRUCTION || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.MATH ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DATA_PROCESSING || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DATA_CONVERSION ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SHIFT_BIT || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SHIFT_MBITS ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.SHIFT_REG || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.FUNCTIONS ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.COMPARE_INSTRUCTION || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.PROGRAMCONTROL_INSTRUCTION ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.MULTIPLEXER || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.FLIP_FLOP_INSTRUCTION ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.DATA_TRANSFER || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.UPLOADLOGGEDDATA_INSTRUCTION ||
					( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.FLOAT_DATA_CONVERSION || ( (Shape)ShapesInGroup[i] )._shapeID == DrawingObjects.LOGANTILOG )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true as soon as any child reports the tag. Nested groups answer through this
		/// same override, so the search covers the whole tree.
		/// </summary>
		public override bool IsShapeContainsTagID( int piTagID )
		{
			for( int i = 0; i < ShapesInGroup.Count; i++ )
			{
				if( ( (Shape)ShapesInGroup[i] ).IsShapeContainsTagID( piTagID ) )
					return true;
			}
			return false;
		}
	}
}
