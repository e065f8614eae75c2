/*
 * Keeps the layout of a ladder diagram: a vertical stack of rungs, each a band of fixed-height
 * cells with an optional comment strip above it and close, up and down buttons at the strip's
 * right edge. The constructor sizes cells from the primary screen, and InitRungInfoList then
 * builds the RungInfo list that most other methods index by rung number. Editing methods change
 * cell counts, comment visibility or comment height and then call RefreshDrawingRect, which
 * re-stacks every rung from the top margin. Each change to the overall bounding rectangle is
 * copied into CommonConstants.LadderAreaRect. Hit-test methods map a point to a rung, a cell-high
 * line inside a rung, a comment strip, or a shape in the shared shape list held in _screenShapes.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ClassList
{
	/// <summary>
	/// Holds the rung geometry plus a reference to the drawing's shape list; methods that index
	/// m_listRungInfo need InitRungInfoList or the copy constructor to have filled it first.
	/// </summary>
	[Serializable]
	public class RungManager
	{
		#region Private Members

		/// <summary>
		/// Number of rungs that the loops below walk over, starting from index 0; it is set
		/// separately from the list length, so the two must be kept in step by callers.
		/// </summary>
		int m_int_TotalRungs;
		int m_int_TotalColumns;
		int m_int_CellWidth;
		int m_int_CellHeight;
		int m_int_WidthCloseButton;
		int m_int_HeightCloseButton;
		int m_int_LeftMargin;
		int m_int_TopMargin;
		/// <summary>
		/// Bounding rectangle of the whole ladder; its height is the sum of all visible comment
		/// heights and rung heights.
		/// </summary>
		Rectangle m_rect_DrawAreaRect;
		/// <summary>
		/// Stays null after the screen-based constructor until InitRungInfoList runs.
		/// </summary>
		ArrayList m_listRungInfo = null;
		/// <summary>
		/// Starts at -1; nothing in this class reads or writes it apart from the property and the
		/// copy constructor.
		/// </summary>
		int m_int_FocusRungNo = -1;

		#endregion

		#region Properties
		/// <summary>
		/// Rectangle is a value type, so the getter hands out a copy, and the setter does not
		/// update CommonConstants.LadderAreaRect.
		/// </summary>
		public Rectangle LadderBoundingRect
		{
			get
			{
				return m_rect_DrawAreaRect;
			}
			set
			{
				m_rect_DrawAreaRect = value;
			}
		}

		/// <summary>
		/// Returns the live list, so changes made through it change this manager's layout.
		/// </summary>
		public ArrayList ListRungInfo
		{
			get
			{
				return m_listRungInfo;
			}
			set
			{
				m_listRungInfo = value;
			}
		}
		public int TotalRungs
		{
			get
			{
				return m_int_TotalRungs;
			}
			set
			{
				m_int_TotalRungs = value;
			}
		}
		public int TotalColumns
		{
			get
			{
				return m_int_TotalColumns;
			}
			set
			{
				m_int_TotalColumns = value;
			}
		}
		public int CellWidth
		{
			get
			{
				return m_int_CellWidth;
			}
			set
			{
				m_int_CellWidth = value;
			}
		}
		public int CellHeight
		{
			get
			{
				return m_int_CellHeight;
			}
			set
			{
				m_int_CellHeight = value;
			}
		}
		public int LeftMargin
		{
			get
			{
				return m_int_LeftMargin;
			}
			set
			{
				m_int_LeftMargin = value;
			}
		}
		public int TopMargin
		{
			get
			{
				return m_int_TopMargin;
			}
			set
			{
				m_int_TopMargin = value;
			}
		}
		public int WidthCloseButton
		{
			get
			{
				return m_int_WidthCloseButton;
			}
			set
			{
				m_int_WidthCloseButton = value;
			}
		}
		public int HeightCloseButton
		{
			get
			{
				return m_int_HeightCloseButton;
			}
			set
			{
				m_int_HeightCloseButton = value;
			}
		}
		public int FocusRungNo
		{
			get
			{
				return m_int_FocusRungNo;
			}
			set
			{
				m_int_FocusRungNo = value;
			}
		}
		/// <summary>
		/// Shape list used by the IsPointInObject and IsPointValid overloads; it is replaced by
		/// reference in both constructors and in SetShapeList.
		/// </summary>
		ArrayList _screenShapes = new ArrayList();
		#endregion

		/// <summary>
		/// constructor
		/// </summary>
		public RungManager(ArrayList objList)
		{
			// Cell size comes only from the primary screen's full bounds, not from the size of any
			// window.
			int screen_width = 0;

			//total 50 rungs
			m_int_TotalRungs = 50;
			//total 14 columns in each rung
			m_int_TotalColumns = 14;

			// Determine the available height and width within the 
			// boundary of Primary screen
			screen_width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			int screen_height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

			//cell height and width
			if (screen_width <= 800)
			{
				m_int_CellWidth = 30;
				m_int_CellHeight = 40;
			}
			else
			{
				m_int_CellWidth = 40;
				m_int_CellHeight = 50;
			}
			// Screens wider than 1024 override the fixed sizes above; for example, at 1920x1080
			// the cells become 1920/25 = 76 wide and 1080/15 = 72 high.
			if (screen_width > 1024)
			{
				m_int_CellWidth = screen_width / 25;
				m_int_CellHeight = screen_height / 15;

			}

			//left top margin
			m_int_LeftMargin = m_int_CellWidth;
			// The margins match one cell, so the ladder starts one cell in from the left and top.
			m_int_TopMargin = m_int_CellHeight;

			//close button height and width
			//height of the close button
			m_int_HeightCloseButton = (m_int_CellHeight / 3);
			//width of the close button
			m_int_WidthCloseButton = m_int_HeightCloseButton;

			//ladder drawing area
			m_rect_DrawAreaRect = new Rectangle(m_int_LeftMargin, m_int_TopMargin, 0, 0);
			// Height stays 0 here and grows only as InitRungInfoList or RefreshDrawingRect adds
			// rungs.
			m_rect_DrawAreaRect.Width = m_int_TotalColumns * m_int_CellWidth;
			// The list is kept by reference, so later edits to it by the caller are seen by the
			// hit tests.
			_screenShapes = objList;
		}

		/// <summary>
		/// Copies every size setting, then builds new RungInfo objects through RungInfo's copy
		/// constructor so that the two managers hold separate rung lists;
		/// objRungManager.m_listRungInfo must not be null.
		/// </summary>
		public RungManager(RungManager objRungManager, ArrayList objList)
		{
			//total rungs
			this.m_int_TotalRungs = objRungManager.m_int_TotalRungs;
			//total columns in each rung
			this.m_int_TotalColumns = objRungManager.m_int_TotalColumns;
			//cell width       
			this.m_int_CellWidth = objRungManager.m_int_CellWidth;
			//cell height
			this.m_int_CellHeight = objRungManager.m_int_CellHeight;
			//close button height and width
			//width of the close button
			this.m_int_WidthCloseButton = objRungManager.m_int_WidthCloseButton;
			//left top margin
			this.m_int_LeftMargin = objRungManager.m_int_LeftMargin;
			this.m_int_TopMargin = objRungManager.m_int_TopMargin;
			//height of the close button
			this.m_int_HeightCloseButton = objRungManager.m_int_HeightCloseButton;
			//ladder drawing area
			this.m_int_FocusRungNo = objRungManager.m_int_FocusRungNo;
			this.m_rect_DrawAreaRect = new Rectangle();
			// Rectangle is a struct, so this assignment copies the source's bounds rather than
			// sharing them.
			this.m_rect_DrawAreaRect = objRungManager.m_rect_DrawAreaRect;
			this.m_listRungInfo = new ArrayList();
			//rung info
			RungInfo objLadInfo;
			for (int count = 0; count < objRungManager.m_listRungInfo.Count; count++)
			{
				objLadInfo = new RungInfo((RungInfo)objRungManager.m_listRungInfo[count]);
				this.m_listRungInfo.Add(objLadInfo);
			}
			// The shape list is shared, not copied, between the two managers.
			_screenShapes = objList;
		}


		/// <summary>
		/// create rung info block list
		/// Initialize all parameters for the rung objects
		/// </summary>
		public void InitRungInfoList()
		{
			// Replaces any existing rung list and stacks m_int_TotalRungs one-cell rungs under the
			// top margin, each with its comment hidden and the comment text set to the prompt
			// shown below.
			int x = 0;
			int y = 0;
			int height = 0;
			int rungCells = 1;
			// A new comment strip is one cell high; RefreshDrawingRect keeps whatever height it
			// has later.
			int commentAreaDeltaHeight = this.CellHeight;
			m_listRungInfo = new ArrayList();
			x = m_rect_DrawAreaRect.Left;
			// The height is not reset here, so on a manager whose bounds were already filled it
			// keeps growing from the old value.
			y = m_rect_DrawAreaRect.Top;
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				bool showCommentArea = false;
				string RungComment = "Click here to edit rung comment";

				//line comment area
				Rectangle rectCommentArea = new Rectangle(x, y, m_rect_DrawAreaRect.Width, commentAreaDeltaHeight);

				//close button
				Rectangle rectCloseButton = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, y, m_int_WidthCloseButton, m_int_HeightCloseButton);

				//move up button
				Rectangle rectButtonUp = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, rectCloseButton.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton);

				//move down button
				Rectangle rectButtonDown = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, rectButtonUp.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton);

				//adjust y for the line area
				if (showCommentArea == true)
				{
					// This branch never runs here because showCommentArea is always false; the
					// hidden comment rectangle therefore has the same top as the rung it belongs
					// to.
					y = y + commentAreaDeltaHeight;
					m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + commentAreaDeltaHeight;
				}

				//line area
				height = rungCells * m_int_CellHeight;
				Rectangle rectLadderArea = new Rectangle(x, y, m_rect_DrawAreaRect.Width, height);

				//adjust y for the next line
				y = y + height;
				// With 50 rungs and a cell height of 50, the bounds end up 2500 high.
				m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + height;

				//ladder info block
				RungInfo objLadInfo = new RungInfo(rectCommentArea, rectCloseButton, rectLadderArea,
				showCommentArea, RungComment, rungCells, rectButtonUp, rectButtonDown);
				m_listRungInfo.Add(objLadInfo);
			}
			// Publishes the finished bounds for other code that reads
			// CommonConstants.LadderAreaRect.
			CommonConstants.LadderAreaRect = this.m_rect_DrawAreaRect;
		}

		/// <summary>
		/// Appends NewRungs - oldRungs one-cell rungs below rung oldRungs - 1, which must exist, so
		/// oldRungs must be at least 1; if NewRungs is not greater than oldRungs nothing is added,
		/// but m_int_TotalRungs is still set to NewRungs.
		/// </summary>
		public void AddnewRungs(int oldRungs, int NewRungs)
		{
			int x = 0;
			int y = 0;
			int height = 0;
			int rungCells = 1;
			int commentAreaDeltaHeight = this.CellHeight;
			x = m_rect_DrawAreaRect.Left;
			// Starts right under the bottom of the last rung, so hidden comment areas add no gap.
			y = ((RungInfo)m_listRungInfo[oldRungs - 1]).m_rect_RungArea.Bottom;
			int newRungcount = NewRungs - oldRungs;
			for (int rungNo = 0; rungNo < newRungcount; rungNo++)
			{
				bool showCommentArea = false;
				string RungComment = "Click here to edit rung comment";

				//line comment area
				Rectangle rectCommentArea = new Rectangle(x, y, m_rect_DrawAreaRect.Width, commentAreaDeltaHeight);

				//close button
				Rectangle rectCloseButton = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, y, m_int_WidthCloseButton, m_int_HeightCloseButton);

				//move up button
				Rectangle rectButtonUp = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, rectCloseButton.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton - 4);

				//move down button
				Rectangle rectButtonDown = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, rectButtonUp.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton - 4);

				//adjust y for the line area
				if (showCommentArea == true)
				{
					y = y + commentAreaDeltaHeight;
					m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + commentAreaDeltaHeight;
				}

				//line area
				height = rungCells * m_int_CellHeight;
				Rectangle rectLadderArea = new Rectangle(x, y, m_rect_DrawAreaRect.Width, height);

				//adjust y for the next line
				y = y + height;
				m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + height;

				//ladder info block
				RungInfo objLadInfo = new RungInfo(rectCommentArea, rectCloseButton, rectLadderArea,
				showCommentArea, RungComment, rungCells, rectButtonUp, rectButtonDown);
				m_listRungInfo.Add(objLadInfo);
			}
			// The new count lets every loop bounded by m_int_TotalRungs reach the appended rungs.
			m_int_TotalRungs = NewRungs;
			CommonConstants.LadderAreaRect = this.m_rect_DrawAreaRect;
		}

		/// <summary>
		/// Inserts a one-cell rung at index, taking that rung's top, and returns its height in
		/// pixels, which is one cell height.
		/// </summary>
		public int InsertRungObjectInList(int index)
		{
			int height = 0;
			int rungCells = 1;
			int commentAreaDeltaHeight = this.CellHeight;
			int x = m_rect_DrawAreaRect.Left;
			// index must already be a valid position in the list; inserting at the end this way is
			// not possible.
			int y = ((RungInfo)m_listRungInfo[index]).m_rect_RungArea.Top;
			bool showCommentArea = false;
			string RungComment = "Click here to edit rung comment";

			//line comment area
			Rectangle rectCommentArea = new Rectangle(x, y, m_rect_DrawAreaRect.Width, commentAreaDeltaHeight);

			//close button
			Rectangle rectCloseButton = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, y, m_int_WidthCloseButton, m_int_HeightCloseButton);

			//move up button
			Rectangle rectButtonUp = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, rectCloseButton.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton);

			//move down button
			Rectangle rectButtonDown = new Rectangle(rectCommentArea.Right - m_int_WidthCloseButton, rectButtonUp.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton);

			//line area
			height = rungCells * m_int_CellHeight;
			Rectangle rectLadderArea = new Rectangle(x, y, m_rect_DrawAreaRect.Width, height);

			//ladder info block
			RungInfo objLadInfo = new RungInfo(rectCommentArea, rectCloseButton, rectLadderArea,
			showCommentArea, RungComment, rungCells, rectButtonUp, rectButtonDown);
			// Everything from index onward moves down one place in the list; positions are fixed
			// up by the re-layout that follows.
			m_listRungInfo.Insert(index, objLadInfo);
			// RefreshDrawingRect lays out only the first m_int_TotalRungs entries, and this method
			// does not change that count.
			RefreshDrawingRect();
			return height;
		}
		/// <summary>
		/// GetRungAreaRect
		/// </summary>
		public void GetRungAreaRect(Point pt, ref Rectangle rectRung)
		{
			// Scans rung areas in order and takes the first one containing pt; if none does,
			// rectRung keeps the value the caller passed in.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (((RungInfo)m_listRungInfo[rungNo]).m_rect_RungArea.Contains(pt))
				{
					rectRung = ((RungInfo)m_listRungInfo[rungNo]).m_rect_RungArea;
					break;
				}
			}
		}

		/// <summary>
		/// GetRungAreaRect
		/// </summary>
		public void GetRungAreaRect(int rungNO, ref Rectangle rectRung)
		{
			// Throws ArgumentOutOfRangeException when rungNO is outside the list.
			rectRung = ((RungInfo)m_listRungInfo[rungNO]).m_rect_RungArea;
		}

		/// <summary>
		/// get line area rectangle based on pt
		/// </summary>
		public void GetLineAreaRect(Point pt, ref Rectangle rectLine)
		{
			// Splits the rung that contains pt into cell-high slices and returns the slice holding
			// pt; rectLine stays unchanged if no slice holds it.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			int rung = 0;
			// GetRungNo gives -1 when pt is outside every rung, and indexing the list with -1
			// throws.
			rung = GetRungNo(pt);
			noOfRungCells = ((RungInfo)m_listRungInfo[rung]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[rung]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[rung]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[rung]).m_rect_RungArea;

			for (int line = 1; line <= noOfRungCells; line++)
			{
				// For example, with a rung top of 100, a cell height of 50 and 2 cells, the slices
				// span 100-150 and 150-200, so pt.Y = 160 falls in the second slice.
				rectTemp.Y = y + (line - 1) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;
				if (rectTemp.Contains(pt))
				{
					rectLine = rectTemp;
					break;
				}
			}
		}

		/// <summary>
		/// When user clicks on comment area, add one line comment 
		/// height to existing rung area and index of syrung(line) area
		/// </summary>
		public void MoveRungsDown(int ClickedRungNo, int HeightCommentArea)
		{


			((RungInfo)m_listRungInfo[ClickedRungNo]).m_rect_RungArea.Y = ((RungInfo)m_listRungInfo[ClickedRungNo]).m_rect_RungArea.Y + HeightCommentArea;

			// The clicked rung moves only its rung area, but later rungs move their rung, comment
			// and button rectangles together, keeping the gap between them.
			for (int count = ClickedRungNo + 1; count < m_int_TotalRungs; count++)
			{
				((RungInfo)m_listRungInfo[count]).m_rect_RungArea.Y = ((RungInfo)m_listRungInfo[count]).m_rect_RungArea.Y + HeightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Y = ((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Y + HeightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_CloseButton.Y = ((RungInfo)m_listRungInfo[count]).m_rect_CloseButton.Y + HeightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp.Y = ((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp.Y + HeightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown.Y = ((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown.Y + HeightCommentArea;

			}
			// The total height grows by the same amount that every later rung moved.
			m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + HeightCommentArea;
			CommonConstants.LadderAreaRect = this.m_rect_DrawAreaRect;
		}

		/// <summary>
		/// When user clicks on comment area, subtract one line comment 
		/// height to existing rung area and index of syrung(line) area
		/// </summary>
		public void MoveRungsUP(int ClickedRungNo, int heightCommentArea)
		{
			((RungInfo)m_listRungInfo[ClickedRungNo]).m_rect_RungArea.Y = ((RungInfo)m_listRungInfo[ClickedRungNo]).m_rect_RungArea.Y - heightCommentArea;
			// Mirror image of MoveRungsDown, and it should undo it when given the same rung and
			// height.
			for (int count = ClickedRungNo + 1; count < m_int_TotalRungs; count++)
			{
				((RungInfo)m_listRungInfo[count]).m_rect_RungArea.Y = ((RungInfo)m_listRungInfo[count]).m_rect_RungArea.Y - heightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Y = ((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Y - heightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_CloseButton.Y = ((RungInfo)m_listRungInfo[count]).m_rect_CloseButton.Y - heightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp.Y = ((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp.Y - heightCommentArea;
				((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown.Y = ((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown.Y - heightCommentArea;
			}
			m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height - heightCommentArea;
			CommonConstants.LadderAreaRect = this.m_rect_DrawAreaRect;
		}

		/// <summary>
		/// IsPtInCommentArea
		/// </summary>
		public bool IsPtInCommentArea(Point pt, ref int rungNo, ref Rectangle rect, ref string strComment)
		{
			// Only rungs with a visible comment strip are tested, and the first match in rung
			// order wins.
			for (int count = 0; count < m_int_TotalRungs; count++)
			{
				if (((RungInfo)m_listRungInfo[count]).m_b_ShowCommentArea == true)
				{
					if (((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Contains(pt))
					{
						//display is a part of comment text, so let it doesn't
						//detect the pt on display.
						if ((((RungInfo)m_listRungInfo[count]).m_rect_CloseButton).Contains(pt) == false)
							if ((((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp).Contains(pt) == false)
								if ((((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown).Contains(pt) == false)
								{
									// The out values are written only on a hit; on a miss they
									// keep what the caller passed in.
									rect = ((RungInfo)m_listRungInfo[count]).m_rect_CommentArea;
									strComment = ((RungInfo)m_listRungInfo[count]).m_str_RungComment;
									rungNo = count;
									return true;
								}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// IsPtInCommentArea
		/// </summary>
		public bool IsPtInCommentArea(Point pt)
		{
			// Uses the same rules as the overload above but reports only whether a hit happened.
			int rungNo = 0;
			int count = 0;
			Rectangle rect = new Rectangle();
			string strComment = "";
			for (count = 0; count < m_int_TotalRungs; count++)
			{
				if (((RungInfo)m_listRungInfo[count]).m_b_ShowCommentArea == true)
				{
					if (((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Contains(pt))
					{
						//display is a part of comment text, so let it doesn't
						//detect the pt on display.
						if ((((RungInfo)m_listRungInfo[count]).m_rect_CloseButton).Contains(pt) == false)
							if ((((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp).Contains(pt) == false)
								if ((((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown).Contains(pt) == false)
								{
									rect = ((RungInfo)m_listRungInfo[count]).m_rect_CommentArea;
									strComment = ((RungInfo)m_listRungInfo[count]).m_str_RungComment;
									rungNo = count;
									return true;
								}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// IsPtInCommentArea
		/// </summary>
		public bool IsPtInCommentArea(Point pt, ref int rungNo)
		{
			// Uses the same rules as the full overload but reports only the rung number.
			Rectangle rect = new Rectangle();
			string strComment = "";
			for (int count = 0; count < m_int_TotalRungs; count++)
			{
				if (((RungInfo)m_listRungInfo[count]).m_b_ShowCommentArea == true)
				{
					if (((RungInfo)m_listRungInfo[count]).m_rect_CommentArea.Contains(pt))
					{
						//display is a part of comment text, so let it doesn't
						//detect the pt on display.
						if ((((RungInfo)m_listRungInfo[count]).m_rect_CloseButton).Contains(pt) == false)
							if ((((RungInfo)m_listRungInfo[count]).m_rect_ButtonUp).Contains(pt) == false)
								if ((((RungInfo)m_listRungInfo[count]).m_rect_ButtonDown).Contains(pt) == false)
								{
									rect = ((RungInfo)m_listRungInfo[count]).m_rect_CommentArea;
									strComment = ((RungInfo)m_listRungInfo[count]).m_str_RungComment;
									rungNo = count;
									return true;
								}
					}
				}
			}
			return false;
		}


		/// <summary>
		/// update rung comment text
		/// </summary>
		public void UpdateRungCommentText(int RungNo, string strCommentText)
		{
			// A rung number outside 0 to m_int_TotalRungs - 1 leaves every comment unchanged
			// without an error.
			for (int count = 0; count < m_int_TotalRungs; count++)
			{
				if (count == RungNo)
				{
					((RungInfo)m_listRungInfo[count]).m_str_RungComment = strCommentText;
				}
			}
		}


		/// <summary>
		/// check pt is in any rung area
		/// </summary>
		public bool IsPtInRungArea(Point pt)
		{
			// Only rung areas count; a point in a comment strip gives false.
			for (int count = 0; count < m_int_TotalRungs; count++)
			{
				if (((RungInfo)m_listRungInfo[count]).m_rect_RungArea.Contains(pt))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// check pt is in any rung area
		/// </summary>
		public bool IsPtInRungArea(int RungNo, Point pt)
		{
			// Tests only rung RungNo; an out-of-range number gives false instead of throwing.
			for (int count = 0; count < m_int_TotalRungs; count++)
			{
				if (count == RungNo)
				{
					if (((RungInfo)m_listRungInfo[count]).m_rect_RungArea.Contains(pt))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// get the line where pt lies to be placed instruction
		/// </summary>
		public int GetRungNo(Point pt)
		{
			// Returns the first rung whose rung area contains pt, or -1; comment strips are not
			// hit here.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (((RungInfo)m_listRungInfo[rungNo]).m_rect_RungArea.Contains(pt))
				{
					return rungNo;
				}
			}
			return -1;
		}

		/// <summary>
		/// get the line where pt lies to be placed instruction
		/// </summary>
		public int GetRungNumber(Point pt)
		{
			//rung area
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				// Rung areas are tried before comment areas, so a hidden comment rectangle that
				// overlaps its rung does not take precedence.
				if (((RungInfo)m_listRungInfo[rungNo]).m_rect_RungArea.Contains(pt))
				{
					return rungNo;
				}
			}

			//comment area
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				// Comment rectangles are checked whether or not the comment is shown.
				if (((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Contains(pt))
				{
					return rungNo;
				}
			}
			return -1;
		}

		/// <summary>
		/// get the no rung cells in the rung
		/// </summary>
		public int GetRungLineCount(int rungNumber)
		{
			// Returns the number of cells in rung rungNumber, or -1 when that number is out of
			// range.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (rungNo == rungNumber)
				{
					return ((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells;
				}
			}
			return -1;
		}

		/// <summary>
		/// check pt is on last line of the rung
		/// </summary>
		public bool IsLastLineOfRung(int RungNumber, Point pt)
		{
			// True only when pt lies in the bottom cell-high slice of the rung; a point in an
			// upper slice or outside the rung gives false.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			noOfRungCells = ((RungInfo)m_listRungInfo[RungNumber]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea;

			for (int line = 1; line <= noOfRungCells; line++)
			{
				rectTemp.Y = y + (line - 1) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;

				if (rectTemp.Contains(pt))
				{
					if (line == noOfRungCells)
						return true;
					else
						return false;
				}
			}
			return false;
		}

		/// <summary>
		/// IsRungLineEmpty
		/// </summary>
		public bool IsRungLineEmpty(int RungNumber, Point pt, ArrayList graphicsList)
		{
			// Returns false when any shape overlaps the cell-high slice of the rung that holds pt,
			// and true otherwise, including when pt is in no slice.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			bool isRunLineEmpty = false;
			bool isPtInObject = false;
			Point pt2 = new Point();

			noOfRungCells = ((RungInfo)m_listRungInfo[RungNumber]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea;

			for (int line = 1; line <= noOfRungCells; line++)
			{
				rectTemp.Y = y + (line - 1) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;

				if (rectTemp.Contains(pt))
				{
					for (int cnt = 0; cnt < graphicsList.Count; cnt++)
					{
						int tempPtX = 0;
						int tempPtY = 0;
						int rectRight = 0;
						int rectBottom = 0;
						int rectLeft = 0;
						int rectTop = 0;
						rectLeft = ((Shape)graphicsList[cnt]).Rectangle().X;
						// Trimming one pixel off the top and bottom keeps a shape that only
						// touches the slice's border from counting as inside it.
						rectTop = ((Shape)graphicsList[cnt]).Rectangle().Y + 1;
						rectRight = ((Shape)graphicsList[cnt]).Rectangle().Right;
						rectBottom = ((Shape)graphicsList[cnt]).Rectangle().Bottom -1;

						// Tests every pixel of the shape's rectangle, right edge included, so the
						// cost grows with shape area and with the number of shapes.
						for (tempPtY = rectTop; tempPtY <= rectBottom; tempPtY++)
						{
							for (tempPtX = rectLeft; tempPtX <= rectRight; tempPtX++)
							{
								pt2.X = tempPtX;
								pt2.Y = tempPtY;
								if (rectTemp.Contains(pt2))
								{
									return false;
								}
							}
						}
					}

				}
			}
			return true;
		}

		/// <summary>
		/// Finds shapes that contain (x, y), skipping groups; a VLine shape counts only when a
		/// VLine is selected, and any other shape counts only when something else is selected.
		/// </summary>
		public bool IsPointInObject(InstructionType selectedInstType, int x, int y)
		{
			int Count = _screenShapes.Count;
			Shape obj = null;
			bool ptInside = false;

			Rectangle thisRectangle = new Rectangle();
			for (int ctr = 0; ctr < Count; ctr++)
			{
				obj = (Shape)_screenShapes[ctr];
				if (obj._shapeID == DrawingObjects.GROUP)
					continue;
				thisRectangle = obj.Rectangle();
				if (true == thisRectangle.Contains(x, y))
				{
					// Every shape other than a group is cast to LadderInstruction, so the list
					// must hold only groups and LadderInstruction objects.
					InstructionType tmpIType = ((LadderInstruction)obj).InstType;
					if (tmpIType == InstructionType.VLine)
					{
						if (selectedInstType == InstructionType.VLine)
							return true;
						else
							continue;
					}
					else
					{
						if (selectedInstType == InstructionType.VLine)
							continue;
						else
							return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// True as soon as any shape other than a group contains (x, y), whatever its instruction
		/// type.
		/// </summary>
		public bool IsPointValid(int x, int y)
		{
			int Count = _screenShapes.Count;
			Shape obj = null;
			bool ptInside = false;

			Rectangle thisRectangle = new Rectangle();
			for (int ctr = 0; ctr < Count; ctr++)
			{
				obj = (Shape)_screenShapes[ctr];
				if (obj._shapeID == DrawingObjects.GROUP)
					continue;
				thisRectangle = obj.Rectangle();
				if (true == thisRectangle.Contains(x, y))
				{
					InstructionType tmpIType = ((LadderInstruction)obj).InstType;
					return true;
				}
			}
			return false;
		}


		/// <summary>
		/// Swaps in a new shape list by reference; later hit tests read the caller's list directly.
		/// </summary>
		public void SetShapeList(ArrayList objList)
		{
			_screenShapes = objList;
		}
		/// <summary>
		/// IsPointInObject
		/// </summary>
		public bool IsPointInObject(InstructionType selectedInstType, Point Pt, Rectangle rect)
		{
			int Count = _screenShapes.Count;
			Shape obj = null;
			bool ptInside = false;

			//get rung no
			Rectangle rectRung = new Rectangle();
			// If Pt is in no rung, rectRung stays empty, Contains is false for every shape, and
			// the method returns false.
			GetRungAreaRect(Pt, ref rectRung);
			Rectangle thisRectangle = new Rectangle();
			for (int ctr = 0; ctr < Count; ctr++)
			{
				obj = (Shape)_screenShapes[ctr];
				if (obj._shapeID == DrawingObjects.GROUP)
					continue;
				thisRectangle = obj.Rectangle();
				if (rectRung.Contains(thisRectangle.Left, thisRectangle.Top) || rectRung.Contains(thisRectangle.Right, thisRectangle.Bottom))
				{
					if (thisRectangle.IntersectsWith(rect))
					{
						InstructionType tmpIType = ((LadderInstruction)obj).InstType;
						if (tmpIType == InstructionType.VLine)
						{
							if (selectedInstType == InstructionType.VLine)
								return true;
							else
								continue;
						}
						else
						{
							if (selectedInstType == InstructionType.VLine)
								continue;
							else
								return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Checks whether the box from ptTL to ptBR would overlap any other shape, leaving out obj
		/// itself so that a shape being moved is not tested against itself.
		/// </summary>
		public bool IsPointInObject(Shape obj, InstructionType selectedInstType, Point ptTL, Point ptBR)
		{
			int Count = _screenShapes.Count;
			Shape shapeObj = null;
			bool ptInside = false;

			Rectangle thisRectangle = new Rectangle();
			// The width and height are ptBR minus ptTL, so ptBR is expected to be below and to the
			// right of ptTL.
			Rectangle rectToDraw = new Rectangle(ptTL.X, ptTL.Y, ptBR.X - ptTL.X, ptBR.Y - ptTL.Y);
			for (int ctr = 0; ctr < Count; ctr++)
			{
				shapeObj = (Shape)_screenShapes[ctr];
				if (shapeObj._shapeID == DrawingObjects.GROUP)
					continue;
				if (obj == shapeObj)
					continue;
				// Reset for each shape so that a hit on an earlier shape does not carry over.
				ptInside = false;
				thisRectangle = shapeObj.Rectangle();
				//overlapping
				if (rectToDraw.IntersectsWith(thisRectangle))
					ptInside = true;
				//inside
				else if (thisRectangle.IntersectsWith(rectToDraw))
					ptInside = true;

				if (ptInside)
				{
					// The VLine rule is the same as in the other IsPointInObject overloads.
					InstructionType tmpIType = ((LadderInstruction)(Shape)_screenShapes[ctr]).InstType;
					if (tmpIType == InstructionType.VLine)
					{
						if (selectedInstType == InstructionType.VLine)
							return true;
						else
							continue;
					}
					else
					{
						if (selectedInstType == InstructionType.VLine)
							continue;
						else
							return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// GetClickedLineBottomY
		/// </summary>
		public int GetClickedLineBottomY(int RungNumber, Point pt)
		{
			// Returns the bottom of the slice holding pt, which is the y just past the slice, or
			// -1 when pt is in no slice.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			noOfRungCells = ((RungInfo)m_listRungInfo[RungNumber]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea;

			for (int line = 1; line <= noOfRungCells; line++)
			{
				rectTemp.Y = y + (line - 1) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;

				if (rectTemp.Contains(pt))
				{
					// Rectangle.Bottom is Y + Height, so for a slice from 150 to 200 this gives
					// 200.
					return rectTemp.Bottom;
				}
			}
			return -1;
		}

		/// <summary>
		/// GetClickedLineTopY
		/// </summary>
		public int GetClickedLineTopY(int RungNumber, Point pt)
		{
			// Returns the top of the slice holding pt, or -1 when pt is in no slice.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			noOfRungCells = ((RungInfo)m_listRungInfo[RungNumber]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea;

			for (int line = 1; line <= noOfRungCells; line++)
			{
				rectTemp.Y = y + (line - 1) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;

				if (rectTemp.Contains(pt))
				{
					return rectTemp.Top;
				}
			}
			return -1;
		}

		/// <summary>
		/// get the no of line
		/// </summary>
		public int GetLineNumber(int RungNumber, Point pt)
		{
			// Numbers slices from 1; with a rung top of 100 and a cell height of 50, pt.Y = 160
			// gives 2, and a point outside gives -1.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			noOfRungCells = ((RungInfo)m_listRungInfo[RungNumber]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea;

			for (int line = 1; line <= noOfRungCells; line++)
			{
				rectTemp.Y = y + (line - 1) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;

				if (rectTemp.Contains(pt))
				{
					return line;
				}
			}
			return -1;
		}

		/// <summary>
		/// get the no of line
		/// </summary>
		public int GetLineNumber_ForNextInst(int RungNumber, Point pt)
		{
			// Same search as GetLineNumber, but slices are numbered from 0, so pt.Y = 160 in the
			// example above gives 1.
			int noOfRungCells = 0;
			Rectangle rectTemp;
			int x = 0;
			int y = 0;
			noOfRungCells = ((RungInfo)m_listRungInfo[RungNumber]).m_int_NoRungCells;
			x = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Left;
			y = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea.Top;
			rectTemp = ((RungInfo)m_listRungInfo[RungNumber]).m_rect_RungArea;

			for (int line = 0; line < noOfRungCells; line++)
			{
				rectTemp.Y = y + (line) * m_int_CellHeight;
				rectTemp.Height = m_int_CellHeight;

				if (rectTemp.Contains(pt))
				{
					return line;
				}
			}
			return -1;
		}

		/// <summary>
		/// AddLineInRung
		/// </summary>
		public void AddLineInRung(int RungNumber)
		{
			// Adds one cell to rung RungNumber and re-stacks every rung so that those below move
			// down; an out-of-range number does nothing.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (rungNo == RungNumber)
				{
					((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells = ((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells + 1;
					RefreshDrawingRect();
					return;
				}
			}
		}

		/// <summary>
		/// DeleteLineInRung
		/// </summary>
		public int DeleteLineInRung(int RungNumber)
		{
			// Returns 1 after removing a cell, or 0 when the rung has only one cell or the number
			// is out of range, so every rung keeps at least one cell.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (rungNo == RungNumber)
				{
					if (((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells > 1)
					{
						((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells = ((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells - 1;
						RefreshDrawingRect();
						return 1;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// ShowHideCommentArea
		/// </summary>
		public void ShowHideCommentArea(int RungNumber, bool commentStatus)
		{
			// Showing the comment pushes this rung's area and all later rungs down by the comment
			// height on the next layout, and hiding it pulls them back up.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (rungNo == RungNumber)
				{
					((RungInfo)m_listRungInfo[rungNo]).m_b_ShowCommentArea = commentStatus;
					RefreshDrawingRect();
					return;
				}
			}
		}


		/// <summary>
		/// ChangeHeightOfCommentArea
		/// </summary>
		public void ChangeHeightOfCommentArea(int RungNumber, int OpType)
		{
			// OpType 0 adds one cell height to the comment strip, and any other value takes one
			// away; the new height takes effect in the re-layout.
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				if (rungNo == RungNumber)
				{
					if (OpType == 0)
						((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Height = ((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Height + CellHeight;
					else
						((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Height = ((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Height - CellHeight;
					RefreshDrawingRect();
					return;
				}
			}
		}


		/// <summary>
		/// RefreshDrawingRect
		/// </summary>
		public void RefreshDrawingRect()
		{
			// Rebuilds the bounds from the margins with height 0, then stacks each rung in order,
			// recomputing all positions from cell counts and comment heights.
			m_rect_DrawAreaRect = new Rectangle(m_int_LeftMargin, m_int_TopMargin, 0, 0);
			m_rect_DrawAreaRect.Width = m_int_TotalColumns * m_int_CellWidth;
			int left = m_rect_DrawAreaRect.Left;
			int top = m_rect_DrawAreaRect.Top;
			for (int rungNo = 0; rungNo < m_int_TotalRungs; rungNo++)
			{
				bool showCommentArea = true;
				// Hidden comment rectangles and buttons are left where they are, and only the rung
				// area is moved.
				showCommentArea = ((RungInfo)m_listRungInfo[rungNo]).m_b_ShowCommentArea;
				int commentHeight;
				if (showCommentArea == true)
				{
					// The current comment height is kept, so heights changed by
					// ChangeHeightOfCommentArea survive the re-layout.
					commentHeight = ((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Height;
					//line comment area
					((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea = new Rectangle(left, top, m_rect_DrawAreaRect.Width, commentHeight);

					//close button
					((RungInfo)m_listRungInfo[rungNo]).m_rect_CloseButton = new Rectangle(((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Right - m_int_WidthCloseButton, top, m_int_WidthCloseButton, m_int_HeightCloseButton);

					//move up button
					((RungInfo)m_listRungInfo[rungNo]).m_rect_ButtonUp = new Rectangle(((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Right - m_int_WidthCloseButton, ((RungInfo)m_listRungInfo[rungNo]).m_rect_CloseButton.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton);

					//move down button
					((RungInfo)m_listRungInfo[rungNo]).m_rect_ButtonDown = new Rectangle(((RungInfo)m_listRungInfo[rungNo]).m_rect_CommentArea.Right - m_int_WidthCloseButton, ((RungInfo)m_listRungInfo[rungNo]).m_rect_ButtonUp.Bottom, m_int_WidthCloseButton, m_int_HeightCloseButton);

					//adjust top for the line area
					top = top + commentHeight;
					m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + commentHeight;
				}

				// For example, with a top margin of 50 and a cell height of 50, a first rung with
				// a 50-high visible comment and 1 cell puts the comment at 50-100 and the rung at
				// 100-150, and a second hidden-comment rung goes at 150-200, for a total height of
				// 150.
				int height = ((RungInfo)m_listRungInfo[rungNo]).m_int_NoRungCells * m_int_CellHeight;
				((RungInfo)m_listRungInfo[rungNo]).m_rect_RungArea = new Rectangle(left, top, m_rect_DrawAreaRect.Width, height);

				//adjust top for the next line
				top = top + height;
				m_rect_DrawAreaRect.Height = m_rect_DrawAreaRect.Height + height;
			}
			// Publishes the new bounds so that readers of CommonConstants.LadderAreaRect see the
			// new layout.
			CommonConstants.LadderAreaRect = this.m_rect_DrawAreaRect;
		}
	}
}
