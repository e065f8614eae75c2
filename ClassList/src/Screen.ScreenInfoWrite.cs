/*
 * Serializes one screen into an open output stream: first the screen header structure with its
 * reserved bytes filled in, then the associated screen numbers, block list, data-entry objects and
 * screen objects. WriteScreenInfo writes these parts in that order. WriteScreenObjInfo writes the
 * same sequence, appends a per-screen .obj file if one exists, then seeks back to patch 4-byte
 * bitmap addresses at offsets held in shared CommonConstants lists, and clears those lists
 * afterwards. The remaining helpers scan _screenShapes by shape ID.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
namespace ClassList
{
public partial class Screen
{
        /// <summary>
        /// Writes the header, then each section in a fixed order; any reader of the stream depends
        /// on that order.
        /// </summary>
        public void WriteScreenInfo(FileStream pFileStream, Int16 pProductID)
        {
            ASCIIEncoding asciiencoding = new ASCIIEncoding();
            Shape.EV3Shape tempev3 = default(Shape.EV3Shape);
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] data = new byte[Marshal.SizeOf(_screenPrizm3)];
            byte[] data1 = new byte[Marshal.SizeOf(tempev3)];

            // The last reserved byte holds the bookmarks; the first four reserved bytes are set
            // below, all before the header is serialized.
            _screenPrizm3._Reserved[_screenPrizm3._Reserved.Length - 1] = _screenBookmarks;//Populate _screenBookmarks 

            // Only for base popup screens: the first KEYPADWITHTAG shape's object number is stored
            // after a flag byte of 1. If no such shape exists, reserved bytes 0 and 1 keep
            // whatever they already held.
            if (Prizm3ScreenStructure._BasePopupType == 1)//Base popup screen type
            {
                Boolean  KeypadWithTagObjectFound = false;
               byte ObjIndexOfKeypadWithTag = 0;  
               for (int Index = 0; Index < _screenShapes.Count; Index++)
               {
                   if (((Shape)_screenShapes[Index])._shapeID == DrawingObjects.KEYPADWITHTAG)
                   {
                       KeypadWithTagObjectFound = true;
                       ObjIndexOfKeypadWithTag = ((Shape)_screenShapes[Index]).ev3ScreenObject._ObjectNumber;
                       break;
                   }
               }
               if (KeypadWithTagObjectFound == true)
               {
                   _screenPrizm3._Reserved[0] = 1;
                   _screenPrizm3._Reserved[1] = ObjIndexOfKeypadWithTag;
               }
            }

            byte[] bt = new byte[2];

            // Convert.ToUInt16 throws if the access level lies outside 0 to 65535; the two
            // serialized bytes go to reserved bytes 2 and 3 in the order RawSerialize returns
            // them.
            bt = CommonConstants.RawSerialize(Convert.ToUInt16(_accessLevelScreen));
            _screenPrizm3._Reserved[2] = bt[0];
            _screenPrizm3._Reserved[3] = bt[1];


            data = CommonConstants.RawSerialize(Prizm3ScreenStructure);
            // The color reversal is applied first, so the check below sees the reversed byte. For
            // example, with a two-row color array, a byte that is 1 after this step is written as
            // 100.
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                data[13] = CommonConstants.ReverseByte(data[13]);
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (data[13] == 1)
                    data[13] = 100;
            }
            pFileStream.Write(data, 0, data.Length);

            // The associated screen list is written only when its count is positive, so a screen
            // with zero associated screens writes no bytes here.
            if (_screenPrizm3._TotalAssociatedScreens > 0)
                WriteAssociatedScreenNumbers(pFileStream);

            WriteScreenBlockList(pFileStream);

            WriteDataEntryObjects(pFileStream, pProductID);
            WriteScreenObjects(pFileStream, pProductID);
        }

        public void WriteScreenObjInfo(FileStream pFileStream, Int16 pProductID)
        {
            // Stream position before anything is written; together with the final length it gives
            // the size of this screen's block for the address patching below.
            Int32 addressbegin = (Int32)pFileStream.Position;
            ASCIIEncoding asciiencoding = new ASCIIEncoding();
            Shape.EV3Shape tempev3 = default(Shape.EV3Shape);
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] data = new byte[Marshal.SizeOf(_screenPrizm3)];
            byte[] data1 = new byte[Marshal.SizeOf(tempev3)];
            byte[] bt = new byte[2];
            _screenPrizm3._Reserved[_screenPrizm3._Reserved.Length - 1] = _screenBookmarks;//Populate _screenBookmarks 

            if (Prizm3ScreenStructure._BasePopupType == 1)//Base popup screen type
            {
                Boolean KeypadWithTagObjectFound = false;
                byte ObjIndexOfKeypadWithTag = 0;
                for (int Index = 0; Index < _screenShapes.Count; Index++)
                {
                    if (((Shape)_screenShapes[Index])._shapeID == DrawingObjects.KEYPADWITHTAG)
                    {
                        KeypadWithTagObjectFound = true;
                        ObjIndexOfKeypadWithTag = ((Shape)_screenShapes[Index]).ev3ScreenObject._ObjectNumber;
                        break;
                    }
                }
                if (KeypadWithTagObjectFound == true)
                {
                    _screenPrizm3._Reserved[0] = 1;
                    _screenPrizm3._Reserved[1] = ObjIndexOfKeypadWithTag;
                }
            }
            bt = CommonConstants.RawSerialize(Convert.ToUInt16(_accessLevelScreen));
            _screenPrizm3._Reserved[2] = bt[0];
            _screenPrizm3._Reserved[3] = bt[1];

            data = CommonConstants.RawSerialize(Prizm3ScreenStructure);
            if (CommonConstants.ProductDataInfo.IsColorReverse)
                data[13] = CommonConstants.ReverseByte(data[13]);
            if (CommonConstants.ProductDataInfo.ColorArray.GetLength(0) == 2)
            {
                if (data[13] == 1)
                    data[13] = 100;
            }
            pFileStream.Write(data, 0, data.Length);

            if (_screenPrizm3._TotalAssociatedScreens > 0)
                WriteAssociatedScreenNumbers(pFileStream);

            WriteScreenBlockList(pFileStream);
            // Cleared so that the patch loop below sees only offsets added after this point, while
            // the data-entry and screen objects are written.
            CommonConstants.BitMapObjectAddress.Clear();
            WriteDataEntryObjects(pFileStream, pProductID);
            WriteScreenObjects(pFileStream, pProductID);

            // This is the length after the screen's own objects, taken before the .obj file is
            // appended, so appended bytes do not count toward the offset.
            Int32 addressend = (Int32)pFileStream.Length;
            // Per-screen object file path: application path, project data folder, Screens, then
            // screenobjfilename followed by the screen number and .obj.
            string filename = CommonConstants.ApplicationPath + "\\" + CommonConstants.XProjectData + "\\Screens\\" + screenobjfilename + ScreenNumber.ToString() + ".obj";
            FileStream FileContainsScreenObjects; byte[] ScreenObjectBytes;
            // If the file exists, its whole content is copied to the output after the screen
            // objects. If it is missing, nothing is appended and patching still runs.
            if (File.Exists(filename))
            {
                FileContainsScreenObjects = new FileStream(filename, FileMode.Open);
                ScreenObjectBytes = new byte[FileContainsScreenObjects.Length];
                FileContainsScreenObjects.Read(ScreenObjectBytes, 0, (Int32)FileContainsScreenObjects.Length);
                pFileStream.Write(ScreenObjectBytes, 0, (Int32)FileContainsScreenObjects.Length);
                FileContainsScreenObjects.Close();
            }
            // Pairs each recorded stream offset with the stored address of the same index and
            // stops at the shorter list. Each stored address is shifted by the block size and
            // written as 4 bytes over the recorded offset. For example, begin 1000, end 1600 and
            // stored value 40 write 640.
            for (int count = 0; count < CommonConstants.BitMapObjectAddress.Count && count < BitMapAddressDataSCRN.Count; count++)
            {
                pFileStream.Seek(Convert.ToInt64(CommonConstants.BitMapObjectAddress[count]), SeekOrigin.Begin);
                pFileStream.Write((CommonConstants.RawSerialize(Convert.ToInt32(BitMapAddressDataSCRN[count]) + (addressend - addressbegin))), 0, 4);
            }
            // Same patching for the coil bitmap lists, using the same block size.
            for (int count = 0; count < CommonConstants.BitMapObjectAddressCoil.Count && count < BitMapAddressDataCoilSCRN.Count; count++)
            {
                pFileStream.Seek(Convert.ToInt64(CommonConstants.BitMapObjectAddressCoil[count]), SeekOrigin.Begin);
                pFileStream.Write((CommonConstants.RawSerialize(Convert.ToInt32(BitMapAddressDataCoilSCRN[count]) + (addressend - addressbegin))), 0, 4);
            }
            // These shared lists are emptied so that the next screen starts with no leftover
            // offsets or addresses.
            CommonConstants.BitMapAddressData.Clear();
            CommonConstants.BitMapObjectAddress.Clear();
            CommonConstants.BitMapAddressDataCoil.Clear();
            CommonConstants.BitMapObjectAddressCoil.Clear();
            // Moves back to the end of the stream so that later writes append instead of
            // overwriting patched data.
            pFileStream.Seek(pFileStream.Length, SeekOrigin.Begin);
        }
        /// <summary>
        /// Linear scan that returns true at the first KEYPADWITHTAG shape; an empty shape list
        /// gives false.
        /// </summary>
        public Boolean IsKeypadWithTagObject_Defined()
        {
            for (int Index = 0; Index < _screenShapes.Count; Index++)
            {
                if (((Shape)_screenShapes[Index])._shapeID == DrawingObjects.KEYPADWITHTAG)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Walks every shape and tests its _shapeID against the button, lamp, graph, date/time,
        /// display, picture, trend, keypad and alarm object kinds. The count starts at zero and is
        /// returned as the result.
        /// </summary>
        public int GetTotalPictureBytes()
        {
            int numofbytes=0;
            for (Int32 count1 = 0; count1 < _screenShapes.Count; count1++)
            {

                    if ((((Shape)_screenShapes[count1])._shapeID == DrawingObjects.BITBUTTON)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.BITLAMP)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.GOTO)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.NEXT)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.PREV)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.GOTOPOPUPSCREEN)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.HIDEPOPUPSCREEN)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.SET)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.RESET)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.MOMENTARY)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.TOGGLE)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.HOLDON)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.HOLDOFF)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.WRITEVALUETOTAG)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.ADDVALUETOTAG)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.SUBTRACTVALUEFROMTAG)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.ADDTAGS)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.SUBTRACTTAGS)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.PRINT)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.MULTIPLEBARGRAPH)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.SINGLEBARGRAPH)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.DATE)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.TIME)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.DISPLAYDATACOIL)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.DISPLAYDATAREGISTER)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.DISPLAYDATAREGISTERTEXT)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.WORDBUTTON)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.WORDLAMP)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.BITMAP)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.ADVANCEDPICTURE)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.CURSOR)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.KEYPAD)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.TREND)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.XYTREND)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.NEXT_ALARM)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.PREV_ALARM)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.ACKNOWLEDGE_ALARM)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.ACKNOWLEDGE_ALL_ALARMS)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.COPY_PLCBLOCKTOPRIZMBLOCK)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.COPY_PRIZMBLOCKTOPLCBLOCK)
                || (((Shape)_screenShapes[count1])._shapeID == DrawingObjects.ALARM))
                    {
                    }

            }
            return numofbytes;
        }
}
}
//namespace ClassList
