using System;
using System.Drawing;

namespace ClassList
{
    /// <summary>
    /// This is the information of the rung that is saved in undo and redo
    /// </summary>
    [Serializable()]
    public class RungInfo
    {
        #region Public fields

        /// <summary>
        /// Public fields are what the [Serializable] attribute stores and what Equals compares.
        /// </summary>
        public bool m_b_ShowCommentArea;
        public Rectangle m_rect_CommentArea;
        public Rectangle m_rect_CloseButton;
        public Rectangle m_rect_RungArea;
        public Rectangle m_rect_ButtonUp;
        public Rectangle m_rect_ButtonDown;
        public int m_int_NoRungCells;
        public string m_str_RungComment;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s_rect_CommentArea">The comment area rectangle</param>
        /// <param name="s_rect_CloseButton">The close button area rectangle</param>
        /// <param name="s_rect_RungArea">The rung area rectangle</param>
        /// <param name="s_b_ShowCommentArea">True if comment area should be visible</param>
        /// <param name="s_int_NoRungCells">The number of rung cells in the ladder</param>
        public RungInfo(Rectangle s_rect_CommentArea, Rectangle s_rect_CloseButton, 
            Rectangle s_rect_RungArea, bool s_b_ShowCommentArea, string strComment, 
            int s_int_NoRungCells, Rectangle s_rect_ButtonUp, Rectangle s_rect_ButtonDown)
        {
            m_rect_CommentArea = s_rect_CommentArea;
            m_rect_CloseButton = s_rect_CloseButton;
            m_rect_RungArea = s_rect_RungArea;
            m_rect_ButtonUp = s_rect_ButtonUp;
            m_rect_ButtonDown = s_rect_ButtonDown;
            m_b_ShowCommentArea = s_b_ShowCommentArea;
            m_int_NoRungCells = s_int_NoRungCells;
            m_str_RungComment = strComment;
        }

        /// <summary>
        /// A parameterless constructor leaves every rectangle empty, the flag false, the cell count
        /// zero and the comment null.
        /// </summary>
        public RungInfo()
        { }

        /// <summary>
        /// Constructor to copy an object
        /// </summary>
        /// <param name="objRungInfo">The informations re the rung that should be copied</param>
        public RungInfo(RungInfo objRungInfo)
        {
            // Rectangle is a struct, so each field is copied by value; the string is shared, which
            // is harmless because strings are immutable. The result is an independent snapshot. A
            // null argument throws NullReferenceException.
            m_rect_CommentArea = objRungInfo.m_rect_CommentArea;
            m_rect_CloseButton = objRungInfo.m_rect_CloseButton;
            m_rect_RungArea = objRungInfo.m_rect_RungArea;
            m_rect_ButtonUp = objRungInfo.m_rect_ButtonUp;
            m_rect_ButtonDown = objRungInfo.m_rect_ButtonDown;
            m_b_ShowCommentArea = objRungInfo.m_b_ShowCommentArea;
            m_int_NoRungCells = objRungInfo.m_int_NoRungCells;
            m_str_RungComment = objRungInfo.m_str_RungComment;
        }

        #endregion

        /// <summary>
        /// Create a copy of this object
        /// </summary>
        /// <returns>A object that is a copy of this object</returns>
        public RungInfo CreateCopyOfObject()
        {
            // Arguments must follow the constructor's order, where the bool and the comment come
            // before the cell count and the up and down buttons.
            RungInfo Copy = new RungInfo(m_rect_CommentArea, m_rect_CloseButton, m_rect_RungArea,
                m_b_ShowCommentArea, m_str_RungComment, m_int_NoRungCells, m_rect_ButtonUp, m_rect_ButtonDown);

            return Copy;
        }

        /// <summary>
        /// Every field takes part, so two snapshots differ whenever any stored layout or comment
        /// value differs. A null argument throws NullReferenceException. This overloads rather than
        /// overrides Object.Equals, so collections and the == operator still compare references.
        /// </summary>
        public bool Equals(RungInfo obj)
        {
            // Rectangle and string both compare by value here, so separately built snapshots with
            // equal layout and comment text are equal.
            if ((m_rect_CommentArea == obj.m_rect_CommentArea) &&
                (m_rect_CloseButton == obj.m_rect_CloseButton) &&
                (m_rect_RungArea == obj.m_rect_RungArea) &&
                (m_rect_ButtonUp == obj.m_rect_ButtonUp) &&
                (m_rect_ButtonDown == obj.m_rect_ButtonDown) &&
                (m_b_ShowCommentArea == obj.m_b_ShowCommentArea) &&
                (m_int_NoRungCells == obj.m_int_NoRungCells) &&
                (m_str_RungComment == obj.m_str_RungComment))
                return true;
            else
                return false;
        }
    }
}
