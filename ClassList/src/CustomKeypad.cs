using System;

namespace ClassList
{
    /// <summary>
    /// Keypad whose grid of rows and columns the user sets; it has one key per cell. Its keys take
    /// the defaults of keypad style 12, the custom key set of KeypadKeys.
    /// </summary>
    [Serializable()]
    public class CustomKeypad : Keypad
    {
        /// <summary>
        /// Key style of the custom key set in KeypadKeys.SetDefaultPropertiesOfKeys.
        /// </summary>
        private const byte CustomKeypadStyle = 12;

        public CustomKeypad()
            : base()
        {
        }

        public CustomKeypad(int pStartX, int pStartY, int pEndX, int pEndY)
            : base(pStartX, pStartY, pEndX, pEndY)
        {
        }

        public CustomKeypad(CustomKeypad pK)
            : base(pK)
        {
        }

        protected override DrawingObjects KeypadShapeID
        {
            get { return DrawingObjects.CUSTOMKEYPAD; }
        }

        protected override byte DefaultKeypadStyle
        {
            get { return CustomKeypadStyle; }
        }

        protected override int KeyDefaultsStyle
        {
            get { return CustomKeypadStyle; }
        }

        protected override string DefaultLabelText
        {
            get { return "Custom Keypad"; }
        }

        /// <summary>
        /// One key per cell of the grid.
        /// </summary>
        protected override int KeysForLayout
        {
            get { return NoOfRow * NoOfCol; }
        }

        /// <summary>
        /// The grid is the user's; only the key count follows it.
        /// </summary>
        protected override void SetLayoutForStyle()
        {
            TotalKeysForAKeypadStyle = Convert.ToByte(NoOfRow * NoOfCol);
        }
    }
}
