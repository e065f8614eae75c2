using System;

namespace ClassList
{
    /// <summary>
    /// Advanced single bar graph screen object (object type 108, shape ID ADVBARGRAPH). It
    /// stores, draws and converts exactly like SingleBargraph; only its IDs differ.
    /// </summary>
    [Serializable]
    public class AdvancedSingleBargraph : SingleBargraph
    {
        public AdvancedSingleBargraph()
        {
            SetAdvancedIDs();
        }

        public AdvancedSingleBargraph(AdvancedSingleBargraph pB) : base(pB)
        {
            SetAdvancedIDs();
        }

        public AdvancedSingleBargraph(int startX, int startY, int endX, int endY) : base(startX, startY, endX, endY)
        {
            SetAdvancedIDs();
        }

        /// <summary>
        /// The screen readers build this class for object type 108 and cast shapes with shape ID
        /// ADVBARGRAPH to it.
        /// </summary>
        private void SetAdvancedIDs()
        {
            _shapeID = DrawingObjects.ADVBARGRAPH;
            _shapeEV3Shape._ObjectType = Convert.ToByte(108);
        }
    }
}
