using System;

namespace ClassList
{
    /// <summary>
    /// Numeric keypad that writes the entered value to a tag of its own, its direct address; the
    /// record carries that tag after the indirect one.
    /// </summary>
    [Serializable()]
    public class KeypadWithTag : Keypad
    {
        public KeypadWithTag()
            : this(0, 0, 10, 10)
        {
        }

        public KeypadWithTag(int pStartX, int pStartY, int pEndX, int pEndY)
            : base(pStartX, pStartY, pEndX, pEndY)
        {
            if (!CommonConstants.blIsFactoryScreen)
                ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
        }

        public KeypadWithTag(KeypadWithTag pK)
            : base(pK)
        {
            if (CommonConstants._isCopyPasteAnotherInstance)
                ShapeDirectAddressTagID = CommonConstants.GetTagID(ShapeDirectAddressTagID);
        }

        protected override DrawingObjects KeypadShapeID
        {
            get { return DrawingObjects.KEYPADWITHTAG; }
        }

        protected override bool HasDirectAddressTag
        {
            get { return true; }
        }
    }
}
