namespace ClassList
{
    //used only at for getting colorpatch for ladder
    public struct FloatColorPatch
    {
        /// <summary>
        /// This struct holds a single float and is copied on assignment.
        /// </summary>
        public float fData1;
    }
}
