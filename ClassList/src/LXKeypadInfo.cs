/*
 * Plain data holders for one keypad and its keys, with no logic beyond a few defaults. Of these
 * members, KeypadManager reads and writes only KeypadID and DispRange; the key list and the
 * geometry values are carried along untouched.
 */
using System;
using System.Collections.Generic;

namespace ClassList
{
    public class LXKeypadInfo
    {
        #region "LXKeypadInfo data members"
        /// <summary>
        /// Defaults to NUM, so a new instance already carries a valid keypad ID before anything
        /// assigns one.
        /// </summary>
        private int type = (int)CoreConstEnum.LXKeypadType.NUM;
        private int keypadTLx;

        private int keypadTLy;

        private int totalKeys;

        private int keypadWidth;

        private int keypadHeight;

        private int keypadFontStyle;

        private String keypadfont;


        /// <summary>
        /// Defaults to true, so an instance never loaded from a saved file reports true.
        /// </summary>
        private bool dispRange = true;

        private String imgnm;


        //LxKeypadKeysInfo
        private List<LxKeypadKeysInfo> _keypadKeys;
        #endregion

        #region "LXKeypadInfo public methods"
        public int KeypadFontStyle
        {
            get { return keypadFontStyle; }
            set { keypadFontStyle = value; }
        }
        /// <summary>
        /// The setter accepts any list, including null, so the non-null list created in the
        /// constructor is only guaranteed until this is assigned.
        /// </summary>
        public List<LxKeypadKeysInfo> KeysInfo
        {
            get { return _keypadKeys; }
            set { _keypadKeys = value; }
        }
        public bool DispRange
        {
            get { return dispRange; }
            set { dispRange = value; }
        }
        public String Imgnm
        {
            get { return imgnm; }
            set { imgnm = value; }
        }

        public String KeypadFont
        {
            get { return keypadfont; }
            set { keypadfont = value; }
        }
        public int KeypadHeight
        {
            get { return keypadHeight; }
            set { keypadHeight = value; }
        }
        public int KeypadWidth
        {
            get { return keypadWidth; }
            set { keypadWidth = value; }
        }
        public int TotalKeys
        {
            get { return totalKeys; }
            set { totalKeys = value; }
        }
        public int KeypadTLY
        {
            get { return keypadTLy; }
            set { keypadTLy = value; }
        }
        public int KeypadTLX
        {
            get { return keypadTLx; }
            set { keypadTLx = value; }
        }
        /// <summary>
        /// Backed by the field named type; setting the ID is what decides which slot
        /// LoadDefaultKeypads replaces.
        /// </summary>
        public int KeypadID
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// LxKeypad Contructor
        /// </summary>
        public LXKeypadInfo()
        {
            // Created here so that KeysInfo is an empty list, not null, on every new instance.
            _keypadKeys = new List<LxKeypadKeysInfo>();
        }


        #endregion

    }

    /// <summary>
    /// Data for a single key. Its name is spelled Lx rather than LX, unlike its container, which
    /// matters when searching for or referring to the type.
    /// </summary>
    public class LxKeypadKeysInfo
    {
        #region "LxKeypadKeys Members"

        private int keyid;

        private int keyTLx;

        private int keyTLy;

        private int keywidth;

        private int keyheight;

        private int keyTaskCode;

        private int keyFontSz;

        /// <summary>
        /// Colours are held as unsigned 32-bit values and passed through exactly as stored.
        /// </summary>
        private UInt32 keyBackClr;

        private UInt32 keyForeClr;

        private String keyText;


        #endregion

        #region "LxKeypadKeysInfo Methods"
        public String KeyText
        {
            get { return keyText; }
            set { keyText = value; }
        }
        public UInt32 KeyForeColor
        {
            get { return keyForeClr; }
            set { keyForeClr = value; }
        }
        public UInt32 KeyBackColor
        {
            get { return keyBackClr; }
            set { keyBackClr = value; }
        }
        public int KeyTaskCode
        {
            get { return keyTaskCode; }
            set { keyTaskCode = value; }
        }
        public int KeyHeight
        {
            get { return keyheight; }
            set { keyheight = value; }
        }
        public int KeyWidth
        {
            get { return keywidth; }
            set { keywidth = value; }
        }
        public int KeyFontSz
        {
            get { return keyFontSz; }
            set { keyFontSz = value; }
        }
        public int KeyTLY
        {
            get { return keyTLy; }
            set { keyTLy = value; }
        }
        public int KeyTLX
        {
            get { return keyTLx; }
            set { keyTLx = value; }
        }
        public int KeyID
        {
            get { return keyid; }
            set { keyid = value; }
        }

        #endregion

        }
}
