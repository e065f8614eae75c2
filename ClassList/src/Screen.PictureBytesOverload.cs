using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
#if (kepware)
using ClassStructureForKepware;
#else
#endif
namespace ClassList
{
    public partial class Screen
    {

        #region Methods - Public

        public void WritePictureBytes(FileStream pFileStream, bool bt)
        {
            TextWizard _tw = new TextWizard();
            WritePictureBytes_ForTT(pFileStream);

            for (int _loopingVariable1 = 0; _loopingVariable1 < _screenShapes.Count; _loopingVariable1++)
            {
                var _screenObject = _screenShapes[_loopingVariable1];
                if (((Shape)_screenObject)._shapeID == DrawingObjects.GROUP)
                {
                    WriteGroupPictureBytes(pFileStream, _loopingVariable1);
                    continue;
                }

                byte _tempItemVal = 0;
                for (byte i = 0; i < CommonConstants.LanguageIdList.Count; i++)
                {

                    if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.BITLAMP)
                    {
                        _tempItemVal = ((BitWizard)_screenShapes[_loopingVariable1]).IndexSimLang;
                        ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                        ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                        ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                        if (((BitWizard)_screenShapes[_loopingVariable1]).FBTag) ((BitWizard)_screenShapes[_loopingVariable1]).GetDownloadableOffTextInfo(pFileStream);
                        ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                        ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                        ((BitWizard)_screenShapes[_loopingVariable1]).IndexSimLang = _tempItemVal;
                    }
                    else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.BITBUTTON || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.GOTO || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.NEXT || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.PREV || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.GOTOPOPUPSCREEN || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HIDEPOPUPSCREEN || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SET || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.RESET || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.TOGGLE || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HOLDON || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HOLDOFF || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.WRITEVALUETOTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADDVALUETOTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADDTAGS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SUBTRACTTAGS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.PRINT || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.MULTIPLEBARGRAPH || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.WORDBUTTON || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.WORDLAMP || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.TEXTWIZARD || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.DISPLAYDATAREGISTER || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.DISPLAYDATACOIL || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ANALOGMETER || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADVANGMETER || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SPEEDOMETER || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.BITMAP || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADVANCEDPICTURE || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.CURSOR || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.CUSTOMKEYPAD || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.KEYPAD || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.KEYPADWITHTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ASCIIKEYPAD || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HISTORICALTRENDS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.TREND || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.NEXT_ALARM || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.PREV_ALARM || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ALARM)
                    {
                        {
                            if ((((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.WORDBUTTON || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.WORDLAMP) && i == 0)
                            {
                                _tempItemVal = ((WordWizard)_screenShapes[_loopingVariable1]).IndexSimLang;
                                byte _tempItemVal2 = ((WordWizard)_screenShapes[_loopingVariable1]).CurrState;
                                for (int j = 0; j < ((WordWizard)_screenShapes[_loopingVariable1]).ComProp.btNoOfStates; j++)
                                {
                                    for (int k = 0; k < CommonConstants.LanguageIdList.Count; k++)
                                    {
                                        ((WordWizard)_screenShapes[_loopingVariable1]).IndexSimLang = Convert.ToByte(k);
                                        ((WordWizard)_screenShapes[_loopingVariable1]).CurrState = Convert.ToByte(j);
                                        
                                        ((WordWizard)_screenShapes[_loopingVariable1]).PicturByteFlag = true;
                                        ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, k);
                                    }
                                }
                                ((WordWizard)_screenShapes[_loopingVariable1]).IndexSimLang = _tempItemVal;
                                ((WordWizard)_screenShapes[_loopingVariable1]).CurrState = _tempItemVal2;
                            }
                            else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.BITBUTTON || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.GOTO || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.NEXT || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.PREV || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.GOTOPOPUPSCREEN || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HIDEPOPUPSCREEN || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SET || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.RESET || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.TOGGLE || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HOLDON || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HOLDOFF || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.WRITEVALUETOTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADDVALUETOTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADDTAGS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SUBTRACTTAGS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.PRINT || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.NEXT_ALARM || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.PREV_ALARM || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                            {
                                _tempItemVal = ((BitWizard)_screenShapes[_loopingVariable1]).IndexSimLang;
                                ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                if (((BitWizard)_screenShapes[_loopingVariable1]).FBTag) ((BitWizard)_screenShapes[_loopingVariable1]).GetDownloadableOffTextInfo(pFileStream);
                                ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                ((BitWizard)_screenShapes[_loopingVariable1]).IndexSimLang = _tempItemVal;
                            }
                            else if (((Shape)_screenShapes[_loopingVariable1])._shapeID != DrawingObjects.WORDBUTTON && ((Shape)_screenShapes[_loopingVariable1])._shapeID != DrawingObjects.WORDLAMP)
                            {
                                if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                                {
                                    _tempItemVal = Convert.ToByte(((BarGraph)_screenShapes[_loopingVariable1]).SimulationIndex);
                                    ((BarGraph)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((BarGraph)_screenShapes[_loopingVariable1]).SimulationIndex = i;
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((BarGraph)_screenShapes[_loopingVariable1]).SimulationIndex = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.TREND)
                                {
                                    _tempItemVal = Convert.ToByte(((Trend)_screenShapes[_loopingVariable1]).SimulationIndex);
                                    ((Trend)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((Trend)_screenShapes[_loopingVariable1]).SimulationIndex = Convert.ToByte(i);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((Trend)_screenShapes[_loopingVariable1]).SimulationIndex = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.KEYPAD)
                                {
                                    _tempItemVal = Convert.ToByte(((Keypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage);
                                    ((Keypad)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((Keypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = Convert.ToByte(i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((Keypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ANALOGMETER)
                                {
                                    _tempItemVal = Convert.ToByte(((AnalogMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation);
                                    ((AnalogMeter)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((AnalogMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation = Convert.ToByte(i);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((AnalogMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADVANGMETER)
                                {
                                    _tempItemVal = Convert.ToByte(((AdvancedAnalogMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation);
                                    ((AdvancedAnalogMeter)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((AdvancedAnalogMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation = Convert.ToByte(i);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((AdvancedAnalogMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.SPEEDOMETER)
                                {
                                    _tempItemVal = Convert.ToByte(((SpeedoMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation);
                                    ((SpeedoMeter)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((SpeedoMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation = Convert.ToByte(i);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((SpeedoMeter)_screenShapes[_loopingVariable1]).IndexOfSimulation = _tempItemVal;
                                }

                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.HISTORICALTRENDS)
                                {
                                    _tempItemVal = Convert.ToByte(((HistoricalTrend)_screenShapes[_loopingVariable1]).SimulationIndex);
                                    ((HistoricalTrend)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((HistoricalTrend)_screenShapes[_loopingVariable1]).SimulationIndex = Convert.ToByte(i);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((HistoricalTrend)_screenShapes[_loopingVariable1]).SimulationIndex = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.TEXTWIZARD)
                                {
                                    _tempItemVal = Convert.ToByte(((TextWizard)_screenShapes[_loopingVariable1]).IndexSimLang);
                                    ((TextWizard)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                                    ((TextWizard)_screenShapes[_loopingVariable1]).IndexSimLang = Convert.ToByte(i);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((TextWizard)_screenShapes[_loopingVariable1]).IndexSimLang = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ASCIIKEYPAD)
                                {
                                    _tempItemVal = Convert.ToByte(((AsciiKeypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage);
                                    ((AsciiKeypad)_screenShapes[_loopingVariable1]).MouseUpFlag = false;
                                    ((AsciiKeypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = Convert.ToByte(i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((AsciiKeypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.CUSTOMKEYPAD)
                                {
                                    _tempItemVal = Convert.ToByte(((CustomKeypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage);
                                    ((CustomKeypad)_screenShapes[_loopingVariable1]).MouseUpFlag = false;
                                    ((CustomKeypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = Convert.ToByte(i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((CustomKeypad)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.KEYPADWITHTAG)
                                {
                                    _tempItemVal = Convert.ToByte(((KeypadWithTag)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage);
                                    ((KeypadWithTag)_screenShapes[_loopingVariable1]).MouseUpFlag = false;
                                    ((KeypadWithTag)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = Convert.ToByte(i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                    ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                    ((KeypadWithTag)_screenShapes[_loopingVariable1]).IndexOfSimulationLanguage = _tempItemVal;
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ALARM)
                                {
                                    if (i == 0)
                                    {
                                        ((NewAlarmWindow)_screenShapes[_loopingVariable1]).PicturByteFlag = true;
                                        ((NewAlarmWindow)_screenShapes[_loopingVariable1]).IndexSimLang = Convert.ToByte(i);
                                        ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    }
                                }
                                else if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.ADVANCEDPICTURE || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.BITMAP || ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.CURSOR)
                                {
                                    if (i == 0)
                                    {
                                        if (Prizm3ScreenStructure._BasePopupType == 1)
                                        {
                                            ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y + Prizm3ScreenStructure._TopLeftY);
                                            ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X + Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y + Prizm3ScreenStructure._TopLeftY);
                                            ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                            ((Shape)_screenShapes[_loopingVariable1]).ShapeTL = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeTL.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeTL.Y - Prizm3ScreenStructure._TopLeftY);
                                            ((Shape)_screenShapes[_loopingVariable1]).ShapeBR = new Point(((Shape)_screenShapes[_loopingVariable1]).ShapeBR.X - Prizm3ScreenStructure._TopLeftX, ((Shape)_screenShapes[_loopingVariable1]).ShapeBR.Y - Prizm3ScreenStructure._TopLeftY);
                                        }
                                        else
                                        {
                                            ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                        }
                                    }
                                }
                                else
                                {
                                    if (((Rectangular)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.DATAENTRYREGISTER)
                                        if (i == 0) if (((RegisterDataEntry)_screenShapes[_loopingVariable1]).ev3ScreenObject._Thickness > 3) ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    if (((Rectangular)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                                        if (i == 0) if (((RegisterDisplayData)_screenShapes[_loopingVariable1]).ev3ScreenObject._Thickness > 3) ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    if (((Rectangular)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                                        if (i == 0) if (((CoilDisplayData)_screenShapes[_loopingVariable1]).ev3ScreenObject._Thickness > 3) ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                    if (((Rectangular)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.DATAENTRYCOIL)
                                        if (i == 0) if (((CoilDataEntry)_screenShapes[_loopingVariable1]).ev3ScreenObject._Thickness > 3) ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);

                                    if (((Rectangular)_screenShapes[_loopingVariable1])._shapeID != DrawingObjects.DATAENTRYREGISTER && ((Rectangular)_screenShapes[_loopingVariable1])._shapeID != DrawingObjects.DISPLAYDATAREGISTER && ((Rectangular)_screenShapes[_loopingVariable1])._shapeID != DrawingObjects.DATAENTRYCOIL && ((Rectangular)_screenShapes[_loopingVariable1])._shapeID != DrawingObjects.DISPLAYDATACOIL)
                                        ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, i);
                                }
                            }
                        }
                    }
                }
                if (((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.XYTREND)
                {
                    List<string> _TempxyPlotString = new List<string>();
                    for (int _count = 0; _count < ((XYTrend)_screenShapes[_loopingVariable1]).NoofRefLine; _count++)
                    {
                        for (byte k = 0; k < CommonConstants.LanguageIdList.Count; k++)
                        {
                            if (((XYTrend)_screenShapes[_loopingVariable1]).Reference_Line_Label_Check == 1)
                            {
                                CommonConstants._IsXYPlotText = true;
                                for (byte l = 0; l < ((XYTrend)_screenShapes[_loopingVariable1]).Reference_Line_Label_TextChar.Length; l++)
                                {
                                    string index = CommonConstants.UShortArrayToString(((XYTrend)_screenShapes[_loopingVariable1]).Reference_Line_Label_TextChar[k][_count]);
                                    _TempxyPlotString.Insert(l, index);
                                }
                                _tw.SetDefaultProperties();
                                _tw.TextAlignment = Convert.ToByte(TextAlignment.Left);
                                _tw.ShapeTL = new Point(0, 0);
                                _tw.TextChar = new int[((XYTrend)_screenShapes[_loopingVariable1]).Reference_Line_Label_TextChar.Length][];
                                _tw.TextAlignment = Convert.ToByte(TextAlignment.Center);
                                _tw.ShapeFillColor = ((XYTrend)_screenShapes[_loopingVariable1]).ShapeFillColor;
                                _tw.ShapeBgColor = ((XYTrend)_screenShapes[_loopingVariable1]).ShapeBgColor;
                                TextWizard.ComProp _comProp = new TextWizard.ComProp();
                                _comProp._yBgCol = _tw.ShapeBgColor;
                                _comProp._yTextCol = ((XYTrend)_screenShapes[_loopingVariable1]).RefLineColorIndexxxx[_count];
                                _tw.ShapeTextColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[_comProp._yTextCol, 0], CommonConstants.ProductDataInfo.ColorArray[_comProp._yTextCol, 1], CommonConstants.ProductDataInfo.ColorArray[_comProp._yTextCol, 2]);
                                _tw.FontInformation = ((XYTrend)_screenShapes[_loopingVariable1]).Reference_Line_Label_Font;
                                _tw.MappedFont = ((XYTrend)_screenShapes[_loopingVariable1]).Reference_Line_Label_MappedFont;
                                _tw.ShapeBorder = 0;
                                _comProp._yBorderCol = _comProp._yBgCol;
                                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(1, 1);
                                System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(bitmap);
                                SizeF xyPlotRefLineTextSize = objGraphics.MeasureString(_TempxyPlotString[k], _tw.MappedFont);
                                _tw.ShapeBR = new Point(Convert.ToInt32(xyPlotRefLineTextSize.Width - _tw.MappedFont.Size / 2 + _tw.MappedFont.Size / 2 + 4), _tw.MappedFont.Height - 2); ;
                                for (int l = 0; l < _TempxyPlotString.Count; l++)
                                {
                                    _tw.TextChar[l] = new int[_TempxyPlotString[l].Length];
                                }
                                for (int l = 0; l < _TempxyPlotString.Count; l++)
                                {
                                    CommonConstants.StringToIntArray(_TempxyPlotString[l], _tw.TextChar[l]);
                                }
                                _tw._bwFlag = true;
                                _tw.LanguageIndex = k;
                                _tw.PicturByteFlag = false;
                                _tw.GetDownloadable(pFileStream, k);
                            }
                            _TempxyPlotString.Clear();
                        }
                    }
                    for (byte k = 0; k < CommonConstants.LanguageIdList.Count; k++)
                    {
                        if (CommonConstants.LanguageIdList.Count == 1)
                        {
                            _tempItemVal = Convert.ToByte(((XYTrend)_screenShapes[_loopingVariable1]).SimulationIndex);
                            ((XYTrend)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                            ((XYTrend)_screenShapes[_loopingVariable1]).SimulationIndex = Convert.ToByte(k);
                            ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, k);
                            ((XYTrend)_screenShapes[_loopingVariable1]).SimulationIndex = _tempItemVal;
                        }
                        else if (CommonConstants.LanguageIdList.Count > 1 && ((Shape)_screenShapes[_loopingVariable1])._shapeID == DrawingObjects.XYTREND)
                        {
                            _tempItemVal = Convert.ToByte(((XYTrend)_screenShapes[_loopingVariable1]).SimulationIndex);
                            ((XYTrend)_screenShapes[_loopingVariable1]).PicturByteFlag = false;
                            ((XYTrend)_screenShapes[_loopingVariable1]).SimulationIndex = Convert.ToByte(k);
                            ((Rectangular)_screenShapes[_loopingVariable1]).GetDownloadable(pFileStream, k);
                            ((XYTrend)_screenShapes[_loopingVariable1]).SimulationIndex = _tempItemVal;
                        }
                    }
                }
            }
        }
#endregion
    }
}
