using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClassList
{
    /// <summary>
    /// Core piece of the screen: its header, identity, flags, shape/selection/key/task lists,
    /// undo and redo stacks, the events through which the screen manager answers questions about
    /// tags, loggers and other screens, and the editor entry points (mouse, keys, drag and
    /// drop, drawing) that LadderScreen overrides.
    /// </summary>
    public partial class Screen
    {
        #region Fields

        /// <summary>
        /// Header of the screen as it is downloaded (number, size, colours, counts).
        /// </summary>
        protected Prizm3ScreenHeader _screenPrizm3;
        /// <summary>
        /// Screen object record kept with the header; its object number seeds data-entry objects.
        /// </summary>
        protected Shape.EV3Shape _screenObject;
        /// <summary>
        /// Screen type as stored in _BasePopupType; the top two bits give the class (2 = ladder).
        /// </summary>
        protected byte _screenType;
        protected int _screenProductID;
        protected string _screenName = "";
        protected string _screenDescription = "";
        protected bool _screenDirtyFlag = false;
        /// <summary>
        /// Set when the screen has to be written again on the next save.
        /// </summary>
        protected bool _screenFlag = false;
        protected ushort _screenTotalObjects;
        protected byte _screenNewlyCreatedScreen;
        /// <summary>
        /// Next z-level handed to an object that a factory/system screen builder places.
        /// </summary>
        protected int _objZLevel = 0;
        /// <summary>
        /// Indexes into _screenShapes of the selected shapes.
        /// </summary>
        protected ArrayList _screenSelectedShapes;
        protected List<GlobalKeys> _screenScreenKeys;
        protected ActionStack _screenUndoActionStack;
        protected ActionStack _screenRedoActionStack;
        // Task ids run before showing, while showing and after hiding the screen.
        protected List<int> _screenBSTaskIDList;
        protected List<int> _screenWSTaskIDList;
        protected List<int> _screenAHTaskIDList;
        /// <summary>
        /// Template screens drawn under this screen (screen numbers).
        /// </summary>
        protected ArrayList _screenArrAssScreenNo;
        protected string[] _screenTemplates;
        protected bool _screenUseTemplate = false;
        protected ushort _screenNoOfTemplates = 0;
        protected List<CommonConstants.BlockList> _screenBlockObjectList;
        protected byte[] _screenBlockList;
        protected byte _screenBookmarks;
        internal uint _accessLevelScreen;
        protected uint fp4Password;
        protected byte _screenAttach;
        protected byte _screenCSV;
        protected string screensubject = "";
        protected byte _btGradient;
        protected uint _uiGradientTrueColor;
        protected uint _uiScreenBgTrueColor;
        protected bool _screenIsDataEntryObjectPresent = false;
        protected bool _isHistoricalTrendPresent = false;
        protected bool _screenIsXYExist = false;
        /// <summary>
        /// Set by setTempData (licence/serial-number placeholder value of a new screen).
        /// </summary>
        protected int _screenTempData;
        /// <summary>
        /// Prefix of the cached object files of this screen under XProjectData\Screens.
        /// </summary>
        protected string screenobjfilename = "scrninfodatatoobj";
        /// <summary>
        /// Bitmap addresses recorded while this screen's objects were written, patched in
        /// WriteScreenObjInfo.
        /// </summary>
        protected ArrayList BitMapAddressDataSCRN;
        protected ArrayList BitMapAddressDataCoilSCRN;
        protected int iScreenKeysCount;
        /// <summary>
        /// Task ids of button shapes gathered by the last GetObjectTagIDList call (read through
        /// Screen_TaskCodes).
        /// </summary>
        protected List<int> arrTaskCodes = new List<int>();

        // Editor state.
        protected ProjectType _screenProjectType;
        protected int _screenProcessID;
        protected ArrayList _screenTmpArrList;
        protected int _screenPastingGap = 0;
        protected int _screenPastingTime = 0;
        protected bool _screenNewPolyline = true;
        protected bool _screenNewPolygon = true;
        protected bool _screenIsControlPressed = false;
        protected bool _screenUndoResize = false;
        protected bool _screenUndoMoving = false;
        protected bool _screenArrowKeyDown = false;
        /// <summary>
        /// Point of the last mouse down; a move starts once the pointer drifts more than 2 pixels.
        /// </summary>
        protected Point m_pt_Clicked;
        // Rubber band of a selection drag, in form coordinates.
        protected int x1, y1, x2, y2;

        /// <summary>
        /// Field separators of the object text export: ASCII files use a space, others a comma.
        /// </summary>
        private const string SPACE = " ";
        private const string COMMA = ",";

        #endregion

        #region Constructors

        public Screen()
        {
            _screenShapes = new ArrayList();
            _screenSelectedShapes = new ArrayList();
            _screenScreenKeys = new List<GlobalKeys>();
            _screenUndoActionStack = new ActionStack();
            _screenRedoActionStack = new ActionStack();
            _screenBSTaskIDList = new List<int>();
            _screenWSTaskIDList = new List<int>();
            _screenAHTaskIDList = new List<int>();
            _screenArrAssScreenNo = new ArrayList();
            // Ten template slots; "None" marks an empty slot (ScreenManager.ScreenAddDelete.cs).
            _screenTemplates = new string[10];
            for (int i = 0; i < _screenTemplates.Length; i++)
                _screenTemplates[i] = "None";
            _screenBlockObjectList = new List<CommonConstants.BlockList>();
            _screenBlockList = new byte[0];
            _screenTmpArrList = new ArrayList();
            BitMapAddressDataSCRN = new ArrayList();
            BitMapAddressDataCoilSCRN = new ArrayList();
            _screenPrizm3 = new Prizm3ScreenHeader();
            _screenPrizm3._Reserved = new byte[11];
            _screenObject = new Shape.EV3Shape();
            // Clipboard data carries the process id, so a paste can tell this editor from another.
            _screenProcessID = Process.GetCurrentProcess().Id;
        }

        public Screen(Prizm3ScreenHeader pScreenHeader)
            : this()
        {
            _screenPrizm3 = pScreenHeader;
            if (_screenPrizm3._Reserved == null)
                _screenPrizm3._Reserved = new byte[11];
            _screenType = pScreenHeader._BasePopupType;
        }

        public Screen(Prizm3ScreenHeader pScreenHeader, Shape.EV3Shape pScreenObject)
            : this(pScreenHeader)
        {
            _screenObject = pScreenObject;
        }

        #endregion

        #region Events

        public event ExportObjectsProgressBar _exportObjectsProgressBar;
        public event GetTagTypeForObjects _getTagTypeForObjects;
        public event IsScreenPresent _isScreenPresent;
        public event GetTagAdderessandNameFromTagId _getTagAdderessandNameFromTagId;
        public event IsTagIDPresent _getTagId;
        public event IsDataLoggerPresent _getHistoricaltagId;
        public event IsLoggedTagPresent _getLoggedTagID;
        public event IsDataLoggerHasAllPLCTags _getIsDataLoggerHasAllPLCTags;
        public event GetTagTypefromTagId _getTagType;
        /// <summary>
        /// Asked by ConvertApplication for the tags the data logger logs.
        /// </summary>
        public event IsLoggedTagPresent _getDataLoggerTagIds;
        /// <summary>
        /// Asked by ConvertApplication for the data logger setting (0 when no logger is set up).
        /// </summary>
        public event IsDataLoggerPresent _getDataLoggerInterval;

        /// <summary>
        /// Raises _getHistoricaltagId: the data logger setting (0 when nobody listens).
        /// </summary>
        private int GetDataLoggerSetting()
        {
            IsDataLoggerPresent handler = _getHistoricaltagId;
            return handler == null ? 0 : handler();
        }

        /// <summary>
        /// Raises _getTagId: whether the tag exists (false when nobody listens).
        /// </summary>
        private bool IsTagIdPresent(int piTagId)
        {
            IsTagIDPresent handler = _getTagId;
            return handler == null ? false : handler(piTagId);
        }

        /// <summary>
        /// Raises _isScreenPresent: whether a screen with this number exists (false when nobody
        /// listens).
        /// </summary>
        private bool IsScreenNumberPresent(int piScreenNumber)
        {
            IsScreenPresent handler = _isScreenPresent;
            return handler == null ? false : handler(piScreenNumber);
        }

        /// <summary>
        /// Raises _getIsDataLoggerHasAllPLCTags (false when nobody listens).
        /// </summary>
        private bool DataLoggerHasAllPLCTags()
        {
            IsDataLoggerHasAllPLCTags handler = _getIsDataLoggerHasAllPLCTags;
            return handler == null ? false : handler();
        }

        /// <summary>
        /// Raises _getTagType (TagType.Invalid when nobody listens).
        /// </summary>
        private TagType GetTagTypeOfTag(int piTagId)
        {
            GetTagTypefromTagId handler = _getTagType;
            return handler == null ? TagType.Invalid : handler(piTagId);
        }

        /// <summary>
        /// Raises _getTagTypeForObjects: the kind of object that shows this tag (NOOBJECT when
        /// nobody listens).
        /// </summary>
        private DrawingObjects GetObjectTypeOfTag(int piTagId)
        {
            GetTagTypeForObjects handler = _getTagTypeForObjects;
            return handler == null ? DrawingObjects.NOOBJECT : handler(piTagId);
        }

        /// <summary>
        /// Raises _exportObjectsProgressBar (nothing happens when nobody listens).
        /// </summary>
        private void ReportExportProgress(int piObjectCount, int piTotalObjects, string pstrScreenName)
        {
            ExportObjectsProgressBar handler = _exportObjectsProgressBar;
            if (handler != null)
                handler(piObjectCount, piTotalObjects, pstrScreenName);
        }

        #endregion

        #region Properties

        public Prizm3ScreenHeader Prizm3ScreenStructure
        {
            get { return _screenPrizm3; }
            set { _screenPrizm3 = value; }
        }

        public ushort ScreenNumber
        {
            get { return _screenPrizm3.usScreenNumber; }
            set { _screenPrizm3.usScreenNumber = value; }
        }

        /// <summary>
        /// Product of the project. Typed as the ProductID enum (the int id cast to it), so that
        /// ProductID.ID_* inside the screen code still names the enum members.
        /// </summary>
        public ProductID ProductID
        {
            get { return (ProductID)_screenProductID; }
            set { _screenProductID = (int)value; }
        }

        public string ScreenName
        {
            get { return _screenName; }
            set { _screenName = value; }
        }

        public string ScreenDescription
        {
            get { return _screenDescription; }
            set { _screenDescription = value; }
        }

        /// <summary>
        /// Screen type as decimal text of the type byte, e.g. "0" base, "1" popup, "4" factory.
        /// </summary>
        public string ScreenType
        {
            get { return _screenType.ToString(); }
            set { _screenType = Convert.ToByte(value); }
        }

        public bool DirtyFlag
        {
            get { return _screenDirtyFlag; }
            set { _screenDirtyFlag = value; }
        }

        public bool ScreenFlag
        {
            get { return _screenFlag; }
            set { _screenFlag = value; }
        }

        public ArrayList ScreenShapes
        {
            get { return _screenShapes; }
            set { _screenShapes = value; }
        }

        public ArrayList SelectedShapes
        {
            get { return _screenSelectedShapes; }
            set { _screenSelectedShapes = value; }
        }

        /// <summary>
        /// Last mouse state of the editor surface (set by the mouse handlers).
        /// </summary>
        public MouseStatus CurrentMouseStatus { get; set; }

        public List<int> BeforeShowingTaskIDList
        {
            get { return _screenBSTaskIDList; }
            set { _screenBSTaskIDList = value; }
        }

        public List<int> WhileShowingTaskIDList
        {
            get { return _screenWSTaskIDList; }
            set { _screenWSTaskIDList = value; }
        }

        public List<int> AfterHidingTaskIDList
        {
            get { return _screenAHTaskIDList; }
            set { _screenAHTaskIDList = value; }
        }

        public ArrayList AsscoiatedScreenNumberList
        {
            get { return _screenArrAssScreenNo; }
            set { _screenArrAssScreenNo = value; }
        }

        /// <summary>
        /// Names of the template screens, paired by index with AsscoiatedScreenNumberList.
        /// </summary>
        public string[] Templates
        {
            get { return _screenTemplates; }
            set { _screenTemplates = value; }
        }

        public bool UseTemplate
        {
            get { return _screenUseTemplate; }
            set { _screenUseTemplate = value; }
        }

        public ushort NoOfTemplates
        {
            get { return _screenNoOfTemplates; }
            set { _screenNoOfTemplates = value; }
        }

        public byte Bookmark
        {
            get { return _screenBookmarks; }
            set { _screenBookmarks = value; }
        }

        public int AccessLevelscreen
        {
            get { return (int)_accessLevelScreen; }
            set { _accessLevelScreen = Convert.ToUInt32(value); }
        }

        public uint FP4Password
        {
            get { return fp4Password; }
            set { fp4Password = value; }
        }

        public byte ScreenAttachment
        {
            get { return _screenAttach; }
            set { _screenAttach = value; }
        }

        public byte ScreenCSVAttach
        {
            get { return _screenCSV; }
            set { _screenCSV = value; }
        }

        public string ScreenSubjectPro
        {
            get { return screensubject; }
            set { screensubject = value; }
        }

        public byte Gradient
        {
            get { return _btGradient; }
            set { _btGradient = value; }
        }

        public uint GradientTrueColor
        {
            get { return _uiGradientTrueColor; }
            set { _uiGradientTrueColor = value; }
        }

        public uint uiScreenBgTrueColor
        {
            get { return _uiScreenBgTrueColor; }
            set { _uiScreenBgTrueColor = value; }
        }

        public bool IsDataEntryObjectPresent
        {
            get { return _screenIsDataEntryObjectPresent; }
            set { _screenIsDataEntryObjectPresent = value; }
        }

        public bool IsHistoricalTrendPresent
        {
            get { return _isHistoricalTrendPresent; }
            set { _isHistoricalTrendPresent = value; }
        }

        /// <summary>
        /// Set once an XY trend of style 1 has been written; its cached object files are then
        /// rebuilt on the next download.
        /// </summary>
        public bool IsXYExist
        {
            get { return _screenIsXYExist; }
            set { _screenIsXYExist = value; }
        }

        /// <summary>
        /// Byte size of the screen as filled in by FillScreenInformation.
        /// </summary>
        public int ScreenBytes
        {
            get { return _screenPrizm3._ScreenBytes; }
        }

        public short ScreenBottomRightX
        {
            get { return _screenPrizm3._BottomRightX; }
            set { _screenPrizm3._BottomRightX = value; }
        }

        public short ScreenBottomRightY
        {
            get { return _screenPrizm3._BottomRightY; }
            set { _screenPrizm3._BottomRightY = value; }
        }

        public int ProcessID
        {
            get { return _screenProcessID; }
            set { _screenProcessID = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Stores the placeholder value a new screen starts with (ScreenManager passes 30, ladder
        /// blocks the tag-library attribute).
        /// </summary>
        public void setTempData(int piTempData)
        {
            _screenTempData = piTempData;
        }

        /// <summary>
        /// The first selected shape, or null when nothing is selected.
        /// </summary>
        public Shape GetSelectedShapeList()
        {
            if (_screenSelectedShapes.Count > 0)
                return (Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[0])];
            return null;
        }

        /// <summary>
        /// Releases the mouse capture of the form with this handle (user32's ReleaseCapture
        /// releases the capture of the calling thread's window, which is that form).
        /// </summary>
        private void ReleaseCapture(IntPtr pHandle)
        {
            Control objControl = Control.FromHandle(pHandle);
            if (objControl != null)
                objControl.Capture = false;
        }

        #endregion

        #region Editor

        /// <summary>
        /// Draws the shapes of the screen at its top-left corner, the trackers of the selected
        /// shapes when pblDrawTracker is set, and the selection band while one is dragged. The
        /// background is left to the caller, so template screens can be drawn underneath.
        /// </summary>
        public virtual void DrawShapes(Graphics pG, Form pFormObject, bool pblDrawTracker)
        {
            GraphicsState objState = pG.Save();
            pG.TranslateTransform(_screenPrizm3._TopLeftX, _screenPrizm3._TopLeftY);
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (_screenShapes[i] != null)
                    ((Shape)_screenShapes[i]).Draw(pG);
            }
            if (pblDrawTracker)
            {
                for (int i = 0; i < _screenSelectedShapes.Count; i++)
                {
                    int iIndex = Convert.ToInt32(_screenSelectedShapes[i]);
                    if (iIndex >= 0 && iIndex < _screenShapes.Count)
                        ((Shape)_screenShapes[iIndex]).DrawTracker(pG);
                }
            }
            pG.Restore(objState);

            // The band runs from the mouse-down point (x1, y1) to the pointer (x2, y2).
            if (pblDrawTracker && CommonConstants.DRAWOPERATION == DrawingOperations.NONE && (x1 != x2 || y1 != y2))
            {
                using (Pen objPen = new Pen(Color.Black))
                {
                    objPen.DashStyle = DashStyle.Dot;
                    pG.DrawRectangle(objPen, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
                }
            }
        }

        /// <summary>
        /// Mouse down: places a new shape of the current drawing kind, arms an undo step for a
        /// resize, or selects/starts moving the shape under the pointer.
        /// </summary>
        public virtual void OnMouseDown(object sender, MouseEventArgs e, Form pForm)
        {
            OnMouseDown(sender, e, pForm, null);
        }

        /// <summary>
        /// Mouse down with the template object that a new shape is copied from (drawing tools
        /// that are set up in a dialog first).
        /// </summary>
        public virtual void OnMouseDown(object sender, MouseEventArgs e, Form pForm, Shape pTempObject)
        {
            // A new mouse action starts a new edit, so anything left to redo is dropped.
            _screenRedoActionStack.Clear();
            m_pt_Clicked = new Point(e.X, e.Y);
            Shape.MAX_WINDOW_SIZE_X = ((Convert.ToInt32(pForm.AutoScrollMinSize.Width / CommonConstants.ZoomFactor) > Convert.ToInt32(pForm.Size.Width / CommonConstants.ZoomFactor)) ? Convert.ToInt32(pForm.AutoScrollMinSize.Width / CommonConstants.ZoomFactor) : Convert.ToInt32(pForm.Size.Width / CommonConstants.ZoomFactor) - 10);
            Shape.MAX_WINDOW_SIZE_Y = ((Convert.ToInt32(pForm.AutoScrollMinSize.Height / CommonConstants.ZoomFactor) > Convert.ToInt32(pForm.Size.Height / CommonConstants.ZoomFactor)) ? Convert.ToInt32(pForm.AutoScrollMinSize.Height / CommonConstants.ZoomFactor) : Convert.ToInt32(pForm.Size.Height / CommonConstants.ZoomFactor) - 35);

            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING)
            {
                // Shapes hold coordinates relative to the screen's top-left corner.
                MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, e.X - _screenPrizm3._TopLeftX, e.Y - _screenPrizm3._TopLeftY, e.Delta);
                if (pTempObject != null)
                    AddShape(sender, me, pForm, pTempObject);
                else
                    AddShape(sender, me, pForm);
            }
            else if (CommonConstants.DRAWOPERATION == DrawingOperations.RESIZING)
            {
                // The first resize step records the shapes' corners for undo.
                _screenUndoResize = true;
                ScreenFlag = true;
            }
            else if (CommonConstants.DRAWOPERATION == DrawingOperations.NONE || CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING || CommonConstants.DRAWOPERATION == DrawingOperations.MOVING)
            {
                isMovingOrSelecting(sender, e, pForm);
            }
        }

        /// <summary>
        /// Places a shape of the current drawing kind that needs no template object (pie, arc,
        /// and the points of a polyline or polygon).
        /// </summary>
        public virtual void AddShape(object sender, MouseEventArgs e, Form f)
        {
            if (CommonConstants.DRAWOBJECT == DrawingObjects.PIE || CommonConstants.DRAWOBJECT == DrawingObjects.ARC ||
                CommonConstants.DRAWOBJECT == DrawingObjects.POLYLINE || CommonConstants.DRAWOBJECT == DrawingObjects.POLYGON)
                AddShape(sender, e, f, null);
        }

        /// <summary>
        /// Mouse move: stretches a shape being drawn, resizes or moves the selection (several
        /// shapes through a temporary group), drags shapes out of the form, or widens the
        /// selection band.
        /// </summary>
        public virtual void OnMouseMove(object sender, MouseEventArgs e, Form f)
        {
            DrawingOperations oldDrawOp = CommonConstants.DRAWOPERATION;
            Cursor.Current = Cursors.Default;
            if (e.Button == MouseButtons.Left && CommonConstants.DRAWOPERATION == DrawingOperations.NONE && _screenSelectedShapes.Count == 0)
            {
                x2 = e.X;
                y2 = e.Y;
            }
            makeBreakTempGroup(sender, e, f, oldDrawOp);
        }

        /// <summary>
        /// Mouse up: finishes a shape being drawn, or ends a move, resize or selection (the band
        /// selects the shapes inside it).
        /// </summary>
        public virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (CommonConstants.DRAWOPERATION == DrawingOperations.DRAWING && _screenSelectedShapes.Count > 0)
            {
                MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, e.X - _screenPrizm3._TopLeftX, e.Y - _screenPrizm3._TopLeftY, e.Delta);
                FinishShapeDrawing(sender, me);
                DirtyFlag = true;
                ScreenFlag = true;
            }
            else
            {
                // A click that did not move narrows a multi-selection to the shape clicked.
                if (CommonConstants.DRAWOPERATION == DrawingOperations.SELECTING && e.Button == MouseButtons.Left)
                    isReSelecting(sender, e);
                MouseUpForOperation(sender, e);
            }
            _screenUndoMoving = false;
            _screenUndoResize = false;
        }

        /// <summary>
        /// Arrow keys move the selection by one pixel (one grid cell with snap-to-grid); one undo
        /// step covers a run of repeated presses. Any other key breaks temporary groups.
        /// </summary>
        public virtual void Screen_KeyDown(KeyEventArgs e)
        {
            this._screenIsControlPressed = e.Control;
            if (_screenSelectedShapes.Count <= 0)
                return;
            int index;
            if (e.KeyData != Keys.Left && e.KeyData != Keys.Right && e.KeyData != Keys.Up && e.KeyData != Keys.Down)
            {
                BreakTempGroups();
                return;
            }

            index = 0;
            if (_screenSelectedShapes.Count > 1)
                CreateTempGroup();

            Shape objShape = (Shape)_screenShapes[(int)_screenSelectedShapes[index]];
            if (!_screenArrowKeyDown)
            {
                _screenArrowKeyDown = true;
                ArrayList arrUndo = new ArrayList();
                if (objShape._shapeID == DrawingObjects.GROUP && ((Group)objShape).IsTempGroup &&
                    !((Group)objShape).IsPolyLineGroup && !((Group)objShape).IsPolyGonGroup)
                {
                    for (int k = 0; k < ((Group)objShape).ShapesInGroup.Count; k++)
                    {
                        arrUndo.Add(((Shape)((Group)objShape).ShapesInGroup[k])._shapeZLevel);
                        arrUndo.Add(((Shape)((Group)objShape).ShapesInGroup[k]).ShapeTL);
                        arrUndo.Add(((Shape)((Group)objShape).ShapesInGroup[k]).ShapeBR);
                    }
                    _screenUndoActionStack.PushAction(ActionID.MultiChange, arrUndo);
                }
                else
                {
                    arrUndo.Add((int)_screenSelectedShapes[index]);
                    if (objShape._shapeID == DrawingObjects.POLYLINE)
                        arrUndo.Add(new PolyLine((PolyLine)objShape));
                    else if (objShape._shapeID == DrawingObjects.POLYGON)
                        arrUndo.Add(new Polygon((Polygon)objShape));
                    else
                    {
                        arrUndo.Add(objShape.ShapeTL);
                        arrUndo.Add(objShape.ShapeBR);
                    }
                    _screenUndoActionStack.PushAction(ActionID.Change, arrUndo);
                }
            }

            int iStepX = 1, iStepY = 1;
            if (CommonConstants.ProductDataInfo.BlSnapToGrid)
            {
                iStepX = CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Width;
                iStepY = CommonConstants.ProductDataInfo.SzAlphanumericGridSize.Height;
            }
            int iDx = 0, iDy = 0;
            if (e.KeyData == Keys.Left)
                iDx = -iStepX;
            else if (e.KeyData == Keys.Right)
                iDx = iStepX;
            else if (e.KeyData == Keys.Up)
                iDy = -iStepY;
            else if (e.KeyData == Keys.Down)
                iDy = iStepY;

            // The selection stays inside the screen.
            if (objShape.ShapeTL.X + iDx < 0 || objShape.ShapeTL.Y + iDy < 0)
                return;
            MoveShapeBy(objShape, iDx, iDy);
            DirtyFlag = true;
            ScreenFlag = true;
        }

        /// <summary>
        /// Ends an arrow-key move: breaks the temporary group built for it. Returns true when a
        /// move ended, so the caller redraws.
        /// </summary>
        public bool Screen_KeyUp(KeyEventArgs e)
        {
            this._screenIsControlPressed = e.Control;
            bool blMoved = _screenArrowKeyDown;
            _screenArrowKeyDown = false;
            if (blMoved)
                BreakTempGroups();
            return blMoved;
        }

        /// <summary>
        /// Drop on the screen: shapes dragged from a screen (the drag data holds the source screen
        /// number, product id, project type and band corner, then the shapes) are copied in with
        /// their top-left corner at the drop point; a tag dragged from the tag browser becomes a
        /// default data object for that tag. The new shapes are selected and one undo step is
        /// recorded.
        /// </summary>
        public virtual void Screen_DragDrop(DragEventArgs e)
        {
            int iDropX = e.X - _screenPrizm3._TopLeftX;
            int iDropY = e.Y - _screenPrizm3._TopLeftY;
            ArrayList arrNew = new ArrayList();

            if (e.Data.GetDataPresent(Type.GetType("System.Collections.ArrayList")))
            {
                ArrayList list = (ArrayList)e.Data.GetData(Type.GetType("System.Collections.ArrayList"));
                if ((ProjectType)list[2] != _screenProjectType)
                    return;
                ArrayList arrDropped = new ArrayList();
                for (int i = list.Count - 1; i >= 5; i--)
                {
                    // The temporary group that carried the drag gives its members back.
                    if (((Shape)list[i])._shapeID == DrawingObjects.GROUP && ((Group)list[i]).IsTempGroup &&
                        !((Group)list[i]).IsPolyGonGroup && !((Group)list[i]).IsPolyLineGroup)
                    {
                        for (int j = 0; j < ((Group)list[i]).ShapesInGroup.Count; j++)
                            arrDropped.Add(((Group)list[i]).ShapesInGroup[j]);
                    }
                    else
                        arrDropped.Add(list[i]);
                }
                if (arrDropped.Count == 0)
                    return;
                int iLeft = ((Shape)arrDropped[0]).ShapeTL.X, iTop = ((Shape)arrDropped[0]).ShapeTL.Y;
                for (int i = 1; i < arrDropped.Count; i++)
                {
                    iLeft = Math.Min(iLeft, ((Shape)arrDropped[i]).ShapeTL.X);
                    iTop = Math.Min(iTop, ((Shape)arrDropped[i]).ShapeTL.Y);
                }
                for (int i = 0; i < arrDropped.Count; i++)
                {
                    Shape objShape = createObject((Shape)arrDropped[i], false);
                    if (objShape == null)
                        continue;
                    MoveShapeBy(objShape, iDropX - iLeft, iDropY - iTop);
                    arrNew.Add(objShape);
                }
            }
            else if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem"))
            {
                // The tag browser item carries the tag id in its Tag (a guess: the browser is not
                // part of this library).
                ListViewItem objItem = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                if (objItem == null || objItem.Tag == null)
                    return;
                arrNew.Add(GetShapeFromTagId(Convert.ToInt32(objItem.Tag), iDropX, iDropY));
            }
            else
                return;

            if (arrNew.Count == 0)
                return;
            _screenSelectedShapes.Clear();
            for (int i = 0; i < arrNew.Count; i++)
            {
                _screenSelectedShapes.Add(_screenShapes.Count);
                _screenShapes.Add(arrNew[i]);
                ((Shape)arrNew[i])._shapeZLevel = _screenShapes.Count;
                if (((Shape)arrNew[i])._shapeID == DrawingObjects.DATAENTRYCOIL || ((Shape)arrNew[i])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                    _screenIsDataEntryObjectPresent = true;
            }
            _screenUndoActionStack.PushAction(ActionID.MultiAdd);
            if (IsScreenContainsHistoricalTrend())
                _isHistoricalTrendPresent = true;
            CommonConstants.DRAWOPERATION = DrawingOperations.SELECTING;
            DirtyFlag = true;
            ScreenFlag = true;
        }

        /// <summary>
        /// Ends the drawing of a polyline or polygon: the selected polyline becomes a polyline
        /// (polygon) group of its segments, as the writer and BreakGroup expect, and the drawing
        /// tool is reset. Other shapes are left as they are.
        /// </summary>
        public void Screen_DoubleClick()
        {
            if (_screenSelectedShapes.Count <= 0)
                return;
            int iIndex = Convert.ToInt32(_screenSelectedShapes[0]);
            if (iIndex < 0 || iIndex >= _screenShapes.Count)
                return;
            DrawingObjects shapeID = ((Shape)_screenShapes[iIndex])._shapeID;
            if (shapeID != DrawingObjects.POLYLINE && shapeID != DrawingObjects.POLYGON)
                return;

            if (CommonConstants.DRAWOBJECT == DrawingObjects.POLYLINE || CommonConstants.DRAWOBJECT == DrawingObjects.POLYGON)
            {
                CommonConstants.DRAWOBJECT = DrawingObjects.NOOBJECT;
                CommonConstants.DRAWOPERATION = DrawingOperations.NONE;
            }
            _screenNewPolyline = true;
            _screenNewPolygon = true;

            PolyLine objPolyLine = (PolyLine)_screenShapes[iIndex];
            _screenSelectedShapes.Clear();
            // A polyline without a segment draws nothing and is dropped.
            if (objPolyLine.ManyLines.Count == 0)
            {
                _screenShapes.RemoveAt(iIndex);
                return;
            }

            Group objGroup = new Group();
            objGroup = AssignAnimation(objGroup, iIndex);
            ArrayList arrIndex = new ArrayList();
            for (int i = 0; i < objPolyLine.ManyLines.Count; i++)
                arrIndex.Add(i);
            objGroup.AddShapeInGroup(objPolyLine.ManyLines, arrIndex);
            objGroup.IsTempGroup = true;
            if (shapeID == DrawingObjects.POLYGON)
            {
                objGroup.IsPolyGonGroup = true;
                objGroup.ShapeFillColor = objPolyLine.ShapeFillColor;
                objGroup.ShapeBrushType = objPolyLine.ShapeBrushType;
                objGroup.ShapeBrushValue = objPolyLine.ShapeBrushValue;
                objGroup.ShapePatternColor = objPolyLine.ShapePatternColor;
            }
            else
                objGroup.IsPolyLineGroup = true;
            objGroup.ShapeBgColor = objPolyLine.ShapeBgColor;
            objGroup.ShapeFgColor = objPolyLine.ShapeFgColor;
            objGroup.ShapeLineColor = objPolyLine.ShapeLineColor;
            objGroup.ev3ScreenObject = objPolyLine.ev3ScreenObject;
            objGroup._shapeZLevel = objPolyLine._shapeZLevel;

            // The group takes the polyline's place, so the drawing order is kept.
            _screenShapes.RemoveAt(iIndex);
            _screenShapes.Insert(iIndex, objGroup);
            DirtyFlag = true;
            ScreenFlag = true;
        }

        /// <summary>
        /// Copy of a shape of a screen, by its shape ID (null for an ID with no copy). For a paste
        /// (pblPaste) the copy is shifted by the pasting gap once per paste of the same clipboard
        /// content, so repeated pastes do not cover each other.
        /// </summary>
        public virtual Shape createObject(Shape pShape, bool pblPaste)
        {
            Shape objShape = null;
            switch (pShape._shapeID)
            {
                case DrawingObjects.RECTANGLE: objShape = new RectangleShape((RectangleShape)pShape); break;
                case DrawingObjects.ELLIPSE: objShape = new Ellipse((Ellipse)pShape); break;
                case DrawingObjects.ROUNDRECT: objShape = new RoundRect((RoundRect)pShape); break;
                case DrawingObjects.PIE: objShape = new Pie((Pie)pShape); break;
                case DrawingObjects.ARC: objShape = new Arc((Arc)pShape); break;
                case DrawingObjects.LINE: objShape = new Line((Line)pShape); break;
                case DrawingObjects.POLYLINE: objShape = new PolyLine((PolyLine)pShape); break;
                case DrawingObjects.POLYGON: objShape = new Polygon((Polygon)pShape); break;
                case DrawingObjects.GROUP: objShape = new Group((Group)pShape); break;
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
                case DrawingObjects.MOMENTARY:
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
                case DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK:
                case DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK:
                    objShape = new BitWizard((BitWizard)pShape); break;
                case DrawingObjects.WORDBUTTON:
                case DrawingObjects.WORDLAMP:
                    objShape = new WordWizard((WordWizard)pShape); break;
                case DrawingObjects.TEXTWIZARD: objShape = new TextWizard((TextWizard)pShape); break;
                case DrawingObjects.TEXTOBJECT: objShape = new TextObject((TextObject)pShape); break;
                case DrawingObjects.BITMAP: objShape = new Picture((Picture)pShape); break;
                case DrawingObjects.ADVANCEDPICTURE: objShape = new AdvancedPicture((AdvancedPicture)pShape); break;
                case DrawingObjects.CURSOR: objShape = new AdvancedCursor((AdvancedCursor)pShape); break;
                case DrawingObjects.DISPLAYDATACOIL: objShape = new CoilDisplayData((CoilDisplayData)pShape); break;
                case DrawingObjects.DISPLAYDATAREGISTER: objShape = new RegisterDisplayData((RegisterDisplayData)pShape); break;
                case DrawingObjects.DISPLAYDATAREGISTERTEXT: objShape = new RegisterTextDisplayData((RegisterTextDisplayData)pShape); break;
                case DrawingObjects.DATAENTRYCOIL: objShape = new CoilDataEntry((CoilDataEntry)pShape); break;
                case DrawingObjects.DATAENTRYREGISTER: objShape = new RegisterDataEntry((RegisterDataEntry)pShape); break;
                case DrawingObjects.ANALOGMETER: objShape = new AnalogMeter((AnalogMeter)pShape); break;
                case DrawingObjects.ADVANGMETER: objShape = new AdvancedAnalogMeter((AdvancedAnalogMeter)pShape); break;
                case DrawingObjects.SPEEDOMETER: objShape = new SpeedoMeter((SpeedoMeter)pShape); break;
                case DrawingObjects.SINGLEBARGRAPH: objShape = new SingleBargraph((SingleBargraph)pShape); break;
                case DrawingObjects.MULTIPLEBARGRAPH: objShape = new BarGraph((BarGraph)pShape); break;
                case DrawingObjects.ADVBARGRAPH: objShape = new AdvancedSingleBargraph((AdvancedSingleBargraph)pShape); break;
                case DrawingObjects.SCALE: objShape = new Scale((Scale)pShape); break;
                case DrawingObjects.TREND: objShape = new Trend((Trend)pShape); break;
                case DrawingObjects.XYTREND: objShape = new XYTrend((XYTrend)pShape); break;
                case DrawingObjects.HISTORICALTRENDS: objShape = new HistoricalTrend((HistoricalTrend)pShape); break;
                case DrawingObjects.ALARM: objShape = new NewAlarmWindow((NewAlarmWindow)pShape); break;
                case DrawingObjects.EMAILLOG: objShape = new EmailLog((EmailLog)pShape); break;
                case DrawingObjects.KEYPAD: objShape = new Keypad((Keypad)pShape); break;
                case DrawingObjects.ASCIIKEYPAD: objShape = new AsciiKeypad((AsciiKeypad)pShape); break;
                case DrawingObjects.CUSTOMKEYPAD: objShape = new CustomKeypad((CustomKeypad)pShape); break;
                case DrawingObjects.KEYPADWITHTAG: objShape = new KeypadWithTag((KeypadWithTag)pShape); break;
                case DrawingObjects.DATE: objShape = new Date((Date)pShape); break;
                case DrawingObjects.TIME: objShape = new Time((Time)pShape); break;
            }
            if (objShape != null && pblPaste && _screenPastingGap != 0)
            {
                int iOffset = _screenPastingGap * _screenPastingTime;
                MoveShapeBy(objShape, iOffset, iOffset);
            }
            return objShape;
        }

        /// <summary>
        /// Shifts a shape (a group with its members) by dx, dy.
        /// </summary>
        private void MoveShapeBy(Shape pShape, int piDx, int piDy)
        {
            if (piDx == 0 && piDy == 0)
                return;
            if (pShape._shapeID == DrawingObjects.POLYLINE || pShape._shapeID == DrawingObjects.POLYGON)
            {
                for (int i = 0; i < ((PolyLine)pShape).ManyLines.Count; i++)
                    MoveShapeBy((Shape)((PolyLine)pShape).ManyLines[i], piDx, piDy);
            }
            pShape.SetTopLeft(pShape.ShapeTL.X + piDx, pShape.ShapeTL.Y + piDy);
            pShape.SetBottomRight(pShape.ShapeBR.X + piDx, pShape.ShapeBR.Y + piDy);
            if (pShape._shapeID == DrawingObjects.GROUP)
                ((Group)pShape).AlignShapes();
        }

        /// <summary>
        /// Breaks every temporary group (not a polyline or polygon group) back into its shapes.
        /// </summary>
        private void BreakTempGroups()
        {
            for (int index = 0; index < _screenShapes.Count; index++)
            {
                if (((Shape)_screenShapes[index])._shapeID == DrawingObjects.GROUP &&
                    ((Group)_screenShapes[index]).IsTempGroup &&
                    !((Group)_screenShapes[index]).IsPolyGonGroup &&
                    !((Group)_screenShapes[index]).IsPolyLineGroup)
                {
                    _screenSelectedShapes.Clear();
                    _screenSelectedShapes.Add(index);
                    BreakGroup();
                    CommonConstants.isMoveOutSide = false;
                }
            }
        }

        /// <summary>
        /// Redoes the last undone action and records it for undo again.
        /// </summary>
        public void RedoAction()
        {
            if (_screenRedoActionStack.UndoActionCount == 0)
                return;
            Action act = _screenRedoActionStack.PopupAction();
            try
            {
                switch (act.UndoActionID)
                {
                    case ActionID.Add:
                    case ActionID.Paste:
                    case ActionID.MultiAdd:
                        // The shapes taken away by the undo come back, selected.
                        _screenSelectedShapes.Clear();
                        for (int i = 0; i < act.ActionData.Count; i++)
                        {
                            _screenSelectedShapes.Add(_screenShapes.Count);
                            _screenShapes.Add(act.ActionData[i]);
                        }
                        if (act.UndoActionID == ActionID.Paste)
                        {
                            ArrayList arrCount = new ArrayList();
                            arrCount.Add(act.ActionData.Count);
                            _screenUndoActionStack.PushAction(ActionID.Paste, arrCount);
                        }
                        else
                            _screenUndoActionStack.PushAction(act.UndoActionID);
                        break;
                    case ActionID.Cut:
                    case ActionID.Delete:
                        RedoPopupCutDeleteAction(act.UndoActionID);
                        break;
                    case ActionID.Select:
                    case ActionID.SelectMulti:
                        for (int i = 0; i < act.ActionData.Count; i++)
                            _screenSelectedShapes.Add(act.ActionData[i]);
                        _screenUndoActionStack.PushAction(act.UndoActionID, act.ActionData);
                        break;
                    case ActionID.UnSelect:
                        _screenSelectedShapes.Clear();
                        _screenUndoActionStack.PushAction(ActionID.UnSelect, act.ActionData);
                        break;
                    case ActionID.Change:
                    case ActionID.Layout:
                        // Same layout as the undo data: index, top-left, bottom-right (or a
                        // whole polyline) per shape. The present state goes on the undo stack.
                        ArrayList arrUndo = new ArrayList();
                        int iStep = act.UndoActionID == ActionID.Change ? act.ActionData.Count : 3;
                        for (int i = 0; i < act.ActionData.Count; i += iStep)
                        {
                            int iIndex = Convert.ToInt32(act.ActionData[i]);
                            Shape objShape = (Shape)_screenShapes[iIndex];
                            arrUndo.Add(iIndex);
                            if (objShape._shapeID == DrawingObjects.POLYLINE || objShape._shapeID == DrawingObjects.POLYGON)
                            {
                                arrUndo.Add(objShape._shapeID == DrawingObjects.POLYGON ? new Polygon((Polygon)objShape) : new PolyLine((PolyLine)objShape));
                                _screenShapes[iIndex] = act.ActionData[i + 1];
                            }
                            else
                            {
                                arrUndo.Add(objShape.ShapeTL);
                                arrUndo.Add(objShape.ShapeBR);
                                objShape.SetTopLeft(((Point)act.ActionData[i + 1]).X, ((Point)act.ActionData[i + 1]).Y);
                                objShape.SetBottomRight(((Point)act.ActionData[i + 2]).X, ((Point)act.ActionData[i + 2]).Y);
                                if (objShape._shapeID == DrawingObjects.GROUP)
                                {
                                    if (((Group)objShape).IsPolyGonGroup || ((Group)objShape).IsPolyLineGroup)
                                        CommonConstants.blSimulation = true;
                                    ((Group)objShape).AlignShapes();
                                }
                            }
                        }
                        _screenUndoActionStack.PushAction(act.UndoActionID, arrUndo);
                        break;
                    case ActionID.MultiChange:
                        // Triples of z-level, top-left, bottom-right; shapes are found by z-level.
                        ArrayList arrMulti = new ArrayList();
                        for (int i = 0; i < act.ActionData.Count; i += 3)
                        {
                            int iIndex = GetShapeIndex(Convert.ToInt32(act.ActionData[i]));
                            if (iIndex == -1)
                                continue;
                            arrMulti.Add(act.ActionData[i]);
                            arrMulti.Add(((Shape)_screenShapes[iIndex]).ShapeTL);
                            arrMulti.Add(((Shape)_screenShapes[iIndex]).ShapeBR);
                        }
                        _screenUndoActionStack.PushAction(ActionID.MultiChange, arrMulti);
                        RedoMultiChange(act.ActionData);
                        break;
                    case ActionID.MakeGroup:
                        // The shapes the undo broke out of the group are selected again.
                        MakeGroupFunction();
                        break;
                    case ActionID.BreakGroup:
                        ArrayList arrGroup = new ArrayList();
                        if (_screenSelectedShapes.Count > 0)
                            arrGroup.Add(_screenSelectedShapes[0]);
                        BreakGroup();
                        _screenUndoActionStack.PushAction(ActionID.BreakGroup, arrGroup);
                        break;
                    case ActionID.PropertyChange:
                        ArrayList arrProperty = new ArrayList();
                        for (int i = 0; i < _screenSelectedShapes.Count; i++)
                        {
                            Shape objShape = (Shape)_screenShapes[Convert.ToInt32(_screenSelectedShapes[i])];
                            Shape objCopy = createObject(objShape, false);
                            if (objCopy == null)
                                continue;
                            objCopy.ObjectID = objShape.ObjectID;
                            arrProperty.Add(objCopy);
                        }
                        UndoPropertyChange(act.ActionData);
                        _screenUndoActionStack.PushAction(ActionID.PropertyChange, arrProperty);
                        break;
                    case ActionID.SendToBack:
                        if (act.ActionData.Count > 0 && Convert.ToInt32(act.ActionData[0]) < _screenShapes.Count)
                            SendToBackFunction(Convert.ToInt32(act.ActionData[0]));
                        _screenUndoActionStack.PushAction(ActionID.SendToBack, act.ActionData);
                        break;
                    case ActionID.BringToFront:
                        if (act.ActionData.Count > 0 && Convert.ToInt32(act.ActionData[0]) < _screenShapes.Count)
                            MoveToFrontFunction(Convert.ToInt32(act.ActionData[0]));
                        _screenUndoActionStack.PushAction(ActionID.BringToFront, act.ActionData);
                        break;
                    case ActionID.LadderObjectLayout:
                        // A ladder layout change is stored as two entries: the objects, then the
                        // rungs.
                        ((LadderScreen)(object)this).RedoPopupObjectLayoutChangeAction(act.ActionData);
                        if (_screenRedoActionStack.GetLastActionID() == ActionID.RungLayout)
                            ((LadderScreen)(object)this).RedoPopupRungLayoutChangeAction(_screenRedoActionStack.PopupAction().ActionData);
                        break;
                    case ActionID.RungLayout:
                        ((LadderScreen)(object)this).RedoPopupRungLayoutChangeAction(act.ActionData);
                        break;
                }
                ScreenFlag = true;
            }
            catch
            {
                // The screen may no longer match either history, so both are dropped.
                _screenUndoActionStack.Clear();
                _screenRedoActionStack.Clear();
            }
            DirtyFlag = true;
            AssignScreenObjectNumber();
        }

        /// <summary>
        /// Redo of a cut or delete: the selected shapes (those the undo put back) are removed
        /// again and recorded for undo.
        /// </summary>
        public virtual void RedoPopupCutDeleteAction(ActionID pActionID)
        {
            ArrayList tempList = new ArrayList();
            IComparer myComparer = new myDescendingClass();
            _screenSelectedShapes.Sort(0, _screenSelectedShapes.Count, myComparer);
            for (int i = 0; i < _screenSelectedShapes.Count; i++)
            {
                int iIndex = (int)_screenSelectedShapes[i];
                if (iIndex >= 0 && iIndex < _screenShapes.Count && _screenShapes[iIndex] != null)
                {
                    tempList.Add(_screenShapes[iIndex]);
                    _screenShapes.RemoveAt(iIndex);
                }
            }
            _screenSelectedShapes.Clear();
            if (tempList.Count > 0)
                _screenUndoActionStack.PushAction(pActionID, tempList);
            _isHistoricalTrendPresent = IsScreenContainsHistoricalTrend();
            ArrangeZOrder();
        }

        #endregion

        #region PLC block lists

        /// <summary>
        /// PLC blocks the screen's objects read, per node (port, node address, block numbers);
        /// written after the screen header by WriteScreenBlockList.
        /// </summary>
        public List<CommonConstants.BlockList> ScreenBlockObjectList
        {
            get { return _screenBlockObjectList; }
            set { _screenBlockObjectList = value ?? new List<CommonConstants.BlockList>(); }
        }

        /// <summary>
        /// The screen's block list as read from the file (_ScreenBlocksSize bytes after the
        /// header); empty when the screen reads no PLC blocks.
        /// </summary>
        public byte[] BlockListBytes
        {
            get { return _screenBlockList; }
            set { _screenBlockList = value ?? new byte[0]; }
        }

        private List<Block> _screenTagBlockList = new List<Block>();
        private List<byte> _screenBlockListBytes = new List<byte>();

        /// <summary>
        /// Tag blocks of the screen as the tag database builds them (ScreenManager.AssignScreenBlockList).
        /// </summary>
        public List<Block> ScreenBlockList
        {
            get { return _screenTagBlockList; }
            set { _screenTagBlockList = value ?? new List<Block>(); }
        }

        /// <summary>
        /// Encoded form of ScreenBlockList (ScreenManager.AssignScreenBlockListBytes).
        /// </summary>
        public List<byte> ScreenBlockListBytes
        {
            get { return _screenBlockListBytes; }
            set { _screenBlockListBytes = value ?? new List<byte>(); }
        }

        #endregion
    }
}
