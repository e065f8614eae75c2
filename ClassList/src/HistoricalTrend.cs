/*
 * Models a historical trend screen object on top of Trend. Per-tag settings live in arrays of 30
 * slots on QT products and 4 on others. A fixed block of 12 start/end time addresses and ids sits
 * beside them, and QT products also keep lists of logged-tag entries and per-group
 * serial/date/time column settings. Constructors fill defaults, Read and Write move the binary
 * screen record field by field in one shared order, and SetTotalSize counts that record's bytes so
 * the stored object size matches what Write emits. WriteXML and ReadXML save and restore the same
 * state as rows keyed by ObjID in one XML file shared by every object of this type, with missing
 * columns falling back to defaults. Draw renders only a design-time preview, either a tabular
 * header with row lines or sample peaked lines per tag, and product checks through CommonConstants
 * decide array sizes and whether colours are kept as ARGB values or as colour indices.
 */
namespace ClassList
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Marked Serializable, so a formatter that honours the attribute walks every field of the
    /// object, including the nested StartEndTagAddr arrays and the two QT lists. Any field type
    /// added later must be serializable as well.
    /// </summary>
    [Serializable]
    public class HistoricalTrend : Trend
    {
        /// <summary>
        /// Point size for the date and time placeholder text. Only DrawHisXAxisLabel assigns it,
        /// choosing 7.2, 9.7 or 14.3 from the device font. Both label methods multiply it by
        /// PageScale, so at a PageScale of 2 a size of 9.7 draws at 19.4.
        /// </summary>
        private float _datefontsize;
        /// <summary>
        /// Twelve start/end time addresses. Every constructor and Read allocate exactly 12 entries,
        /// each with two 6-byte arrays. Write, the 144 bytes in SetTotalSize and the Get/Set
        /// accessors all index them as 0..11.
        /// </summary>
        public HistoricalTrend.StartEndTagAddr[] _historicalTrendstStartEndTagAddr;
        /// <summary>
        /// Group number per tag slot, one byte each. Write emits it as the third byte of each
        /// 16-byte tag entry, and WriteXML stores it in the GrpNo column. Its length follows the
        /// 30-or-4 slot count chosen in the constructors.
        /// </summary>
        public byte[] _historicalTrendGroupNumber;
        /// <summary>
        /// Index of each tag inside its group. It is written as the fourth byte of each tag entry
        /// and as GrpTgIndx in XML. On QT saves that cell is later overwritten with the logged
        /// entry's GrpIndex, and ReadXML loads the column into both this array and the entry.
        /// </summary>
        public byte[] _historicalTrendTagIndex;
        /// <summary>
        /// Tag ids for the 12 start/end time slots, where -1 means none. WriteXML stores all 12 as
        /// SETimeTgs rows, ReadXML restores them by TgIndx, and StarEndTagid hands out this array
        /// itself.
        /// </summary>
        public int[] _historicalTrendTagID;
        /// <summary>
        /// Colour index used when there is no trend data. It is bit-reversed only on the binary
        /// path for colour-reversed products. XML stores the in-memory value unchanged, so on such
        /// products the binary record and the XML hold different bytes for the same colour.
        /// </summary>
        public byte _hisNoTrendDataColorIndex;
        /// <summary>
        /// Start time tag index, used when _histrendDTPType is 1. In that case WriteXML and ReadXML
        /// put it in the StrtDtTm column instead of a date-time string.
        /// </summary>
        public int _hisTreDTPStartTimeTagIndex;
        /// <summary>
        /// End time tag index, the EndDtTm counterpart of the field above under the same DTP type
        /// rule.
        /// </summary>
        public int _hisTreDTPEndTimeTagIndex;

        /// <summary>
        /// Default object for a new drawing. QT products get 30 tag slots, others 4. Every per-tag
        /// array below must use that same length, because Read, Write and Draw index them by tag
        /// number.
        /// </summary>
        public HistoricalTrend()
        {
            // _shapeID is set first because the QT block at the end of this constructor tests it.
            this._shapeID = DrawingObjects.HISTORICALTRENDS;
            // The slot count follows CommonConstants.ProductIdentifier, while the colour block at
            // the end tests ProductDataInfo.iProductID. The two tests agree only when both values
            // name the same product family.
            int num = CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier) ? 30 : 4;
            this._trendTagid = new int[num];
            int num2 = 0;
            while (num2 < num)
            {
                // -1 marks an empty tag slot. IsLoggedTagPresent and ConvertApplication compare
                // tag ids against these entries.
                this._trendTagid[num2] = -1;
                num2++;
            }

            // Twelve start/end entries regardless of product. Each entry needs its own 6-byte
            // arrays because StartEndTagAddr holds array references, and Write emits 6 bytes from
            // each array even before anything is read.
            this._historicalTrendstStartEndTagAddr = new HistoricalTrend.StartEndTagAddr[12];
            num2 = 0;
            while (num2 < this._historicalTrendstStartEndTagAddr.Length)
            {
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr = new byte[6];
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr = new byte[6];
                int num3 = 0;
                while (num3 < 6)
                {
                    this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr[num3] = 0;
                    this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr[num3] = 0;
                    num3++;
                }
                num2++;
            }

            // Group numbers and group tag indices stay zero-filled from allocation until Read or
            // ReadXML fills the first entries.
            this._historicalTrendGroupNumber = new byte[num];
            this._historicalTrendTagIndex = new byte[num];

            this.ShapeName = CommonConstants.StrHistoricalTrends;
            // The initial size is only the marshalled EV3 header plus the indirect address tag;
            // SetTotalSize later adds the record body. Convert.ToByte raises OverflowException if
            // this sum is above 255.
            this._shapeEV3Shape._ScreenObjectSize = this._shapeObjectSize = System.Convert.ToByte(Marshal.SizeOf(this._shapeEV3Shape) + base.ShapeIndirectAddressTag.Length);
            this._shapeEV3Shape._ObjectType = System.Convert.ToByte(DrawingObjects.HISTORICALTRENDS);


            // All 12 start/end tag ids start as -1, the value WriteXML then saves for an unused
            // slot.
            this._historicalTrendTagID = new int[12];
            num2 = 0;
            while (num2 < 12)
            {
                this._historicalTrendTagID[num2] = -1;
                num2++;
            }
            this._hisNoTrendDataColorIndex = 0;

            // Default true colours are ARGB values packed into a uint: black for error text, grid
            // and both scales, and white for the background. Opaque black packs to 0xFF000000,
            // which is 4278190080 as a uint.
            this._trendErrMsgFontTrueCol = (uint)(System.Drawing.Color.FromArgb(0xff, 0, 0, 0).ToArgb());
            this._trendGridTrueCol = (uint)(System.Drawing.Color.FromArgb(0xff, 0, 0, 0).ToArgb());
            this._trendValueScaleTrueCol = (uint)(System.Drawing.Color.FromArgb(0xff, 0, 0, 0).ToArgb());
            this._trendTimeScaleTrueCol = (uint)(System.Drawing.Color.FromArgb(0xff, 0, 0, 0).ToArgb());
            this._shapeBgTrueCol = (uint)(System.Drawing.Color.FromArgb(0xff, 0xff, 0xff, 0xff).ToArgb());
            this._histrendHeaderNameQT = this._trendTagname.ToString();
            // Default start/end is the current moment as "day,month,year,hour,minute,second", e.g.
            // "5,3,2024,14,7,9". Fields are not zero-padded.
            string str = DateTime.Today.Day + "," + DateTime.Today.Month + "," + DateTime.Today.Year + "," + DateTime.Now.Hour + "," + DateTime.Now.Minute + "," + DateTime.Now.Second;
            // Start and end get the same string, so a new trend begins with a zero-length time
            // span.
            string str2 = str;
            this.HistrendStartDateTimeQT = str;
            this.HistrendEndDateTimeQT = str2;
            
            // These three per-tag arrays use the same slot count as _trendTagid, because Write,
            // WriteXML and Draw index them with the same tag number.
            this._trendSelectedTagTrueCol = new uint[num];
            this._trendTagPenSizeQTIndex = new byte[num];
            this._trendstTagAddr = new Trend.TagAddr[num];
            num2 = 0;
            while (num2 < num)
            {
                this._trendstTagAddr[num2]._trendDirectTagAddr = new byte[6];
                this._trendstTagAddr[num2]._trendIndirectTagAddr = new byte[6];
                int num3 = 0;
                while (num3 < 6)
                {
                    this._trendstTagAddr[num2]._trendDirectTagAddr[num3] = 0;
                    this._trendstTagAddr[num2]._trendIndirectTagAddr[num3] = 0;
                    num3++;
                }
                num2++;
            }
            num2 = 0;
            while (num2 < num)
            {
                // FromArgb with three arguments uses alpha 255, so each slot starts as opaque
                // black.
                this._trendSelectedTagTrueCol[num2] = (uint)(System.Drawing.Color.FromArgb(0, 0, 0).ToArgb());
                num2++;
            }

            num2 = 0;
            while (num2 < num)
            {
                this._trendTagPenSizeQTIndex[num2] = 0;
                num2++;
            }
            // Both QT lists start empty rather than null. Draw, IsLoggedTagPresent, updateTagName
            // and WriteXML read their Count without a null check.
            this.HistrendDLoggerGroupInfo = new List<CommonConstants.DHistTrendLoggerGroupInfoQT>();

            this.HisTrendGrpSetingDateTimeQT = new List<CommonConstants.HisTrendGrpSetingDateTimeInfoQT>();

            // QT products start with no X divisions, one Y division and a preset background
            // colour.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                if (DrawingObjects.HISTORICALTRENDS == _shapeID)
                {
                    _trendstProperties._trendMajorDivX = 0;
                    _trendstProperties._trendMajorDivY = 1;
                    // This replaces the white background set above on QT products only; other
                    // products keep white.
                    ShapeBgTrueCol = Convert.ToUInt32(0xFF76C5FA);
                }
            }
        }

        /// <summary>
        /// Copy constructor. The two list properties and _histrendDLoggerGroupInfo are assigned by
        /// reference, so the copy and pB share the same list instances. An edit through one is seen
        /// by the other.
        /// </summary>
        public HistoricalTrend(HistoricalTrend pB) : base(pB)
        {
            this._shapeID = DrawingObjects.HISTORICALTRENDS;
            // Here num sizes only the two group arrays. Their CopyTo calls below need pB's arrays
            // to be no longer than num, which holds when pB was built under the same product.
            int num = CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier) ? 30 : 4;
            // Corners, Z level and the start/end block are copied explicitly in this constructor
            // after base(pB) has run.
            this._shapeTL.X = pB._shapeTL.X;
            this._shapeTL.Y = pB._shapeTL.Y;
            this._shapeBR.X = pB._shapeBR.X;
            this._shapeBR.Y = pB._shapeBR.Y;
            // The size is reset to the header size rather than taken from pB. SetTotalSize
            // recomputes the full value.
            this._shapeEV3Shape._ScreenObjectSize = this._shapeObjectSize = Marshal.SizeOf(this._shapeEV3Shape) + base.ShapeIndirectAddressTag.Length;
            this._shapeEV3Shape._ObjectType = System.Convert.ToByte(DrawingObjects.HISTORICALTRENDS);
            this._shapeZLevel = pB._shapeZLevel;
            this.ShapeName = CommonConstants.StrHistoricalTrends;
            // A fresh 12-entry array, so the copy never shares the outer array with pB.
            this._historicalTrendstStartEndTagAddr = new HistoricalTrend.StartEndTagAddr[12];
            int num2 = 0;
            while (num2 < this._historicalTrendstStartEndTagAddr.Length)
            {
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr = new byte[6];
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr = new byte[6];
                int num3 = 0;
                while (num3 < 6)
                {
                    this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr[num3] = pB._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr[num3];
                    this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr[num3] = pB._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr[num3];
                    num3++;
                }
                num2++;
            }
            this._historicalTrendGroupNumber = new byte[num];
            this._historicalTrendTagIndex = new byte[num];
            // The element-wise loop above is followed by a whole-array copy of pB's entries into
            // the new array.
            pB._historicalTrendstStartEndTagAddr.CopyTo(this._historicalTrendstStartEndTagAddr, 0);
            pB._historicalTrendstStartEndTagAddr.CopyTo(this._historicalTrendstStartEndTagAddr, 0);
            // Array.CopyTo copies each StartEndTagAddr struct together with pB's byte-array
            // references. This loop swaps those references for clones, so editing an address on
            // the copy leaves pB unchanged.
            for (num2 = 0; num2 < this._historicalTrendstStartEndTagAddr.Length; num2++)
            {
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr = (byte[])pB._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr.Clone();
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr = (byte[])pB._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr.Clone();
            }
            // Byte-for-byte copies into the arrays allocated above.
            pB._historicalTrendGroupNumber.CopyTo(this._historicalTrendGroupNumber, 0);
            pB._historicalTrendTagIndex.CopyTo(this._historicalTrendTagIndex, 0);

            // The 12 start/end ids are copied by value into a new array, so edits through
            // StarEndTagid on one object do not reach the other.
            this._historicalTrendTagID = new int[12];
            pB._historicalTrendTagID.CopyTo(this._historicalTrendTagID, 0);
            this._hisNoTrendDataColorIndex = pB._hisNoTrendDataColorIndex;
            this._trendValueScaleTrueCol = pB._trendValueScaleTrueCol;
            this._trendTimeScaleTrueCol = pB._trendTimeScaleTrueCol;
            this._shapeBgTrueCol = pB._shapeBgTrueCol;
            this._trendErrMsgFontTrueCol = pB._trendErrMsgFontTrueCol;
            this._trendGridTrueCol = pB._trendGridTrueCol;
            // CopyTo needs this._trendSelectedTagTrueCol to be non-null and at least as long as
            // pB's array. This constructor does not allocate it itself.
            pB._trendSelectedTagTrueCol.CopyTo(this._trendSelectedTagTrueCol, 0);
            this.HistrendDLoggerGroupInfo = pB.HistrendDLoggerGroupInfo;
            this.HisTrendGrpSetingDateTimeQT = pB.HisTrendGrpSetingDateTimeQT;
            this._histrendHeaderNameQT = pB._histrendHeaderNameQT;
            // Strings are immutable, so sharing these with pB has no side effect, unlike the
            // shared list references.
            this._histrendStartDateTime = pB._histrendStartDateTime;
            this._histrendEndDateTime = pB._histrendEndDateTime;
            this._histrendDateQT = pB._histrendDateQT;
            this._histrendTimeQT = pB._histrendTimeQT;
            this._histrendDisplayLastRecordQT = pB._histrendDisplayLastRecordQT;
            this._histrendSerialNumbrQT = pB._histrendSerialNumbrQT;
            this._histrendDisplayStyle = pB._histrendDisplayStyle;
            this._hisTreDTPEndTimeTagIndex = pB._hisTreDTPEndTimeTagIndex;
            this._hisTreDTPStartTimeTagIndex = pB._hisTreDTPStartTimeTagIndex;
            this._histrendDTPType = pB._histrendDTPType;
            this._histrendiMaxValueQT = pB._histrendiMaxValueQT;
            this._histrendiMinValueQT = pB._histrendiMinValueQT;
            this._histrendStrtEndDatTimType = pB._histrendStrtEndDatTimType;
            this._histrendDLoggerGroupInfo = pB._histrendDLoggerGroupInfo;

        }

        /// <summary>
        /// Creates a trend at the given corners. Start/end tag ids and trend tag ids start at -1,
        /// meaning none.
        /// </summary>
        public HistoricalTrend(int startX, int startY, int endX, int endY)
        {
            this._shapeID = DrawingObjects.HISTORICALTRENDS;
            int num = CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier) ? 30 : 4;
           
            // Tag slots are allocated here and set to -1 further down, after the corners are
            // stored.
            this._trendTagid = new int[num];
            this._historicalTrendstStartEndTagAddr = new HistoricalTrend.StartEndTagAddr[12];
            int num2 = 0;
            while (num2 < this._historicalTrendstStartEndTagAddr.Length)
            {
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr = new byte[6];
                this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndIndirectTagAddr = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr[i] = 0;
                    this._historicalTrendstStartEndTagAddr[num2]._historicalTrendStartEndDirectTagAddr[i] = 0;
                }
                num2++;
            }
            // Only the group, tag index, pen size and start/end id arrays are allocated here.
            // _trendSelectedTagTrueCol, _trendstTagAddr, the two QT lists and the default colours
            // are not set by this constructor.
            this._historicalTrendGroupNumber = new byte[num];
            this._historicalTrendTagIndex = new byte[num];
            this._trendTagPenSizeQTIndex = new byte[num];
            this._historicalTrendTagID = new int[12];
            // Corners are stored as given with no ordering check, so startX may be larger than
            // endX.
            this._shapeTL.X = startX;
            this._shapeTL.Y = startY;
            this._shapeBR.X = endX;
            this._shapeBR.Y = endY;
            this._shapeZLevel = 0;
            this.ShapeName = CommonConstants.StrHistoricalTrends;
            this._shapeEV3Shape._ScreenObjectSize = this._shapeObjectSize = Marshal.SizeOf(this._shapeEV3Shape) + base.ShapeIndirectAddressTag.Length;
            this._shapeEV3Shape._ObjectType = System.Convert.ToByte(DrawingObjects.HISTORICALTRENDS);
            
            num2 = 0;
            while (num2 < num)
            {
                this._trendTagid[num2] = -1;
                num2++;
            }
            
            num2 = 0;
            while (num2 < 12)
            {
                this._historicalTrendTagID[num2] = -1;
                num2++;
            }
            this._hisNoTrendDataColorIndex = 0;
            // A new object's label font still needs conversion to a logical font. ReadXML clears
            // this flag after loading a stored label.
            this._trendLblConvertToLogFont = true;
        }

        /// <summary>
        /// Byte order here must match Write exactly. Any field added to one side must be added to
        /// the other at the same position, and to SetTotalSize.
        /// </summary>
        public override void Read(FileStream pfilestream)
        {
            byte[] buffer = new byte[2];
            // Animation data and the indirect address tag come first, in the order Write emits
            // them.
            base.ReadAnimation(pfilestream);
            pfilestream.Read(base.ShapeIndirectAddressTag, 0, base.ShapeIndirectAddressTag.Length);
            // MAKEWORD joins the two bytes in the order that Write's BREAKWORD splits
            // _trendNoofLang.
            this._trendNoofLang = CommonConstants.MAKEWORD(System.Convert.ToByte(pfilestream.ReadByte()), System.Convert.ToByte(pfilestream.ReadByte()));
            // ReadPicAddr takes the language count so it can consume one 4-byte picture address
            // per language, matching the loop in Write.
            base.ReadPicAddr(pfilestream, this._trendNoofLang);
            // These three bytes are read in Write's order. Both division counts are later
            // overwritten by the label section, and also by the grid block when it is present.
            this._trendstProperties._trendMajorDivY = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendstProperties._trendMajorDivX = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendstProperties._trendDataType = System.Convert.ToByte(pfilestream.ReadByte());
            // Write puts the digits-after-decimal value in this byte and MaxNumOfDigit in the
            // next. The second read overwrites the first, so only MaxNumOfDigit is kept.
            this.MaxNumOfDigit = pfilestream.ReadByte();
            this.MaxNumOfDigit = pfilestream.ReadByte();
            // Zero is treated as unset and becomes 4 digits.
            if (this.MaxNumOfDigit == 0)
            {
                this.MaxNumOfDigit = 4;
            }
            // Skips the 5 padding bytes that Write emits as zeros.
            for (int i = 0; i < 5; i++)
                pfilestream.ReadByte();
            // Two-byte grid byte count. Write recomputes it from CalculateBytesforTrendGrid before
            // emitting it, so the stored value reflects the grid at save time.
            this._trendstProperties._trendNoofGrids = CommonConstants.MAKEUSHORT(System.Convert.ToByte(pfilestream.ReadByte()), System.Convert.ToByte(pfilestream.ReadByte()));
            this._trendstProperties._trendFontSizeforErrorMessage = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendstProperties._trendErrMsgOffsetheight = System.Convert.ToByte(pfilestream.ReadByte());
            // On colour-reversed products each colour index is bit-reversed on both read and
            // write, so the in-memory index is always the unreversed value.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                this._trendstProperties._trendGridColorIndex = CommonConstants.ReverseByte(System.Convert.ToByte(pfilestream.ReadByte()));
            else
                this._trendstProperties._trendGridColorIndex = System.Convert.ToByte(pfilestream.ReadByte());
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                this._hisNoTrendDataColorIndex = CommonConstants.ReverseByte(System.Convert.ToByte(pfilestream.ReadByte()));
            else
                this._hisNoTrendDataColorIndex = System.Convert.ToByte(pfilestream.ReadByte());
            // The span-time byte is not a colour, so no bit reversal applies to it.
            this._trendstProperties._trendSpanTimeTag = System.Convert.ToByte(pfilestream.ReadByte());
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                this._trendstProperties._trendErrTxtColorIndex = CommonConstants.ReverseByte(System.Convert.ToByte(pfilestream.ReadByte()));
            else
                this._trendstProperties._trendErrTxtColorIndex = System.Convert.ToByte(pfilestream.ReadByte());
            // _trendGrid decides whether the grid block further down is present in the stream.
            this._trendGrid = System.Convert.ToByte(pfilestream.ReadByte());
            this.ReadBoundingRect(pfilestream);
            // The adjust byte occurs many times in the record. Write emits _trendAdjustByte in
            // each of these slots except the two after the label flags, which carry division
            // counts. Each read here overwrites the last, so the value kept is the byte after the
            // tag count.
            this._trendAdjustByte = System.Convert.ToByte(pfilestream.ReadByte());
            // The grid block exists in the stream only when _trendGrid is 1. Otherwise the next
            // byte is the low-limit flag.
            if (this._trendGrid == 1)
            {
                // Inside the grid block each axis has a division count, then a colour index, then
                // the grid lines. The count is passed on so the reader knows how many lines
                // follow.
                this._trendstProperties._trendMajorDivY = System.Convert.ToByte(pfilestream.ReadByte());
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    this._trendMajorYColorIndex = CommonConstants.ReverseByte(System.Convert.ToByte(pfilestream.ReadByte()));
                else
                    this._trendMajorYColorIndex = System.Convert.ToByte(pfilestream.ReadByte());
                base.ReadMajorYGrid(pfilestream, this._trendstProperties._trendMajorDivY);
                this._trendstProperties._trendMajorDivX = System.Convert.ToByte(pfilestream.ReadByte());
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    this._trendMajorXColorIndex = CommonConstants.ReverseByte(System.Convert.ToByte(pfilestream.ReadByte()));
                else
                    this._trendMajorXColorIndex = System.Convert.ToByte(pfilestream.ReadByte());
                base.ReadMajorXGrid(pfilestream, this._trendstProperties._trendMajorDivX);
            }
            // Each limit is a flag, an adjust byte, then the limit data. SetTotalSize counts 12
            // bytes of data when the flag is 1 and 4 otherwise.
            this._trendTagLowLimit = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendAdjustByte = System.Convert.ToByte(pfilestream.ReadByte());
            this.ReadLowLimitTag(pfilestream);
            this._trendTagHighLimit = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendAdjustByte = System.Convert.ToByte(pfilestream.ReadByte());
            this.ReadHighLimitTag(pfilestream);
            this._trendLabelMajorY = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendAdjustByte = System.Convert.ToByte(pfilestream.ReadByte());
            // The division counts stored next to the label flags overwrite the values read
            // earlier, so the label-section bytes are the ones that stay.
            this._trendstProperties._trendMajorDivY = this._trendAdjustByte;
            if (this._trendLabelMajorY == 1)
            {
                base.ReadMajorYLabel(pfilestream);
            }
            // The X label flag and division count mirror the Y pair above. The X label block is
            // read by the historical-trend reader, and SetTotalSize counts it as a fixed 20 bytes.
            this._trendLabelMajorX = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendAdjustByte = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendstProperties._trendMajorDivX = this._trendAdjustByte;
            if (this._trendLabelMajorX == 1)
            {
                this.ReadMajorXLabelForHistTrend(pfilestream);
            }
            // Scratch buffer reused for every 6-byte address. Each entry gets newly allocated
            // arrays, so no entry aliases this buffer.
            byte[] buffer2 = new byte[6];
            // Always 12 start/end entries, regardless of product or tag count. Write emits the
            // same fixed 12.
            for (int i = 0; i < 12; i++)
            {
                pfilestream.Read(buffer2, 0, 6);
                int num3 = 6;
                this._historicalTrendstStartEndTagAddr[i]._historicalTrendStartEndDirectTagAddr = new byte[6];
                this._historicalTrendstStartEndTagAddr[i]._historicalTrendStartEndIndirectTagAddr = new byte[6];
                for (int j = 0; j < num3; j++)
                {
                    this._historicalTrendstStartEndTagAddr[i]._historicalTrendStartEndDirectTagAddr[j] = buffer2[j];
                }
                num3 = 6;
                pfilestream.Read(buffer2, 0, 6);
                for (int k = 0; k < num3; k++)
                {
                    this._historicalTrendstStartEndTagAddr[i]._historicalTrendStartEndIndirectTagAddr[k] = buffer2[k];
                }
            }
            // Tag count, then an adjust byte, then 16 bytes per tag.
            this._trendNoofTags = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendAdjustByte = System.Convert.ToByte(pfilestream.ReadByte());
            // _trendNoofTags comes from the file. Above the tag-array size (30 or 4 slots, set in
            // the constructor) the indexing here throws.
            for (int i = 0; i < this._trendNoofTags; i++)
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    this._trendTagColorIndex[i] = CommonConstants.ReverseByte(System.Convert.ToByte(pfilestream.ReadByte()));
                else
                    this._trendTagColorIndex[i] = System.Convert.ToByte(pfilestream.ReadByte());
                // Per tag the record holds colour, thickness, group number and group tag index,
                // then the 6-byte direct and 6-byte indirect addresses: the same 16 bytes Write
                // emits.
                this._trendTagThicknessIndex[i] = System.Convert.ToByte(pfilestream.ReadByte());
                this._historicalTrendGroupNumber[i] = System.Convert.ToByte(pfilestream.ReadByte());
                this._historicalTrendTagIndex[i] = System.Convert.ToByte(pfilestream.ReadByte());
                pfilestream.Read(buffer2, 0, 6);
                int num3 = 6;
                this._trendstTagAddr[i]._trendDirectTagAddr = new byte[6];
                this._trendstTagAddr[i]._trendIndirectTagAddr = new byte[6];
                for (int j = 0; j < num3; j++)
                {
                    this._trendstTagAddr[i]._trendDirectTagAddr[j] = buffer2[j];
                }
                num3 = 6;
                pfilestream.Read(buffer2, 0, 6);
                for (int k = 0; k < num3; k++)
                {
                    this._trendstTagAddr[i]._trendIndirectTagAddr[k] = buffer2[k];
                }
            }
            // The label flag and simulation byte close the record. The object label follows only
            // when the flag is 1.
            this._trendObjlabelCheck = System.Convert.ToByte(pfilestream.ReadByte());
            this._trendSimulationByte = System.Convert.ToByte(pfilestream.ReadByte());
            if (this._trendObjlabelCheck == 1)
            {
                this.ReadObjectLabel(pfilestream);
            }
        }


        /// <summary>
        /// Writes the binary screen record. It must stay byte-for-byte in step with Read and with
        /// the count in SetTotalSize.
        /// </summary>
        public override void Write(FileStream pfilestream)
        {
            byte[] buffer = new byte[2];
            // Fields go out in the same order Read consumes them. Every conditional block here has
            // a matching condition in Read and in SetTotalSize.
            base.WriteAnimation(pfilestream);
            pfilestream.Write(base.ShapeIndirectAddressTag, 0, base.ShapeIndirectAddressTag.Length);
            byte[] buffer2 = new byte[2];
            CommonConstants.BREAKWORD(buffer2, this._trendNoofLang);
            pfilestream.Write(buffer2, 0, 2);
            // Each language gets the same _trendPictAdd value. The count written above is
            // _trendNoofLang, which SetTotalSize refreshes from LanguageIdList.
            for (int i = 0; i < this._trendNoofLang; i++)
            {
                // The position of each picture address is recorded so the 4-byte placeholder can
                // be patched later.
                CommonConstants.BitMapObjectAddress.Add(pfilestream.Position);
                byte[] buffer3 = new byte[4];
                CommonConstants.BREAKINT(buffer3, System.Convert.ToInt32(this._trendPictAdd));
                pfilestream.Write(buffer3, 0, 4);
            }
            // Division counts and data type. Read keeps the later copies that follow the label
            // flags.
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendMajorDivY));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendMajorDivX));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendDataType));
            // The decimal-digit byte is meaningful only for data type 4. Every other type writes
            // 0.
            if (this._trendstProperties._trendDataType == 4)
                pfilestream.WriteByte(base.GetNoOfDigitsAfterDecimal());
            else
                pfilestream.WriteByte(0);
            // Convert.ToByte raises OverflowException for a MaxNumOfDigit above 255. Read turns a
            // stored 0 back into 4.
            pfilestream.WriteByte(System.Convert.ToByte(this.MaxNumOfDigit));
            // A new byte array is zero-filled, which gives the 5 padding bytes that Read skips.
            byte[] buffer4 = new byte[5];
            pfilestream.Write(buffer4, 0, 5);
            // The grid byte count is recomputed at write time rather than trusted from the stored
            // property.
            this._trendstProperties._trendNoofGrids = this.CalculateBytesforTrendGrid();
            byte[] buffer5 = new byte[2];
            CommonConstants.BREAKWORD(buffer5, this._trendstProperties._trendNoofGrids);
            pfilestream.Write(buffer5, 0, 2);
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendFontSizeforErrorMessage));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendErrMsgOffsetheight));
            // Colour indices are bit-reversed on colour-reversed products, and Read reverses them
            // back on load, so memory holds the plain index.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(System.Convert.ToByte(this._trendstProperties._trendGridColorIndex)));
            else
                pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendGridColorIndex));
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(System.Convert.ToByte(this._hisNoTrendDataColorIndex)));
            else
                pfilestream.WriteByte(System.Convert.ToByte(this._hisNoTrendDataColorIndex));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendSpanTimeTag));
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                pfilestream.WriteByte(CommonConstants.ReverseByte(System.Convert.ToByte(this._trendstProperties._trendErrTxtColorIndex)));
            else
                pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendErrTxtColorIndex));
            // Grid flag, bounding rect and adjust byte; SetTotalSize counts these as 1 plus 9
            // bytes.
            pfilestream.WriteByte(System.Convert.ToByte(this._trendGrid));
            this.WriteBoundingRect(pfilestream);
            pfilestream.WriteByte(System.Convert.ToByte(this._trendAdjustByte));
            // SetTotalSize counts this block as 2 bytes plus 8 per division for each axis. With 4
            // Y and 3 X divisions that is 2 + 32 + 2 + 24 = 60 bytes.
            if (this._trendGrid == 1)
            {
                this.WriteMajorYGrid(pfilestream);
                this.WriteMajorXGrid(pfilestream);
            }
            pfilestream.WriteByte(System.Convert.ToByte(this._trendTagLowLimit));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendAdjustByte));
            this.WriteLowLimitTag(pfilestream);
            pfilestream.WriteByte(System.Convert.ToByte(this._trendTagHighLimit));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendAdjustByte));
            this.WriteHighLimitTag(pfilestream);
            // The Y division count follows the label flag, and Read assigns this byte to
            // _trendMajorDivY.
            pfilestream.WriteByte(System.Convert.ToByte(this._trendLabelMajorY));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendMajorDivY));
            if (this._trendLabelMajorY == 1)
            {
                this.WriteMajorYLabel(pfilestream);
            }
            pfilestream.WriteByte(System.Convert.ToByte(this._trendLabelMajorX));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendstProperties._trendMajorDivX));
            if (this._trendLabelMajorX == 1)
            {
                this.WriteMajorXLabelForHistTrend(pfilestream);
            }
            // Each start/end array must hold at least 6 bytes. The 12 entries give the 144 bytes
            // counted in SetTotalSize.
            for (int i = 0; i < 12; i++)
            {
                pfilestream.Write(this._historicalTrendstStartEndTagAddr[i]._historicalTrendStartEndDirectTagAddr, 0, 6);
                pfilestream.Write(this._historicalTrendstStartEndTagAddr[i]._historicalTrendStartEndIndirectTagAddr, 0, 6);
            }
            // The per-tag arrays must have at least _trendNoofTags entries, or the loop below
            // throws IndexOutOfRangeException.
            pfilestream.WriteByte(System.Convert.ToByte(this._trendNoofTags));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendAdjustByte));
            for (int i = 0; i < this._trendNoofTags; i++)
            {
                if (CommonConstants.ProductDataInfo.IsColorReverse)
                    pfilestream.WriteByte(CommonConstants.ReverseByte(System.Convert.ToByte(this._trendTagColorIndex[i])));
                else
                    pfilestream.WriteByte(System.Convert.ToByte(this._trendTagColorIndex[i]));
                pfilestream.WriteByte(System.Convert.ToByte(this._trendTagThicknessIndex[i]));
                pfilestream.WriteByte(System.Convert.ToByte(this._historicalTrendGroupNumber[i]));
                pfilestream.WriteByte(System.Convert.ToByte(this._historicalTrendTagIndex[i]));
                pfilestream.Write(this._trendstTagAddr[i]._trendDirectTagAddr, 0, 6);
                pfilestream.Write(this._trendstTagAddr[i]._trendIndirectTagAddr, 0, 6);
            }
            // Label flag and simulation byte, with the label block only when the flag is 1, as in
            // Read.
            pfilestream.WriteByte(System.Convert.ToByte(this._trendObjlabelCheck));
            pfilestream.WriteByte(System.Convert.ToByte(this._trendSimulationByte));
            if (this._trendObjlabelCheck == 1)
            {
                this.WriteObjectLabel(pfilestream);
            }
        }

        /// <summary>
        /// Copies as many bytes as the source holds, starting at 0. More than 6 bytes throws,
        /// because each address array is 6 long. piIndex must be 0..11.
        /// </summary>
        public void SetStartEndIndirectAddressBytes(int piIndex, byte[] pbtIndirectAddBytes)
        {
            // Bytes past the source length keep their old values: a 4-byte source changes bytes
            // 0..3 and leaves 4 and 5. An empty array changes nothing.
            for (int i = 0; i < pbtIndirectAddBytes.Length; i++)
                this._historicalTrendstStartEndTagAddr[piIndex]._historicalTrendStartEndIndirectTagAddr[i] = pbtIndirectAddBytes[i];
        }

        /// <summary>
        /// Direct-address counterpart of SetStartEndIndirectAddressBytes, with the same rules.
        /// Bytes are copied from index 0, a source longer than 6 throws, piIndex must be 0..11, and
        /// bytes past the source length keep their previous values.
        /// </summary>
        public void SetStartEndDirectAddressBytes(int piIndex, byte[] pbtdirectAddBytes)
        {
            for (int i = 0; i < pbtdirectAddBytes.Length; i++)
                this._historicalTrendstStartEndTagAddr[piIndex]._historicalTrendStartEndDirectTagAddr[i] = pbtdirectAddBytes[i];
        }

        /// <summary>
        /// Returns a fresh 6-byte copy, so changes to the result leave the stored address
        /// untouched.
        /// </summary>
        public byte[] GetStartEndIndirectAddBytes(int piStartEndNo)
        {
            byte[] numArray = new byte[6];
            for (int i = 0; i < numArray.Length; i++)
            {
                numArray[i] = this._historicalTrendstStartEndTagAddr[piStartEndNo]._historicalTrendStartEndIndirectTagAddr[i];
            }
            return numArray;
        }

        /// <summary>
        /// Direct-address counterpart of GetStartEndIndirectAddBytes. It returns a new 6-byte copy
        /// of entry piStartEndNo, which must be 0..11.
        /// </summary>
        public byte[] GetStartEndDirectAddBytes(int piStartEndNo)
        {
            byte[] numArray = new byte[6];
            for (int i = 0; i < numArray.Length; i++)
            {
                numArray[i] = this._historicalTrendstStartEndTagAddr[piStartEndNo]._historicalTrendStartEndDirectTagAddr[i];
            }
            return numArray;
        }

        /// <summary>
        /// Reserves room below the plot for the two-line time/date X labels: 43 px for the 10x14
        /// font, 30 px otherwise. ty2 shrinks on every call, so call it once per draw pass.
        /// </summary>
        public void AdjustHisTrendBoundingRect()
        {
            // A nonzero _trendLabelMajorX turns the labels on. With the 10x14 font a ty2 of 300
            // becomes 257; any other font gives 270.
            if (Convert.ToBoolean(this._trendLabelMajorX))
            {
                if (ShapeFont == System.Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                    ty2 -= 43;
                else
                    ty2 -= 30;
            }
        }

        /// <summary>
        /// Draws the date and time format placeholders in the top-left of the bounding rect. Time
        /// sits 60 px to the right of the date. _datefontsize is set in DrawHisXAxisLabel, so that
        /// method must run first.
        /// </summary>
        private void DrawDateTimeStampQT(Graphics pG)
        {
            // A new brush is made on each call. The date text stays empty unless HistrendDateQT is
            // 1, and drawing an empty string puts nothing on screen.
            SolidBrush brush = new SolidBrush(Color.Black);
            string s = string.Empty;
            if (this.HistrendDateQT == Convert.ToByte(1))
                s = "DD/MM/YY";
            // The font size is _datefontsize times PageScale. The date sits 1 px inside the
            // top-left corner of the bounding rect.
            pG.DrawString(s, new Font("Arial Narrow", (float)(this._datefontsize * pG.PageScale), FontStyle.Regular), brush, (float)(base._trendstBoundingRect._trendTopLeftXofTrendBoundingRect + 1), (float)(base._trendstBoundingRect._trendTopLeftYofTrendBoundingRect + 1));
            if (this.HistrendTimeQT == Convert.ToByte(1))
                s = "HH:MI:SS";
            else
                s = string.Empty;
            // The time placeholder sits 60 px right of the rect's left edge and stays empty unless
            // HistrendTimeQT is 1.
            pG.DrawString(s, new Font("Arial Narrow", (float)(this._datefontsize * pG.PageScale), FontStyle.Regular), brush, (float)(base._trendstBoundingRect._trendTopLeftXofTrendBoundingRect + 60), (float)(base._trendstBoundingRect._trendTopLeftYofTrendBoundingRect + 1));
        }

        /// <summary>
        /// Draws the vertical grid lines and the time/date placeholder pairs under the plot,
        /// reading positions already held in the base grid and label arrays. QT products take ARGB
        /// true colours. Others look up ColorArray rows and use columns 0, 1 and 2 as red, green
        /// and blue for FromArgb. Nothing is drawn when ShapeDrawFlag is false, but
        /// _trendTopLeftXofEndXlbltext is still set. The label loop assigns _datefontsize for
        /// DrawDateTimeStampQT.
        /// </summary>
        private void DrawHisXAxisLabel(Graphics pG)
        {
            SolidBrush brush;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                brush = new SolidBrush(Color.FromArgb((int)_trendGridTrueCol));
            else
                brush = new SolidBrush(Color.FromArgb(Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendstProperties._trendGridColorIndex, 0]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendstProperties._trendGridColorIndex, 1]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendstProperties._trendGridColorIndex, 2])));

            // The end label X is 20 px left of the bounding rect's right edge; a right edge of 400
            // gives 380.
            this._trendTopLeftXofEndXlbltext = System.Convert.ToInt16(this._trendstBoundingRect._trendBottomRightXofTrendBoundingRect - 20);
            if (this.ShapeDrawFlag)
            {
                int i;
                if (System.Convert.ToBoolean(this._trendGrid))
                {
                    // Grid lines use indices 1..MajorDivX, so the grid position arrays need
                    // MajorDivX + 1 entries. Index 0 is not drawn.
                    for (i = 1; i <= this._trendstProperties._trendMajorDivX; i++)
                    {
                        // QT previews shift vertical grid lines down 20 px to clear the date/time
                        // header.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                            pG.DrawLine(new Pen(brush, _shapeLineWidth), (int)this._trendTopLeftXofMajorXGrid[i], this._trendTopLeftYofMajorXGrid[i] + 20, (int)this._trendBottomRightXofMajorXGrid[i], this._trendBottomRightYofMajorXGrid[i] + 20);
                        else
                            pG.DrawLine(new Pen(brush, _shapeLineWidth), (int)this._trendTopLeftXofMajorXGrid[i], (int)this._trendTopLeftYofMajorXGrid[i], (int)this._trendBottomRightXofMajorXGrid[i], (int)this._trendBottomRightYofMajorXGrid[i]);
                    }
                }

                if (System.Convert.ToBoolean(this._trendLabelMajorX))
                {
                    SolidBrush brush2;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        brush2 = new SolidBrush(Color.FromArgb((int)_trendTimeScaleTrueCol));
                    else
                        brush2 = new SolidBrush(Color.FromArgb(Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendMajorXLabelTextColorIndex, 0]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendMajorXLabelTextColorIndex, 1]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendMajorXLabelTextColorIndex, 2])));

                    // One label pair per division plus both ends: MajorDivX + 2 labels, e.g. 3
                    // divisions give 4 labels at indices 0..4 inclusive, so _trendstMajorXLabel
                    // needs MajorDivX + 2 entries.
                    for (i = 0; i <= (this._trendstProperties._trendMajorDivX + 1); i++)
                    {
                        // Point sizes follow the device font. For any other font, the previous
                        // _datefontsize stays, which is 0 on a fresh object.
                        if (ShapeFont == System.Convert.ToInt32(PrizmFont.FIVExSEVEN))
                            this._datefontsize = 7.2f;
                        if (ShapeFont == System.Convert.ToInt32(PrizmFont.SEVENxFOURTEEN))
                            this._datefontsize = 9.7f;
                        if (ShapeFont == System.Convert.ToInt32(PrizmFont.TENxFOURTEEN))
                            this._datefontsize = 14.3f;
                        // The time text comes first, and its measured height places the date text
                        // below it.
                        string s = "HH:MI:SS";
                        pG.DrawString(s, new Font("Arial Narrow", (float)((this._datefontsize * pG.PageScale)), FontStyle.Regular), brush2, (float)(this._trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext - 1), this._trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext);
                        // MeasureText returns the rendered size of the time text at the scaled
                        // font. Only its Height is used.
                        Size szTest = System.Windows.Forms.TextRenderer.MeasureText(s, new Font("Arial Narrow", (float)((this._datefontsize * pG.PageScale)), FontStyle.Regular));
                        s = "DD/MM/YY";
                        // The date line is placed under the time line using the measured time
                        // height, less 3 px of overlap.
                        pG.DrawString(s, new Font("Arial Narrow", (float)((this._datefontsize * pG.PageScale)), FontStyle.Regular), brush2, (float)(this._trendstMajorXLabel[i]._trendTopleftXofMajorXGridLbltext - 2), (float)(this._trendstMajorXLabel[i]._trendTopleftYofMajorXGridLbltext + szTest.Height - 3));
                    }
                }
            }
        }


        /// <summary>
        /// Draws the design-time preview only; no logged data is read. Tabular mode
        /// (GraphicalOrTabular == 1) draws column headers and grid rows. Any other value draws
        /// sample polylines, one per displayed tag. The EV3 corner fields are refreshed from
        /// _shapeTL/_shapeBR on every call, even when nothing is drawn, so they match the last
        /// drawn position.
        /// </summary>
        public override void Draw(Graphics pG)
        {
            SolidBrush brush_Temp;
            // The size check and the border run before the ShapeDrawFlag test, so the border is
            // drawn on every call.
            CheckForMinObjectSize();
            DrawBorder(pG);
            if (this.ShapeDrawFlag)
            {
                // A value of 1 selects the table preview; any other value goes to the graphical
                // branch.
                if (this.GraphicalOrTabular == 1)
                {
                    // This list is rebuilt on each call. It holds the optional serial, date and
                    // time columns first, then the current group's displayed tags.
                    List<CommonConstants.DHistTrendLoggerGroupInfoQT> tempLoggedTagList = new List<CommonConstants.DHistTrendLoggerGroupInfoQT>();
                    // The tabular header columns come in a fixed order: serial, date, time, then
                    // each displayed tag of the current group. Settings come from entry 0 of the
                    // group settings list, so that list must not be empty when any of these flags
                    // is set.
                    if (this._histrendSerialNumbrQT == 1)
                    {
                        CommonConstants.DHistTrendLoggerGroupInfoQT item1 = new CommonConstants.DHistTrendLoggerGroupInfoQT();

                        item1._ColumnWidth = this._hisTrendGrpSetingDateTimeInfoQT[0].SrColumnWidth;
                        item1._DisplayTag = 1;
                        if (this._hisTrendGrpSetingDateTimeInfoQT[0].blShowTitle)
                        {
                            item1._HeaderName = this._hisTrendGrpSetingDateTimeInfoQT[0].SrColumnName;
                            item1._selectedTagName = this._hisTrendGrpSetingDateTimeInfoQT[0].SrColumnName;
                        }
                        else
                        {
                            item1._HeaderName = "Sr.No.";
                            item1._selectedTagName = "Sr.No.";
                        }
                        item1._Color = System.Convert.ToUInt32(this._hisTrendGrpSetingDateTimeInfoQT[0].SrColor);
                        // Alignment codes: 0 = LEFT, 1 = RIGHT, 2 = MIDDLE. Any other code leaves
                        // _Alignment unset, and the header keeps the previous column's alignment
                        // because format_Temp is shared.
                        if (this._hisTrendGrpSetingDateTimeInfoQT[0].SrAlignMent == 0)
                            item1._Alignment = "LEFT";
                        else if (this._hisTrendGrpSetingDateTimeInfoQT[0].SrAlignMent == 1)
                            item1._Alignment = "RIGHT";
                        else if (this._hisTrendGrpSetingDateTimeInfoQT[0].SrAlignMent == 2)
                            item1._Alignment = "MIDDLE";
                        tempLoggedTagList.Add(item1);
                    }
                    if (this._histrendDateQT == 1)
                    {
                        CommonConstants.DHistTrendLoggerGroupInfoQT item = new CommonConstants.DHistTrendLoggerGroupInfoQT();
                        item._ColumnWidth = this._hisTrendGrpSetingDateTimeInfoQT[0].DateColumnWidth;
                        item._DisplayTag = 1;
                        if (this._hisTrendGrpSetingDateTimeInfoQT[0].blShowTitle)
                        {
                            item._HeaderName = this._hisTrendGrpSetingDateTimeInfoQT[0].DateColumnName;
                            item._selectedTagName = this._hisTrendGrpSetingDateTimeInfoQT[0].DateColumnName;
                        }
                        else
                        {
                            item._HeaderName = "Date";
                            item._selectedTagName = "Date";
                        }
                        item._Color = System.Convert.ToUInt32(this._hisTrendGrpSetingDateTimeInfoQT[0].DateColor);
                        if (this._hisTrendGrpSetingDateTimeInfoQT[0].DateAlignMent == 0)
                            item._Alignment = "LEFT";
                        else if (this._hisTrendGrpSetingDateTimeInfoQT[0].DateAlignMent == 1)
                            item._Alignment = "RIGHT";
                        else if (this._hisTrendGrpSetingDateTimeInfoQT[0].DateAlignMent == 2)
                            item._Alignment = "MIDDLE";
                        tempLoggedTagList.Add(item);
                    }
                    if (this._histrendTimeQT == 1)
                    {
                        CommonConstants.DHistTrendLoggerGroupInfoQT item = new CommonConstants.DHistTrendLoggerGroupInfoQT();
                        item._ColumnWidth = this._hisTrendGrpSetingDateTimeInfoQT[0].TimeColumnWidth;
                        item._DisplayTag = 1;
                        if (this._hisTrendGrpSetingDateTimeInfoQT[0].blShowTitle)
                        {
                            item._HeaderName = this._hisTrendGrpSetingDateTimeInfoQT[0].TimeColumnName;
                            item._selectedTagName = this._hisTrendGrpSetingDateTimeInfoQT[0].TimeColumnName;
                        }
                        else
                        {
                            item._HeaderName = "Time";
                            item._selectedTagName = "Time";
                        }
                        item._Color = System.Convert.ToUInt32(this._hisTrendGrpSetingDateTimeInfoQT[0].TimeColor);
                        if (this._hisTrendGrpSetingDateTimeInfoQT[0].TimeAlignMent == 0)
                            item._Alignment = "LEFT";
                        else if (this._hisTrendGrpSetingDateTimeInfoQT[0].TimeAlignMent == 1)
                            item._Alignment = "RIGHT";
                        else if (this._hisTrendGrpSetingDateTimeInfoQT[0].TimeAlignMent == 2)
                            item._Alignment = "MIDDLE";
                        tempLoggedTagList.Add(item);
                    }
                    // Only entries whose GrpIndex equals Group and whose _DisplayTag is 1 become
                    // columns, and they keep their list order.
                    for (int i = 0; i < this.HistrendDLoggerGroupInfo.Count; i++)
                    {
                        if (this.HistrendDLoggerGroupInfo[i].GrpIndex == this.Group && this.HistrendDLoggerGroupInfo[i]._DisplayTag == 1)
                        {
                            tempLoggedTagList.Add(this.HistrendDLoggerGroupInfo[i]);
                        }
                    }
                    // With no columns, nCol is empty and no headers are drawn, but the row lines
                    // below are still drawn.
                    int nTagCount = tempLoggedTagList.Count;

                    int[] nCol = new int[nTagCount];
                    string[] str = new string[nTagCount];
                    // cols starts at tx1 and grows by each column width, giving every column's
                    // left edge in turn.
                    int cols = this.tx1;
                    ArrayList arrayList = new ArrayList();
                    int j = 0;
                    // Column left edges accumulate widths from tx1. With tx1 = 10 and widths 70,
                    // 70, 50, the edges are 10, 80 and 150.
                    for (; j < nTagCount; j++)
                    {
                        nCol[j] = cols;
                        cols = cols + (int)tempLoggedTagList[j]._ColumnWidth;
                    }

                    // In this branch grid and divider lines use the ARGB true colour on every
                    // product.
                    Brush bru3 = new SolidBrush(Color.FromArgb((int)_trendGridTrueCol));
                    
                    
                    Brush bru_Temp = new SolidBrush(this._shapeTextColor);
                    // Starts centred in both directions with wrapping off. The per-column
                    // alignment below changes only the horizontal part.
                    StringFormat format_Temp = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    // Header text is 9 points scaled by PageScale, in the family of the mapped
                    // label font.
                    Font font_Temp = new Font(this._trendLblMappedFont.FontFamily, 9 * pG.PageScale);
                    string str3 = "";
                    SizeF ef_temp = pG.MeasureString("xyz", font_Temp);
                    // num9 is 30 px, used both as the header height and as the row spacing for
                    // grid lines.
                    int num9 = 30;
                    for (j = 0; j < nCol.Length; j++)
                    {
                        // Columns starting at or past the right edge are skipped entirely.
                        if (nCol[j] < (this.tx1 + this._shapeWidth))
                        {
                            // A divider goes at the left edge of every column but the first, from
                            // ty1 down to ty2.
                            if ((j > 0))
                                pG.DrawLine(new Pen(bru3), nCol[j], this.ty1, nCol[j], this.ty2);

                            str3 = tempLoggedTagList[j]._HeaderName;
                            SolidBrush solidBrush = new SolidBrush(Color.FromArgb((int)tempLoggedTagList[j]._Color));
                            string Alignment = tempLoggedTagList[j]._Alignment;
                            if (Alignment == "LEFT")
                            {
                                format_Temp.Alignment = StringAlignment.Near;
                            }
                            else if (Alignment == "RIGHT")
                            {
                                format_Temp.Alignment = StringAlignment.Far;
                            }
                            else if (Alignment == "MIDDLE")
                            {
                                format_Temp.Alignment = StringAlignment.Center;
                            }
                            Rectangle layoutRectangle;
                            // The last column is sized by its own width; the others are sized by
                            // the gap to the next column's left edge.
                            if (j == (nCol.Length - 1))
                            {
                                // A column that runs past _shapeBR.X is narrowed by the overrun.
                                // With a start of 150, a width of 50 and an edge of 180, the
                                // header box is 30 wide.
                                if ((nCol[j] + ((int)tempLoggedTagList[j]._ColumnWidth)) <= this._shapeBR.X)
                                {
                                    layoutRectangle = new Rectangle(nCol[j], this.ty1, (((nCol[j] + ((int)tempLoggedTagList[j]._ColumnWidth)) - nCol[j])), num9);
                                    pG.DrawString(str3, font_Temp, solidBrush, (RectangleF)layoutRectangle, format_Temp);

                                }
                                else
                                {
                                    layoutRectangle = new Rectangle(nCol[j], this.ty1, (((nCol[j] + ((int)tempLoggedTagList[j]._ColumnWidth)) - nCol[j]) - ((nCol[j] + ((int)tempLoggedTagList[j]._ColumnWidth)) - this._shapeBR.X)), num9);
                                    pG.DrawString(str3, font_Temp, solidBrush, (RectangleF)layoutRectangle, format_Temp);

                                }
                            }
                            else
                            {
                                // A header that runs past _shapeBR.X is cut at that edge. A column
                                // starting at 80 with the next one at 150 and an edge of 140 gets
                                // a box 70 - 10 = 60 px wide.
                                if (nCol[j + 1] <= this._shapeBR.X)
                                {
                                    layoutRectangle = new Rectangle(nCol[j], this.ty1, nCol[j + 1] - nCol[j], num9);
                                    pG.DrawString(str3, font_Temp, solidBrush, (RectangleF)layoutRectangle, format_Temp);

                                }
                                else
                                {
                                    layoutRectangle = new Rectangle(nCol[j], this.ty1, (nCol[j + 1] - nCol[j]) - (nCol[j + 1] - this._shapeBR.X), num9);
                                    pG.DrawString(str3, font_Temp, solidBrush, (RectangleF)layoutRectangle, format_Temp);

                                }
                            }
                        }
                    }
                    // ShowGrid 1 draws a line every 30 px below the header; any other value draws
                    // only the header underline.
                    if (this.ShowGrid == 1)
                    {
                        // Row height is 30 px. Height 100 gives 3 rows and 2 lines at ty1 + 30 and
                        // ty1 + 60. Without a grid, only the line under the header is drawn.
                        int num8 = this._shapeHeight / num9;
                        int num7 = this.ty1 + num9;
                        for (j = 0; j < (num8 - 1); j++)
                        {
                            pG.DrawLine(new Pen(bru3), this.tx1, num7, this.tx1 + _shapeWidth, num7);
                            num7 += num9;
                        }
                    }
                    else
                    {
                        pG.DrawLine(new Pen(bru3), this.tx1, this.ty1 + num9, this.tx1 + _shapeWidth, this.ty1 + num9);
                    }
                }
                else
                {
                    // The graphical preview appears only when the shape is over 100 px high and
                    // wide enough for the side gap plus 100 px and for the label text (about 6 px
                    // per character plus font size plus 68).
                    if ((this._shapeHeight > 100) && (this._shapeWidth > (100 + this.CalculateSideGap())) && (this._shapeWidth > ((this._trendLblText.Length * 6) + ((int)this._trendLblMappedFont.Size) + 68)))
                    {
                        // The object label is drawn before the bounding rect is shrunk and drawn.
                        DrawObjectLabel(pG);
                        if (this.ShapeDrawFlag)
                        {
                            // ty2 is reduced here before DrawBoundingRect runs and before num8 is
                            // computed below, so the sample lines stay above the two-line X
                            // labels.
                            this.AdjustHisTrendBoundingRect();
                            this.DrawBoundingRect(pG);
                            this.DrawHisXAxisLabel(pG);
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                this.DrawDateTimeStampQT(pG);
                        }

                        int sideGap = this.CalculateSideGap();
                        // num8 is the usable height, 5 px in from the top and bottom. A ty1 of 50
                        // and a reduced ty2 of 260 give 255 - 55 = 200.
                        int num8 = System.Convert.ToInt32(this.ty2 - 5) - System.Convert.ToInt32(this.ty1 + 5);
                        // num7 is the usable width from the side gap to 25 px before tx2. With tx1
                        // 20, a side gap of 40 and tx2 400 it is 375 - 60 = 315, so each peak sits
                        // at x = 60 + 157 = 217.
                        int num7 = System.Convert.ToInt32(this.tx2 - 25) - System.Convert.ToInt32(this.tx1 + sideGap);
                        // The height available for peaks is split in four. For non-QT products,
                        // tag n peaks at (n + 1) quarters. With num8 = 200, num11 = 50, so the
                        // peaks sit at 50, 100, 150 and 200 px above the baseline.
                        int num11 = num8 / 4;
                       if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        {
                            // index walks every logged entry, while num12 counts only the entries
                            // actually drawn. Peaks therefore stack in drawing order, and skipped
                            // entries leave no gap.
                            int index = 0;
                            int num12 = 0;
                            while (index < this.HistrendDLoggerGroupInfo.Count)
                            {
                                // String/ASCII tags have no numeric curve and are never drawn as
                                // lines.
                                if (this.HistrendDLoggerGroupInfo[index]._DataType != "String/Ascii")
                                {
                                    if (this.HistrendDLoggerGroupInfo[index]._DisplayTag == 1)
                                    {
                                        // Default pen width is 1; QT entries replace it with their
                                        // stored _Thickness.
                                        byte dwThicknessIndex = 1;
                                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                        {
                                            brush_Temp = new SolidBrush(Color.FromArgb((int)this.HistrendDLoggerGroupInfo[index]._Color));
                                            dwThicknessIndex = this.HistrendDLoggerGroupInfo[index]._Thickness;
                                        }
                                        else
                                        {
                                            brush_Temp = new SolidBrush(Color.FromArgb(Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[index], 0]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[index], 1]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[index], 2])));
                                        }
                                        // SmoothingMode is set on the caller's Graphics and stays
                                        // set after Draw returns.
                                        pG.SmoothingMode = SmoothingMode.AntiAlias;
                                        // QT peaks step by a quarter of num11, so up to 30 tags
                                        // fit. With num11 = 50, the integer steps are 12, 25, 37
                                        // and so on.
                                        pG.DrawLine(new Pen(brush_Temp, (float)dwThicknessIndex), System.Convert.ToInt32(this.tx1 + sideGap), System.Convert.ToInt32(this.ty2 - 5), System.Convert.ToInt32(this.tx1 + sideGap) + (num7 / 2), System.Convert.ToUInt16(this.ty2 - 5) - ((num12 * num11 / 4) + (num11 / 4)));
                                        // The second segment runs from the same peak back down to
                                        // the baseline at tx2 - 25, so each tag is drawn as a
                                        // triangle.
                                        pG.DrawLine(new Pen(brush_Temp, (float)dwThicknessIndex), System.Convert.ToInt32(this.tx1 + sideGap) + (num7 / 2), System.Convert.ToInt32(this.ty2 - 5) - ((num12 * num11 / 4) + (num11 / 4)), System.Convert.ToInt32(this.tx2 - 25), System.Convert.ToInt32(this.ty2 - 5));
                                        num12 += 1;
                                    }
                                }
                                index++;
                            }
                        }
                        else
                        {
                            // Non-QT products draw one triangle for each of the first
                            // _trendNoofTags slots, coloured from ColorArray by the tag's colour
                            // index.
                            for (int num10 = 0; num10 < this._trendNoofTags; num10++)
                            {

                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                                    brush_Temp = new SolidBrush(Color.FromArgb((int)this._trendSelectedTagTrueCol[num10]));
                                else
                                    brush_Temp = new SolidBrush(Color.FromArgb(Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[num10], 0]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[num10], 1]), Convert.ToInt32(CommonConstants.ProductDataInfo.ColorArray[this._trendTagColorIndex[num10], 2])));
                                

                                // The pen width is the thickness index plus 1, so index 0 draws 1
                                // px lines.
                                pG.DrawLine(new Pen(brush_Temp, (float)(this._trendTagThicknessIndex[num10] + 1)), System.Convert.ToInt32(this.tx1 + sideGap), System.Convert.ToInt32(this.ty2 - 5), System.Convert.ToInt32(this.tx1 + sideGap) + (num7 / 2), System.Convert.ToUInt16(this.ty2 - 5) - ((num10 * num11) + num11));
                                pG.DrawLine(new Pen(brush_Temp, (float)(this._trendTagThicknessIndex[num10] + 1)), System.Convert.ToInt32(this.tx1 + sideGap) + (num7 / 2), System.Convert.ToInt32(this.ty2 - 5) - ((num10 * num11) + num11), System.Convert.ToInt32(this.tx2 - 25), System.Convert.ToInt32(this.ty2 - 5));
                            }

                        }
                    }
                }
            }
            // ShapeDrawFlag is left true after every call. A call made while it is false draws
            // only the border and does the size check.
            this.ShapeDrawFlag = true;
            // Convert.ToInt16 raises OverflowException if a corner lies outside the short range.
            this._shapeEV3Shape._TopLeftX = Convert.ToInt16(this._shapeTL.X);
            this._shapeEV3Shape._TopLeftY = Convert.ToInt16(this._shapeTL.Y);
            this._shapeEV3Shape._BottomRightX = Convert.ToInt16(this._shapeBR.X);
            this._shapeEV3Shape._BottomRightY = Convert.ToInt16(this._shapeBR.Y);
        }

        /// <summary>
        /// Exposes _hisTreDTPStartTimeTagIndex with no range check. It reaches the XML only when
        /// _histrendDTPType is 1.
        /// </summary>
        public int HisTreDTPStartTimeTagIndex
        {
            get
            {
                return this._hisTreDTPStartTimeTagIndex;
            }
            set
            {
                this._hisTreDTPStartTimeTagIndex = value;
            }
        }

        /// <summary>
        /// Exposes _hisTreDTPEndTimeTagIndex under the same rule as the start index above.
        /// </summary>
        public int HisTreDTPEndTimeTagIndex
        {
            get
            {
                return this._hisTreDTPEndTimeTagIndex;
            }
            set
            {
                this._hisTreDTPEndTimeTagIndex = value;
            }
        }

        /// <summary>
        /// Recomputes the byte count that Write emits. Every += here mirrors a field or block in
        /// Write, in the same order. A change to Write's layout without a matching change here
        /// gives a wrong object size in the screen file.
        /// </summary>
        public override void SetTotalSize()
        {
            int num = 0;
            this.getDrawData();
            num = 0;
            // 2 bytes for the language count word.
            num += 2;
            // The language count is refreshed here from LanguageIdList, and Write emits
            // _trendNoofLang. Calling this before Write keeps the picture address count and the
            // computed size in step.
            this._trendNoofLang = System.Convert.ToInt16(CommonConstants.LanguageIdList.Count);

            // Fills any of the first 9 empty label slots with "Label", so later length and
            // character loops never meet a null array.
            for (int i = 0; i < 9; i++)
            {
                if (this._trendLabelTextChar[i] == null)
                {
                    // The default text is 5 characters, so its length byte is 5.
                    this._trendLabelTextLength[i] = System.Convert.ToByte("Label".Length);
                    this._trendLabelTextChar[i] = new ushort[this._trendLabelTextLength[i]];
                    CommonConstants.StringToUShortArray("Label", this._trendLabelTextChar[i]);
                }

            }

            // Each language contributes one 4-byte picture address, matching the BREAKINT loop in
            // Write.
            for (int i = 0; i < this._trendNoofLang; i++)
            {
                num += 4;
            }
            // 10 bytes: major-div Y, major-div X, data type, decimal-digit byte, MaxNumOfDigit,
            // and the 5 zero padding bytes.
            num += 10;
            // 2 bytes for the grid byte count.
            num += 2;
            // 6 single bytes follow the grid count: error font size, error offset, grid colour,
            // no-data colour, span-time tag and error text colour.
            num += 6;
            // 1 byte for the grid flag, then 9 for the bounding rect and the adjust byte that
            // follow it in Write.
            num++;
            num += 9;
            if (this._trendGrid == 1)
            {
                // Per axis the grid block has 2 bytes, then 8 per division; 4 Y divisions add 2 +
                // 32 = 34 bytes.
                num += 2;
                for (int i = 0; i < this._trendstProperties._trendMajorDivY; i++)
                {
                    num += 8;
                }
                num += 2;
                for (int i = 0; i < this._trendstProperties._trendMajorDivX; i++)
                {
                    num += 8;
                }
            }
            // Flag and adjust byte, then 12 bytes of limit data when the flag is 1 and 4
            // otherwise.
            num += 2;
            if (this._trendTagLowLimit == 1)
            {
                num += 12;
            }
            else
            {
                num += 4;
            }
            num += 2;
            if (this._trendTagHighLimit == 1)
            {
                num += 12;
            }
            else
            {
                num += 4;
            }
            // Y label flag and division count. When labels are on, 2 + 4 + 4 per division + 4
            // bytes follow, so 5 divisions give 30 bytes.
            num += 2;
            if (this._trendLabelMajorY == 1)
            {
                num += 2;
                num += 4;
                for (int i = 0; i < this._trendstProperties._trendMajorDivY; i++)
                {
                    num += 4;
                }
                num += 4;
            }
            num += 2;
            // X label flag and division count. The X label block is a fixed 20 bytes, whatever the
            // division count.
            if (this._trendLabelMajorX == 1)
            {
                num += 4;
                num += 4;
                num += 4;
                num += 4;
                num += 4;
            }
            // 144 bytes is the 12 start/end entries, each a 6-byte direct and a 6-byte indirect
            // address (12 * (6 + 6)).
            num += 144;
            // Tag count and adjust byte.
            num += 2;
            for (int i = 0; i < this._trendNoofTags; i++)
            {
                // 16 bytes per tag: colour, thickness, group number and group tag index (one byte
                // each), plus the 6-byte direct and 6-byte indirect addresses.
                num += 16;
            }
            // Label flag and simulation byte.
            num += 2;
            if (this._trendObjlabelCheck == 1)
            {
                // The label block is 2 bytes, the marshalled font info, 2 bytes per face-name
                // character, then per language a 2-byte length and 2 bytes per text character. A
                // 5-character face name and two 5-character labels add 2 + size + 10 + 2 * (2 +
                // 10).
                num += 2;
                num += System.Convert.ToInt16(Marshal.SizeOf(this._trendLblFontInfo));
                for (int i = 0; i < this._trendLblFontInfo._fLenOfFaceName; i++)
                    num += 2;
                for (int i = 0; i < this._trendNoofLang; i++)
                {
                    num += 2;
                    for (int j = 0; j < LabelTextLength[i]; j++)
                    {
                        num += 2;
                    }
                }
            }
            // The screen-object size field is 4 less than _shapeObjectSize. The two values must
            // keep that difference or the screen file header and the object size disagree.
            this._shapeEV3Shape._ScreenObjectSize = (((Marshal.SizeOf(this._shapeEV3Shape) + base.ShapeIndirectAddressTag.Length) - 4) + num) + GetShapeAnimationBytes();
            // Example: a header of 40, an indirect tag of 6, a body of 300 and no animation bytes
            // give a screen-object size of 342 and an object size of 346.
            this._shapeObjectSize = Marshal.SizeOf(this._shapeEV3Shape) + base.ShapeIndirectAddressTag.Length + num + GetShapeAnimationBytes();
        }

        /// <summary>
        /// QT products match by resolving each logged entry's tag name to an id, and only entries
        /// with _DisplayTag 1 count. Other products compare against the raw _trendTagid slots,
        /// where -1 means empty.
        /// </summary>
        public bool IsLoggedTagPresent(int pTagId)
        {
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                for (int i = 0; i < this.HistrendDLoggerGroupInfo.Count; i++)
                {
                    CommonConstants.DHistTrendLoggerGroupInfoQT trendItem = this.HistrendDLoggerGroupInfo[i];
                    // The id is looked up from the stored tag name on every call rather than
                    // stored, so the match follows the project's current name-to-id mapping.
                    int tagId = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, trendItem._selectedTagName);
                    if ((pTagId == tagId) && (trendItem._DisplayTag == 1))
                    {
                        return true;
                    }
                }
            }
            else
            {
                // All slots are compared, empty ones included, so a pTagId of -1 returns true
                // whenever any slot is unused.
                for (int i = 0; i < this._trendTagid.Length; i++)
                {
                    if (pTagId == this._trendTagid[i])
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Header and tag name are checked separately, so either can be renamed on its own, and
        /// each changed entry is written back into the list.
        /// </summary>
        public void updateTagName(string strOldName, string strNewName)
        {
            CommonConstants.DHistTrendLoggerGroupInfoQT item;
            for (int i = 0; i < this.HistrendDLoggerGroupInfo.Count; i++)
            {
                item = this.HistrendDLoggerGroupInfo[i];
                if (item._HeaderName == strOldName)
                {
                    item._HeaderName = strNewName;
                    this.HistrendDLoggerGroupInfo[i] = item;
                }
                // This test runs on the already-updated item, so an entry whose header and tag
                // name both equal strOldName gets both renamed.
                if (item._selectedTagName == strOldName)
                {
                    item._selectedTagName = strNewName;
                    this.HistrendDLoggerGroupInfo[i] = item;
                }
            }
        }

        /// <summary>
        /// Returns true when any _trendTagid slot, empty -1 slots included, appears in
        /// lstConvertAppTagId. Only these raw slots are checked, not the QT logged-tag list.
        /// </summary>
        public bool IsHistoricalTagDeleted(List<int> lstConvertAppTagId)
        {
            for (int i = 0; i < this._trendTagid.Length; i++)
            {
                if (lstConvertAppTagId.Contains(this._trendTagid[i]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Every matching slot is replaced by the first logged tag. lstLoggedTag must hold at least
        /// one id whenever a match exists.
        /// </summary>
        public void ConvertApplication(List<int> lstConvertAppTagId, List<int> lstLoggedTag)
        {
            for (int i = 0; i < this._trendTagid.Length; i++)
            {
                // Every slot is tested, so -1 slots are replaced too when -1 is in
                // lstConvertAppTagId.
                if (lstConvertAppTagId.Contains(this._trendTagid[i]))
                {
                    this._trendTagid[i] = lstLoggedTag[0];
                }
            }
        }

        /// <summary>
        /// The getter returns the live _historicalTrendTagID array, so element writes through it
        /// change this object. The setter stores the given reference with no length check, while
        /// WriteXML reads entries 0..11.
        /// </summary>
        public int[] StarEndTagid
        {
            get
            {
                return this._historicalTrendTagID;
            }
            set
            {
                this._historicalTrendTagID = value;
            }
        }


        /// <summary>
        /// Writes this object's rows into the shared per-type XML file in SavePath. An existing
        /// file is extended. Otherwise the template is loaded and emptied first. The Animation
        /// table is added from the animation template when it is missing and the animation type is
        /// 1, 2 or 3.
        /// </summary>
        public override void WriteXML(FileStream pfilestream, string SavePath)
        {

            DataSet DtHisTrendTemplateinfo = new DataSet();
            DataSet HistrendAnimationDataset = new DataSet();
            // Both the template and the saved file are named from the HISTORICALTRENDS value plus
            // objectXMLFileExtension, so every trend object in a project is saved in one file.
            // Templates are read relative to the working directory.
            string DirPath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + System.Convert.ToString(DrawingObjects.HISTORICALTRENDS) + CommonConstants.objectXMLFileExtension;
            // Animation rows come from a separate template file in the same folder.
            string DirPathAnimation = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
            SavePath = SavePath + "\\" + System.Convert.ToString(DrawingObjects.HISTORICALTRENDS) + CommonConstants.objectXMLFileExtension;
            DataTable HistrendAnimationInfoTable = new DataTable();
            DataTable HistrendAnimationDataTable = new DataTable();
            DataTable HistrendDHistTrendTagInfoTable = new DataTable();
            DataTable HistrendLblInfoTable = new DataTable();
            DataTable HistrendTxtChrInfoTable = new DataTable();
            DataTable HistrendStarEndTimeTagsTable = new DataTable();
            DataTable HistrendDateTimeSerialGroupSettingTable = new DataTable();

            if (File.Exists(SavePath))
            {
                // Loading the saved file keeps the rows of objects written earlier, so each call
                // appends one more set of rows.
                DtHisTrendTemplateinfo.ReadXml(SavePath);
                HistrendAnimationInfoTable = DtHisTrendTemplateinfo.Tables["Animation"];
                HistrendAnimationDataTable = DtHisTrendTemplateinfo.Tables["ObjInfo"];
                HistrendDHistTrendTagInfoTable = DtHisTrendTemplateinfo.Tables["TagAttrib"];
                HistrendTxtChrInfoTable = DtHisTrendTemplateinfo.Tables["TxtChrInfo"];
                HistrendLblInfoTable = DtHisTrendTemplateinfo.Tables["LabelInfo"];
                HistrendStarEndTimeTagsTable = DtHisTrendTemplateinfo.Tables["SETimeTgs"];
                HistrendDateTimeSerialGroupSettingTable = DtHisTrendTemplateinfo.Tables["DtTmSrGrpSt"];
                // A saved file written without animation has no Animation table. The table is
                // built from the template only when this object needs one; otherwise the variable
                // stays null.
                if (HistrendAnimationInfoTable == null)
                {
                    if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)
                    {
                        HistrendAnimationDataset.ReadXml(DirPathAnimation);
                        HistrendAnimationInfoTable = HistrendAnimationDataset.Tables["Animation"].Copy();
                        HistrendAnimationInfoTable.Rows.Clear();
                        DtHisTrendTemplateinfo.Tables.Add(HistrendAnimationInfoTable);
                    }
                }
            }
            else
            {
                // First object of this type: the template supplies the table layouts, and all its
                // rows are cleared so no template rows reach the saved file.
                DtHisTrendTemplateinfo.ReadXml(DirPath);
                HistrendAnimationDataset.ReadXml(DirPathAnimation);
                HistrendAnimationInfoTable = HistrendAnimationDataset.Tables["Animation"].Copy();
                HistrendAnimationDataTable = DtHisTrendTemplateinfo.Tables["ObjInfo"];
                HistrendDHistTrendTagInfoTable = DtHisTrendTemplateinfo.Tables["TagAttrib"];
                HistrendTxtChrInfoTable = DtHisTrendTemplateinfo.Tables["TxtChrInfo"];
                HistrendLblInfoTable = DtHisTrendTemplateinfo.Tables["LabelInfo"];
                HistrendStarEndTimeTagsTable = DtHisTrendTemplateinfo.Tables["SETimeTgs"];
                HistrendDateTimeSerialGroupSettingTable = DtHisTrendTemplateinfo.Tables["DtTmSrGrpSt"];
                HistrendDateTimeSerialGroupSettingTable.Rows.Clear();
                HistrendAnimationInfoTable.Rows.Clear();
                HistrendAnimationDataTable.Rows.Clear();
                HistrendDHistTrendTagInfoTable.Clear();
                HistrendTxtChrInfoTable.Clear();
                HistrendLblInfoTable.Clear();
                HistrendStarEndTimeTagsTable.Rows.Clear();
                // Here the animation table is added even when this object has no animation, so
                // objects saved later find it in the file.
                DtHisTrendTemplateinfo.Tables.Add(HistrendAnimationInfoTable);
            }

            // Only animation types 1, 2 and 3 write rows. In the saved-file branch these are also
            // the only cases in which a missing table gets created, so a null table is never
            // passed.
            if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)
                WriteAnimationXML(pfilestream, HistrendAnimationInfoTable);

            // One ObjInfo row per object holds the scalar settings.
            DataRow HistrendAnimationDataRow = HistrendAnimationDataTable.NewRow();
            HistrendAnimationDataRow["ObjID"] = ObjectID;
            HistrendAnimationDataRow["DTgID"] = ShapeDirectAddressTagID;
            HistrendAnimationDataRow["IDTgID"] = ShapeIdirectAddressTagID;
            HistrendAnimationDataRow["NoOfLang"] = _trendNoofLang;
            HistrendAnimationDataRow["MjrDvY"] = this._trendstProperties._trendMajorDivY;
            HistrendAnimationDataRow["MjrDvX"] = this._trendstProperties._trendMajorDivX;
            HistrendAnimationDataRow["FntSzErrMsg"] = this._trendstProperties._trendFontSizeforErrorMessage;
            HistrendAnimationDataRow["ErrMsgOffsetHght"] = this._trendstProperties._trendErrMsgOffsetheight;
            // QT stores the ARGB grid colour and other products the colour index, both under
            // GridColr. ReadXML makes the same choice but tests ProductIdentifier rather than
            // ProductDataInfo.iProductID.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                HistrendAnimationDataRow["GridColr"] = this._trendGridTrueCol;
            else
                HistrendAnimationDataRow["GridColr"] = this._trendstProperties._trendGridColorIndex;
            // Colour indices are saved unreversed; bit reversal applies only to the binary record.
            HistrendAnimationDataRow["HisNoTrdDataColr"] = this._hisNoTrendDataColorIndex;
            HistrendAnimationDataRow["DType"] = this._trendstProperties._trendDataType;
            HistrendAnimationDataRow["SpnTimeTg"] = this._trendstProperties._trendSpanTimeTag;
            HistrendAnimationDataRow["ErrTxtColr"] = this._trendstProperties._trendErrTxtColorIndex;
            HistrendAnimationDataRow["Grid"] = this._trendGrid;
            HistrendAnimationDataRow["AdjByte"] = this._trendAdjustByte;
            // Axis grid colours are saved whatever _trendGrid holds, but ReadXML loads them only
            // when the grid flag is 1.
            HistrendAnimationDataRow["MjrYColr"] = this._trendMajorYColorIndex;
            HistrendAnimationDataRow["MjrXColr"] = this._trendMajorXColorIndex;
            HistrendAnimationDataRow["LoLmt"] = this._trendTagLowLimit;
            HistrendAnimationDataRow["LoLmtTg"] = LowLimitTagid;
            HistrendAnimationDataRow["HiLmt"] = this._trendTagHighLimit;
            HistrendAnimationDataRow["HiLmtTg"] = HighLimitTagid;
            HistrendAnimationDataRow["LblMjrY"] = this._trendLabelMajorY;
            HistrendAnimationDataRow["MjrYFntSzLblTxt"] = this._trendMajorYFontSizeLblTxt;
            HistrendAnimationDataRow["LblMjrX"] = this._trendLabelMajorX;
            HistrendAnimationDataRow["MjrXFrmt"] = this._trendmajorXFormat;
            HistrendAnimationDataRow["MjrXFntSzLblTxt"] = this._trendMajorXFontSizeLblTxt;
            // Scale label colours follow the same split: ARGB on QT, indices elsewhere.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                HistrendAnimationDataRow["MjrXLblTxtColr"] = this._trendTimeScaleTrueCol;
                HistrendAnimationDataRow["MjrYLblTxtColr"] = this._trendValueScaleTrueCol;
            }
            else
            {
                HistrendAnimationDataRow["MjrXLblTxtColr"] = this._trendMajorXLabelTextColorIndex;
                HistrendAnimationDataRow["MjrYLblTxtColr"] = this._trendMajorYLabelTextColorIndex;
            }
            HistrendAnimationDataRow["NoofTgs"] = this._trendNoofTags;
            HistrendAnimationDataRow["ObjLblChk"] = this._trendObjlabelCheck;
            HistrendAnimationDataRow["SimByte"] = this._trendSimulationByte;
            HistrendAnimationDataRow["DgtDsp"] = this.MaxNumOfDigit;
            HistrendAnimationDataRow["Background"] = this._trendstProperties._trendBackground;
            HistrendAnimationDataRow["BckColrTheme"] = this._trendstProperties._trendBackgroundTheme;
            HistrendAnimationDataRow["Grphclortablr"] = this._trendGraphicalOrTabular;
            HistrendAnimationDataRow["GrpOrTags"] = this._trendGroupOrNoOfTags;
            HistrendAnimationDataRow["Grp"] = this._trendGroup;
            HistrendAnimationDataRow["SmplRt"] = this._trendSampleRate;
            HistrendAnimationDataRow["SmplNum"] = this._trendSampleNumber;
            HistrendAnimationDataRow["NoofTgsQT"] = this._trendNoofTagsQT;
            // Optional columns are written only when the loaded table has them, so older template
            // files without these columns still save.
            if (HistrendAnimationDataTable.Columns.Contains("StEndTmTyp"))
                HistrendAnimationDataRow["StEndTmTyp"] = this._histrendStrtEndDatTimType;
            if (HistrendAnimationDataTable.Columns.Contains("DTPValTyp"))
                HistrendAnimationDataRow["DTPValTyp"] = this._histrendDTPType;
            // StrtDtTm/EndDtTm hold tag indices when DTP type is 1 and date-time strings when it
            // is 0. ReadXML uses the same switch, so the two must change together.
            if (  _histrendDTPType == Convert.ToByte(1))
            {
                if (HistrendAnimationDataTable.Columns.Contains("StrtDtTm"))
                    HistrendAnimationDataRow["StrtDtTm"] = this._hisTreDTPStartTimeTagIndex;
                if (HistrendAnimationDataTable.Columns.Contains("EndDtTm"))
                    HistrendAnimationDataRow["EndDtTm"] = this._hisTreDTPEndTimeTagIndex;
            }
            else if (_histrendDTPType == Convert.ToByte(0))
            {
                if (HistrendAnimationDataTable.Columns.Contains("StrtDtTm"))
                    HistrendAnimationDataRow["StrtDtTm"] = this._histrendStartDateTime;
                if (HistrendAnimationDataTable.Columns.Contains("EndDtTm"))
                    HistrendAnimationDataRow["EndDtTm"] = this._histrendEndDateTime;
            }
            if (HistrendAnimationDataTable.Columns.Contains("Dt"))
                HistrendAnimationDataRow["Dt"] = this._histrendDateQT;
            if (HistrendAnimationDataTable.Columns.Contains("Tm"))
                HistrendAnimationDataRow["Tm"] = this._histrendTimeQT;
            if (HistrendAnimationDataTable.Columns.Contains("DsplyLstRcrd"))
                HistrendAnimationDataRow["DsplyLstRcrd"] = this._histrendDisplayLastRecordQT;
            if (HistrendAnimationDataTable.Columns.Contains("DsplyStyl"))
                HistrendAnimationDataRow["DsplyStyl"] = this._histrendDisplayStyle;
            if (HistrendAnimationDataTable.Columns.Contains("SrNmbr"))
                HistrendAnimationDataRow["SrNmbr"] = this._histrendSerialNumbrQT;
            // QT saves the double limit values. Other products save the numeric limits, which
            // ReadXML reinterprets according to the data type.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                HistrendAnimationDataRow["HiLmtVal"] = this.iMaxValueQT;
                HistrendAnimationDataRow["LoLmtVal"] = this.iMinValueQT;
            }
            else
            {
                HistrendAnimationDataRow["HiLmtVal"] = this._trendHighLimitValue;
                HistrendAnimationDataRow["LoLmtVal"] = this._trendLowLimitValue;
            }
            HistrendAnimationDataTable.Rows.Add(HistrendAnimationDataRow);
            HistrendAnimationDataTable.AcceptChanges();
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
            {
                CommonConstants.DHistTrendLoggerGroupInfoQT Item = new CommonConstants.DHistTrendLoggerGroupInfoQT();
                List<CommonConstants.DHistTrendLoggerGroupInfoQT> tempLoggedTagList = new List<CommonConstants.DHistTrendLoggerGroupInfoQT>();

                // Only the current Group's entries are saved; entries of other groups are left out
                // of the file.
                for (int p = 0; p < this._histrendDLoggerGroupInfo.Count; p++)
                {

                    Item = this._histrendDLoggerGroupInfo[p];

                    if (this.Group == Item.GrpIndex)
                    {
                        tempLoggedTagList.Add(Item);
                    }
                }

                // QT rows come from the current group's logged entries. TgIndx is the position
                // within that filtered list, which ReadXML uses to rebuild the per-tag arrays.
                // When a tag name is set, TgID is replaced by the id resolved from that name.
                for (int p = 0; p < tempLoggedTagList.Count; p++)
                {
                    DataRow HistrendDLoggerGroupInfoDataRow = HistrendDHistTrendTagInfoTable.NewRow();
                    HistrendDLoggerGroupInfoDataRow["ObjID"] = ObjectID;
                    // TgIndx is the position within the filtered list, so ReadXML rebuilds this
                    // group's per-tag arrays starting at 0.
                    HistrendDLoggerGroupInfoDataRow["TgIndx"] = p;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        HistrendDLoggerGroupInfoDataRow["TgColrIndx"] = this._trendSelectedTagTrueCol[p];
                    else
                        HistrendDLoggerGroupInfoDataRow["TgColrIndx"] = this._trendTagColorIndex[p];

                    HistrendDLoggerGroupInfoDataRow["GrpNo"] = this._historicalTrendGroupNumber[p];
                    HistrendDLoggerGroupInfoDataRow["GrpTgIndx"] = this._historicalTrendTagIndex[p];

                    // TgID starts from the raw slot and is replaced below by the id resolved from
                    // the tag name when a name is set.
                    HistrendDLoggerGroupInfoDataRow["TgID"] = this._trendTagid[p];
                    HistrendDLoggerGroupInfoDataRow["TgThicknsIndx"] = this._trendTagPenSizeQTIndex[p];

                    if (p < tempLoggedTagList.Count)
                    {
                        Item = new CommonConstants.DHistTrendLoggerGroupInfoQT();
                        Item = tempLoggedTagList[p];
                        if (this.Group == Item.GrpIndex)
                        {
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("PrfxZro"))
                                HistrendDLoggerGroupInfoDataRow["PrfxZro"] = Item._PrefixZero;
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("ClmnWdth"))
                                HistrendDLoggerGroupInfoDataRow["ClmnWdth"] = Item._ColumnWidth;

                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgColour"))
                                HistrendDLoggerGroupInfoDataRow["TgColour"] = Item._Color;
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("BgColour"))
                                HistrendDLoggerGroupInfoDataRow["BgColour"] = Item._Color;
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("DsplTg"))
                                HistrendDLoggerGroupInfoDataRow["DsplTg"] = Item._DisplayTag;
                            // GrpTgIndx is overwritten here with the entry's GrpIndex, replacing
                            // the tag index set above. ReadXML loads this one column into both
                            // _historicalTrendTagIndex and the entry's GrpIndex.
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("GrpTgIndx"))
                                HistrendDLoggerGroupInfoDataRow["GrpTgIndx"] = Item.GrpIndex;
                            // TgThicknsIndx likewise ends up as the entry's _Thickness rather than
                            // the pen size index written above.
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgThicknsIndx"))
                                HistrendDLoggerGroupInfoDataRow["TgThicknsIndx"] = Item._Thickness;

                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("MnVl"))
                                HistrendDLoggerGroupInfoDataRow["MnVl"] = Item._MinValue;
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("MxVl"))
                                HistrendDLoggerGroupInfoDataRow["MxVl"] = Item._MaxValue;
                            if (HistrendDHistTrendTagInfoTable.Columns.Contains("Algnmnt"))
                                HistrendDLoggerGroupInfoDataRow["Algnmnt"] = Item._Alignment;


                            if (Item._selectedTagName != null)
                            {
                                int tgid = ProjectTagInformation.GetTagIDByTagName(CommonConstants.SelectedProjectID, Item._selectedTagName);
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgID"))
                                    HistrendDLoggerGroupInfoDataRow["TgID"] = tgid;
                            }
                        }
                    }
                    HistrendDHistTrendTagInfoTable.Rows.Add(HistrendDLoggerGroupInfoDataRow);
                }
            }
            else
            {
                // Other products save one row per tag slot from the per-tag arrays, with none of
                // the logged-entry columns.
                for (int p = 0; p < this._trendNoofTags; p++)
                {
                    DataRow HistrendDLoggerGroupInfoDataRow = HistrendDHistTrendTagInfoTable.NewRow();
                    HistrendDLoggerGroupInfoDataRow["ObjID"] = ObjectID;
                    HistrendDLoggerGroupInfoDataRow["TgIndx"] = p;
                    if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                        HistrendDLoggerGroupInfoDataRow["TgColrIndx"] = this._trendSelectedTagTrueCol[p];
                    else
                        HistrendDLoggerGroupInfoDataRow["TgColrIndx"] = this._trendTagColorIndex[p];

                    HistrendDLoggerGroupInfoDataRow["GrpNo"] = this._historicalTrendGroupNumber[p];
                    HistrendDLoggerGroupInfoDataRow["GrpTgIndx"] = this._historicalTrendTagIndex[p];

                    HistrendDLoggerGroupInfoDataRow["TgID"] = this._trendTagid[p];
                    HistrendDLoggerGroupInfoDataRow["TgThicknsIndx"] = this._trendTagThicknessIndex[p];

                    HistrendDHistTrendTagInfoTable.Rows.Add(HistrendDLoggerGroupInfoDataRow);
                }
            }
            HistrendDHistTrendTagInfoTable.AcceptChanges();

            // Group settings follow the same current-Group filter as the tag rows.
            for (int p = 0; p < this.HisTrendGrpSetingDateTimeQT.Count; p++)
            {
                DataRow HistrendDateTimeSerialGroupSettingDR = HistrendDateTimeSerialGroupSettingTable.NewRow();
                // Only the first settings entry whose group matches the current group is saved. A
                // NewRow that is never added does not change the table.
                if (this.HisTrendGrpSetingDateTimeQT[p].GrpNo == this.Group)
                {
                    HistrendDateTimeSerialGroupSettingDR["ObjID"] = ObjectID;
                    HistrendDateTimeSerialGroupSettingDR["SrAlgn"] = this.HisTrendGrpSetingDateTimeQT[p].SrAlignMent;
                    HistrendDateTimeSerialGroupSettingDR["SrWdth"] = this.HisTrendGrpSetingDateTimeQT[p].SrColumnWidth;
                    HistrendDateTimeSerialGroupSettingDR["SrClNm"] = System.Convert.ToString(this.HisTrendGrpSetingDateTimeQT[p].SrColumnName);
                    HistrendDateTimeSerialGroupSettingDR["SrClTyp"] = this.HisTrendGrpSetingDateTimeQT[p].SrColumnType;
                    HistrendDateTimeSerialGroupSettingDR["SrClr"] = this.HisTrendGrpSetingDateTimeQT[p].SrColor;

                    HistrendDateTimeSerialGroupSettingDR["DtAlgn"] = this.HisTrendGrpSetingDateTimeQT[p].DateAlignMent;
                    HistrendDateTimeSerialGroupSettingDR["DtWdth"] = this.HisTrendGrpSetingDateTimeQT[p].DateColumnWidth;
                    HistrendDateTimeSerialGroupSettingDR["DtClNm"] = this.HisTrendGrpSetingDateTimeQT[p].DateColumnName;
                    HistrendDateTimeSerialGroupSettingDR["DtClTyp"] = this.HisTrendGrpSetingDateTimeQT[p].DateColumnType;
                    HistrendDateTimeSerialGroupSettingDR["DtClr"] = this.HisTrendGrpSetingDateTimeQT[p].DateColor;

                    HistrendDateTimeSerialGroupSettingDR["TmAlgn"] = this.HisTrendGrpSetingDateTimeQT[p].TimeAlignMent;
                    HistrendDateTimeSerialGroupSettingDR["TmWdth"] = this.HisTrendGrpSetingDateTimeQT[p].TimeColumnWidth;
                    HistrendDateTimeSerialGroupSettingDR["TmClNm"] = this.HisTrendGrpSetingDateTimeQT[p].TimeColumnName;
                    HistrendDateTimeSerialGroupSettingDR["TmClTyp"] = this.HisTrendGrpSetingDateTimeQT[p].TimeColumnType;
                    HistrendDateTimeSerialGroupSettingDR["TmClr"] = this.HisTrendGrpSetingDateTimeQT[p].TimeColor;
                    HistrendDateTimeSerialGroupSettingDR["GrpNo"] = this.HisTrendGrpSetingDateTimeQT[p].GrpNo;
                    HistrendDateTimeSerialGroupSettingDR["ShTtl"] = this.HisTrendGrpSetingDateTimeQT[p].blShowTitle;

                    HistrendDateTimeSerialGroupSettingTable.Rows.Add(HistrendDateTimeSerialGroupSettingDR);
                    break;
                }

            }

            HistrendDateTimeSerialGroupSettingTable.AcceptChanges();

            // Always 12 start/end rows (TgIndx 0..11), matching the fixed 12 entries in the binary
            // record.
            for (int p = 0; p < 12; p++)
            {
                // Unused slots keep -1, so the file holds 12 rows per object for this table.
                DataRow HistrendStarEndTimeTagDataRow = HistrendStarEndTimeTagsTable.NewRow();
                HistrendStarEndTimeTagDataRow["ObjID"] = ObjectID;
                HistrendStarEndTimeTagDataRow["TgIndx"] = p;
                HistrendStarEndTimeTagDataRow["TgID"] = this._historicalTrendTagID[p];
                HistrendStarEndTimeTagsTable.Rows.Add(HistrendStarEndTimeTagDataRow);
            }
            HistrendStarEndTimeTagsTable.AcceptChanges();

            // The label row is written even when _trendObjlabelCheck is 0; ReadXML reads it back
            // only when the flag is 1.
            DataRow HistrendLblInfoDataRow = HistrendLblInfoTable.NewRow();
            HistrendLblInfoDataRow["ObjID"] = ObjectID;
            HistrendLblInfoDataRow["LblChrOfFaceNm"] = CommonConstants.ShortArrayToString(this._trendLblCharOfFaceName);
            HistrendLblInfoDataRow["LblFntSz"] = this._trendLblMappedFont.Size;
            // Style is stored as its integer value in text form: Bold plus Italic is 1 + 2, saved
            // as 3.
            HistrendLblInfoDataRow["LblFntStyle"] = Convert.ToInt32(this._trendLblMappedFont.Style).ToString();
            HistrendLblInfoDataRow["LblColr"] = this._trendLblColorIndex;
            HistrendLblInfoDataRow["LblBGColr"] = this._trendLblBgColorIndex;
            HistrendLblInfoTable.Rows.Add(HistrendLblInfoDataRow);
            HistrendLblInfoTable.AcceptChanges();

            // Adds one text row per language.
            WriteLabelTextInfoXML(HistrendTxtChrInfoTable);
            HistrendTxtChrInfoTable.AcceptChanges();
            // The whole dataset, other objects' rows included, replaces the saved file.
            DtHisTrendTemplateinfo.WriteXml(SavePath);
            if (HistrendAnimationInfoTable != null) HistrendAnimationInfoTable.Dispose();
            HistrendAnimationDataTable.Dispose();
            HistrendDHistTrendTagInfoTable.Dispose();
            HistrendTxtChrInfoTable.Dispose();
            HistrendStarEndTimeTagsTable.Dispose();
            HistrendLblInfoTable.Dispose();
            DtHisTrendTemplateinfo.Dispose();
        }

        /// <summary>
        /// Adds one TxtChrInfo row per language, with LangID running 0.._trendNoofLang - 1 and the
        /// label text taken from LabelTextChar. ReadLabelTextInfoXML reads the rows back sorted by
        /// LangID. LabelTextChar needs an entry for each language; SetTotalSize fills the first 9
        /// with a default.
        /// </summary>
        private void WriteLabelTextInfoXML(DataTable pLabelInfoTable)
        {
            for (int i = 0; i < this._trendNoofLang; i++)
            {
                DataRow HistrendTxtChrInfoDataRow = pLabelInfoTable.NewRow();
                HistrendTxtChrInfoDataRow["ObjID"] = ObjectID;
                HistrendTxtChrInfoDataRow["LangID"] = i;
                HistrendTxtChrInfoDataRow["LblTxtChr"] = CommonConstants.UShortArrayToString(this.LabelTextChar[i]);
                pLabelInfoTable.Rows.Add(HistrendTxtChrInfoDataRow);
            }
        }

        /// <summary>
        /// Restores the object with id pObjID from the per-type XML file. Rows are selected by
        /// ObjID. Columns that are missing in older files fall back to the defaults given below.
        /// The per-tag arrays are re-sized to 30 or 4 first, so stale lengths from an earlier load
        /// never carry over.
        /// </summary>
        public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)
        {
            DataSet DtHisTrendTemplateInfo = new DataSet();
            // Same per-type file name that WriteXML uses.
            pFilePath = pFilePath + "\\" + System.Convert.ToString(DrawingObjects.HISTORICALTRENDS) + CommonConstants.objectXMLFileExtension;
            DataTable HistrendAnimationInfoTable = new DataTable();
            DataTable HistrendAnimationDataTable = new DataTable();
            DataTable HistrendDHistTrendTagInfoTable = new DataTable();
            DataTable HistrendLblInfoTable = new DataTable();
            DataTable HistrendTxtChrInfoTable = new DataTable();
            DataTable HistrendStarEndTimeTagsTable = new DataTable();
            DataTable HistrendDateTimeSerialGroupSettingTable = new DataTable();

            // Runs before any stored value is applied, so tables and columns the file lacks keep
            // whatever it sets.
            SetDefaultProperties();

            int iTagArraySize;
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                iTagArraySize = 30;
            else
                iTagArraySize = 4;

            // _trendTagid is re-created zero-filled rather than -1, so a slot without a TagAttrib
            // row ends up as tag id 0.
            _trendTagid = new int[iTagArraySize];           
            _trendSelectedTagTrueCol = new uint[iTagArraySize];
            _trendTagPenSizeQTIndex = new byte[iTagArraySize];
            _trendstTagAddr = new TagAddr[iTagArraySize];
            for (int i = 0; i <iTagArraySize; i++)
            {
                _trendstTagAddr[i]._trendDirectTagAddr = new byte[6];
                _trendstTagAddr[i]._trendIndirectTagAddr = new byte[6];
                for (int k = 0; k < 6; k++)
                {
                    _trendstTagAddr[i]._trendDirectTagAddr[k] = 0;
                    _trendstTagAddr[i]._trendIndirectTagAddr[k] = 0;
                }
            }

            for (int i = 0; i < iTagArraySize; i++)
            {
                _trendSelectedTagTrueCol[i] = (uint)System.Drawing.Color.FromArgb(0,0,0).ToArgb();
            }

            for (int i = 0; i < iTagArraySize; i++)
            {
                _trendTagPenSizeQTIndex[i] = 0;
            }

            // Without the file, the object keeps these defaults and ObjectID is left as it was.
            if (File.Exists(pFilePath))
            {
                // ObjectID must be set before any Select, because every filter below uses it.
                ObjectID = System.Convert.ToUInt32(pObjID);
                DtHisTrendTemplateInfo.ReadXml(pFilePath);
                if (DtHisTrendTemplateInfo.Tables.Contains("Animation"))
                {
                    HistrendAnimationInfoTable = DtHisTrendTemplateInfo.Tables["Animation"];
                    DataRow[] rows;
                    // The filter compares ObjID with a quoted literal, for example ObjID = '7',
                    // and only the first matching row is used.
                    rows = HistrendAnimationInfoTable.Select("ObjID = '" + ObjectID + "'");
                    if (rows.Length > 0)
                        ReadAnimationXML(pfilestream, rows[0]);
                }
                if (DtHisTrendTemplateInfo.Tables.Contains("ObjInfo"))
                {

                    HistrendAnimationDataTable = DtHisTrendTemplateInfo.Tables["ObjInfo"];
                    DataRow[] rows;
                    rows = HistrendAnimationDataTable.Select("ObjID = '" + ObjectID + "'");
                    if (rows.Length > 0)
                    {

                        this.ShapeDirectAddressTagID = Convert.ToInt32(rows[0]["DTgID"]);

                        this.ShapeIdirectAddressTagID = Convert.ToInt32(rows[0]["IDTgID"]);
                        // Tag ids listed in _intOldArrayTagID are mapped to the default register
                        // tag. This is repeated for every stored tag id below.
                        if (CommonConstants._intOldArrayTagID.Contains(this.ShapeDirectAddressTagID))
                            this.ShapeDirectAddressTagID = CommonConstants.DefaultRegTagId;
                        if (CommonConstants._intOldArrayTagID.Contains(this.ShapeIdirectAddressTagID))
                            this.ShapeIdirectAddressTagID = CommonConstants.DefaultRegTagId;

                        this._trendNoofLang = Convert.ToInt16(rows[0]["NoOfLang"]);
                        this._trendstProperties._trendMajorDivY = Convert.ToByte(rows[0]["MjrDvY"]);
                        this._trendstProperties._trendMajorDivX = Convert.ToByte(rows[0]["MjrDvX"]);
                        this._trendstProperties._trendFontSizeforErrorMessage = Convert.ToByte(rows[0]["FntSzErrMsg"]);
                        this._trendstProperties._trendErrMsgOffsetheight = Convert.ToByte(rows[0]["ErrMsgOffsetHght"]);
                        // The GridColr column holds ARGB on QT and a colour index otherwise,
                        // matching WriteXML's switch.
                        if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            _trendGridTrueCol = Convert.ToUInt32(rows[0]["GridColr"]);
                        else
                            this._trendstProperties._trendGridColorIndex = Convert.ToByte(rows[0]["GridColr"]);
                        this._hisNoTrendDataColorIndex = Convert.ToByte(rows[0]["HisNoTrdDataColr"]);
                        this._trendstProperties._trendDataType = Convert.ToByte(rows[0]["DType"]);
                        this._trendstProperties._trendSpanTimeTag = Convert.ToByte(rows[0]["SpnTimeTg"]);
                        this._trendstProperties._trendErrTxtColorIndex = Convert.ToByte(rows[0]["ErrTxtColr"]);
                        this._trendGrid = Convert.ToByte(rows[0]["Grid"]);
                        this._trendAdjustByte = Convert.ToByte(rows[0]["AdjByte"]);
                        // Axis grid colours load only when the grid flag is 1; otherwise the
                        // current values stay.
                        if (this._trendGrid == 1)
                        {
                            this._trendMajorYColorIndex = Convert.ToByte(rows[0]["MjrYColr"]);
                            this._trendMajorXColorIndex = Convert.ToByte(rows[0]["MjrXColr"]);
                        }
                        this._trendTagLowLimit = Convert.ToByte(rows[0]["LoLmt"]);
                        // A limit is a tag when its flag is 1. Otherwise it is a value whose type
                        // follows product and data type: double on QT, float for type 4, signed
                        // int for type 1 and unsigned int for anything else.
                        if (this._trendTagLowLimit == 1)
                        {
                            LowLimitTagid = Convert.ToInt32(rows[0]["LoLmtTg"]);
                        }
                        else
                        {
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            {
                                iMinValueQT = Convert.ToDouble(rows[0]["LoLmtVal"]);
                            }
                            else
                            {
                                if (this._trendstProperties._trendDataType == 4)
                                {
                                    string data;
                                    // The value is rounded to single precision and passed through
                                    // its string form before being stored as a double.
                                    data = Convert.ToSingle(rows[0]["LoLmtVal"]).ToString();
                                    _trendLowLimitValue = Convert.ToDouble(data);
                                    // Float limits of 1e10 and above are clamped just under it:
                                    // low to 9999999998 and high to 9999999999, keeping low below
                                    // high.
                                    if (_trendLowLimitValue >= 10000000000.0)
                                    {
                                        _trendLowLimitValue = 9999999998.0;
                                    }
                                }
                                else
                                    if (this._trendstProperties._trendDataType == 1)
                                    {
                                        this._trendLowLimitValue = Convert.ToInt32(rows[0]["LoLmtVal"]);
                                    }
                                    else
                                    {
                                        // Convert.ToUInt32 raises OverflowException for a negative
                                        // stored value.
                                        this._trendLowLimitValue = Convert.ToUInt32(rows[0]["LoLmtVal"]);
                                    }
                            }
                        }
                        this._trendTagHighLimit = Convert.ToByte(rows[0]["HiLmt"]);
                        if (this._trendTagHighLimit == 1)
                        {
                            this.HighLimitTagid = Convert.ToInt32(rows[0]["HiLmtTg"]);
                        }
                        else
                        {
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                            {
                                iMaxValueQT = Convert.ToDouble(rows[0]["HiLmtVal"]);
                            }
                            else
                            {
                                if (this._trendstProperties._trendDataType == 4)
                                {
                                    string data;
                                    data = Convert.ToSingle(rows[0]["HiLmtVal"]).ToString();

                                    _trendHighLimitValue = Convert.ToDouble(data);
                                    if (_trendHighLimitValue >= 10000000000.0)
                                    {
                                        _trendHighLimitValue = 9999999999.0;
                                    }
                                }
                                else
                                    if (this._trendstProperties._trendDataType == 1)
                                    {
                                        this._trendHighLimitValue = Convert.ToInt32(rows[0]["HiLmtVal"]);
                                    }
                                    else
                                    {
                                        this._trendHighLimitValue = Convert.ToUInt32(rows[0]["HiLmtVal"]);
                                    }

                            }
                        }
                        this._trendLabelMajorY = Convert.ToByte(rows[0]["LblMjrY"]);
                        if (this._trendLabelMajorY == 1)
                        {
                            this._trendMajorYFontSizeLblTxt = Convert.ToByte(rows[0]["MjrYFntSzLblTxt"]);
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                _trendValueScaleTrueCol = Convert.ToUInt32(rows[0]["MjrYLblTxtColr"]);
                            else
                                this._trendMajorYLabelTextColorIndex = Convert.ToByte(rows[0]["MjrYLblTxtColr"]);
                        }
                        this._trendLabelMajorX = Convert.ToByte(rows[0]["LblMjrX"]);
                        if (this._trendLabelMajorX == 1)
                        {
                            this._trendmajorXFormat = Convert.ToByte(rows[0]["MjrXFrmt"]);
                            this._trendMajorXFontSizeLblTxt = Convert.ToByte(rows[0]["MjrXFntSzLblTxt"]);
                            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                _trendTimeScaleTrueCol = Convert.ToUInt32(rows[0]["MjrXLblTxtColr"]);
                            else
                                this._trendMajorXLabelTextColorIndex = Convert.ToByte(rows[0]["MjrXLblTxtColr"]);
                        }
                        // NoofTgs comes from the row and sets how many tag entries Write,
                        // SetTotalSize and WriteXML handle.
                        this._trendNoofTags = Convert.ToByte(rows[0]["NoofTgs"]);
                        this._trendObjlabelCheck = Convert.ToByte(rows[0]["ObjLblChk"]);
                        this._trendSimulationByte = Convert.ToByte(rows[0]["SimByte"]);
                        // The columns from here on are optional. A missing column keeps the
                        // current value unless a default is given.
                        if (HistrendAnimationDataTable.Columns.Contains("DgtDsp"))
                            this.MaxNumOfDigit = Convert.ToByte(rows[0]["DgtDsp"]);
                        
                        if (HistrendAnimationDataTable.Columns.Contains("Background"))
                            this.Background = Convert.ToByte(rows[0]["Background"]);
                        if (HistrendAnimationDataTable.Columns.Contains("BckColrTheme"))
                            this.BackgroundTheme = Convert.ToByte(rows[0]["BckColrTheme"]);
                        if (HistrendAnimationDataTable.Columns.Contains("Grphclortablr"))
                            this._trendGraphicalOrTabular = Convert.ToByte(rows[0]["Grphclortablr"]);
                        if (HistrendAnimationDataTable.Columns.Contains("GrpOrTags"))
                            this._trendGroupOrNoOfTags = Convert.ToByte(rows[0]["GrpOrTags"]);
                        if (HistrendAnimationDataTable.Columns.Contains("Grp"))
                            this._trendGroup = Convert.ToByte(rows[0]["Grp"]);
                        // Files without a sample-rate column get 150.
                        if (HistrendAnimationDataTable.Columns.Contains("SmplRt"))
                            this._trendSampleRate = Convert.ToInt32(rows[0]["SmplRt"]);
                        else
                            this._trendSampleRate = 150;
                        if (HistrendAnimationDataTable.Columns.Contains("SmplNum"))
                            this._trendSampleNumber = Convert.ToByte(rows[0]["SmplNum"]);
                        // NoofTgsQT is trusted only when StEndTmTyp is also present. Otherwise it
                        // is reset to 0.
                        if (HistrendAnimationDataTable.Columns.Contains("NoofTgsQT") && HistrendAnimationDataTable.Columns.Contains("StEndTmTyp"))
                            this._trendNoofTagsQT = Convert.ToByte(rows[0]["NoofTgsQT"]);
                        else
                            this._trendNoofTagsQT = 0;
                        if (HistrendAnimationDataTable.Columns.Contains("StEndTmTyp"))
                            this._histrendStrtEndDatTimType = Convert.ToByte(rows[0]["StEndTmTyp"]);
                        if (HistrendAnimationDataTable.Columns.Contains("DTPValTyp"))
                            this._histrendDTPType = Convert.ToByte(rows[0]["DTPValTyp"]);
                        // Type 1 reads tag indices and every other value reads date-time strings,
                        // but WriteXML writes strings only for type 0. For other types the cells
                        // are unset, and Convert.ToString turns DBNull into an empty string.
                        if (_histrendDTPType == Convert.ToByte(1))
                        {
                            if (HistrendAnimationDataTable.Columns.Contains("StrtDtTm"))
                                this._hisTreDTPStartTimeTagIndex = Convert.ToInt32(rows[0]["StrtDtTm"]);
                            if (HistrendAnimationDataTable.Columns.Contains("EndDtTm"))
                                this._hisTreDTPEndTimeTagIndex  = Convert.ToInt32(rows[0]["EndDtTm"]);
                        }
                        else
                        {
                            if (HistrendAnimationDataTable.Columns.Contains("StrtDtTm"))
                                this._histrendStartDateTime = Convert.ToString(rows[0]["StrtDtTm"]);
                            if (HistrendAnimationDataTable.Columns.Contains("EndDtTm"))
                                this._histrendEndDateTime = Convert.ToString(rows[0]["EndDtTm"]);
                        }
                            
                        if (HistrendAnimationDataTable.Columns.Contains("Dt"))
                            this._histrendDateQT = Convert.ToByte(rows[0]["Dt"]);
                        if (HistrendAnimationDataTable.Columns.Contains("Tm"))
                            this._histrendTimeQT = Convert.ToByte(rows[0]["Tm"]);
                        if (HistrendAnimationDataTable.Columns.Contains("DsplyLstRcrd"))
                            this._histrendDisplayLastRecordQT = Convert.ToByte(rows[0]["DsplyLstRcrd"]);
                        if (HistrendAnimationDataTable.Columns.Contains("DsplyStyl"))
                            this._histrendDisplayStyle = Convert.ToByte(rows[0]["DsplyStyl"]);
                        if (HistrendAnimationDataTable.Columns.Contains("SrNmbr"))
                            this._histrendSerialNumbrQT = Convert.ToByte(rows[0]["SrNmbr"]);
                    }
                }

                // When the table exists, the list is replaced even if no row matches this object.
                if (DtHisTrendTemplateInfo.Tables.Contains("DtTmSrGrpSt"))
                {
                    HistrendDateTimeSerialGroupSettingTable = DtHisTrendTemplateInfo.Tables["DtTmSrGrpSt"];
                    DataRow[] rows;
                    rows = HistrendDateTimeSerialGroupSettingTable.Select("ObjID = '" + ObjectID + "'");
                    HisTrendGrpSetingDateTimeQT = new List<CommonConstants.HisTrendGrpSetingDateTimeInfoQT>();
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            CommonConstants.HisTrendGrpSetingDateTimeInfoQT item = new CommonConstants.HisTrendGrpSetingDateTimeInfoQT();
                            // Defaults for missing columns: alignment 0, width 70, names Sr.No.,
                            // Date and Time, column types 0, 1 and 2, black colours, group 0 and
                            // titles shown.
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("SrAlgn"))
                                item.SrAlignMent = System.Convert.ToUInt32(rows[i]["SrAlgn"]);
                            else
                                item.SrAlignMent = System.Convert.ToUInt32(0);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("SrWdth"))
                                item.SrColumnWidth = System.Convert.ToUInt32(rows[i]["SrWdth"]);
                            else
                                item.SrColumnWidth = System.Convert.ToUInt32(70);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("SrClNm"))
                                item.SrColumnName = System.Convert.ToString(rows[i]["SrClNm"]);
                            else
                                item.SrColumnName = System.Convert.ToString("Sr.No.");
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("SrClTyp"))
                                item.SrColumnType = System.Convert.ToUInt32(rows[i]["SrClTyp"]);
                            else
                                item.SrColumnType = System.Convert.ToUInt32(0);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("SrClr"))
                                item.SrColor = System.Convert.ToUInt32(rows[i]["SrClr"]);
                            else
                                item.SrColor = (uint)System.Drawing.Color.Black.ToArgb();
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("DtAlgn"))
                                item.DateAlignMent = System.Convert.ToUInt32(rows[i]["DtAlgn"]);
                            else
                                item.DateAlignMent = System.Convert.ToUInt32(0);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("DtWdth"))
                                item.DateColumnWidth = System.Convert.ToUInt32(rows[i]["DtWdth"]);
                            else
                                item.DateColumnWidth = System.Convert.ToUInt32(70);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("DtClNm"))
                                item.DateColumnName = System.Convert.ToString(rows[i]["DtClNm"]);
                            else
                                item.DateColumnName = System.Convert.ToString("Date");
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("DtClTyp"))
                                item.DateColumnType = System.Convert.ToUInt32(rows[i]["DtClTyp"]);
                            else
                                item.DateColumnType = System.Convert.ToUInt32(1);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("DtClr"))
                                item.DateColor = System.Convert.ToUInt32(rows[i]["DtClr"]);
                            else
                                item.DateColor = (uint)System.Drawing.Color.Black.ToArgb();
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("TmAlgn"))
                                item.TimeAlignMent = System.Convert.ToUInt32(rows[i]["TmAlgn"]);
                            else
                                item.TimeAlignMent = System.Convert.ToUInt32(0);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("TmWdth"))
                                item.TimeColumnWidth = System.Convert.ToUInt32(rows[i]["TmWdth"]);
                            else
                                item.TimeColumnWidth = System.Convert.ToUInt32(70);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("TmClNm"))
                                item.TimeColumnName = System.Convert.ToString(rows[i]["TmClNm"]);
                            else
                                item.TimeColumnName = System.Convert.ToString("Time");
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("TmClTyp"))
                                item.TimeColumnType = System.Convert.ToUInt32(rows[i]["TmClTyp"]);
                            else
                                item.TimeColumnType = System.Convert.ToUInt32(2);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("TmClr"))
                                item.TimeColor = System.Convert.ToUInt32(rows[i]["TmClr"]);
                            else
                                item.TimeColor = (uint)System.Drawing.Color.Black.ToArgb();
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("GrpNo"))
                                item.GrpNo = System.Convert.ToInt16(rows[i]["GrpNo"]);
                            else
                                item.GrpNo = System.Convert.ToInt16(0);
                            if (HistrendDateTimeSerialGroupSettingTable.Columns.Contains("ShTtl"))
                                item.blShowTitle = System.Convert.ToBoolean(rows[i]["ShTtl"]);
                            else
                                item.blShowTitle = System.Convert.ToBoolean(1);

                            HisTrendGrpSetingDateTimeQT.Add(item);
                        }
                    }
                }
                // After a load from an existing file the list holds at least one entry, which
                // Draw's tabular header reads as entry 0. This default entry takes its group from
                // _trendGroup.
                if (!DtHisTrendTemplateInfo.Tables.Contains("DtTmSrGrpSt") || HisTrendGrpSetingDateTimeQT.Count == 0)
                {
                    CommonConstants.HisTrendGrpSetingDateTimeInfoQT item = new CommonConstants.HisTrendGrpSetingDateTimeInfoQT();
                    item.SrAlignMent = System.Convert.ToUInt32(0);
                    item.SrColumnWidth = System.Convert.ToUInt32(70);
                    item.SrColumnName = System.Convert.ToString("Sr.No.");
                    item.SrColumnType = System.Convert.ToUInt32(0);
                    item.SrColor = (uint)System.Drawing.Color.Black.ToArgb();
                    item.DateAlignMent = System.Convert.ToUInt32(0);
                    item.DateColumnWidth = System.Convert.ToUInt32(70);
                    item.DateColumnName = System.Convert.ToString("Date");
                    item.DateColumnType = System.Convert.ToUInt32(1);
                    item.DateColor = (uint)System.Drawing.Color.Black.ToArgb();
                    item.TimeAlignMent = System.Convert.ToUInt32(0);
                    item.TimeColumnWidth = System.Convert.ToUInt32(70);
                    item.TimeColumnName = System.Convert.ToString("Time");
                    item.TimeColumnType = System.Convert.ToUInt32(2);
                    item.TimeColor = (uint)System.Drawing.Color.Black.ToArgb();
                    item.GrpNo = System.Convert.ToInt16(_trendGroup);
                    item.blShowTitle = System.Convert.ToBoolean(1);
                    HisTrendGrpSetingDateTimeQT.Add(item);
                }
                if (DtHisTrendTemplateInfo.Tables.Contains("TagAttrib"))
                {
                
                    HistrendDHistTrendTagInfoTable = DtHisTrendTemplateInfo.Tables["TagAttrib"];
                    DataRow[] rows;
                    rows = HistrendDHistTrendTagInfoTable.Select("ObjID = '" + ObjectID + "'");
                    // The logged list is rebuilt from this object's rows; with no rows it stays
                    // empty.
                    HistrendDLoggerGroupInfo = new List<CommonConstants.DHistTrendLoggerGroupInfoQT>();
                    if (rows.Length > 0)
                    {
                        // Rows are fetched by TgIndx 0..n-1, so a gap in the indices drops the
                        // tags after it. Thickness is read from rows[i] while other fields come
                        // from DrRow[0], so the two agree only when rows are stored in TgIndx
                        // order.
                        for (int i = 0; i < rows.Length; i++)
                        {
                            // One Select per index gives TgIndx order regardless of the order of
                            // rows in the file.
                            DataRow[] DrRow = HistrendDHistTrendTagInfoTable.Select("ObjID = '" + ObjectID + "' and TgIndx='" + i.ToString() + "'");
                            if (DrRow.Length > 0)
                            { 

                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                    _trendSelectedTagTrueCol[i] = Convert.ToUInt32(DrRow[0]["TgColrIndx"]);
                                else
                                    this._trendTagColorIndex[i] = Convert.ToByte(DrRow[0]["TgColrIndx"]);
                                this._historicalTrendGroupNumber[i] = Convert.ToByte(DrRow[0]["GrpNo"]);
                                this._historicalTrendTagIndex[i] = Convert.ToByte(DrRow[0]["GrpTgIndx"]);
                                // Old ids listed in _intOldArrayTagID map to the default register
                                // tag, as they do for the shape tags.
                                _trendTagid[i] =Convert.ToInt32(DrRow[0]["TgID"]);
                                if (CommonConstants._intOldArrayTagID.Contains(this._trendTagid[i]))
                                    this._trendTagid[i] = CommonConstants.DefaultRegTagId;

                                if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
                                {
                                    if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgThicknsIndx"))
                                        _trendTagPenSizeQTIndex[i] = Convert.ToByte(rows[i]["TgThicknsIndx"]);

                                }
                                else
                                {
                                    if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgThicknsIndx"))
                                    {
                                        this._trendTagThicknessIndex[i] = Convert.ToByte(rows[i]["TgThicknsIndx"]);
                                        
                                    }
                                }

                            
                                // Defaults when columns are missing: prefix Yes, width 50, min 0,
                                // max 100, LEFT, not displayed, and thickness 1. GrpIndex keeps
                                // its initial value.
                                CommonConstants.DHistTrendLoggerGroupInfoQT item = new CommonConstants.DHistTrendLoggerGroupInfoQT();
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("PrfxZro"))
                                    item._PrefixZero = Convert.ToString(DrRow[0]["PrfxZro"]);
                                else
                                    item._PrefixZero = System.Convert.ToString("Yes");
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("ClmnWdth"))
                                    item._ColumnWidth = Convert.ToUInt16(DrRow[0]["ClmnWdth"]);
                                else
                                    item._ColumnWidth = System.Convert.ToUInt16(50);

                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgColour"))
                                    item._Color = System.Convert.ToUInt32(DrRow[0]["TgColour"]);
                                else
                                    item._Color = System.Convert.ToUInt32(0xff000000);
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("MnVl"))
                                    item._MinValue = System.Convert.ToInt32(DrRow[0]["MnVl"]);
                                else
                                    item._MinValue = 0;
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("MxVl"))
                                    item._MaxValue = System.Convert.ToInt32(DrRow[0]["MxVl"]);
                                else
                                    item._MaxValue = 100;
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("Algnmnt"))
                                    item._Alignment = System.Convert.ToString(DrRow[0]["Algnmnt"]);
                                else
                                    item._Alignment = System.Convert.ToString("LEFT");
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("DsplTg"))
                                    item._DisplayTag = System.Convert.ToByte(DrRow[0]["DsplTg"]);
                                else
                                    item._DisplayTag = System.Convert.ToByte(0);
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("GrpTgIndx"))
                                    item.GrpIndex = System.Convert.ToByte(DrRow[0]["GrpTgIndx"]);
                                if (HistrendDHistTrendTagInfoTable.Columns.Contains("TgThicknsIndx"))
                                    item._Thickness = System.Convert.ToByte(DrRow[0]["TgThicknsIndx"]);
                                else
                                    item._Thickness = 1;
                                // The tag name and header are rebuilt from the stored id, so any
                                // renamed header is replaced by the current tag name.
                                int tempTagId = Convert.ToInt32(DrRow[0]["TgID"]);
                                string tempstr = string.Empty;
                                tempstr = ProjectTagInformation.GetTagName(CommonConstants.SelectedProjectID, tempTagId);
                                item._selectedTagName = tempstr;
                                item._DispalyDataFormat = "None";
                                item._HeaderName = tempstr;

                                // _Digits is derived from the format None and the tag's byte
                                // count, and _Decimal starts at 0.
                                CommonConstants.Prizm3TagStructure tagInfo = ProjectTagInformation.GetTagInformation(CommonConstants.SelectedProjectID, tempTagId);
                                item._Digits = ClassList.CommonConstants.SetDefaultFormat(item._DispalyDataFormat, tagInfo._NoOfBytes);
                                item._Decimal = 0;
                                HistrendDLoggerGroupInfo.Add(item);
                            }
                        }
                    }
                }

                // Start/end ids are matched by TgIndx in the same way; slots without a row keep
                // their current ids.
                if (DtHisTrendTemplateInfo.Tables.Contains("SETimeTgs"))
                {
                    HistrendStarEndTimeTagsTable = DtHisTrendTemplateInfo.Tables["SETimeTgs"];
                    DataRow[] rows;
                    rows = HistrendStarEndTimeTagsTable.Select("ObjID = '" + ObjectID + "'");
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            // Indices past 11 overflow the fixed 12-entry start/end array.
                            DataRow[] DrRow = HistrendStarEndTimeTagsTable.Select("ObjID = '" + ObjectID + "' and TgIndx='" + i.ToString() + "'");
                            if (DrRow.Length > 0)
                                this._historicalTrendTagID[i] = Convert.ToInt32(DrRow[0]["TgID"]);
                            // The old-id mapping runs even when no row matched, so it also applies
                            // to the id already held in the slot.
                            if (CommonConstants._intOldArrayTagID.Contains(this._historicalTrendTagID[i]))
                                this._historicalTrendTagID[i] = CommonConstants.DefaultRegTagId;
                        }
                        
                    }
                }
                // Label font and text are read only when the label flag is 1.
                if (_trendObjlabelCheck == 1)
                {
                    if (DtHisTrendTemplateInfo.Tables.Contains("LabelInfo"))
                    {
                        HistrendLblInfoTable = DtHisTrendTemplateInfo.Tables["LabelInfo"];
                        DataRow[] rows;
                        rows = HistrendLblInfoTable.Select("ObjID = '" + ObjectID + "'");
                        if (rows.Length > 0)
                        {
                            _trendLblColorIndex = Convert.ToByte(rows[0]["LblColr"]);
                            _trendLblBgColorIndex = Convert.ToByte(rows[0]["LblBGColr"]);

                            // One short per face-name character, sized to the stored string.
                            _trendLblCharOfFaceName = new short[rows[0]["LblChrOfFaceNm"].ToString().Length];
                            CommonConstants.StringToShortArray(rows[0]["LblChrOfFaceNm"].ToString(), _trendLblCharOfFaceName);

                            float fontsize;
                            int fontstyle;
                            fontsize = Convert.ToSingle(rows[0]["LblFntSz"]);
                            fontstyle = Convert.ToInt32(rows[0]["LblFntStyle"]);
                            // The mapped font is built from the stored face name, size and integer
                            // style, so a stored style of 3 gives Bold plus Italic.
                            _trendLblMappedFont = new System.Drawing.Font(rows[0]["LblChrOfFaceNm"].ToString(), fontsize, (System.Drawing.FontStyle)fontstyle);
                        }
                    }

                    if (DtHisTrendTemplateInfo.Tables.Contains("TxtChrInfo"))
                    {
                        HistrendTxtChrInfoTable = DtHisTrendTemplateInfo.Tables["TxtChrInfo"];
                        ReadLabelTextInfoXML(HistrendTxtChrInfoTable);
                    }
                    // The stored label font is already a mapped font, so no logical-font
                    // conversion follows.
                    _trendLblConvertToLogFont = false;
                }
            }

            if (HistrendAnimationInfoTable != null) HistrendAnimationInfoTable.Dispose();
            HistrendAnimationDataTable.Dispose();
            HistrendDHistTrendTagInfoTable.Dispose();
            HistrendTxtChrInfoTable.Dispose();
            HistrendLblInfoTable.Dispose();
            DtHisTrendTemplateInfo.Dispose();
            HistrendDateTimeSerialGroupSettingTable.Dispose();
        }

        /// <summary>
        /// Label text is taken in LangID order, one entry per language row. LabelTextChar must have
        /// a slot for each row.
        /// </summary>
        private void ReadLabelTextInfoXML(DataTable pLabelInfoTable)
        {
            DataRow[] rows;
            // Rows are sorted by LangID, so the i-th row fills LabelTextChar[i].
            rows = pLabelInfoTable.Select("ObjID='" + ObjectID + "'", "ObjID,LangID Asc");
            for (int i = 0; i < rows.Length; i++)
            {
                LabelTextChar[i] = new ushort[rows[i]["LblTxtChr"].ToString().Length];
                CommonConstants.StringToUShortArray(rows[i]["LblTxtChr"].ToString(), LabelTextChar[i]);
                // The length byte is the string length; Convert.ToByte raises OverflowException
                // above 255.
                _trendLabelTextLength[i] = System.Convert.ToByte(rows[i]["LblTxtChr"].ToString().Length);
            }
        }

        /// <summary>
        /// One start/end time address: a 6-byte direct and a 6-byte indirect address, written back
        /// to back in the binary record.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct StartEndTagAddr
        {
            /// <summary>
            /// Direct address bytes, 6 long wherever this class allocates them.
            /// </summary>
            public byte[] _historicalTrendStartEndDirectTagAddr;
            /// <summary>
            /// Indirect address bytes, written right after the direct ones in each entry.
            /// </summary>
            public byte[] _historicalTrendStartEndIndirectTagAddr;
        }
    }
}
