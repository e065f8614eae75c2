/*
 * Writes the picture data of rectangular screen objects into a download file, and reads and writes
 * their fill settings in the project file. GetDownloadable picks one of three paths from the
 * product. A two-colour path sets each subtype's language or simulation index and calls
 * getMonochromPictureData. Product IDs below 513 are handed to GetMonochromeDownloadable. A pixel
 * path renders objects, mostly through Get32BitDownloadable, and in some cases writes a header and
 * a run-length record stream itself. That pixel path shares state through PrizmPixelArray, which
 * the rendering calls fill before the encoder reads it, and through
 * CommonConstants.BitMapAddressData, a list to which this method appends the stream offset of each
 * header it writes, or a copy of an earlier entry when an image is reused.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ClassList
{
    public abstract partial class Rectangular : Shape
    {
        /// <summary>
        /// Fill pattern index as stored in the project file; Write derives it from _shapeBrushValue
        /// and Read turns it back, where any value above zero means a hatch brush and zero a solid
        /// one.
        /// </summary>
        protected byte _rectangleFillPattern;
        /// <summary>
        /// One byte written after the percent-fill flag and read back in the same place; this file
        /// only stores and restores it.
        /// </summary>
        protected byte _rectangleFiller;

        /// <summary>
        /// Writes this object's download image or images to pf for language pLangIndex. The current
        /// position of pf matters, since the header code records pf.Position in BitMapAddressData
        /// and later seeks back to patch a length field. Many branches cast this to a concrete
        /// subtype chosen by _shapeID, so a mismatch between _shapeID and the object's real type
        /// throws InvalidCastException.
        /// </summary>
        public void GetDownloadable(FileStream pf, int pLangIndex)
        {
            // Length of the run the encoder is counting; the for loop increments it after every
            // pixel, including the one that closes a run.
            int start = 0;
            // Pixel value of the open run, seeded from PrizmPixelArray[0] before the loop.
            byte last;
            // Two-byte scratch buffer reused for every write in this method, so each write sends
            // whatever both slots hold at that moment.
            byte[] wbytes = new byte[2];
            wbytes[0] = 1;
            // Two-colour path: each supported subtype gets its language or simulation index set
            // before getMonochromPictureData writes to pf; shape IDs that match none of these
            // branches write nothing here.
            if (CommonConstants.IsProductSupports2Color(CommonConstants.ProductDataInfo.iProductID))
            {
                // Bitmap pictures have their file path set from pf before the monochrome data is
                // produced.
                if (_shapeID == DrawingObjects.BITMAP)
                {
                    ((Picture)this).SetFileNamePathForBitmapObject(pf);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.BITLAMP)
                {
                    ((BitWizard)this).IndexSimLang = Convert.ToByte(pLangIndex);
                    ((BitWizard)this).BitWizardPicturByteFlag = true;
                    ((BitWizard)this).Simulation = "On";
                    // A bit lamp writes two images, the "On" state first and then the "Off" state;
                    // since this branch is tested before IsObjectBitButtonType, a bit lamp always
                    // writes both.
                    getMonochromPictureData(pf);
                    ((BitWizard)this).Simulation = "Off";
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.WORDLAMP)
                {
                    string val = "";
                    string fval = "";

                    if (((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 6 || ((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 5 || ((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 7)
                    { }

                    ((WordWizard)this).IndexSimLang = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.TEXTWIZARD)
                {
                    ((TextWizard)this).IndexSimLang = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.ANALOGMETER)
                {
                    ((AnalogMeter)this).IndexOfSimulation = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.ADVANGMETER)
                {
                    ((AdvancedAnalogMeter)this).IndexOfSimulation = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                {
                    ((BarGraph)this).SimulationIndex = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.ALARM)
                {
                    ((NewAlarmWindow)this).LanguageIndex = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (IsObjectBitButtonType())
                {
                    ((BitWizard)this).IndexSimLang = Convert.ToByte(pLangIndex);
                    ((BitWizard)this).BitWizardPicturByteFlag = true;
                    ((BitWizard)this).Simulation = "On";
                    // Bit buttons always write the "On" image; the "Off" image follows only when
                    // FBTag is set, so such a button writes one or two images.
                    getMonochromPictureData(pf);

                    if (((BitWizard)this).FBTag)
                    {
                        ((BitWizard)this).Simulation = "Off";
                        getMonochromPictureData(pf);
                    }
                }
                else if (_shapeID == DrawingObjects.WORDBUTTON)
                {
                    string val = "";
                    string fval = "";

                    if (((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 6 || ((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 5 || ((WordWizard)this).ButtonStyle[((WordWizard)this).CurrState] == 7)
                    { }

                    ((WordWizard)this).IndexSimLang = System.Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.KEYPAD)
                {
                    ((Keypad)this).IndexOfSimulationLanguage = Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
                else if (_shapeID == DrawingObjects.ASCIIKEYPAD)
                {
                    ((AsciiKeypad)this).IndexOfSimulationLanguage = Convert.ToByte(pLangIndex);
                    getMonochromPictureData(pf);
                }
            }
            else if (CommonConstants.ProductDataInfo.iProductID < 513)
            {
                // Product IDs below 513 that are not two-colour are handled entirely by
                // GetMonochromeDownloadable.
                this.GetMonochromeDownloadable(pf, pLangIndex);
            }
            else
            {
                // Pixel path. Most branches either delegate and return, or fall through to the
                // shared button block or to the header and encoder further down.
                if (_shapeID == DrawingObjects.BITMAP)
                {
                    // An untitled picture is written by Picture.GetDownloadable and then, with no
                    // return, continues to the later checks, where a bitmap reaches the general
                    // branch.
                    if (((Picture)this).ImageName.Contains("Untitled"))
                    {
                        ((Picture)this).GetDownloadable(pf, 0);
                    }
                }
                else if (_shapeID == DrawingObjects.ADVANCEDPICTURE)
                {
                    // With no pixels yet, the picture is rendered and delegated; when
                    // PrizmPixelArray already holds data, control falls through and the general
                    // branch skips re-rendering for this type, so the existing array is what gets
                    // written.
                    if (((AdvancedPicture)this).PrizmPixelArray == null)
                    {
                        get32BitPixelData();
                        ((AdvancedPicture)this).GetDownloadable(pf, 0);
                        return;
                    }
                }
                else if (_shapeID == DrawingObjects.CURSOR)
                {
                    // Same rule as the advanced picture: render and delegate only when no pixel
                    // array exists yet.
                    if (((AdvancedCursor)this).PrizmPixelArray == null)
                    {
                        get32BitPixelData();
                        ((AdvancedCursor)this).GetDownloadable(pf, 0);
                        return;
                    }
                }
                else if ((_shapeID == DrawingObjects.NEXT || _shapeID == DrawingObjects.GOTO
                    || _shapeID == DrawingObjects.GOTOPOPUPSCREEN
                    || _shapeID == DrawingObjects.HIDEPOPUPSCREEN
                    || _shapeID == DrawingObjects.PREV || _shapeID == DrawingObjects.WRITEVALUETOTAG
                    || _shapeID == DrawingObjects.ADDVALUETOTAG || _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
                    || _shapeID == DrawingObjects.HIDEPOPUPSCREEN || _shapeID == DrawingObjects.ADDTAGS
                    || _shapeID == DrawingObjects.SUBTRACTTAGS || _shapeID == DrawingObjects.BITBUTTON
                    || _shapeID == DrawingObjects.SET
                    || _shapeID == DrawingObjects.RESET
                    || _shapeID == DrawingObjects.MOMENTARY
                    || _shapeID == DrawingObjects.TOGGLE
                    || _shapeID == DrawingObjects.HOLDON
                    || _shapeID == DrawingObjects.HOLDOFF || _shapeID == DrawingObjects.BITLAMP
                    || _shapeID == DrawingObjects.NEXT_ALARM
                    || _shapeID == DrawingObjects.PREV_ALARM
                    || _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS
                    || _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                    || _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                    && !CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    ((BitWizard)this).IndexSimLang = Convert.ToByte(pLangIndex);
                    ((BitWizard)this).BitWizardPicturByteFlag = true;

                    ((BitWizard)this).Simulation = "Off";
                    // Non-reversed button types: the "Off" state is rendered first, then
                    // Simulation switches to "On" and the off pixels are saved aside so the next
                    // block can write them after the "On" image.
                    if (_shapeID != DrawingObjects.HIDEPOPUPSCREEN)
                        ((BitWizard)this).get32BitPixelData();
                    else
                        get32BitPixelData();

                    ((BitWizard)this).Simulation = "On";
                    ((BitWizard)this)._bitWizardOffTextPixelArray = new byte[((ShapeBR.Y - ShapeTL.Y) + 1) * ((1 + ShapeBR.X - ShapeTL.X + 1)) * 2];

                    // The save buffer holds (height) × (width + 1) × 2 bytes, e.g. TL (0,0) and BR
                    // (9,4) give 5 × 11 × 2 = 110; CopyTo throws if PrizmPixelArray is null or
                    // longer than that.
                    PrizmPixelArray.CopyTo(((BitWizard)this)._bitWizardOffTextPixelArray, 0);
                    // Buttons drawn as a plain bitmap are complete after this single write, so
                    // they return before the "On"/"Off" pair below.
                    if (((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.BITMAP))
                    {
                        ((BitWizard)this).Get32BitDownloadable(pf, 0);
                        return;
                    }
                }
                // Same shape set and colour condition as the block above; it writes the "On" image
                // and, with FBTag, the saved "Off" image, reusing earlier entries for later
                // languages of picture-based styles. Because the first block left Simulation at
                // "On", get32BitPixelData here renders that state.
                if ((_shapeID == DrawingObjects.NEXT || _shapeID == DrawingObjects.GOTO
                    || _shapeID == DrawingObjects.GOTOPOPUPSCREEN
                    || _shapeID == DrawingObjects.HIDEPOPUPSCREEN
                    || _shapeID == DrawingObjects.PREV
                    || _shapeID == DrawingObjects.WRITEVALUETOTAG
                    || _shapeID == DrawingObjects.ADDVALUETOTAG || _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
                    || _shapeID == DrawingObjects.HIDEPOPUPSCREEN || _shapeID == DrawingObjects.ADDTAGS
                    || _shapeID == DrawingObjects.SUBTRACTTAGS || _shapeID == DrawingObjects.BITBUTTON
                    || _shapeID == DrawingObjects.SET || _shapeID == DrawingObjects.RESET || _shapeID == DrawingObjects.MOMENTARY
                    || _shapeID == DrawingObjects.TOGGLE || _shapeID == DrawingObjects.HOLDON
                    || _shapeID == DrawingObjects.HOLDOFF || _shapeID == DrawingObjects.BITLAMP
                    || _shapeID == DrawingObjects.NEXT_ALARM
                    || _shapeID == DrawingObjects.PREV_ALARM
                    || _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS
                    || _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                    || _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                    && !CommonConstants.ProductDataInfo.IsColorReverse)
                {
                    // For languages after the first, picture-library, user-defined and flippable
                    // styles append a copy of an existing offset instead of writing again, looking
                    // back two entries with FBTag and one without. Example: if language 0 left the
                    // list ending [on, off], this adds on, and the FBTag step below adds off,
                    // giving [on, off, on, off].
                    if (pLangIndex > 0 && (((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FLIPPABLE)))
                        if (((BitWizard)this).FBTag)
                            CommonConstants.BitMapAddressData.Add(CommonConstants.BitMapAddressData[CommonConstants.BitMapAddressData.Count - 2]);
                        else
                            CommonConstants.BitMapAddressData.Add(CommonConstants.BitMapAddressData[CommonConstants.BitMapAddressData.Count - 1]);
                    else
                    {
                        ((BitWizard)this).BitWizardPicturByteFlag = true;
                        // Renders the current "On" state with the picture byte flag set, then
                        // writes it through the BitWizard download for picture-based styles or the
                        // general one otherwise.
                        get32BitPixelData();
                        if (((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FLIPPABLE))
                            ((BitWizard)this).Get32BitDownloadable(pf, 0);
                        else
                            Get32BitDownloadable(pf, 0);
                    }

                    // FBTag adds a second, "Off" image for every language.
                    if (((BitWizard)this).FBTag)
                    {
                        // Later languages reuse the "Off" offset; after the append above, Count -
                        // 2 points at it.
                        if (pLangIndex > 0 && (((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FLIPPABLE)))
                        {
                            CommonConstants.BitMapAddressData.Add(CommonConstants.BitMapAddressData[CommonConstants.BitMapAddressData.Count - 2]);
                        }
                        else
                        {
                            ((BitWizard)this)._bitWizardOffTextPixelArray.CopyTo(PrizmPixelArray, 0);
                            // The saved "Off" pixels are put back into PrizmPixelArray before
                            // writing; picture-based styles pass 1 here instead of 0.
                            if (((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FROMPICTURELIBRARY) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.USERDEFINEDIMAGES) || ((BitWizard)this).ButtonStyle == Convert.ToByte(WizardDrawStyle.FLIPPABLE))
                                ((BitWizard)this).Get32BitDownloadable(pf, 1);
                            else
                                Get32BitDownloadable(pf, 0);
                        }
                    }
                }
                else
                {
                    // Data-entry and display objects whose _Thickness is above 3 are written by
                    // their own GetDownloadable; thinner ones fall to the header below with no
                    // pixel call on this path, so they use PrizmPixelArray as it stands.
                    if (_shapeID == DrawingObjects.DATAENTRYREGISTER)
                    {
                        if (((RegisterDataEntry)this).ev3ScreenObject._Thickness > 3)
                        {
                            ((RegisterDataEntry)this).GetDownloadable(pf);
                            return;
                        }
                    }
                    else if (_shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                    {
                        if (((RegisterDisplayData)this).ev3ScreenObject._Thickness > 3)
                        {
                            ((RegisterDisplayData)this).GetDownloadable(pf);
                            return;
                        }
                    }
                    else if (_shapeID == DrawingObjects.DATAENTRYCOIL)
                    {
                        if (((CoilDataEntry)this).ev3ScreenObject._Thickness > 3)
                        {
                            ((CoilDataEntry)this).GetDownloadable(pf);
                            return;
                        }
                    }
                    else if (_shapeID == DrawingObjects.DISPLAYDATACOIL)
                    {
                        if (((CoilDisplayData)this).ev3ScreenObject._Thickness > 3)
                        {
                            ((CoilDisplayData)this).GetDownloadable(pf);
                            return;
                        }
                    }
                    else
                    {
                        // Without colour reversal, every remaining shape is written through
                        // Get32BitDownloadable and returns, so the header and encoder below are
                        // reached only on reversed-colour products and by thin data objects.
                        if (!CommonConstants.ProductDataInfo.IsColorReverse)
                        {
                            // Advanced pictures and cursors reach this point only with an existing
                            // PrizmPixelArray, which is kept rather than re-rendered.
                            if ((_shapeID != DrawingObjects.ADVANCEDPICTURE) && (_shapeID != DrawingObjects.CURSOR))
                            {
                                if (_shapeID == DrawingObjects.ALARM)
                                {
                                    // Alarm windows whose column-heading setting is 1 first write
                                    // one text bitmap per heading through CreateAlarmHeaderBitmap,
                                    // before the window image itself.
                                    if (((NewAlarmWindow)this).AlarmWindowColoumnHeading == 1)
                                    {
                                        CreateAlarmHeaderBitmap(pf);
                                    }
                                }
                                get32BitPixelData();
                            }

                            Get32BitDownloadable(pf, 0);

                            // The ASCII keypad writes a second image with CapitalDrawing set; the
                            // flag is cleared again before getDrawData runs.
                            if (_shapeID == DrawingObjects.ASCIIKEYPAD)
                            {
                                ((AsciiKeypad)this).CapitalDrawing = true;
                                get32BitPixelData();
                                Get32BitDownloadable(pf, 0);
                                ((AsciiKeypad)this).CapitalDrawing = false;
                                getDrawData();
                            }
                            return;
                        }
                        else if ((_shapeID == DrawingObjects.NEXT || _shapeID == DrawingObjects.GOTO
                            || _shapeID == DrawingObjects.GOTOPOPUPSCREEN
                            || _shapeID == DrawingObjects.HIDEPOPUPSCREEN
                            || _shapeID == DrawingObjects.PREV
                            || _shapeID == DrawingObjects.WRITEVALUETOTAG
                            || _shapeID == DrawingObjects.ADDVALUETOTAG
                            || _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
                            || _shapeID == DrawingObjects.HIDEPOPUPSCREEN || _shapeID == DrawingObjects.ADDTAGS
                            || _shapeID == DrawingObjects.SUBTRACTTAGS || _shapeID == DrawingObjects.BITBUTTON
                            || _shapeID == DrawingObjects.SET || _shapeID == DrawingObjects.RESET
                            || _shapeID == DrawingObjects.MOMENTARY
                            || _shapeID == DrawingObjects.TOGGLE || _shapeID == DrawingObjects.HOLDON
                            || _shapeID == DrawingObjects.HOLDOFF || _shapeID == DrawingObjects.BITLAMP
                            || _shapeID == DrawingObjects.NEXT_ALARM
                            || _shapeID == DrawingObjects.PREV_ALARM
                            || _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS
                            || _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                            || _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK
                            ) && CommonConstants.ProductDataInfo.IsColorReverse)
                        {
                            // Reversed-colour buttons render "Off" then "On" with getPixelData,
                            // keeping the off pixels in _bitWizardOffTextPixelArray sized to match
                            // PrizmPixelArray; the incoming Simulation and IndexSimLang are saved
                            // here and restored at the end.
                            string oState = ((BitWizard)this).Simulation;
                            byte indexLanCount = ((BitWizard)this).IndexSimLang;

                            ((BitWizard)this).IndexSimLang = Convert.ToByte(pLangIndex);
                            ((BitWizard)this).BitWizardPicturByteFlag = true;

                            ((BitWizard)this).Simulation = "Off";
                            if (_shapeID != DrawingObjects.HIDEPOPUPSCREEN)
                                getPixelData();
                            else
                                getPixelData();
                            ((BitWizard)this)._bitWizardOffTextPixelArray = new byte[(PrizmPixelArray.Length)];

                            PrizmPixelArray.CopyTo(((BitWizard)this)._bitWizardOffTextPixelArray, 0);

                            ((BitWizard)this).BitWizardPicturByteFlag = true;
                            ((BitWizard)this).Simulation = "On";
                            // Only this "On" render stays in PrizmPixelArray, so it is the image
                            // the encoder below writes.
                            getPixelData();

                            ((BitWizard)this).Simulation = oState;
                            ((BitWizard)this).IndexSimLang = indexLanCount;
                        }
                        else
                            getPixelData();
                    }
                    // Image header: a type byte (1 for a bitmap whose BitmapPictureType is above
                    // zero, otherwise 0) and a zero byte, then two zero bytes; the offset where
                    // the header starts is added to BitMapAddressData before writing.
                    if (_shapeID == DrawingObjects.BITMAP)
                        wbytes[0] = Convert.ToByte(((Picture)this).BitmapPictureType > 0 ? 1 : 0);
                    else
                        wbytes[0] = 0;
                    wbytes[1] = 0;
                    CommonConstants.BitMapAddressData.Add(Convert.ToInt32(pf.Position));
                    pf.Write(wbytes, 0, 2);
                    wbytes[0] = 0;
                    pf.Write(wbytes, 0, 2);

                    // A null pixel array ends the record after the four header bytes, with no
                    // length field and no data.
                    if (PrizmPixelArray == null)
                    {
                        return;
                    }

                    // Next comes a four-byte little-endian field holding PrizmPixelArray.Length ×
                    // 4; for 300 pixels that is 1200 = 0x4B0, written B0 04 00 00. nIndex
                    // remembers where it starts so its low half can be patched later.
                    wbytes[0] = Convert.ToByte((PrizmPixelArray.Length * 4) & 0xFF);
                    wbytes[1] = Convert.ToByte(((PrizmPixelArray.Length * 4) >> 8) & 0xFF);

                    long nIndex = pf.Position;
                    pf.Write(wbytes, 0, 2);
                    wbytes[0] = Convert.ToByte(((PrizmPixelArray.Length * 4) >> 16) & 0xFF);
                    wbytes[1] = Convert.ToByte(((PrizmPixelArray.Length * 4) >> 24) & 0xFF);
                    pf.Write(wbytes, 0, 2);

                    // Only the listed shapes get run-length data; any other shape reaching here
                    // leaves just the header and the Length × 4 field.
                    if (_shapeID == DrawingObjects.BITBUTTON
                        || ((_shapeID == DrawingObjects.BITLAMP
                        || _shapeID == DrawingObjects.GOTO
                        || _shapeID == DrawingObjects.NEXT
                        || _shapeID == DrawingObjects.PREV
                        || _shapeID == DrawingObjects.GOTOPOPUPSCREEN
                        || _shapeID == DrawingObjects.HIDEPOPUPSCREEN
                        || _shapeID == DrawingObjects.SET
                        || _shapeID == DrawingObjects.RESET
                        || _shapeID == DrawingObjects.MOMENTARY
                        || _shapeID == DrawingObjects.TOGGLE
                        || _shapeID == DrawingObjects.HOLDON
                        || _shapeID == DrawingObjects.HOLDOFF
                        || _shapeID == DrawingObjects.WRITEVALUETOTAG
                        || _shapeID == DrawingObjects.ADDVALUETOTAG
                        || _shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG
                        || _shapeID == DrawingObjects.ADDTAGS
                        || _shapeID == DrawingObjects.SUBTRACTTAGS
                        || _shapeID == DrawingObjects.PRINT
                        || _shapeID == DrawingObjects.MULTIPLEBARGRAPH
                        || _shapeID == DrawingObjects.WORDBUTTON
                        || _shapeID == DrawingObjects.WORDLAMP
                        || _shapeID == DrawingObjects.ANALOGMETER
                        || _shapeID == DrawingObjects.ADVANGMETER
                        || _shapeID == DrawingObjects.KEYPAD
                        || _shapeID == DrawingObjects.ASCIIKEYPAD
                        || _shapeID == DrawingObjects.TEXTWIZARD
                        || _shapeID == DrawingObjects.TEXTOBJECT
                        || _shapeID == DrawingObjects.HISTORICALTRENDS
                        || _shapeID == DrawingObjects.TREND
                        || _shapeID == DrawingObjects.CUSTOMKEYPAD
                        || _shapeID == DrawingObjects.KEYPADWITHTAG
                        || _shapeID == DrawingObjects.BITMAP
                        || _shapeID == DrawingObjects.NEXT_ALARM
                        || _shapeID == DrawingObjects.PREV_ALARM
                        || _shapeID == DrawingObjects.ACKNOWLEDGE_ALARM
                        || _shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS
                        || _shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK
                        || _shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK
                        || _shapeID == DrawingObjects.ALARM)))
                    {
                        // Each record is four bytes: the run's pixel value (bit-reversed on
                        // reversed-colour products), the byte then held in wbytes[1], and the run
                        // length low then high. A record is emitted when the value changes or when
                        // i is a multiple of the row width (BR.X − TL.X + 1), so runs never cross
                        // a row; since i = 0 always matches, the first record has length 0. An
                        // empty PrizmPixelArray throws at this index.
                        last = PrizmPixelArray[0];
                        for (int i = 0; i < PrizmPixelArray.Length; i++, start++)
                        {
                            // Trace with row width 3 and pixels [A, A, B]: i = 0 emits (A, 0); i =
                            // 1 only extends the run to 2; i = 2 sees B and emits (A, 2); the
                            // record after the loop emits (B, 1).
                            if (PrizmPixelArray[i] != last || ((i % ((_shapeBR.X) - (_shapeTL.X) + 1)) == 0))
                            {
                                wbytes[0] = last;

                                if (CommonConstants.ProductDataInfo.IsColorReverse)
                                    wbytes[0] = CommonConstants.ReverseByte(wbytes[0]);

                                pf.Write(wbytes, 0, 1);
                                pf.Write(wbytes, 1, 1);

                                wbytes[0] = Convert.ToByte(start & 0xFF);
                                // A run is at most one row wide because of the row split, so the
                                // high byte holds start >> 8 only for rows wider than 255 pixels.
                                if (start > 255)
                                    wbytes[1] = Convert.ToByte(start >> 8);
                                else
                                    wbytes[1] = 0;
                                pf.Write(wbytes, 0, 1);
                                pf.Write(wbytes, 1, 1);
                                // The new run starts at the current pixel; start goes to 0 and the
                                // loop's start++ then counts this pixel as 1.
                                last = PrizmPixelArray[i];
                                start = 0;
                            }
                        }

                        // This final record flushes the run still open when the loop ends. Its
                        // count is written as low and high bytes, like the in-loop records.
                        wbytes[0] = last;
                        if (CommonConstants.ProductDataInfo.IsColorReverse)
                            wbytes[0] = CommonConstants.ReverseByte(wbytes[0]);
                        pf.Write(wbytes, 0, 1);
                        pf.Write(wbytes, 1, 1);

                        wbytes[0] = Convert.ToByte(start & 0xFF);
                        wbytes[1] = Convert.ToByte((start >> 8) & 0xFF);
                        pf.Write(wbytes, 0, 1);
                        pf.Write(wbytes, 1, 1);

                        // Back-patch: the low two bytes of the length field are overwritten with
                        // the number of record bytes after that field (curPos − nIndex − 4), while
                        // the high two bytes keep the Length × 4 values written earlier. Three
                        // records give 12, written 0C 00. The stream then returns to its end so
                        // later writes append.
                        long curPos = pf.Position;
                        pf.Seek(nIndex, System.IO.SeekOrigin.Begin);
                        wbytes[0] = Convert.ToByte((curPos - nIndex - 4) & 0xFF);
                        wbytes[1] = Convert.ToByte(((curPos - nIndex - 4) >> 8) & 0xFF);
                        pf.Write(wbytes, 0, 2);
                        pf.Seek(curPos, System.IO.SeekOrigin.Begin);

                        // _shapeObjectPictureBytes grows by the two patched byte values added
                        // together, e.g. 12 + 0.
                        _shapeObjectPictureBytes += Convert.ToInt32(wbytes[0]);
                        _shapeObjectPictureBytes += Convert.ToInt32(wbytes[1]);
                    }
                }
            }

        }

        /// <summary>
        /// Writes one text bitmap per alarm column heading to pFileStream, in heading order, for
        /// language slot 0 only, since the outer loop runs once with i = 0. Each heading gets a
        /// fresh borderless, centred TextWizard sized to its ColHeadingTextRect width by a height
        /// taken from ShapeFont, and the static AlarmFontIndex is set before each write.
        /// </summary>
        public void CreateAlarmHeaderBitmap(FileStream pFileStream)
        {
            for (int i = 0; i < 1; i++)
            {
                List<string> fullHeading = new List<string>();
                List<string> uniqueHeading = new List<string>();
                // All headings are copied in order and duplicates are kept; ColHeadingTextRect
                // needs at least as many entries as _tempHeading.
                for (int j = 0; j < ((NewAlarmWindow)this)._tempHeading.Length; j++)
                {
                    uniqueHeading.Add(((NewAlarmWindow)this)._tempHeading[j]);
                }
                for (int j = 0; j < uniqueHeading.Count; j++)
                {
                    TextWizard tObject2 = new TextWizard();
                    tObject2.IsAlarmText = true;
                    tObject2.SetDefaultProperties();
                    tObject2.ComProp_Border = 0;
                    tObject2.TextAlignment = Convert.ToByte(TextAlignment.Center);
                    tObject2.ShapeTL = new Point(0, 0);
                    // TextChar has one slot per entry of LanguageIdList, but only slot i (0) is
                    // filled below.
                    tObject2.TextChar = new int[CommonConstants.LanguageIdList.Count][];
                    // Font code to height: 0 → 11, 3 → 16, 1 → 21, 4 → 26, 5 → 31, 6 → 42. Other
                    // codes leave ShapeBR as SetDefaultProperties set it, and the second switch
                    // has no case for them, so nothing is written for that heading.
                    switch (((NewAlarmWindow)this).ShapeFont)
                    {
                        case 3:
                            tObject2.ShapeBR = new Point(((NewAlarmWindow)this).ColHeadingTextRect[j].Width, 16);
                            break;
                        case 1:
                            tObject2.ShapeBR = new Point(((NewAlarmWindow)this).ColHeadingTextRect[j].Width, 21);
                            break;
                        case 0:
                            tObject2.ShapeBR = new Point(((NewAlarmWindow)this).ColHeadingTextRect[j].Width, 11);
                            break;
                        case 4:
                            tObject2.ShapeBR = new Point(((NewAlarmWindow)this).ColHeadingTextRect[j].Width, 26);
                            break;
                        case 5:
                            tObject2.ShapeBR = new Point(((NewAlarmWindow)this).ColHeadingTextRect[j].Width, 31);
                            break;
                        case 6:
                            tObject2.ShapeBR = new Point(((NewAlarmWindow)this).ColHeadingTextRect[j].Width, 42);
                            break;

                    }

                    tObject2.TextChar[i] = new int[uniqueHeading[j].Length];
                    CommonConstants.StringToIntArray(uniqueHeading[j], tObject2.TextChar[i]);
                    tObject2._bwFlag = true;
                    tObject2.LanguageIndex = i;
                    tObject2.PicturByteFlag = false;

                    // Font code to AlarmFontIndex: 0 → 0, 3 → 1, 1 → 2, 4 → 3, 5 → 4, 6 → 5. Cases
                    // 0, 3 and 1 write only when the PrizmFont constant converts to that same
                    // code.
                    switch (((NewAlarmWindow)this).ShapeFont)
                    {

                        case 0:
                            if (((NewAlarmWindow)this).ShapeFont == Convert.ToByte(PrizmFont.FIVExSEVEN))
                            {
                                CommonConstants.AlarmFontIndex = 0;
                                tObject2.GetDownloadable(pFileStream, i);
                            }

                            break;
                        case 3:
                            if (((NewAlarmWindow)this).ShapeFont == Convert.ToByte(PrizmFont.SEVENxFOURTEEN))
                            {
                                CommonConstants.AlarmFontIndex = 1;
                                tObject2.GetDownloadable(pFileStream, i);
                            }

                            break;
                        case 1:
                            if (((NewAlarmWindow)this).ShapeFont == Convert.ToByte(PrizmFont.TENxFOURTEEN))
                            {
                                CommonConstants.AlarmFontIndex = 2;
                                tObject2.GetDownloadable(pFileStream, i);
                            }
                            break;
                        case 4:
                            if (((NewAlarmWindow)this).ShapeFont == Convert.ToByte(4))
                            {
                                CommonConstants.AlarmFontIndex = 3;
                                tObject2.GetDownloadable(pFileStream, i);
                            }
                            break;
                        case 5:
                            if (((NewAlarmWindow)this).ShapeFont == Convert.ToByte(5))
                            {
                                CommonConstants.AlarmFontIndex = 4;
                                tObject2.GetDownloadable(pFileStream, i);
                            }

                            break;
                        case 6:
                            if (((NewAlarmWindow)this).ShapeFont == Convert.ToByte(6))
                            {
                                CommonConstants.AlarmFontIndex = 5;
                                tObject2.GetDownloadable(pFileStream, i);
                            }
                            break;
                    }
                    tObject2.IsAlarmText = false;
                }
            }
        }
        /// <summary>
        /// Returns a Graphics that draws into a memory device context compatible with the screen,
        /// holding a GDI copy of a new bitmap of (pBRX − pTLX + 2) × (pBRY − pTLY + 1) pixels;
        /// corners (10, 5) and (19, 14) give 11 × 10. Drawing changes that GDI copy, not the Bitmap
        /// object, and this method keeps no reference to the device context or bitmap handle. A
        /// zero or negative size makes the Bitmap constructor throw ArgumentException.
        /// </summary>
        public unsafe Graphics CreateMemoryDC(int pTLX, int pTLY, int pBRX, int pBRY)
        {
            Bitmap bmp = new Bitmap(pBRX - pTLX + 2, pBRY - pTLY + 1);
            IntPtr hdc = CreateCompatibleDC((IntPtr)0);
            SelectObject(hdc, bmp.GetHbitmap());
            return Graphics.FromHdc(hdc);
        }



        /// <summary>
        /// Writes the rectangle's project-file record: animation data, the indirect-address tag
        /// bytes, then four single bytes in the order fill pattern, pattern colour, percent-fill
        /// flag and filler; Read consumes them in the same order.
        /// </summary>
        public override void Write(System.IO.FileStream pfilestream)
        {

            WriteAnimation(pfilestream);
            pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

            // The colour index is recomputed from _shapePatternColor on each Write and then
            // adjusted in place, so afterwards the field holds the stored form.
            _rectanglePatternColor = CommonConstants.GetColorIndex(_shapePatternColor);
            
            // QT products use their own mapping from brush value to pattern index.
            if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
                CommonConstants.SetPatternIndexForQTProducts(_shapeBrushValue, ref _rectangleFillPattern);
            else
                CommonConstants.SetPatternIndex(_shapeBrushValue, ref _rectangleFillPattern);

            pfilestream.WriteByte(_rectangleFillPattern);

            // Reversal is applied before the two-colour mapping here, and Read undoes the two in
            // the opposite order.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_rectanglePatternColor == 1)
                    _rectanglePatternColor = 100; //In ProjectFile and InformationFile The PatternColor Is 1(Grey) For Black And White Product.
            }
            pfilestream.WriteByte(_rectanglePatternColor);

            
            pfilestream.WriteByte(_rectangleIsPercentFill);

            pfilestream.WriteByte(_rectangleFiller);
        }

        /// <summary>
        /// Restores what Write stored, in the same byte order, then rebuilds the colours and brush
        /// from the palette. ReadByte returns −1 at end of stream, which Convert.ToByte rejects
        /// with an OverflowException.
        /// </summary>
        public override void Read(System.IO.FileStream pfilestream)
        {
            ReadAnimation(pfilestream);
            pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);
            _rectangleFillPattern = Convert.ToByte(pfilestream.ReadByte());
            _rectanglePatternColor = Convert.ToByte(pfilestream.ReadByte());
            // A two-row palette maps the stored 100 back to index 1.
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (_rectanglePatternColor == 100)
                    _rectanglePatternColor = 1;
            }
            _rectangleIsPercentFill = Convert.ToByte(pfilestream.ReadByte());
            _rectangleFiller = Convert.ToByte(pfilestream.ReadByte());
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                _rectanglePatternColor = CommonConstants.ReverseByte(_rectanglePatternColor);

            // Every colour index must be a row of ColorArray, or IndexOutOfRangeException is
            // thrown; line and fill colours come from the foreground and background indexes of
            // _shapeEV3Shape.
            _shapePatternColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 0], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 1], CommonConstants.ProductDataInfo.ColorArray[_rectanglePatternColor, 2]);
            _shapeLineColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._FGColor, 2]);
            _shapeFillColor = System.Drawing.Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 0], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 1], CommonConstants.ProductDataInfo.ColorArray[_shapeEV3Shape._BGColor, 2]);

            CommonConstants.GetPatternIndex(ref _shapeBrushValue, _rectangleFillPattern);
            if (_rectangleFillPattern > 0)
                _shapeBrushType = BrushType.Hatch;
            else
                _shapeBrushType = BrushType.Solid;
        }

        //To check for indirect Address.....

        public void SetIndirectAddress_FromSymbolTable(string strTagName, FileStream pfilestream)
        {
            // Finds strTagName in APPLI.SYB, located in a folder named like the project path minus
            // its extension, and passes the parsed address to CommonConstants.BREAKUINT with
            // ShapeIndirectAddressTag; a missing file or an unmatched name passes 0.
            uint sindirectaddr = 0;
            string str = "";
            string strFile = "";
            int tempLen = CommonConstants.ProjectExtension.Length;
            // The extension is removed by length, e.g. "Plant" plus the extension becomes
            // "Plant\APPLI.SYB".
            strFile = CommonConstants.g_ProjectPath.Remove(CommonConstants.g_ProjectPath.Length - tempLen, tempLen);
            strFile = strFile + "\\APPLI.SYB";
            string substr = "";
            string str1 = "";
            bool found = false;
            if (System.IO.File.Exists(strFile))
            {
                System.IO.StreamReader danSreader = new System.IO.StreamReader(strFile);
                while ((str = danSreader.ReadLine()) != null)
                {
                    substr = str;
                    // Substring match: the first line containing the name anywhere wins, so a
                    // longer tag's line that includes this name and comes earlier in the file is
                    // the one used.
                    if (substr.Contains(strTagName))
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    // The address is the eight characters after the first two, parsed as hex:
                    // "xx0001A2F0 ..." gives 0x0001A2F0 = 107248. A matched line shorter than ten
                    // characters makes Remove throw ArgumentOutOfRangeException, and non-hex
                    // characters make Convert.ToUInt32 throw FormatException.
                    substr = substr.Remove(0, 2);
                    substr = substr.Remove(8, substr.Length - 8);
                    if (substr.Length == 8)
                    {
                        sindirectaddr = Convert.ToUInt32(substr, 16);
                    }
                }
                danSreader.Close();
            }
            CommonConstants.BREAKUINT(ShapeIndirectAddressTag, sindirectaddr);
        }
    }
}
