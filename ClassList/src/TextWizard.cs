/*
 * Models a rectangular screen text object. It holds text for up to nine language slots as arrays
 * of character codes, plus a font description and either palette indices or true ARGB colours,
 * depending on the product. Constructors and SetDefaultProperties fill this state. Draw normalizes
 * the rectangle, picks a renderer, then copies the font it used back into the serialized font
 * fields. Write and Read share one binary layout whose size SetTotalSize computes, and WriteXML
 * and ReadXML keep the same data as DataSet rows keyed by object id.
 * SetDownloadableAlarmParameters reuses one instance to render alarm strings, digits and symbols
 * at six sizes into a stream.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ClassList
{
    /// <summary>
    /// This class is used to store the environment for Text Wizard
    /// </summary>
    [Serializable()]
    public class TextWizard : Rectangular
    {
        #region Member Variables
        /// <summary>
        /// Byte copy of the drawing object type, set by SetDefaultProperties and copied by the copy
        /// constructor; it is kept apart from the base _shapeID field, which Draw checks.
        /// </summary>
        private byte _twShapeID;
        /// <summary>
        /// Number of language entries in the binary record. SetTotalSize resets it to the count of
        /// LanguageIdList, and WriteCommonInfo, WriteTextInfo and WriteXML all loop over it.
        /// </summary>
        private short _twNoOfLang;
        /// <summary>
        /// Picture address words, one per language, filled by the header readers; WriteCommonInfo
        /// replaces the array with four zeros before writing placeholders.
        /// </summary>
        private int[] _twPictAddr;
        /// <summary>
        /// Language slot currently shown. Draw and the alarm renderers index TextChar with it, so
        /// it must stay below the number of slots, which is nine after SetDefaultProperties or a
        /// Read.
        /// </summary>
        private byte _twIndexSimLang;
        /// <summary>
        /// Border flag and three palette colour indices, packed as four bytes; the read and write
        /// routines patch bytes 1 to 3 of its serialized form directly.
        /// </summary>
        private ComProp _twComProp;
        private CommonConstants.FontInfo _twFont;
        /// <summary>
        /// UTF-16 code units of the font face name; Write emits one two-byte word per unit up to
        /// FontInformation._fLenOfFaceName, so both lengths have to agree.
        /// </summary>
        private short[] _twCharOfFaceName;
        /// <summary>
        /// Per-language text length held as one byte, which is also the byte written to the file,
        /// so a slot cannot record more than 255 characters.
        /// </summary>
        private byte[] _twLenOfText;
        /// <summary>
        /// One extra byte per language, read and written beside each length byte; drawing does not
        /// use it.
        /// </summary>
        private byte[] _twTextAdjByte;
        /// <summary>
        /// Text per language slot as integer character codes; IntArrayToString turns a slot back
        /// into a string for drawing and for the XML text rows.
        /// </summary>
        private int[][] _twTextChar;
        /// <summary>
        /// GDI+ font used for drawing; after each render Draw converts it back into _twLogFont,
        /// _twFont and the face-name array.
        /// </summary>
        private Font _twMappedFont;
        private byte _twTextAlignment;
        private CommonConstants.LOGFONT _twLogFont;
        private CommonConstants.TEXTMETRIC _twTextMetric;
        /// <summary>
        /// One-shot flag. When true, SetDefaultProperties and the next Draw build _twMappedFont
        /// from the LOGFONT data, and Draw then clears it. Only the four-argument constructor sets
        /// it to true.
        /// </summary>
        private bool _twConvertToLogFont;

        //true color support
        private uint _twTextTrueCol;
        /// <summary>
        /// True-colour ARGB values, used in place of the palette indices in _twComProp whenever
        /// IsProductSupportQTProduct reports the current product as true-colour.
        /// </summary>
        private uint _twTrueBgCol;
        private uint _twTrueBorderCol;

        /// <summary>
        /// Native renderer used only by DrawRect_Galrovik. It draws text, fill and border into the
        /// device context passed as hdc. The text arrives as a UTF-16 pointer and the colours as
        /// Win32 COLORREF values.
        /// </summary>
        [DllImport("GalrovikTextWizard.dll", EntryPoint = "DisplayTextWizardObject", CallingConvention = CallingConvention.StdCall)]
        private static extern void DisplayTextWizardObject(IntPtr ptr, IntPtr hdc, IntPtr hFont, Int32 TLx, Int32 TLy, Int32 width, Int32 height, uint textColor, uint TextBckColor, uint BorderColor, byte border, byte s_i_TextAlign);
        /// <summary>
        /// Frees the GDI font handle created by Font.ToHfont in DrawRect_Galrovik, which GDI+ does
        /// not release on its own.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Static counter shared by all instances; every constructor pre-increments it, so the
        /// first object created in the process gets 1, the next 2, and so on.
        /// </summary>
        private static uint _twObjectID = 0;
        /// <summary>
        /// This instance's number taken from _twObjectID, exposed read-only through ObjectCount.
        /// </summary>
        private uint _twObjectCount = 0;

        /// <summary>
        /// Whether the background is drawn with alpha _Transparency_Key; it is read from and
        /// written to the Trans XML column and copied by the copy constructor.
        /// </summary>
        private bool _twTransparency = false;
        /// <summary>
        /// Alpha used for transparent fills; nothing in this class assigns it after this
        /// initializer, so transparency gives alpha 0, an invisible fill.
        /// </summary>
        private int _Transparency_Key = 0;
        /// <summary>
        /// Public flag, also exposed as PicturByteFlag. When set, the next Draw reallocates a blank
        /// pixel array and clears the flag. OnMouseUp and the alarm export set it, and OnMouseMove
        /// clears it.
        /// </summary>
        public bool _bwFlag = false;
        /// <summary>
        /// Static DataSets shared by every instance. WriteXML adds each object's rows to
        /// xmlWDataSet and writes the whole set on every call, so all objects saved to the same
        /// path end up in one file.
        /// </summary>
        private static DataSet xmlWDataSet = new System.Data.DataSet();
        private static DataSet xmlWAnimDataSet = new DataSet();
        /// <summary>
        /// Backing field for the Gradient property; drawing and XML use the base ShapeGradient
        /// instead.
        /// </summary>
        private byte _gradient;
        /// <summary>
        /// These two flags route Draw to DrawAlarmText or DrawAlarmParameters; if both are set,
        /// alarm parameters are drawn.
        /// </summary>
        private bool _isAlarmText = false;
        private bool _isAlarmParameters = false;

        #endregion

        #region Constructors/Destructor
        /// <summary>
        /// This is a parameter less constructor
        /// </summary>
        public TextWizard()
        {
            // Defaults to a 10 by 10 rectangle at the origin. The text and length arrays stay null
            // here until SetDefaultProperties, SetTextProperties or a Read method fills them.
            _shapeTL.X = 0;
            _shapeTL.Y = 0;
            _shapeBR.X = 10;
            _shapeBR.Y = 10;
            _twFont = new CommonConstants.FontInfo();
            _twComProp = new ComProp();
            _twLogFont = new CommonConstants.LOGFONT();
            _twTextMetric = new CommonConstants.TEXTMETRIC();
            _twConvertToLogFont = false;
            // Pre-increment, so ObjectCount is never 0 for a constructed object.
            _twObjectCount = ++_twObjectID;
            _shapeID = DrawingObjects.TEXTWIZARD;
            _shapeEV3Shape._ObjectType = (Convert.ToByte(DrawingObjects.TEXTWIZARD));
            // Outside the factory screen, the show/hide animation tag starts at the default
            // register tag id.
            if (!CommonConstants.blIsFactoryScreen)
            {
                ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
            }
        }

        /// <summary>
        /// This constructor is used to initialize the points for the Text Wizard
        /// </summary>
        /// <param name="pStartX">Horizontal start point</param>
        /// <param name="pStartY">Vertical start point</param>
        /// <param name="pEndX">Horizontal end point</param>
        /// <param name="pEndY">Vertical end point</param>
        public TextWizard(int pStartX, int pStartY, int pEndX, int pEndY)
        {
            // The drag corners are stored as given; Draw swaps them when the end point lies left
            // of or above the start.
            _shapeTL.X = pStartX;
            _shapeTL.Y = pStartY;
            _shapeBR.X = pEndX;
            _shapeBR.Y = pEndY;
            _twFont = new CommonConstants.FontInfo();
            _twComProp = new ComProp();

            _twLogFont = new CommonConstants.LOGFONT();
            _twTextMetric = new CommonConstants.TEXTMETRIC();
            // Only this constructor asks for LOGFONT conversion, which the first Draw then
            // performs once.
            _twConvertToLogFont = true;
            _twObjectCount = ++_twObjectID;
            _shapeID = DrawingObjects.TEXTWIZARD;
            ShapeName = CommonConstants.StrTextwizard;
            _shapeEV3Shape._ObjectType = (Convert.ToByte(DrawingObjects.TEXTWIZARD));
            // One byte per pixel, both edges included: corners (0,0) and (10,10) give 11 by 11 =
            // 121 bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
        }

        /// <summary>
        /// This constructor is used to initialize the Text Wizard structure pointer
        /// </summary>
        /// <param name="pTextWizard">TextWizard object</param>
        public TextWizard(TextWizard pTextWizard)
        {
            // Copy constructor. SetDefaultProperties runs first so that the nine-slot length,
            // adjust and text arrays exist before the source's values are copied into them.
            _twFont = new CommonConstants.FontInfo();
            _twComProp = new ComProp();
            _twLogFont = new CommonConstants.LOGFONT();
            _twTextMetric = new CommonConstants.TEXTMETRIC();
            _twConvertToLogFont = false;
            
            SetDefaultProperties();

            ShapeName = CommonConstants.StrTextwizard;
            _shapeTL = pTextWizard.ShapeTL;
            _shapeBR = pTextWizard.ShapeBR;
            _shapeEV3Shape._ObjectType = (Convert.ToByte(DrawingObjects.TEXTWIZARD));
          
            // Both the true-colour values and the palette indices are copied, so the copy draws
            // the same on either kind of product.
            _twTrueBgCol = pTextWizard._twTrueBgCol;
            _twTrueBorderCol = pTextWizard._twTrueBorderCol;
            _twTextTrueCol = pTextWizard._twTextTrueCol;
            _shapeGradientFillTrueColor = pTextWizard._shapeGradientFillTrueColor;
            _shapegradient = pTextWizard._shapegradient;

            _twComProp._yBgCol = pTextWizard.CommonProperty._yBgCol;
            _twComProp._bBorder = pTextWizard.CommonProperty._bBorder;
            _twComProp._yTextCol = pTextWizard.CommonProperty._yTextCol;
            _twComProp._yBorderCol = pTextWizard.CommonProperty._yBorderCol;
            _twIndexSimLang = pTextWizard.IndexSimLang;
            _twNoOfLang = pTextWizard.NoOfLanguage;

            // When pasting into another instance of the program, the language count comes from the
            // current LanguageIdList and slot 0 is shown.
            if (CommonConstants._isCopyPasteAnotherInstance)
            {
                // Convert.ToInt16 throws OverflowException if the list ever held more than 32767
                // entries; the count is otherwise taken as is.
                _twNoOfLang = Convert.ToInt16(CommonConstants.LanguageIdList.Count);
                _twIndexSimLang = 0;
            }

            _twTextAlignment = pTextWizard.TextAlignment;
            // Font is a reference type, so both objects hold the same Font instance after this
            // assignment.
            _twMappedFont = pTextWizard.MappedFont;
            _twLenOfText[_twIndexSimLang] = Convert.ToByte(pTextWizard.TextChar[_twIndexSimLang].Length);
            // Copies the source's per-language lengths into this object's nine-element array;
            // CopyTo throws if the source array is longer than nine.
            pTextWizard.LenOfText.CopyTo(this.LenOfText, 0);
            _twTextChar[_twIndexSimLang] = new int[_twLenOfText[_twIndexSimLang]];
            // Array.CopyTo on a jagged array copies the references to the inner arrays, so both
            // objects share each language's character array.
            pTextWizard.TextChar.CopyTo(this.TextChar, 0);
            _twShapeID = pTextWizard.ShapeID;
            _shapeID = pTextWizard._shapeID;
            // The copy gets its own new number from the shared counter.
            _twObjectCount = ++_twObjectID;
            // The pixel buffer is sized from the copied corners. If that size differs from the
            // source's buffer, the source length is used instead so that CopyTo always fits.
            if (pTextWizard._rectanglePixelArray != null)
            {
                _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
                if (_rectanglePixelArray.Length != pTextWizard._rectanglePixelArray.Length)
                    _rectanglePixelArray = new byte[pTextWizard._rectanglePixelArray.Length];

                pTextWizard._rectanglePixelArray.CopyTo(_rectanglePixelArray, 0);
            }

            // Assigned after the object type was set above, so the header here, including its type
            // and animation fields, now comes from the source.
            this._shapeEV3Shape = pTextWizard._shapeEV3Shape;
            SetAnimation(pTextWizard);
            // Transparency is copied last, after the animation settings are taken over.
            _twTransparency = pTextWizard._twTransparency;
            
        }

        #endregion


        #region Member Functions
        /// <summary>
        /// This function is used to initialize the parameters in Text Wizard structure
        /// </summary>
        public void SetDefaultProperties()
        {
            // Resets the object to its default look. That means the initialization palette
            // indices, a white true background with black text and border, no border, left
            // alignment, a 20-high Arial font description and "Sample Text" in all nine slots.
            _twShapeID = Convert.ToByte(DrawingObjects.TEXTWIZARD);
            _twComProp._yBgCol = (byte)CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26);
            _twComProp._yTextCol = _twComProp._yBorderCol = (byte)CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0),0);
            
            // ToArgb returns a signed int; the uint cast keeps its bits, so white is stored as
            // 0xFFFFFFFF and black as 0xFF000000.
            _twTrueBgCol = (uint) System.Drawing.Color.White.ToArgb();
            _twTrueBorderCol  = _twTextTrueCol = (uint) System.Drawing.Color.Black.ToArgb();

            _twComProp._bBorder = 0;
            _twIndexSimLang = 0;
            // Nine slots are allocated below whatever LanguageIdList holds; SetTotalSize later
            // sets how many are actually written.
            _twNoOfLang = 9;
            _twTextAlignment = Convert.ToByte(ClassList.TextAlignment.Left);
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.TEXTWIZARD);
            _twFont._fPtSzForFont = 0;
            _twFont._fFontHeight = 20;
            _twFont._fFontWidth = 0;
            _twFont._fEscapement = 0;
            _twFont._fOrientation = 0;
            _twFont._fWeight = 400;
            _twFont._fItalic = 0;
            _twFont._fUnderline = 0;
            _twFont._fStrikeOut = 0;
            _twFont._fCharSet = 1;
            _twFont._fOutPrecision = 0;
            _twFont._fClipPrecision = 0;
            _twFont._fQuality = 0;
            _twFont._fPitchFamily = 0;
            // A face-name length of 5 matches the five characters of "Arial" converted two lines
            // down.
            _twFont._fLenOfFaceName = 5;
            _twCharOfFaceName = new short[_twFont._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", _twCharOfFaceName);
            // The slot arrays are recreated, so any earlier texts or shared references from a copy
            // are dropped here.
            _twLenOfText = new byte[9];
            _twLenOfText[_twIndexSimLang] = 11;
            _twTextAdjByte = new byte[9];
            _twTextChar = new int[9][];
            // Every slot holds 11 codes, the length of "Sample Text".
            for (int languageIndex = 0; languageIndex < 9; languageIndex++)
            {
                _twLenOfText[languageIndex] = 11;
                _twTextChar[languageIndex] = new int[_twLenOfText[languageIndex]];
                CommonConstants.StringToIntArray("Sample Text", _twTextChar[languageIndex]);
            }

            // With conversion pending, the font comes from the LOGFONT data. Otherwise a 10-point
            // Arial is used until Draw or a setter replaces it.
            if (_twConvertToLogFont)
            {
                _twMappedFont = CommonConstants.ConvertLogFontToFont(_twLogFont, ref _twFont, CharOfFaceName);
            }
            else
                _twMappedFont = new Font("Arial", 10, FontStyle.Regular);
            // Applies the current LanguageIdList through the base class, after all text slots
            // exist.
            SetLanguageID(CommonConstants.LanguageIdList);
        }

        /// <summary>
        /// Sets up a text object from the given text with the same font defaults as
        /// SetDefaultProperties. indexFill becomes the background palette index, indexLine the text
        /// index, alignment ends as left, and all nine slots get strText. The true background
        /// colour and the language ids are left unchanged.
        /// </summary>
        public void SetTextProperties(string strText, int fontSize, int type, int indexFill, int indexLine)
        {
            _twShapeID = Convert.ToByte(DrawingObjects.TEXTWIZARD);
            // The border keeps the initialization colour index; the text index set on this line is
            // replaced by indexLine two lines down.
            _twComProp._yBorderCol = _twComProp._yTextCol = (byte)CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0);
            _twComProp._yBgCol = (byte)indexFill;
            _twComProp._yTextCol = (byte)indexLine;
           
            _twTextTrueCol = (uint)System.Drawing.Color.Black.ToArgb();
            _twTrueBorderCol = (uint)System.Drawing.Color.Black.ToArgb();

            _twComProp._bBorder = 0;
            _twIndexSimLang = 0;
            _twNoOfLang = 9;
            _twTextAlignment = Convert.ToByte(ClassList.TextAlignment.Center);
            _twTextAlignment = Convert.ToByte(ClassList.TextAlignment.Left);
            _shapeEV3Shape._ObjectType = Convert.ToByte(DrawingObjects.TEXTWIZARD);
            _twFont._fPtSzForFont = 0;
            _twFont._fFontHeight = 20;
            _twFont._fFontWidth = 0;
            _twFont._fEscapement = 0;
            _twFont._fOrientation = 0;
            _twFont._fWeight = 400;
            _twFont._fItalic = 0;
            _twFont._fUnderline = 0;
            _twFont._fStrikeOut = 0;
            _twFont._fCharSet = 1;
            _twFont._fOutPrecision = 0;
            _twFont._fClipPrecision = 0;
            _twFont._fQuality = 0;
            _twFont._fPitchFamily = 0;
            _twFont._fLenOfFaceName = 5;
            _twCharOfFaceName = new short[_twFont._fLenOfFaceName];
            CommonConstants.StringToShortArray("Arial", _twCharOfFaceName);
            _twLenOfText = new byte[9];
            _twLenOfText[_twIndexSimLang] = 11;
            _twTextAdjByte = new byte[9];
            _twTextChar = new int[9][];
            for (int languageIndex = 0; languageIndex < 9; languageIndex++)
            {
                // The length is cast to byte, which keeps the low eight bits in the default
                // unchecked context: a 300-character string records 44.
                _twLenOfText[languageIndex] = (byte)strText.Length;
                _twTextChar[languageIndex] = new int[_twLenOfText[languageIndex]];
                CommonConstants.StringToIntArray(strText, _twTextChar[languageIndex]);
            }

            if (_twConvertToLogFont)
            {
                _twMappedFont = CommonConstants.ConvertLogFontToFont(_twLogFont, ref _twFont, CharOfFaceName);
            }
            else
            {
                // type 0 selects regular Arial at fontSize points; any other value selects bold.
                if (type == 0)
                    _twMappedFont = new Font("Arial", fontSize, FontStyle.Regular);
                else
                    _twMappedFont = new Font("Arial", fontSize, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Function sets the total size of the object
        /// </summary>
        public override void SetTotalSize()
        {
            // Computes the byte size of the record Write emits, after making sure every text slot
            // exists. totalLength follows WriteCommonInfo, WriteFontInfo, the face-name loop and
            // WriteTextInfo in that order.
            getDrawData();
            int totalLength = 0;

            // The language count is reset here, so the sizes below and the next Write both use the
            // number of entries in LanguageIdList.
            NoOfLanguage = Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            for (int i = 0; i < 9; i++)
            {
                // Missing slots get "Sample Text" so the length loop further down never reads a
                // null slot.
                if (_twTextChar[i] == null)
                {
                    LenOfText[i] = 11;
                    _twTextChar[i] = new int[LenOfText[i]];
                    CommonConstants.StringToIntArray("Sample Text", _twTextChar[i]);
                }
            }

            // The animation bytes are added at the end, next to the header and the indirect tag
            // length.
            Int32 animBytes = GetShapeAnimationBytes();

            // Two bytes for the language count, then four per language for the picture address
            // words.
            totalLength += 2;
            //PictureAddress Length
            for (int j = 0; j < NoOfLanguage; j++)
                totalLength += 4;
            // One byte for the shown-language index, then nine for the alignment byte and the
            // eight zero bytes that WriteCommonInfo writes.
            totalLength += 1;
            
            totalLength += 9;
            // ComProp is four packed bytes; FontInfo adds its marshalled size, then each face-name
            // character adds two bytes.
            totalLength += Convert.ToInt16(Marshal.SizeOf(CommonProperty));
            totalLength += Convert.ToInt16(Marshal.SizeOf(FontInformation));
            //Filling ChrOfFaceName array
            for (int j = 0; j < FontInformation._fLenOfFaceName; j++)
                totalLength += 2;

            // Each language adds a length byte, an adjust byte and four bytes per character. Three
            // 11-character languages and a five-letter face name give 2+12+10+4+10+3*(2+44) = 176
            // bytes, plus the FontInfo size.
            for (int j = 0; j < NoOfLanguage; j++)
            {
                totalLength += 2;
                for (int k = 0; k < LenOfText[j]; k++)
                    totalLength += 4;
            }
            
            // The screen-object size is four bytes less than the full object size; both add the
            // header, the indirect tag bytes and the animation bytes.
            _shapeEV3Shape._ScreenObjectSize = Convert.ToInt32((Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4) + animBytes + totalLength);
            _shapeObjectSize = Convert.ToInt32(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + animBytes + totalLength);
        }

        /// <summary>
        /// Function replaces the color with the destination color
        /// </summary>
        /// <param name="colorSource"></param>
        /// <param name="colorDest"></param>
        public override void ReplaceColor(int colorSource, int colorDest)
        {
            // True-colour products keep ARGB values, so nothing is remapped. Otherwise each of the
            // three palette indices goes through GetConversionIndex with the source and
            // destination colours.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                //true color support
            }
            else
            {

                _twComProp._yTextCol = CommonConstants.GetConversionIndex(_twComProp._yTextCol, colorSource, colorDest);
                _twComProp._yBgCol = CommonConstants.GetConversionIndex(CommonProperty._yBgCol, colorSource, colorDest);
                _twComProp._yBorderCol = CommonConstants.GetConversionIndex(CommonProperty._yBorderCol, colorSource, colorDest);
            }
        }

        /// <summary>
        /// function to sets the languages ID of different languages.
        /// </summary>
        /// <returns></returns>
        public override bool SetlangaugeText()
        {
            bool re = false;
            // Runs only when the base class reports a change of language ids. It then reorders the
            // stored texts to follow LanguageIdList and returns true; otherwise it changes nothing
            // and returns false.
            if (IslanguageChanged(_rectangleLangID))
            {
                int position = -1, position1 = -1;
                bool flag = false;
                // Starts from defaults: every slot gets "Sample Text" and id 0. The first entries
                // then take the ids of the current list, so a language new to the list shows
                // sample text.
                int[] temparrayID = new int[9];
                int[][] temptextchar = new int[9][];
                byte[] templenoftext = new byte[9];
                for (int i = 0; i < 9; i++)
                {
                    templenoftext[i] = 11;
                    temptextchar[i] = new int[templenoftext[i]];
                    CommonConstants.StringToIntArray("Sample Text", temptextchar[i]);
                    temparrayID[i] = 0;
                }
                for (int i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {
                    temparrayID[i] = CommonConstants.LanguageIdList[i].LanguageId;
                }
                // For each stored slot, its id is looked up in the list and the slot's length and
                // text move to that list position. Stored ids [7, 3] with list [3, 7] put slot 1's
                // text at position 0 and slot 0's text at position 1.
                for (int arrayIndex = 0; arrayIndex < 9; arrayIndex++)
                {
                    // flag is cleared on each mismatch and the loop breaks on a match, so after
                    // the loop it is true only if this slot's id was found.
                    for (int databaselanguageIndex = 0; databaselanguageIndex < CommonConstants.LanguageIdList.Count; databaselanguageIndex++)
                    {
                        if (_rectangleLangID[arrayIndex] == CommonConstants.LanguageIdList[databaselanguageIndex].LanguageId)
                        {
                            position1 = arrayIndex;
                            position = databaselanguageIndex;
                            flag = true;
                            break;
                        }
                        else
                            flag = false;
                    }
                    if (flag)
                    {
                        temparrayID[position] = _rectangleLangID[position1];
                        templenoftext[position] = LenOfText[position1];
                        // Moves the array reference, not a copy of the characters.
                        temptextchar[position] = TextChar[position1];
                    }
                }
                // The results are copied into the existing arrays, which must each hold at least
                // nine elements.
                temptextchar.CopyTo(TextChar, 0);
                templenoftext.CopyTo(LenOfText, 0);
                temparrayID.CopyTo(_rectangleLangID, 0);
                re = true;
            }
            return re;
        }

        /// <summary>
        /// Function converts the object to the image
        /// </summary>
        /// <param name="strFileName">File name of the BMP image</param>
        /// <param name="LangIndex">Languge index</param>
        public void Convert_To_Image(string strFileName, int LangIndex)
        {
            // Renders one language of the object into a PNG file. The shape is moved to the origin
            // and the shown language switched only for the Draw call, then both are restored.
            int width = 0;
            int height = 0;
            int langiIndex = 0;
            System.Drawing.Point topLeft = new System.Drawing.Point(0, 0);
            System.Drawing.Point bottomRight = new System.Drawing.Point(0, 0);

            // The bitmap takes the rectangle's size, and the shape is drawn from (0,0) to (width,
            // height) inside it.
            width = Rectangle().Width;
            height = Rectangle().Height;
            System.Drawing.Bitmap img = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics md = System.Drawing.Graphics.FromImage(img);
            langiIndex = _twIndexSimLang;
            topLeft = ShapeTL;
            bottomRight = ShapeBR;
            SetTopLeft(0,0);
            SetBottomRight(width,height);
            _twIndexSimLang = (byte)LangIndex;
            // Draw also writes the temporary corners into the screen header, so the lines after
            // the restore write the real corners back.
            Draw(md);
            ShapeTL = topLeft;
            ShapeBR = bottomRight;
            _twIndexSimLang = (byte)langiIndex;



            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            // A quality parameter of 100 is passed together with the PNG codec returned by
            // GetEncoderInfo.
            System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.Quality;

            System.Drawing.Imaging.EncoderParameters eps =
                    new System.Drawing.Imaging.EncoderParameters(1);
            System.Drawing.Imaging.EncoderParameter epara =
                    new System.Drawing.Imaging.EncoderParameter(enc, 100L);
            eps.Param[0] = epara;
            System.Drawing.Imaging.ImageCodecInfo ici = GetEncoderInfo("image/png");
            img.Save(strFileName, ici, eps);
            // The Graphics is disposed before the bitmap it draws into.
            md.Dispose();
            img.Dispose();
        }
        /// <summary>
        /// Function draws the object on the graphical source
        /// </summary>
        /// <param name="pG">Graphics pointer</param>
        public override void Draw(System.Drawing.Graphics pG)
        {
            
            // On true-colour products the shape colours come from the ARGB fields here; the
            // renderers below may set them again.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                // true color support:
                _shapeTextColor = System.Drawing.Color.FromArgb((int)_twTextTrueCol);
                _shapeFillColor = System.Drawing.Color.FromArgb((int)_twTrueBgCol);
                _shapeLineColor = System.Drawing.Color.FromArgb((int)_twTrueBorderCol);
            }

            CheckForMinObjectSize();
            IntPtr hDC;

            // One-time conversion requested by the four-argument constructor. The stored point
            // size becomes a negative character height from the queried device capability and 72
            // points per inch, so 12 points with a value of 96 give -16, and the font is rebuilt
            // from that.
            if (_twConvertToLogFont)
            {
                // The HDC has to be released before the Graphics is used again, so it is taken and
                // released around each native query.
                hDC = pG.GetHdc();
                _twFont._fFontHeight = -(_twFont._fPtSzForFont * GetDeviceCaps(hDC, 90)) / 72;
                pG.ReleaseHdc();

                _twMappedFont = CommonConstants.ConvertLogFontToFont(_twLogFont, ref _twFont, CharOfFaceName);
                _twConvertToLogFont = false;
            }

            // Shapes and lines are drawn without antialiasing.
            pG.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            int LeftX = _shapeTL.X;
            int TopX = _shapeTL.Y;
            int RightX = _shapeBR.X;
            int BottomX = _shapeBR.Y;
            int numtemp;
            // Normalizes the corners so that the width and height below are never negative,
            // whichever way the shape was dragged.
            if (LeftX > RightX)	// check if shape is drawn left to right or right to left
            {
                numtemp = LeftX;
                LeftX = RightX;
                RightX = numtemp;
            }
            if (TopX > BottomX)
            {
                numtemp = TopX;
                TopX = BottomX;
                BottomX = numtemp;
            }

            _shapeHeight = BottomX - TopX;
            _shapeWidth = RightX - LeftX;
            System.Drawing.Rectangle Rect = new System.Drawing.Rectangle(LeftX, TopX, (RightX - LeftX), (BottomX - TopX));
            
            // With a border on true-colour products, the rectangle shrinks by one pixel so the
            // border stays inside the shape's extent.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID) == true)
            {
                if ( ShapeBorder== 1 )
                    Rect = new System.Drawing.Rectangle(LeftX, TopX, (RightX - LeftX) - 1, (BottomX - TopX)- 1);
            }

            
            
            // Products compatible with 4020 or 4030 always use the plain text renderer. Other
            // products choose by the alarm-parameter flag, the alarm-text flag and the XY-plot
            // flag, checked in that order.
            if (!CommonConstants.IsProductCompatibleWith4020(CommonConstants.ProductIdentifier) && !CommonConstants.IsProductCompatibleWith4030(CommonConstants.ProductIdentifier))
            {
                if (_shapeID == DrawingObjects.TEXTWIZARD)
                {

                    if (IsAlarmParameters == true)
                    {
                        DrawAlarmParameters(pG, Rect);
                    }
                    else if (IsAlarmText == true)
                    {
                        DrawAlarmText(pG, Rect); 
                    }
                    else if (CommonConstants._IsXYPlotText == true)
                    {
                        // _IsXYPlotText is a global one-shot: it is cleared after one object is
                        // drawn, so the caller must set it again before each XY-plot label.
                        DrawTextWizardXYPlot(pG, Rect);
                        CommonConstants._IsXYPlotText = false;
                    }
                    else
                    {
                        DrawTextWizard(pG, Rect);
                    }
                }
            }
            else
            {
                if (_shapeID == DrawingObjects.TEXTWIZARD)
                    DrawTextWizard(pG, Rect);
            }            

            // After drawing, the GDI+ font is converted back into the LOGFONT, the FontInfo and
            // the face-name array, so Write and SetTotalSize see the font that was just used.
            CommonConstants.ConvertFontToLogFont(_twMappedFont, _twLogFont, ref _twFont);
            _twCharOfFaceName = new short[_twFont._fLenOfFaceName];
            CommonConstants.StringToShortArray(_twLogFont.lfFaceName, _twCharOfFaceName);
            hDC = pG.GetHdc();
            GetTextMetrics(hDC, _twTextMetric);
            // ConvertFontToLogFont has set the point size; its height is the negative character
            // height, so the cell-height formula (height - internal leading) * 72 / dpi does not apply.
            pG.ReleaseHdc();

            if (_bwFlag)
            {
                // The pixel array starts blank again. (The pixels that were read back here from the
                // device context were never stored, and gdi32 GetPixel has no counterpart on Mono.)
                _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];
                _bwFlag = false;
            }

            // The header corners are 16-bit, so Convert.ToInt16 throws OverflowException for
            // coordinates outside -32768 to 32767.
            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);
            // _shapeSize uses the raw corners, unlike _shapeWidth and _shapeHeight above, which
            // use the normalized ones.
            _shapeSize.Height = _shapeBR.Y - _shapeTL.Y;
            _shapeSize.Width = _shapeBR.X - _shapeTL.X;
        }

        /// <summary>
        /// This function draws the alarm parameters
        /// </summary>
        /// <param name="pG">Graphics pointer</param>
        /// <param name="pRect">Rectangle area</param>
        private void DrawAlarmParameters(System.Drawing.Graphics pG, Rectangle pRect)
        {
            // At 120 DPI the alarm sizes 7, 10 and 13 are scaled by 0.8 (96/120), so the text
            // keeps the pixel height it has at 96 DPI. Convert.ToInt16 rounds the size before
            // comparing. The new font replaces the shared fAlarmParam.
            if (pG.DpiX == 120)
            {
                if (Convert.ToInt16(CommonConstants.fAlarmParam.Size) == 7)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 5.6f, FontStyle.Regular);
                }
                else if (Convert.ToInt16(CommonConstants.fAlarmParam.Size) == 10)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 8, FontStyle.Regular);
                }
                else if (Convert.ToInt16(CommonConstants.fAlarmParam.Size) == 13)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 10.4f, FontStyle.Regular);
                }
            }

            // The shape colours are set from the palette, but the text itself is drawn black on
            // white below.
            _shapeTextColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 2]);
            _shapeFillColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 2]);
            int iValue = 0;

            pG.FillRectangle(Brushes.White, pRect);
            // The text rectangle starts at x = -1, except for text that is neither "?" nor a
            // number while bSelShapeFont is non-zero, which starts at 0. Width is ShapeBR.X + 1
            // and height is the current iAlarmRectHeight.
            if (CommonConstants.strAlarmParamText == "?")
                pRect = new Rectangle(-1, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), CommonConstants.iAlarmRectHeight);
            else if (int.TryParse(CommonConstants.strAlarmParamText, out iValue) == false)
            {
                if (CommonConstants.bSelShapeFont == 0)
                    pRect = new Rectangle(-1, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), CommonConstants.iAlarmRectHeight);
                else
                    pRect = new Rectangle(0, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), CommonConstants.iAlarmRectHeight);
            }
            else
                pRect = new Rectangle(-1, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), CommonConstants.iAlarmRectHeight);
            // The white fill is one pixel wider and taller than the text rectangle, so the area's
            // right and bottom edges are cleared as well.
            System.Drawing.Rectangle modifiedRect = new Rectangle(pRect.X, pRect.Y, pRect.Width + 1, pRect.Height + 1);
            // Single-bit grid-fit rendering gives pure black and white pixels with no
            // antialiasing.
            pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            pG.FillRectangle(Brushes.White, modifiedRect);
            
            pG.DrawString(CommonConstants.strAlarmParamText, CommonConstants.fAlarmParam, Brushes.Black, pRect);

        }

        /// <summary>
        /// This function draws the alarm text
        /// </summary>
        /// <param name="pG">Graphics pointer</param>
        /// <param name="pRect">Rectangle area</param>
        private void DrawAlarmText(System.Drawing.Graphics pG, Rectangle pRect)
        {
            // Colours are set from true colour or palette as elsewhere, but each case below draws
            // black text on white.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                //true color support:
                _shapeTextColor = System.Drawing.Color.FromArgb((int)_twTextTrueCol);
                _shapeFillColor = System.Drawing.Color.FromArgb((int)_twTrueBgCol);
                _shapeLineColor = System.Drawing.Color.FromArgb((int)_twTrueBorderCol);
            }
            else
            {
                _shapeTextColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 2]);
                _shapeFillColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 2]);
                _shapeLineColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBorderCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBorderCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBorderCol, 2]);
            }

            // Both strings come from the shown language slot, so each case draws the same text
            // twice at the same position.
            string Output = CommonConstants.IntArrayToString(TextChar[_twIndexSimLang]);
            string Output1 = CommonConstants.IntArrayToString(TextChar[_twIndexSimLang]);
            // AlarmFontIndex 0 to 5 selects Arial 7, 10, 13, 18, 22 or 30 with rectangle heights
            // 11, 16, 21, 26, 31 or 42; any other value draws nothing.
            switch (CommonConstants.AlarmFontIndex)
            {
                case 2:
                    // The rectangle keeps the incoming x and y but takes its width from the right
                    // corner, ShapeBR.X + 1.
                    pRect = new Rectangle(pRect.X, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), 21);
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Font f2 = new Font("Arial", 13, FontStyle.Regular);
                    pG.FillRectangle(Brushes.White, pRect);
                    pG.DrawString(Output1, f2, Brushes.Black, pRect);
                    pG.DrawString(Output, f2, Brushes.Black, pRect);
                    break;
                case 1:
                    pRect = new Rectangle(pRect.X, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), 16);
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Font f1 = new Font("Arial", 10, FontStyle.Regular);
                    pG.FillRectangle(Brushes.White, pRect);
                    pG.DrawString(Output1, f1, Brushes.Black, pRect);
                    pG.DrawString(Output, f1, Brushes.Black, pRect);
                    break;
                case 0:
                    pRect = new Rectangle(pRect.X, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), 11);
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Font f0 = new Font("Arial", 7, FontStyle.Regular);
                    pG.FillRectangle(Brushes.White, pRect);
                    pG.DrawString(Output1, f0, Brushes.Black, pRect);
                    pG.DrawString(Output, f0, Brushes.Black, pRect);
                    break;
                case 3: 
                    pRect = new Rectangle(pRect.X, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), 26);
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Font f3 = new Font("Arial", 18, FontStyle.Regular);
                    pG.FillRectangle(Brushes.White, pRect);
                    pG.DrawString(Output1, f3, Brushes.Black, pRect);
                    pG.DrawString(Output, f3, Brushes.Black, pRect);
                    break;
                case 4: 
                    pRect = new Rectangle(pRect.X, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), 31);
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Font f4 = new Font("Arial", 22, FontStyle.Regular);
                    pG.FillRectangle(Brushes.White, pRect);
                    pG.DrawString(Output1, f4, Brushes.Black, pRect);
                    pG.DrawString(Output, f4, Brushes.Black, pRect);
                    break;
                case 5: 
                    pRect = new Rectangle(pRect.X, pRect.Y, Convert.ToInt16(ShapeBR.X + 1), 42);
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    Font f5 = new Font("Arial", 30, FontStyle.Regular);
                    pG.FillRectangle(Brushes.White, pRect);
                    pG.DrawString(Output1, f5, Brushes.Black, pRect);
                    pG.DrawString(Output, f5, Brushes.Black, pRect);
                    break;
            }
        }

        /// <summary>
        /// Function sets the downloadable alarm parameters
        /// </summary>
        /// <param name="pFileStream">File Stream</param>
        /// <param name="plstAlarmParameters">Alarm parameters data</param>
        public void SetDownloadableAlarmParameters(FileStream pFileStream, List<CommonConstants.AlarmParameters> plstAlarmParameters)
        {
            // Exports alarm pictures to the stream in a fixed order. First comes the yes/no text
            // at six sizes, for each language and each arrStrings entry. Then, for each of the six
            // sizes, every digit followed by every special character. A disabled size appends
            // stream positions to BitMapAddressData instead of drawing.
            int iLoopCounter = 0;
            int iLangCounter = 0;
            int iDigitCounter = 0;
            // The shared string format is set to centre on both axes before any picture is drawn.
            CommonConstants.objAlarmStringFormat = new StringFormat();
            CommonConstants.objAlarmStringFormat.Alignment = StringAlignment.Center;
            CommonConstants.objAlarmStringFormat.LineAlignment = StringAlignment.Center;
            TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
            // Languages form the outer loop, so all strings of language 0 are exported before
            // those of language 1.
            for (iLangCounter = 0; iLangCounter < CommonConstants.LanguageIdList.Count; iLangCounter++)
            {
                for (iLoopCounter = 0; iLoopCounter < CommonConstants.arrStrings.Length; iLoopCounter++)
                {
                    // Indexes 0 to 3 select the Y, N, Yes and No text of this language; any
                    // further arrStrings entries produce an empty string.
                    CommonConstants.strAlarmParamText = GetAlarmParameterYesNoText(iLoopCounter, iLangCounter, plstAlarmParameters);
                    TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    #region 5x7
                    if (CommonConstants.blFiveBySeven)
                    {
                        CommonConstants.fAlarmParam = new Font("Arial", 7, FontStyle.Regular);
                        CommonConstants.iAlarmRectHeight = 11;
                        // SetDefaultProperties refills all nine slots with sample text, so the
                        // alarm text has to be written into the slot after it.
                        SetDefaultProperties();
                        ComProp_Border = 0;
                        // Setting _bwFlag makes the next Draw start from a fresh blank pixel
                        // array.
                        _bwFlag=true;
                        PicturByteFlag = false;
                        ShapeTL = new Point(0, 0);
                        TextChar[iLangCounter] = new int[CommonConstants.strAlarmParamText.Length];
                        CommonConstants.StringToIntArray(CommonConstants.strAlarmParamText, TextChar[iLangCounter]);
                        // Width is 13 pixels per character plus one, and height is 11: "Yes" gives
                        // 40 by 11.
                        ShapeBR = new Point((CommonConstants.strAlarmParamText.Length * 13) + 1, 11);
                        // LanguageIndex also sets IndexSimLang, so the slot written just above is
                        // the one that is drawn.
                        LanguageIndex = iLangCounter;


                        GetDownloadable(pFileStream, iLangCounter);
                    }
                    else
                    {
                        SetDefaultPictureInfoForYesNo(pFileStream);
                    }
                    #endregion
                    #region 7x14
                    TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    if (CommonConstants.blSevenByFourteen)
                    {
                        CommonConstants.fAlarmParam = new Font("Arial", 10, FontStyle.Regular);
                        CommonConstants.iAlarmRectHeight = 16;
                        SetDefaultProperties();
                        ComProp_Border = 0;
                        _bwFlag = true;
                        PicturByteFlag = false;
                        ShapeTL = new Point(0, 0);
                        TextChar[iLangCounter] = new int[CommonConstants.strAlarmParamText.Length];
                        CommonConstants.StringToIntArray(CommonConstants.strAlarmParamText, TextChar[iLangCounter]);
                        // The 7x14 size uses 18 pixels per character plus one and height 16, so
                        // "No" gives 37 by 16.
                        ShapeBR = new Point((CommonConstants.strAlarmParamText.Length * 18) + 1, 16);
                        LanguageIndex = iLangCounter;


                        GetDownloadable(pFileStream, iLangCounter);
                    }
                    else
                    {
                        SetDefaultPictureInfoForYesNo(pFileStream);
                    }
                    #endregion
                    #region 10x14
                    TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    if (CommonConstants.blTenByFourteen)
                    {
                        CommonConstants.fAlarmParam = new Font("Arial", 13, FontStyle.Regular);
                        CommonConstants.iAlarmRectHeight = 21;
                        SetDefaultProperties();
                        ComProp_Border = 0;
                        _bwFlag = true;
                        PicturByteFlag = false;
                        ShapeTL = new Point(0, 0);
                        TextChar[iLangCounter] = new int[CommonConstants.strAlarmParamText.Length];
                        CommonConstants.StringToIntArray(CommonConstants.strAlarmParamText, TextChar[iLangCounter]);
                        // 24 pixels per character and height 21, the same height DrawAlarmText
                        // uses for its 13-point font.
                        ShapeBR = new Point((CommonConstants.strAlarmParamText.Length * 24) + 1, 21);
                        LanguageIndex = iLangCounter;


                        GetDownloadable(pFileStream, iLangCounter);
                    }
                    else
                    {
                        SetDefaultPictureInfoForYesNo(pFileStream);
                    }
                    #endregion
                    #region X large
                    TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    if (CommonConstants.blXLarge)
                    {
                        CommonConstants.fAlarmParam = new Font("Arial", 18, FontStyle.Regular);
                        CommonConstants.iAlarmRectHeight = 26;
                        SetDefaultProperties();
                        ComProp_Border = 0;
                        _bwFlag = true;
                        PicturByteFlag = false;
                        ShapeTL = new Point(0, 0);
                        TextChar[iLangCounter] = new int[CommonConstants.strAlarmParamText.Length];
                        CommonConstants.StringToIntArray(CommonConstants.strAlarmParamText, TextChar[iLangCounter]);
                        // 30 pixels per character plus one, height 26.
                        ShapeBR = new Point((CommonConstants.strAlarmParamText.Length * 30) + 1, 26);
                        LanguageIndex = iLangCounter;

                        GetDownloadable(pFileStream, iLangCounter);
                    }
                    else
                    {
                        SetDefaultPictureInfoForYesNo(pFileStream);
                    } 
                    #endregion
                    #region XX large
                    TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    if (CommonConstants.blXXLarge)
                    {
                        CommonConstants.fAlarmParam = new Font("Arial", 22, FontStyle.Regular);
                        CommonConstants.iAlarmRectHeight = 31;
                        SetDefaultProperties();
                        ComProp_Border = 0;
                        _bwFlag = true;
                        PicturByteFlag = false;
                        ShapeTL = new Point(0, 0);
                        TextChar[iLangCounter] = new int[CommonConstants.strAlarmParamText.Length];
                        CommonConstants.StringToIntArray(CommonConstants.strAlarmParamText, TextChar[iLangCounter]);
                        // 35 pixels per character plus one, height 31.
                        ShapeBR = new Point((CommonConstants.strAlarmParamText.Length * 35) + 1, 31);
                        LanguageIndex = iLangCounter;
                                                 

                        GetDownloadable(pFileStream, iLangCounter);
                    }
                    else
                    {
                        SetDefaultPictureInfoForYesNo(pFileStream);
                    } 
                    #endregion
                    #region XXX large
                    TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    if (CommonConstants.blXXXLarge)
                    {
                        CommonConstants.fAlarmParam = new Font("Arial", 30, FontStyle.Regular);
                        CommonConstants.iAlarmRectHeight = 42;
                        SetDefaultProperties();
                        ComProp_Border = 0;
                        _bwFlag = true;
                        PicturByteFlag = false;
                        ShapeTL = new Point(0, 0);
                        TextChar[iLangCounter] = new int[CommonConstants.strAlarmParamText.Length];
                        CommonConstants.StringToIntArray(CommonConstants.strAlarmParamText, TextChar[iLangCounter]);
                        // 46 pixels per character plus one, height 42.
                        ShapeBR = new Point((CommonConstants.strAlarmParamText.Length * 46) + 1, 42);
                        LanguageIndex = iLangCounter;
                        
                        
                        GetDownloadable(pFileStream, iLangCounter);
                    }
                    else
                    {
                        SetDefaultPictureInfoForYesNo(pFileStream);
                    }
                    #endregion
                }
            }
            #region digits
            if (CommonConstants.blFiveBySeven)
            {
                // bSelShapeFont is set per size, to 0, 3, 1, 4, 5 and 6 in the blocks below;
                // DrawAlarmParameters only tests it against 0 when placing text that is not a
                // number.
                CommonConstants.bSelShapeFont = 0;
                CommonConstants.iAlarmRectHeight = 11;
                SetDefaultProperties();
                ComProp_Border = 0;
                _bwFlag = true;
                PicturByteFlag = false;
                ShapeTL = new Point(0, 0);
                // Digits go into consecutive TextChar slots, while the picture is drawn from
                // strAlarmParamText; each one is exported with language 0.
                TextChar = new int[CommonConstants.arrDigits.Length][];
                TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrDigits.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 7, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrDigits[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrDigits[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrDigits[iDigitCounter], TextChar[iDigitCounter]);
                    // Digits take 6 pixels per character here, so a one-character entry gives 7 by
                    // 11.
                    ShapeBR = new Point((CommonConstants.arrDigits[iDigitCounter].Length * 6) + 1, 11);
                    GetDownloadable(pFileStream, 0);
                }
                TextChar = new int[CommonConstants.arrSpecialCharacters.Length][];
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrSpecialCharacters.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 7, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrSpecialCharacters[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrSpecialCharacters[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrSpecialCharacters[iDigitCounter], TextChar[iDigitCounter]);
                    // Special characters take 5 pixels per character at this size.
                    ShapeBR = new Point((CommonConstants.arrSpecialCharacters[iDigitCounter].Length * 5) + 1, 11);
                    GetDownloadable(pFileStream, 0);
                }
            }
            else
            {
                SetDefaultPictureInfoForDigitsChars(pFileStream);
            } 
            
            if (CommonConstants.blSevenByFourteen)
            {
                SetDefaultProperties();
                ComProp_Border = 0;
                _bwFlag = true;
                PicturByteFlag = false;
                ShapeTL = new Point(0, 0);
                CommonConstants.bSelShapeFont = 3;
                CommonConstants.iAlarmRectHeight = 16;
                TextChar = new int[CommonConstants.arrDigits.Length][];
                TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrDigits.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 10, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrDigits[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrDigits[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrDigits[iDigitCounter], TextChar[iDigitCounter]);
                    // At 7x14, digits take 7 pixels and special characters 6 pixels per character,
                    // height 16.
                    ShapeBR = new Point((CommonConstants.arrDigits[iDigitCounter].Length * 7) + 1, 16);
                    GetDownloadable(pFileStream, 0);
                }
                TextChar = new int[CommonConstants.arrSpecialCharacters.Length][];
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrSpecialCharacters.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 10, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrSpecialCharacters[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrSpecialCharacters[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrSpecialCharacters[iDigitCounter], TextChar[iDigitCounter]);
                    ShapeBR = new Point((CommonConstants.arrSpecialCharacters[iDigitCounter].Length * 6) + 1, 16);
                    GetDownloadable(pFileStream, 0);
                }
            }
            else
            {
                SetDefaultPictureInfoForDigitsChars(pFileStream);
            }
            if (CommonConstants.blTenByFourteen)
            {
                SetDefaultProperties();
                ComProp_Border = 0;
                TextChar = new int[CommonConstants.LanguageIdList.Count][];
                _bwFlag = true;
                PicturByteFlag = false;
                ShapeTL = new Point(0, 0);
                CommonConstants.bSelShapeFont = 1;
                CommonConstants.iAlarmRectHeight = 21;
                TextChar = new int[CommonConstants.arrDigits.Length][];
                TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrDigits.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 13, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrDigits[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrDigits[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrDigits[iDigitCounter], TextChar[iDigitCounter]);
                    // At 10x14, digits take 10 pixels and special characters 8 pixels per
                    // character, height 21.
                    ShapeBR = new Point((CommonConstants.arrDigits[iDigitCounter].Length * 10) + 1, 21);
                    GetDownloadable(pFileStream, 0);
                }
                TextChar = new int[CommonConstants.arrSpecialCharacters.Length][];
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrSpecialCharacters.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 13, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrSpecialCharacters[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrSpecialCharacters[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrSpecialCharacters[iDigitCounter], TextChar[iDigitCounter]);
                    ShapeBR = new Point((CommonConstants.arrSpecialCharacters[iDigitCounter].Length * 8) + 1, 21);
                    GetDownloadable(pFileStream, 0);
                }
            }
            else
            {
                SetDefaultPictureInfoForDigitsChars(pFileStream);
            } 
            if (CommonConstants.blXLarge)
            {
                CommonConstants.bSelShapeFont = 4;
                CommonConstants.iAlarmRectHeight = 26;
                SetDefaultProperties();
                ComProp_Border = 0;
                _bwFlag = true;
                PicturByteFlag = false;
                ShapeTL = new Point(0, 0);
                TextChar = new int[CommonConstants.arrDigits.Length][];
                TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrDigits.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 18, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrDigits[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrDigits[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrDigits[iDigitCounter], TextChar[iDigitCounter]);
                    // Digits take 14 pixels and special characters 17 pixels per character, height
                    // 26.
                    ShapeBR = new Point((CommonConstants.arrDigits[iDigitCounter].Length * 14) + 1, 26);
                    GetDownloadable(pFileStream, 0);
                }
                TextChar = new int[CommonConstants.arrSpecialCharacters.Length][];
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrSpecialCharacters.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 18, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrSpecialCharacters[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrSpecialCharacters[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrSpecialCharacters[iDigitCounter], TextChar[iDigitCounter]);
                    ShapeBR = new Point((CommonConstants.arrSpecialCharacters[iDigitCounter].Length * 17) + 1, 26);
                    GetDownloadable(pFileStream, 0);
                }
            }
            else
            {
                SetDefaultPictureInfoForDigitsChars(pFileStream);
            }
            if (CommonConstants.blXXLarge)
            {
                CommonConstants.bSelShapeFont = 5;
                CommonConstants.iAlarmRectHeight = 31;
                SetDefaultProperties();
                ComProp_Border = 0;
                _bwFlag = true;
                PicturByteFlag = false;
                ShapeTL = new Point(0, 0);
                TextChar = new int[CommonConstants.arrDigits.Length][];
                TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrDigits.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 22, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrDigits[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrDigits[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrDigits[iDigitCounter], TextChar[iDigitCounter]);
                    // Digits take 20 pixels and special characters 23 pixels per character, height
                    // 31.
                    ShapeBR = new Point((CommonConstants.arrDigits[iDigitCounter].Length * 20) + 1, 31);
                    GetDownloadable(pFileStream, 0);
                }
                TextChar = new int[CommonConstants.arrSpecialCharacters.Length][];
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrSpecialCharacters.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 22, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrSpecialCharacters[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrSpecialCharacters[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrSpecialCharacters[iDigitCounter], TextChar[iDigitCounter]);
                    ShapeBR = new Point((CommonConstants.arrSpecialCharacters[iDigitCounter].Length * 23) + 1, 31);
                    GetDownloadable(pFileStream, 0);
                }
            }
            else
            {
                SetDefaultPictureInfoForDigitsChars(pFileStream);
            }
            if (CommonConstants.blXXXLarge)
            {
                CommonConstants.bSelShapeFont = 6;
                CommonConstants.iAlarmRectHeight = 42;
                SetDefaultProperties();
                ComProp_Border = 0;
                _bwFlag = true;
                PicturByteFlag = false;
                ShapeTL = new Point(0, 0);
                TextChar = new int[CommonConstants.arrDigits.Length][];
                TextAlignment = Convert.ToByte((ClassList.TextAlignment.Center));
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrDigits.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 30, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrDigits[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrDigits[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrDigits[iDigitCounter], TextChar[iDigitCounter]);
                    // Digits take 28 pixels and special characters 31 pixels per character, height
                    // 42.
                    ShapeBR = new Point((CommonConstants.arrDigits[iDigitCounter].Length * 28) + 1, 42);
                    GetDownloadable(pFileStream, 0);
                }
                TextChar = new int[CommonConstants.arrSpecialCharacters.Length][];
                for (iDigitCounter = 0; iDigitCounter < CommonConstants.arrSpecialCharacters.Length; iDigitCounter++)
                {
                    CommonConstants.fAlarmParam = new Font("Arial", 30, FontStyle.Regular);
                    CommonConstants.strAlarmParamText = CommonConstants.arrSpecialCharacters[iDigitCounter];
                    TextChar[iDigitCounter] = new int[CommonConstants.arrSpecialCharacters[iDigitCounter].Length];
                    CommonConstants.StringToIntArray(CommonConstants.arrSpecialCharacters[iDigitCounter], TextChar[iDigitCounter]);
                    ShapeBR = new Point((CommonConstants.arrSpecialCharacters[iDigitCounter].Length * 31) + 1, 42);
                    GetDownloadable(pFileStream, 0);
                }
            }
            else
            {
                SetDefaultPictureInfoForDigitsChars(pFileStream);
            } 
            #endregion
        }

        /// <summary>
        /// Functions gets the alarm parameters yes or no text
        /// </summary>
        /// <param name="piIndex">Parameter index</param>
        /// <param name="iLangIndex">Language index</param>
        /// <param name="plstAlarmParameters">Alarm parameters data</param>
        /// <returns>Yes or No Text value</returns>
        private string GetAlarmParameterYesNoText(int piIndex, int iLangIndex, List<CommonConstants.AlarmParameters> plstAlarmParameters)
        {
            // Maps 0 to Y, 1 to N, 2 to Yes and 3 to No of the language's entry; any other index
            // returns an empty string. The list needs an entry for every language index passed in.
            string sReturnValue = "";
            if (piIndex == 0)
                sReturnValue = plstAlarmParameters[iLangIndex]._strY;
            else if (piIndex == 1)
                sReturnValue = plstAlarmParameters[iLangIndex]._strN;
            else if (piIndex == 2)
                sReturnValue = plstAlarmParameters[iLangIndex]._strYes;
            else if (piIndex == 3)
                sReturnValue = plstAlarmParameters[iLangIndex]._strNo;
            return (sReturnValue);
        }

        /// <summary>
        /// Function sets the default picture info for Yes No
        /// </summary>
        /// <param name="pFileStream">File Stream</param>
        private void SetDefaultPictureInfoForYesNo(FileStream pFileStream)
        {
            // Records the current stream position as the address for a size that is not exported;
            // nothing is written to the stream.
            CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
        }

        /// <summary>
        /// Function sets the default picture info for digits and special chars
        /// </summary>
        /// <param name="pFileStream">File Stream</param>
        private void SetDefaultPictureInfoForDigitsChars(FileStream pFileStream)
        {
            // Adds one current stream position per digit and then one per special character, the
            // same number of entries the enabled blocks draw.
            int iLoopCounter = 0;
            for (iLoopCounter = 0; iLoopCounter < CommonConstants.arrDigits.Length; iLoopCounter++)
                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
            for (iLoopCounter = 0; iLoopCounter < CommonConstants.arrSpecialCharacters.Length; iLoopCounter++)
                CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pFileStream.Position));
        }

        /// <summary>
        /// Function sets the mouse move parameters
        /// </summary>
        /// <param name="e">Mouse arguments</param>
        public override void OnMouseMove(ref DrawingOperations sender, MouseEventArgs e, DrawingObjects pdrawObject)
        {
            // While the shape is dragged the pixel refresh flag stays cleared; OnMouseUp sets it,
            // so the next Draw rebuilds the pixel array once.
            base.OnMouseMove(ref sender, e, pdrawObject);
            _bwFlag = false;
        }

        /// <summary>
        /// Function sets the mouse up parameters
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Mouse event arguments</param>
        public override void OnMouseUp(Object sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);
            _bwFlag = true;
        }

        /// <summary>
        /// Function reads the object from the file stream
        /// </summary>
        /// <param name="pFileStream">File Stream</param>
        public override void Read(FileStream pFileStream)
        {
            // Reads a record in the layout Write produces: animation, indirect tag, common info,
            // font struct, face-name words and per-language text, in that order. The pixel array
            // is then sized from the corners and the stream position restored.
            int langLoopCounter, pictureAddress;
            byte[] ui4buff = new byte[4];
            byte[] ui2buff = new byte[2];
            // Animation data comes first, before the indirect tag bytes, matching WriteAnimation
            // at the start of Write.
            ReadAnimation(pFileStream);
            long savePosition;
            long seekPosition;
            uint index = 0;
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            ReadCommonInfo(pFileStream);
            ReadFontInfo(pFileStream);
            FontInformation = _twFont;
            // The face name takes exactly _fLenOfFaceName two-byte words, each built from two
            // bytes by MAKEWORD.
            _twCharOfFaceName = new short[_twFont._fLenOfFaceName];
            for (int nameOfFontLoop = 0; nameOfFontLoop < _twFont._fLenOfFaceName; nameOfFontLoop++)
            {
                pFileStream.Read(ui2buff, 0, 2);
                _twCharOfFaceName[nameOfFontLoop] = CommonConstants.MAKEWORD(ui2buff[0], ui2buff[1]);
            }
            ReadTextInfo(pFileStream);
            // The pixel array starts blank at (height+1)*(width+1) bytes.
            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            // The current position is saved and restored at the end, so the caller continues right
            // after this record whatever the seek below does.
            savePosition = pFileStream.Position;
            seekPosition = 0;
            for (langLoopCounter = 0; langLoopCounter < PictureAddress.Length; langLoopCounter++)
            {
                long temp = PictureAddress[langLoopCounter];
                seekPosition += temp << langLoopCounter;
            }
            pFileStream.Seek(seekPosition, SeekOrigin.Begin);

            int dataRead = pFileStream.Read(ui4buff, 0, ui4buff.Length);
            dataRead = pFileStream.Read(ui4buff, 0, ui4buff.Length);
            pictureAddress = CommonConstants.MAKEINT(ui4buff);

            for (langLoopCounter = 0; langLoopCounter < (pictureAddress / 4); langLoopCounter++)
            {
                if (_rectanglePixelArray.Length < index)
                {
                    break;
                }
            }
            pFileStream.Seek(savePosition, SeekOrigin.Begin);
        }

        /// <summary>
        /// Function reads the object from a screen file of the older panel series (Prizm)
        /// </summary>
        /// <param name="pFileStream">File Stream</param>
        public void Read_Prizm(FileStream pFileStream)
        {
            // Reads a record from the older file format. It follows the same order as Read, but
            // uses ReadCommonInfo_galrovik and ReadTextInfo_Galrovik, maps the font through
            // ConvertGalrovikLogFontToFPFont and decodes run-length pixel data into the pixel
            // array.
            int langLoopCounter, pictureAddress;
            byte[] ui4buff = new byte[4];
            byte[] ui2buff = new byte[2];
            ReadAnimation(pFileStream);
            long savePosition;
            long seekPosition;
            short val;
            short val1;
            uint index = 0;
            pFileStream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            ReadCommonInfo_galrovik(pFileStream);
            ReadFontInfo(pFileStream);
            FontInformation = _twFont;
            _twCharOfFaceName = new short[_twFont._fLenOfFaceName];
            for (int nameOfFontLoop = 0; nameOfFontLoop < _twFont._fLenOfFaceName; nameOfFontLoop++)
            {
                pFileStream.Read(ui2buff, 0, 2);
                _twCharOfFaceName[nameOfFontLoop] = CommonConstants.MAKEWORD(ui2buff[0], ui2buff[1]);
            }

            // The font struct is passed by ref, so changes the converter makes to it are stored
            // back on the following line.
            CommonConstants.LOGFONT ps_Pl_logFont = new CommonConstants.LOGFONT();
            CommonConstants.FontInfo ps_Pl_FontInfo = new CommonConstants.FontInfo();

            ps_Pl_FontInfo = this.FontInformation;
            MappedFont = CommonConstants.ConvertGalrovikLogFontToFPFont(ps_Pl_logFont, ref ps_Pl_FontInfo, this._twCharOfFaceName);
            FontInformation = ps_Pl_FontInfo;
            FontInformation = _twFont;
            // The font is already mapped, so Draw must not convert the LOGFONT again.
            _twConvertToLogFont = false;
            ReadTextInfo_Galrovik(pFileStream);

            _rectanglePixelArray = new byte[(ShapeBR.Y - ShapeTL.Y + 1) * (ShapeBR.X - ShapeTL.X + 1)];

            _shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);
            _shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);
            _shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);
            _shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

            savePosition = pFileStream.Position;
            seekPosition = 0;
            for (langLoopCounter = 0; langLoopCounter < PictureAddress.Length; langLoopCounter++)
            {
                long temp = PictureAddress[langLoopCounter];
                seekPosition += temp << langLoopCounter;
            }
            pFileStream.Seek(seekPosition, SeekOrigin.Begin);

            int dataRead = pFileStream.Read(ui4buff, 0, ui4buff.Length);
            dataRead = pFileStream.Read(ui4buff, 0, ui4buff.Length);
            pictureAddress = CommonConstants.MAKEINT(ui4buff);

            // Picture data is pictureAddress/4 pairs of 16-bit words, a value and a repeat count.
            // Each pair writes the value's low byte count times, so value 5 with count 3 adds 5,
            // 5, 5. Both loops stop once the pixel array is full.
            for (langLoopCounter = 0; langLoopCounter < (pictureAddress / 4) && index < _rectanglePixelArray.Length; langLoopCounter++)
            {
                if (pFileStream.CanRead == false)
                {
                    break;
                }

                pFileStream.Read(ui4buff, 0, 2);
                val = CommonConstants.MAKEWORD(ui4buff[0], ui4buff[1]);
                pFileStream.Read(ui4buff, 0, 2);
                val1 = CommonConstants.MAKEWORD(ui4buff[0], ui4buff[1]);
                for (int g_index = 0; g_index < val1 && index < _rectanglePixelArray.Length; g_index++, index++)
                {
                    _rectanglePixelArray[index] = Convert.ToByte(val & 255);
                    if (!(index < _rectanglePixelArray.Length))
                    {
                        break;
                    }
                }
            }
            pFileStream.Seek(savePosition, SeekOrigin.Begin);
        }

        /// <summary>
        /// Function reads CommonInfo of object
        /// </summary>
        /// <param name="fp">FileStream</param>
        private void ReadCommonInfo_galrovik(FileStream fp)
        {
            // Reads the older header: language count, one picture address per language,
            // shown-language index, one skipped byte, alignment, seven skipped bytes and the
            // packed ComProp. That is the same ten bytes between addresses and colours as
            // ReadCommonInfo.
            byte[] _buf = new byte[Marshal.SizeOf(CommonProperty)];
            byte[] buf_ui2 = new byte[2];
            byte[] buf_ui4 = new byte[4];
            byte[] buf_ui8 = new byte[8];
            fp.Read(buf_ui2, 0, 2);
            _twNoOfLang = CommonConstants.MAKEWORD(buf_ui2[0], buf_ui2[1]);
            _twPictAddr = new int[_twNoOfLang];
            for (int j = 0; j < _twNoOfLang; j++)
            {
                fp.Read(buf_ui4, 0, 4);
                _twPictAddr[j] = CommonConstants.MAKEINT(buf_ui4);
            }


            _twIndexSimLang = Convert.ToByte(fp.ReadByte());
            fp.ReadByte();
            // The older alignment codes are remapped 0 to 2, 1 to 0 and 2 to 1; any other code
            // keeps the alignment already set.
            byte textAlignment = Convert.ToByte(fp.ReadByte());
            if (textAlignment == 0)
                _twTextAlignment = 2;
            else if (textAlignment == 1)
                _twTextAlignment = 0;
            else if (textAlignment == 2)
                _twTextAlignment = 1;
            fp.Read(buf_ui8, 0, 7);
            fp.Read(_buf, 0, _buf.Length);
            // Bytes 1 to 3 are the border, text and background palette indices in ComProp's packed
            // order; they are bit-reversed when the product requires it.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _buf[1] = CommonConstants.ReverseByte(_buf[1]);
                _buf[2] = CommonConstants.ReverseByte(_buf[2]);
                _buf[3] = CommonConstants.ReverseByte(_buf[3]);
            }
            // On a two-entry palette a stored 100 means index 1; WriteCommonInfo stores index 1 as
            // 100 again.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_buf[1] == 100)
                    _buf[1] = 1;
                if (_buf[2] == 100)
                    _buf[2] = 1;
                if (_buf[3] == 100)
                    _buf[3] = 1;
            }
            // The patched bytes are reinterpreted as ComProp and replace the whole CommonProperty.
            CommonProperty = (ComProp)CommonConstants.RawDeserialize(_buf, CommonProperty.GetType());
        }

        /// <summary>
        /// Function read TextInfo of object
        /// </summary>
        /// <param name="fp">File stream</param>
        private void ReadTextInfo_Galrovik(FileStream fp)
        {
            // Reads a length byte, an adjust byte and four-byte codes per language. Every slot
            // left missing or empty then gets a single NUL character, whereas ReadTextInfo fills
            // with "Sample Text".
            byte[] _buf = new byte[4];
            _twTextChar = new int[9][];
            _twLenOfText = new byte[9];
            _twTextAdjByte = new byte[9];
            for (int i = 0; i < NoOfLanguage; i++)
            {
                // FileStream.ReadByte returns -1 at end of file, which makes Convert.ToByte throw
                // OverflowException.
                _twLenOfText[i] = Convert.ToByte(fp.ReadByte());
                _twTextAdjByte[i] = Convert.ToByte(fp.ReadByte());
                _twTextChar[i] = new int[_twLenOfText[i]];
                for (int j = 0; j < _twLenOfText[i]; j++)
                {
                    fp.Read(_buf, 0, 4);
                    _twTextChar[i][j] = CommonConstants.MAKEINT(_buf);
                }
            }
            for (int langIndex = 0; langIndex < 9; langIndex++)
            {
                if (_twTextChar[langIndex] == null)
                {
                    LenOfText[langIndex] = 1;
                    _twTextChar[langIndex] = new int[LenOfText[langIndex]];
                    CommonConstants.StringToIntArray("\0", _twTextChar[langIndex]);
                }
            }
            for (int langIndex = 0; langIndex < 9; langIndex++)
            {
                if (_twTextChar[langIndex].Length == 0)
                {
                    LenOfText[langIndex] = 1;
                    _twTextChar[langIndex] = new int[LenOfText[langIndex]];
                    CommonConstants.StringToIntArray("\0", _twTextChar[langIndex]);
                }
            }
        }
       
        /// <summary>
        /// Functions writes the text wizard objects to the file
        /// </summary>
        /// <param name="fp">File Stream</param>
        public override void Write(FileStream fp)
        {
            // Writes the record in the order Read expects: animation, indirect tag bytes, common
            // info, font struct, one two-byte word per face-name character, then per-language
            // text.
            byte[] ui2buff = new byte[2];
            WriteAnimation(fp);
            fp.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            WriteCommonInfo(fp);
            WriteFontInfo(fp);
            // The loop count comes from FontInformation, so CharOfFaceName must have at least that
            // many entries.
            for (int j = 0; j < FontInformation._fLenOfFaceName; j++)
            {
                CommonConstants.BREAKWORD(ui2buff, CharOfFaceName[j]);
                fp.Write(ui2buff, 0, 2);
            }
            WriteTextInfo(fp);
        }

        /// <summary>
        /// Functions writes the text wizard objects to the file
        /// </summary>
        /// <param name="fp">File Stream</param>
        /// <param name="SavePath">Path where to be saved</param>
        public override void WriteXML(FileStream fp, string SavePath)
        {
            // Saves this object as rows in the XML file for its type under SavePath. If that file
            // does not exist yet, the shared DataSets are reloaded from the templates and emptied.
            // If it does, rows go into the tables already in memory, and the whole DataSet is
            // written out again.
            DataTable animationTable, objectInfoTable, textCharTable;
            string strTemplateFileName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString((int)ClassList.DrawingObjects.TEXTWIZARD) + CommonConstants.objectXMLFileExtension;
            string strTemplateAnimationFileName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;

            // The file name is the numeric object type plus the object XML extension, so all text
            // objects share one file.
            SavePath = SavePath + "\\" + Convert.ToString((int)ClassList.DrawingObjects.TEXTWIZARD) + CommonConstants.objectXMLFileExtension;
            if (File.Exists(SavePath))
            {
                animationTable = xmlWDataSet.Tables["Animation"];
                objectInfoTable = xmlWDataSet.Tables["ObjInfo"];
                textCharTable = xmlWDataSet.Tables["TxtChrInfo"];
                // An animation table is added on demand the first time an animated object is
                // written to an existing file.
                if (animationTable == null)
                {
                    if ((_shapeEV3Shape._Animation == (byte)Animation.Bit) || (_shapeEV3Shape._Animation == (byte)Animation.Reg) || (_shapeEV3Shape._Animation == (byte)Animation.Flicker))
                    {
                        xmlWAnimDataSet.ReadXml(strTemplateAnimationFileName);
                        animationTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                        animationTable.Rows.Clear();
                        xmlWDataSet.Tables.Add(animationTable);
                    }
                }
            }
            else
            {
                // Tables from an earlier save are dropped before the templates are read, so rows
                // from another file do not carry over.
                if (xmlWDataSet.Tables.Count > 0)
                {
                    xmlWDataSet.Tables.Clear();
                }
                if (xmlWAnimDataSet.Tables.Count > 0)
                {
                    xmlWAnimDataSet.Tables.Clear();
                }
                xmlWDataSet.ReadXml(strTemplateFileName);
                xmlWAnimDataSet.ReadXml(strTemplateAnimationFileName);
                animationTable = xmlWAnimDataSet.Tables["Animation"].Copy();
                animationTable.Rows.Clear();
                objectInfoTable = xmlWDataSet.Tables["ObjInfo"];
                objectInfoTable.Rows.Clear();
                textCharTable = xmlWDataSet.Tables["TxtChrInfo"];
                textCharTable.Rows.Clear();
                xmlWDataSet.Tables.Add(animationTable);
            }

            // Only bit, register and flicker animation produce an animation row.
            if (_shapeEV3Shape._Animation == (byte)Animation.Bit || 
                _shapeEV3Shape._Animation == (byte)Animation.Reg ||
                _shapeEV3Shape._Animation == (byte)Animation.Flicker)
                WriteAnimationXML(fp, animationTable);

            DataRow objInfoRow = objectInfoTable.NewRow();
            objInfoRow["ObjID"] = ObjectID;
            objInfoRow["DTgID"] = ShapeDirectAddressTagID;
            objInfoRow["IDTgID"] = ShapeIdirectAddressTagID;
            objInfoRow["SimLang"] = IndexSimLang;
            objInfoRow["NoOfLang"] = NoOfLanguage;
            objInfoRow["TxtAlign"] = TextAlignment;
            objInfoRow["Border"] = CommonProperty._bBorder;
            // The colour columns hold ARGB values on true-colour products and palette indices
            // otherwise; ReadXML reads them the same way.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                objInfoRow["BrdrCol"] = _twTrueBorderCol;
                objInfoRow["TxtCol"] = _twTextTrueCol;
                objInfoRow["BgCol"] = _twTrueBgCol;
            }
            else
            {
                objInfoRow["BrdrCol"] = CommonProperty._yBorderCol;
                objInfoRow["TxtCol"] = CommonProperty._yTextCol;
                objInfoRow["BgCol"] = CommonProperty._yBgCol;
            }
            objInfoRow["Gradient"] = ShapeGradient;
            objInfoRow["GradientCol"] = (uint)ShapeGradientFillTrueColor.ToArgb();
            objInfoRow["ChrOfFaceNm"] = CommonConstants.ShortArrayToString(CharOfFaceName);
            objInfoRow["Trans"] = Transparency;
            
            // MappedFont is read right after this, so a null font is first rebuilt through
            // getDrawData.
            if (MappedFont == null) getDrawData();
            objInfoRow["FntSz"] = MappedFont.Size;
            // The style is stored as its integer flag value, so Bold | Italic is written as 3.
            objInfoRow["FntStyle"] = Convert.ToInt32(MappedFont.Style).ToString();
            objectInfoTable.Rows.Add(objInfoRow);
            objectInfoTable.AcceptChanges();

            int languageLoopCounter;
            DataRow textCharRow;
            // One text row per language, numbered from 0 upwards as LangId.
            for (languageLoopCounter = 0; languageLoopCounter < NoOfLanguage; languageLoopCounter++)
            {
                textCharRow = textCharTable.NewRow();
                textCharRow["ObjID"] = ObjectID;
                textCharRow["LangId"] = languageLoopCounter;
                textCharRow["TxtChr"] = CommonConstants.IntArrayToString(TextChar[languageLoopCounter]);
                textCharTable.Rows.Add(textCharRow);
            }
            // Each call rewrites the file with every row gathered so far.
            xmlWDataSet.WriteXml(SavePath);
            xmlWDataSet.AcceptChanges();
            if (animationTable != null)
            {
                animationTable.Dispose();
            }
            objectInfoTable.Dispose();
            textCharTable.Dispose();
        }

        /// <summary>
        /// Functions reads the object from XML file
        /// </summary>
        /// <param name="pFileStream">File Stream</param>
        /// <param name="pFilePath">File path</param>
        /// <param name="pObjID">Object identifier</param>
        public override void ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
        {
            // Loads this object's rows by object id from the type's XML file after resetting to
            // defaults, so columns missing in older files keep their default values.
            DataSet xmlReadDataSet = new System.Data.DataSet();
            pFilePath = pFilePath + "\\" + Convert.ToString((int)ClassList.DrawingObjects.TEXTWIZARD) + CommonConstants.objectXMLFileExtension;
            xmlReadDataSet.ReadXml(pFilePath);
            SetDefaultProperties();
            DataTable animationTable = xmlReadDataSet.Tables["Animation"];
            DataTable objInfoTable = xmlReadDataSet.Tables["ObjInfo"];
            DataTable textCharTable = xmlReadDataSet.Tables["TxtChrInfo"];
            DataRow[] objInfoRow;
            DataRow[] animationRows;
            if (xmlReadDataSet.Tables.Contains("Animation"))
            {
                animationTable = xmlReadDataSet.Tables["Animation"];
                // Only the first matching animation row is used.
                animationRows = animationTable.Select("ObjId = '" + pObjID + "'");
                if (animationRows.Length > 0)
                    ReadAnimationXML(pFileStream, animationRows[0]);
            }
            
            // A fresh ComProp is filled from the row and stored as CommonProperty at the end, so
            // any field not read here ends up 0, such as the palette indices on true-colour
            // products.
            ComProp _twComProp = new ComProp();
            objInfoRow = objInfoTable.Select("ObjId='" + pObjID + "'");
            foreach (DataRow objInfoTableRow in objInfoRow)
            {
                ObjectID = Convert.ToUInt32(objInfoTableRow["ObjID"]);
                ShapeDirectAddressTagID = Convert.ToInt32(objInfoTableRow["DTgID"]);
                ShapeIdirectAddressTagID = Convert.ToInt32(objInfoTableRow["IDTgID"]);
                if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("Trans"))
                    _twTransparency = Convert.ToBoolean(objInfoTableRow["Trans"]);

                // Tag ids listed in _intOldArrayTagID are replaced by the default register tag id.
                if (CommonConstants._intOldArrayTagID.Contains(ShapeDirectAddressTagID))
                    ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                if (CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))
                    ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;

                IndexSimLang = Convert.ToByte(objInfoTableRow["SimLang"]);
                NoOfLanguage = Convert.ToInt16(objInfoTableRow["NoOfLang"]);
                TextAlignment = Convert.ToByte(objInfoTableRow["TxtAlign"]);
                _twComProp._bBorder = (Convert.ToByte(objInfoTableRow["Border"]));
                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                {
                    _twTrueBorderCol = Convert.ToUInt32(objInfoTableRow["BrdrCol"]);
                    _twTextTrueCol = Convert.ToUInt32(objInfoTableRow["TxtCol"]);
                    _twTrueBgCol = Convert.ToUInt32(objInfoTableRow["BgCol"]);
                }
                else
                {
                    _twComProp._yBorderCol = Convert.ToByte(objInfoTableRow["BrdrCol"]);
                    _twComProp._yTextCol = Convert.ToByte(objInfoTableRow["TxtCol"]);
                    _twComProp._yBgCol = Convert.ToByte(objInfoTableRow["BgCol"]);
                }
                // Gradient and GradientCol are read only when the file has those columns.
                if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("Gradient"))
                    ShapeGradient = Convert.ToByte(objInfoTableRow["Gradient"]);
                if (xmlReadDataSet.Tables["ObjInfo"].Columns.Contains("GradientCol"))
                {
                    uint GradTrueFillColor = Convert.ToUInt32(objInfoTableRow["GradientCol"]);
                    ShapeGradientFillTrueColor = Color.FromArgb((int)GradTrueFillColor);
                }
                // The face-name string sets both the face-name array and the font family of the
                // new MappedFont.
                CharOfFaceName = new short[(objInfoTableRow["ChrOfFaceNm"]).ToString().Length];
                CommonConstants.StringToShortArray((objInfoTableRow["ChrOfFaceNm"]).ToString(), CharOfFaceName);
                // The size string goes through ConvertStringToFloat and the style integer is cast
                // back to FontStyle flags.
                float fontSize = CommonConstants.ConvertStringToFloat((objInfoTableRow["FntSz"]).ToString());
                int fontStyle = Convert.ToInt32(objInfoTableRow["FntStyle"]);
                MappedFont = new Font(objInfoTableRow["ChrOfFaceNm"].ToString(), fontSize, (FontStyle)fontStyle);
            }
            this.CommonProperty = _twComProp;
            // Text rows fill slots 0, 1, 2 and on in the order Select returns them, and each
            // length is the string's length as a byte.
            DataRow[] textCharRow = textCharTable.Select("ObjId='" + pObjID + "'");
            int langIndex = 0;
            TextChar = new int[9][];
            _twLenOfText = new byte[9];
            _twTextAdjByte = new byte[9];
            foreach (DataRow TextCharTableRow in textCharRow)
            {
                int maxLen = 0;
                TextChar[langIndex] = new int[Convert.ToString(TextCharTableRow["TxtChr"]).Length];
                _twLenOfText[langIndex] = Convert.ToByte((TextCharTableRow["TxtChr"]).ToString().Length);
                CommonConstants.StringToIntArray(Convert.ToString(TextCharTableRow["TxtChr"]).ToString(), TextChar[langIndex]);
                langIndex++;
            }
            // The font was built directly, so no LOGFONT conversion is pending.
            _twConvertToLogFont = false;
            if (animationTable != null)
                animationTable.Dispose();
            objInfoTable.Dispose();
            textCharTable.Dispose();
            xmlReadDataSet.Dispose();
        }

        /// <summary>
        /// Functions sets the text colour
        /// </summary>
        /// <param name="pColor">Colour Value</param>
        public override void SetTextColor(System.Drawing.Color pColor)
        {
            // True-colour products store the ARGB value; others store the palette index returned
            // by GetColorIndex.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                _twTextTrueCol = (uint) pColor.ToArgb();

            else
                _twComProp._yTextCol = GetColorIndex(pColor);
        }

        /// <summary>
        /// Functions sets the fill colour
        /// </summary>
        /// <param name="pColor">Colour Value</param>
        public override void SetFillColor(System.Drawing.Color pColor)
        {
            // Same split as SetTextColor, applied to the background.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                _twTrueBgCol = (uint)pColor.ToArgb();
            else
                _twComProp._yBgCol = GetColorIndex(pColor);
        }

        /// <summary>
        /// Functions sets the line colour
        /// </summary>
        /// <param name="pColor">Colour Value</param>
        public override void SetLineColor(System.Drawing.Color pColor)
        {
            // Only the palette index is set, on every product; the true border colour stays
            // unchanged.
            _twComProp._yBorderCol = GetColorIndex(pColor);
        }

        public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, List<int> lstConvertAppTagId)
        { 
            // After the base conversion, the font is scaled by the smaller of the horizontal and
            // vertical resolution ratios, so text does not grow more than the tighter axis allows.
            // The return value is always 0.
            base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);

            float ratioX = prodConvrtPreferences.destination.ResolutionX / prodConvrtPreferences.source.ResolutionX;
            float ratioY = prodConvrtPreferences.destination.ResolutionY / prodConvrtPreferences.source.ResolutionY;
            float actualRatio = ratioX > ratioY ? ratioY : ratioX;
            if (MappedFont != null)
                MappedFont = new Font(MappedFont.Name, MappedFont.Size * actualRatio, MappedFont.Style);

            getDrawData();
            return 0;
        }
        #endregion

      

        #region Private funITons
        /// <summary>
        /// Function reads CommonInfo of object
        /// </summary>
        /// <param name="fp">FileStream</param>
        private void ReadCommonInfo(FileStream fp)
        {
            // Reads the current-format header: language count, one address per language,
            // shown-language index, alignment, eight padding bytes and the four ComProp bytes.
            byte[] _buf = new byte[Marshal.SizeOf(CommonProperty)];
            byte[] buf_ui2 = new byte[2];
            byte[] buf_ui4 = new byte[4];
            byte[] buf_ui8 = new byte[8];
            fp.Read(buf_ui2, 0, 2);
            _twNoOfLang = CommonConstants.MAKEWORD(buf_ui2[0], buf_ui2[1]);
            _twPictAddr = new int[_twNoOfLang];
            for (int j = 0; j < _twNoOfLang; j++)
            {
                fp.Read(buf_ui4, 0, 4);
                _twPictAddr[j] = CommonConstants.MAKEINT(buf_ui4);
            }
            _twIndexSimLang = Convert.ToByte(fp.ReadByte());
            _twTextAlignment = Convert.ToByte(fp.ReadByte());
            fp.Read(buf_ui8, 0, 8);
            fp.Read(_buf, 0, _buf.Length);
            // Bytes 1 to 3 (border, text and background indices) are bit-reversed when the product
            // requires it; then, on a two-entry palette, a stored 100 becomes index 1.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _buf[1] = CommonConstants.ReverseByte(_buf[1]);
                _buf[2] = CommonConstants.ReverseByte(_buf[2]);
                _buf[3] = CommonConstants.ReverseByte(_buf[3]);
            }

            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_buf[1] == 100)
                    _buf[1] = 1;
                if (_buf[2] == 100)
                    _buf[2] = 1;
                if (_buf[3] == 100)
                    _buf[3] = 1;
            }
            
            CommonProperty = (ComProp)CommonConstants.RawDeserialize(_buf, CommonProperty.GetType());

        }

        /// <summary>
        /// Function reads the font info from the fp
        /// </summary>
        /// <param name="fp">File Stream</param>
        private void ReadFontInfo(FileStream fp)
        {
            // Reads exactly the marshalled size of FontInfo and reinterprets the bytes as that
            // struct.
            byte[] _buf = new byte[Marshal.SizeOf(FontInformation)];
            fp.Read(_buf, 0, _buf.Length);
            FontInformation = (CommonConstants.FontInfo)CommonConstants.RawDeserialize(_buf, FontInformation.GetType());
        }

        /// <summary>
        /// Function read TextInfo of object
        /// </summary>
        /// <param name="fp">File stream</param>
        private void ReadTextInfo(FileStream fp)
        {
            // Slots beyond NoOfLanguage get "Sample Text", so all nine slots exist after a read.
            byte[] _buf = new byte[4];
            _twTextChar = new int[9][];
            _twLenOfText = new byte[9];
            _twTextAdjByte = new byte[9];
            for (int i = 0; i < NoOfLanguage; i++)
            {
                _twLenOfText[i] = Convert.ToByte(fp.ReadByte());
                _twTextAdjByte[i] = Convert.ToByte(fp.ReadByte());
                _twTextChar[i] = new int[_twLenOfText[i]];
                for (int j = 0; j < _twLenOfText[i]; j++)
                {
                    fp.Read(_buf, 0, 4);
                    _twTextChar[i][j] = CommonConstants.MAKEINT(_buf);
                }
            }
            for (int langIndex = 0; langIndex < 9; langIndex++)
            {
                if (_twTextChar[langIndex] == null)
                {
                    LenOfText[langIndex] = 11;
                    _twTextChar[langIndex] = new int[LenOfText[langIndex]];
                    CommonConstants.StringToIntArray("Sample Text", _twTextChar[langIndex]);
                }
            }
        }

        /// <summary>
        /// Function writes Common Info
        /// </summary>
        /// <param name="fp">File Stream</param>
        private void WriteCommonInfo(FileStream fp)
        {
            byte[] _buf = new byte[Marshal.SizeOf(CommonProperty)];
            byte[] _ui2buf = new byte[2];
            byte[] _ui4buf = new byte[4];

            // The picture addresses are written as zero placeholders, and the stream position of
            // each one is added to BitMapObjectAddress.
            PictureAddress = new int[4];
            PictureAddress.CopyTo(PictureAddress, 0);
            CommonConstants.BREAKWORD(_ui2buf, NoOfLanguage);
            fp.Write(_ui2buf, 0, 2);
            for (int i = 0; i < NoOfLanguage; i++)
            {
                CommonConstants.BitMapObjectAddress.Add(fp.Position);
                CommonConstants.BREAKINT(_ui4buf, PictureAddress[0]);
                fp.Write(_ui4buf, 0, 4);
            }
            fp.WriteByte(Convert.ToByte(IndexSimLang));
            // Eight zero bytes follow the index and alignment, matching the eight bytes
            // ReadCommonInfo skips.
            fp.WriteByte(TextAlignment);
            for (int i = 0; i < 8; i++)
                fp.WriteByte(0);
            // The serialized ComProp gets the inverse of the read handling: optional bit reversal
            // of bytes 1 to 3, then index 1 stored as 100 on a two-entry palette.
            _buf = CommonConstants.RawSerialize(CommonProperty);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
            {
                _buf[1] = CommonConstants.ReverseByte(_buf[1]);
                _buf[2] = CommonConstants.ReverseByte(_buf[2]);
                _buf[3] = CommonConstants.ReverseByte(_buf[3]);
            }
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_buf[1] == 1)
                    _buf[1] = 100;
                if (_buf[2] == 1)
                    _buf[2] = 100;
                if (_buf[3] == 1)
                    _buf[3] = 100;
            }
            fp.Write(_buf, 0, _buf.Length);
        }
        
        /// <summary>
        /// Function writes the font info to the fp
        /// </summary>
        /// <param name="fp">File Stream</param>
        private void WriteFontInfo(FileStream fp)
        {
            byte[] _buf = new byte[Marshal.SizeOf(FontInformation)];

            // RawSerialize returns its own buffer, so the written size is whatever it returns.
            _buf = CommonConstants.RawSerialize(FontInformation);
            fp.Write(_buf, 0, _buf.Length);
        }
        
        /// <summary>
        /// Function writes TextInfo of object
        /// </summary>
        /// <param name="fp">file stream</param>
        private void WriteTextInfo(FileStream fp)
        {
            byte[] ui2buff = new byte[2];
            byte[] ui4buff = new byte[4];

            // For each of the NoOfLanguage slots this writes a length byte, an adjust byte, then
            // four bytes per character from BREAKINT; LenOfText[i] must not exceed that slot's
            // array length.
            for (int i = 0; i < NoOfLanguage; i++)
            {
                fp.WriteByte(Convert.ToByte(LenOfText[i]));
                fp.WriteByte(Convert.ToByte(TextAdjByte[i]));
                for (int j = 0; j < LenOfText[i]; j++)
                {
                    CommonConstants.BREAKINT(ui4buff, TextChar[i][j]);
                    fp.Write(ui4buff, 0, 4);
                }
            }
        }
        
        /// <summary>
        /// Function draws the text wizard
        /// </summary>
        /// <param name="pG">Graphics object</param>
        /// <param name="pRect">Rectangle variable</param>
        private void DrawTextWizard(Graphics pG, System.Drawing.Rectangle pRect)
        {
            // Sets text, fill and border colours from true colour or palette and applies
            // transparency to the fill alpha, then draws the shown language's text through
            // DrawRect.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                //true color support:
                _shapeTextColor = System.Drawing.Color.FromArgb((int)_twTextTrueCol);
                _shapeFillColor = System.Drawing.Color.FromArgb((int)_twTrueBgCol);
                if (Transparency == true)
                {
                    _shapeFillColor = System.Drawing.Color.FromArgb(_Transparency_Key, _shapeFillColor.R, _shapeFillColor.G, _shapeFillColor.B);
                }
                _shapeLineColor = System.Drawing.Color.FromArgb((int)_twTrueBorderCol);
            }
            else
            {
                _shapeTextColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yTextCol, 2]);
                _shapeFillColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 2]);
                _shapeLineColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBorderCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBorderCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBorderCol, 2]);
                // On palette products, transparency applies only when m_BitmapDraw is false.
                if (!m_BitmapDraw)
                    if (Transparency == true)
                    {
                        _shapeFillColor = Color.FromArgb(_Transparency_Key, CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 0], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 1], CommonConstants.ProductDataInfo.ColorArray[CommonProperty._yBgCol, 2]);
                    }
                   
            }

            string Output = CommonConstants.IntArrayToString(TextChar[_twIndexSimLang]);

            DrawRect(pG, pRect, Output);
        }
        /// <summary>
        /// Draws the shown language's text centred, with no border or gradient, using the text and
        /// fill colours last set on the shape.
        /// </summary>
        private void DrawTextWizardXYPlot(Graphics pG, System.Drawing.Rectangle pRect)
        {
            string Output = CommonConstants.IntArrayToString(TextChar[_twIndexSimLang]);
            DrawRectXYPlot(pG, pRect, Output);
        }
        /// <summary>
        /// Function draws the rectangle
        /// </summary>
        /// <param name="pG">Graphics object</param>
        /// <param name="pRect">Rectangle variable</param>
        /// <param name="pStrText">Text to draw</param>
        private void DrawRectXYPlot(Graphics pG, Rectangle pRect, String pStrText)
        {
            // Text is centred on both axes inside the shape's width and height.
            StringFormat sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;

            Font m_LogFont;
            bool m_FontSizeChanged = false;
            // Fonts under 100 points are multiplied by PageScale for drawing and divided back
            // afterwards: 10 points at PageScale 2 draws at 20 and returns to 10.
            if (MappedFont.Size < 100)
            {
                m_LogFont = new Font(MappedFont.FontFamily, MappedFont.Size * pG.PageScale, MappedFont.Style);
                m_FontSizeChanged = true;
                MappedFont = m_LogFont;
            }
            SizeF size = pG.MeasureString(pStrText, MappedFont);
            int index = -1;
            int lineCount = 1;
            while (true)
            {
                // '\r' represents line break 
                index = pStrText.IndexOf('\r', index + 1);
                if (index == -1 || index > pStrText.Length)
                {
                    break;
                }
                lineCount++;
            }

            Rectangle objectRectangle = pRect;
            objectRectangle.Width += 1;
            objectRectangle.Height += 1;
            // The background is filled one pixel wider and taller than the rectangle, from the
            // true background colour on true-colour products.
            if(CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                pG.FillRectangle(new SolidBrush(System.Drawing.Color.FromArgb((int)_twTrueBgCol)), objectRectangle);
            else
                pG.FillRectangle(new SolidBrush(_shapeFillColor), objectRectangle);

                // Nothing is drawn for a zero width or height.
                if (_shapeWidth != 0 && _shapeHeight != 0)
                {
                    pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                    SizeF longword = pG.MeasureString(pStrText, MappedFont);
                    short oneCharacterWidth = (short)(longword.Width - ((MappedFont.Size / 2)) + ((MappedFont.Size / 2)) + MappedFont.Size - 1);
                    objectRectangle.Width = System.Convert.ToInt32(_shapeWidth);
                    objectRectangle.Height = _shapeHeight;
                    pG.DrawString(pStrText, MappedFont, new SolidBrush(_shapeTextColor), objectRectangle, sFormat);

                }
           

            if(m_FontSizeChanged)
            {
                m_LogFont = new Font(MappedFont.FontFamily, MappedFont.Size / pG.PageScale, MappedFont.Style);
                MappedFont = m_LogFont;
            }
        }
        
        /// <summary>
        /// Function draws the rectangle
        /// </summary>
        /// <param name="pG">Graphics object</param>
        /// <param name="pRect">Rectangle variable</param>
        /// <param name="pStrText">Text to draw</param>
        private void DrawRect(Graphics pG, System.Drawing.Rectangle pRect, String pStrText)
        {
            // Product id 1234 is rendered through the native DLL; every other product goes through
            // GDI+ below.
            if (CommonConstants.ProductDataInfo.iProductID == 1234)
            {
                DrawRect_Galrovik(pG, pRect, pStrText);
            }
            else
            {
                StringFormat sFormat = new StringFormat();
                // Left, right and centre map to Near, Far and Center; an unknown code keeps the
                // default Near. The text is always centred vertically.
                if (TextAlignment == Convert.ToByte(ClassList.TextAlignment.Left))
                    sFormat.Alignment = StringAlignment.Near;
                else if (TextAlignment == Convert.ToByte(ClassList.TextAlignment.Right))
                    sFormat.Alignment = StringAlignment.Far;
                else if (TextAlignment == Convert.ToByte(ClassList.TextAlignment.Center))
                    sFormat.Alignment = StringAlignment.Center;
                sFormat.LineAlignment = StringAlignment.Center;

                Font m_LogFont;
                bool m_FontSizeChanged = false;
                if (MappedFont.Size < 100)
                {
                    m_LogFont = new Font(MappedFont.FontFamily, MappedFont.Size * pG.PageScale, MappedFont.Style);
                    m_FontSizeChanged = true;
                    MappedFont = m_LogFont;
                }
                SizeF size = pG.MeasureString(pStrText, MappedFont);
                int index = -1;
                int lineCount = 1;
                // Carriage returns are counted to get the number of lines: "A\rB\rC" gives 3.
                while (true)
                {
                    // '\r' represents line break 
                    index = pStrText.IndexOf('\r', index + 1);
                    if (index == -1 || index > pStrText.Length)
                    {
                        break;
                    }
                    lineCount++;
                }
                size = new SizeF(size.Width, size.Height * lineCount);

                // The fill covers width+1 by height+1, while the border is drawn on the original
                // size, because a one-pixel DrawRectangle already reaches one pixel past the right
                // and bottom.
                Rectangle objectRectangle = pRect;
                objectRectangle.Width += 1;
                objectRectangle.Height += 1;
                pG.FillRectangle(new SolidBrush(_shapeFillColor), objectRectangle);
                objectRectangle.Width -= 1;
                objectRectangle.Height -= 1;
                if (System.Convert.ToBoolean(CommonProperty._bBorder))
                    pG.DrawRectangle(new Pen(_shapeLineColor), objectRectangle);
                else
                    pG.DrawRectangle(Pens.Transparent, objectRectangle);

                objectRectangle.Width += 1;
                objectRectangle.Height += 1;
                pG.FillRectangle(Brushes.Transparent, objectRectangle);
                objectRectangle.Width -= 1;
                objectRectangle.Height -= 1;
                 // The gradient end colour gets alpha _Transparency_Key when transparent and 255
                 // otherwise.
                 if (Transparency == true)
                {
                    _shapeGradientFillTrueColor = Color.FromArgb(_Transparency_Key, _shapeGradientFillTrueColor.R, _shapeGradientFillTrueColor.G, _shapeGradientFillTrueColor.B);
                }
                else
                {
                    _shapeGradientFillTrueColor = Color.FromArgb(255, _shapeGradientFillTrueColor.R, _shapeGradientFillTrueColor.G, _shapeGradientFillTrueColor.B);
                }
                // A gradient of 1 paints a linear gradient at 270 degrees from the fill colour to
                // the gradient colour over the shape's rectangle.
                if (ShapeGradient == 1)
                {
                    LinearGradientBrush linearGradientBrush;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                        linearGradientBrush = new LinearGradientBrush(objectRectangle, _shapeFillColor, _shapeGradientFillTrueColor, 270, true);
                    else
                        linearGradientBrush = new LinearGradientBrush(objectRectangle, _shapeFillColor, _shapeGradientFillTrueColor, 270, true);

                    pG.FillRectangle(linearGradientBrush, objectRectangle);
                }
                // On true-colour products single-bit rendering is forced only for transparent
                // objects; on other products the hint is single-bit by the time the text is drawn.
                if (_shapeWidth != 0 && _shapeHeight != 0)
                {
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                    {
                        if (Transparency == true)
                            pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        pG.DrawString(pStrText, MappedFont, new SolidBrush(_shapeTextColor), objectRectangle, sFormat);
                    }
                    else
                    {
                        if (_shapeTextColor.R == 255 && _shapeTextColor.G == 255 && _shapeTextColor.B == 255)
                            if (MappedFont.Size > 10)
                                pG.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                        pG.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        pG.DrawString(pStrText, MappedFont, new SolidBrush(_shapeTextColor), objectRectangle, sFormat);
                    }
                }
                // Restores the point size that was scaled at the start.
                if (m_FontSizeChanged)
                {
                    m_LogFont = new Font(MappedFont.FontFamily, MappedFont.Size / pG.PageScale, MappedFont.Style);
                    MappedFont = m_LogFont;
                }
            }

        }
		
		/// <summary>
        /// Function draws the rectangle
        /// </summary>
        /// <param name="pG">Graphics object</param>
        /// <param name="rect">Rectangle variable</param>
        /// <param name="pStrText">Text to draw</param>
        private void DrawRect_Galrovik(Graphics pG, System.Drawing.Rectangle rect, String pStrText)
        {
            // Renders into an offscreen bitmap one pixel larger each way. The native call draws
            // through the bitmap's HDC with a GDI font handle from ToHfont and a UTF-16 copy of
            // the text. The bitmap reaches pG only after the HDC is released and the handle and
            // string are freed.
            if (_shapeWidth != 0 && _shapeHeight != 0)
            {
                rect.Width += 1;
                rect.Height += 1;
                Bitmap bitmap = null;
                bitmap = new Bitmap(rect.Width, rect.Height);
                
                Graphics bitmapG = Graphics.FromImage(bitmap);
                IntPtr bitmapHdc = bitmapG.GetHdc();
                
                IntPtr bitmapFont = MappedFont.ToHfont();
                IntPtr bitmapStr = Marshal.StringToHGlobalUni(pStrText);
                
                // Colours go to the native call as Win32 COLORREF values, and the border flag and
                // alignment code as bytes.
                DisplayTextWizardObject(bitmapStr, bitmapHdc, bitmapFont, 0, 0, rect.Width, rect.Height, (uint)System.Drawing.ColorTranslator.ToWin32(_shapeTextColor), (uint)System.Drawing.ColorTranslator.ToWin32(_shapeFillColor), (uint)System.Drawing.ColorTranslator.ToWin32(_shapeLineColor), CommonProperty._bBorder, TextAlignment);
                bitmapG.ReleaseHdc(bitmapHdc);
                Marshal.FreeHGlobal(bitmapStr);
                DeleteObject(bitmapFont);
                bitmapG.Dispose();
                pG.DrawImage(bitmap, rect);
                bitmap.Dispose();
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Used to get the object count of Text Wizard
        /// </summary>
        public uint ObjectCount
        {
            get { return _twObjectCount; }
        }

        /// <summary>
        /// Gets/Sets whether the background color of the text wizard is drawn transparent
        /// </summary>
        public bool Transparency
        {
            get
            {
                return _twTransparency;
            }

            set
            {
                _twTransparency = value;
            }
        }
        /// <summary>
        /// Gets/Sets the text alighment of Text Wizard
        /// </summary>
        public byte TextAlignment
        {
            get { return _twTextAlignment; }
            set { _twTextAlignment = value; }
        }

        /// <summary>
        /// Gets/Sets the shape ID
        /// </summary>
        public byte ShapeID
        {
            get { return _twShapeID; }
            set { _twShapeID = value; }
        }

        /// <summary>
        /// Gets/Sets the mapped font
        /// </summary>
        public Font MappedFont
        {
            get { return _twMappedFont; }
            set { _twMappedFont = value; }
        }

        /// <summary>
        /// Gets/Sets the no of languages
        /// </summary>
        public Int16 NoOfLanguage
        {
            get { return _twNoOfLang; }
            set { _twNoOfLang = value; }
        }

        /// <summary>
        /// Gets/Sets the picture address to be drawn on screen
        /// </summary>
        public Int32[] PictureAddress
        {
            // Returns the array itself, so callers that change it change this object's addresses.
            get { return _twPictAddr; }
            set { _twPictAddr = value; }
        }

        /// <summary>
        /// Gets/Sets the index of simultaneous languages
        /// </summary>
        public byte IndexSimLang
        {
            get { return _twIndexSimLang; }
            set { _twIndexSimLang = value; }
        }

        /// <summary>
        /// Gets/Sets the length of text
        /// </summary>
        public byte[] LenOfText
        {
            get { return _twLenOfText; }
            set { _twLenOfText = value; }
        }

        /// <summary>
        /// Gets/Sets the adjust equal value for the text
        /// </summary>
        public byte[] TextAdjByte
        {
            get { return _twTextAdjByte; }
            set { _twTextAdjByte = value; }
        }

        /// <summary>
        /// Gets/Sets the text to be displayed on screen
        /// </summary>
        public Int32[][] TextChar
        {
            // Returns the jagged array itself; assigning replaces all slots at once.
            get { return _twTextChar; }
            set { _twTextChar = value; }
        }

        /// <summary>
        /// Gets/Sets the font information
        /// </summary>
        public CommonConstants.FontInfo FontInformation
        {
            get { return _twFont; }
            set { _twFont = value; }
        }

        /// <summary>
        /// Gets/Sets the chars of face name
        /// </summary>
        public Int16[] CharOfFaceName
        {
            get { return _twCharOfFaceName; }
            set { _twCharOfFaceName = value; }
        }

        /// <summary>
        /// Gets/Sets the common properties of text wizard
        /// </summary>
        public ComProp CommonProperty
        {
            get { return _twComProp; }
            set { _twComProp = value; }
        }

        /// <summary>
        /// Gets/Sets theflag for evaluate the bitmap information
        /// </summary>
        public bool PicturByteFlag
        {
            // Same flag as the public _bwFlag field.
            get { return this._bwFlag; }
            set { this._bwFlag = value; }
        }

        /// <summary>
        /// Gets/Sets the language indexs
        /// </summary>
        public override int LanguageIndex
        {
            get { return _shapeLanguageIndex; }
            set
            {
                // Only the low byte is kept as the shown-language index, so 300 gives 44, while
                // the full value stays in _shapeLanguageIndex.
                IndexSimLang = (byte)(value & 255);
                _shapeLanguageIndex = value;
            }
        }

        /// <summary>
        /// Gets/Sets the common property border flag value
        /// </summary>
        public byte ComProp_Border
        {
            get { return _twComProp._bBorder; }
            set { _twComProp._bBorder = value; }
        }

        /// <summary>
        /// Gets/Sets the flag for is alarm text
        /// </summary>
        public bool IsAlarmText
        {
            get { return _isAlarmText; }
            set { _isAlarmText = value; }
        }

        /// <summary>
        /// Gets/Sets the flag to check if alarm parameters
        /// </summary>
        public bool IsAlarmParameters
        {
            get { return _isAlarmParameters; }
            set { _isAlarmParameters = value; }
        }

        /// <summary>
        /// Raw ARGB colours used on true-colour products; the palette indices in CommonProperty are
        /// used otherwise.
        /// </summary>
        public uint TxtWizardTextTrueCol
        {
            get { return _twTextTrueCol; }
            set { _twTextTrueCol = value; }
        }

        public uint TxtWizardTrueBgCol
        {
            get { return _twTrueBgCol; }
            set { _twTrueBgCol = value; }
        }
        public uint TxtWizardTrueBorderCol
        {
            get { return _twTrueBorderCol; }
            set { _twTrueBorderCol = value; }
        }

        /// <summary>
        /// Reads and writes _gradient only; drawing and XML use ShapeGradient.
        /// </summary>
        public byte Gradient
        {
            get { return _gradient; }
            set { _gradient = value; }
        }
        #endregion

        /// <summary>
        /// This structure holds the text wizard's coloring data
        /// </summary>
        [Serializable()]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct ComProp
        {
            /// <summary>
            /// Packed to four bytes in this order. The read and write routines address the colour
            /// bytes at offsets 1 to 3, so reordering the fields changes the file format.
            /// </summary>
            public byte _bBorder;//Total bytes 4
            public byte _yBorderCol;
            public byte _yTextCol;
            public byte _yBgCol;
        }; // ComProp
    } // class TextWizard : Rectangular
} // namespace ClassList
