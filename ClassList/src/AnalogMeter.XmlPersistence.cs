/*
 * Saves and loads an analog meter's settings as rows of a DataSet with four tables: ObjInfo,
 * PatchInfo, LblInfo and LblLangInfo. Every row is keyed by a parent object id (PObjID) and a
 * sub-meter index (sObjID). WriteXML opens the meter file named "65" in the save folder, or only
 * the schema of the template, adds an animation row when needed, appends this meter's rows through
 * WriteSubMeterXML and writes the whole set back. ReadXML reverses this, calling ReadSubMeterXML
 * only when a matching ObjInfo row exists. convertApplication rescales the label font and line
 * thickness for a target product.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;

namespace ClassList
{
    public partial class AnalogMeter:Rectangular
    {
        private static uint _amObjectID=0;

        /// <summary>
        /// With Pack = 1 the fields sit in declaration order with no padding, so the block is 58
        /// bytes: 2 + 4 + 16 + 2 + 6 + 8 + 16 + 4. Adding, removing, reordering or retyping a field
        /// changes that binary layout. CharSet has no effect here because there are no string or
        /// char fields.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        public struct CommonInformation
        {
            public byte _btMeterDataTytpe;
            public byte _btAdjustingByte;
            public short _sStartAngle;
            public short _sEndAngle;
            public double _sMinDispRange;
            public double _sMaxDispRange;
            public byte _btNeedleColor;
            public byte _btMeterColor;
            public short _sNeedleLength;
            public short _sNeedleStartX;
            public short _sNeedleStartY;
            public byte _btStyle;
            public byte _btLabelCheck;
            public byte _btLabelPosition;
            public byte _btMeterBorder;
            public byte _btMeterBgCheck;
            public byte _btDispRangeCheck;
            public byte _btColorRangeheck;
            public byte _btSimulateLanguage;
            public double _sStartValue;
            public double _sEndValue;
            public byte _btMajorDivision;
            public byte _btMinorDivision;
            public byte _btIndexOfBgColor;
            public byte _btNoOfColorPatches;
        }


        /*******************************************************************************
* Function    	        ReadSubMeterXML
* Date                  25-Nov-2015
* Description           Analog Meter Sub Data Will read to the Xml File
* Input Parameters      speedoDataSet,Objctype,Index,pFile,pObjID
* Return Value          NONE
*****************************************************************************/
        public void ReadSubMeterXML(DataSet speedoDataSet,int Index,FileStream pFileStream,String pFilePath,int pObjID)
        {
           

            DataSet speedoDataSet1 = speedoDataSet;

            // ObjectID is set before the filters below are built, so they select this object's
            // rows; a negative pObjID makes Convert.ToUInt32 throw OverflowException.
            ObjectID = Convert.ToUInt32(pObjID);

            DataTable ObjInfo = speedoDataSet1.Tables["ObjInfo"];
            DataTable PatchInfo = speedoDataSet1.Tables["PatchInfo"];
            DataTable LblInfo = speedoDataSet1.Tables["LblInfo"];
            DataTable LblLangInfo = speedoDataSet1.Tables["LblLangInfo"];
            DataRow[] FoundRows, PatchRows, LblRows, LblLangRows;

            // The same PObjID/sObjID filter picks this sub-meter's rows out of each of the four
            // tables, so several meters can share one file.
            FoundRows = ObjInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
            PatchRows = PatchInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
            LblRows = LblInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
            LblLangRows = LblLangInfo.Select("PObjID='" + ObjectID.ToString() + "' and sObjID='" + Index.ToString() + "'");
          
            // FoundRows[0] must exist or an IndexOutOfRangeException is thrown; ReadXML checks for
            // this row before calling.
            ShapeDirectAddressTagID        = Convert.ToInt32(FoundRows[0]["DTgID"]);
            ShapeIdirectAddressTagID       = Convert.ToInt32(FoundRows[0]["IDTgID"]);
            NoOfLanguage                   = Convert.ToInt16(FoundRows[0]["NoOfLang"]);
            // Only the size is set here, one entry per language; the entries are not filled by
            // this method.
            _amPictAddr                    = new int[NoOfLanguage];
            _amCommonInfo._btMeterDataTytpe= Convert.ToByte(FoundRows[0]["MtrDTytpe"]);
            _amCommonInfo._sEndAngle       = Convert.ToInt16(FoundRows[0]["EndAngle"]);
            _amCommonInfo._sStartAngle     = Convert.ToInt16(FoundRows[0]["StrtAngle"]);
            _amCommonInfo._sMinDispRange   = Convert.ToDouble(FoundRows[0]["MinDispRnge"]);                
            _amCommonInfo._sMaxDispRange   = Convert.ToDouble(FoundRows[0]["MaxDispRnge"]);                
            _amCommonInfo._sStartValue     = Convert.ToDouble(FoundRows[0]["StrtVal"]);                    
            _amCommonInfo._sEndValue       = Convert.ToDouble(FoundRows[0]["EndVal"]);
            _amCommonInfo._sNeedleLength   = Convert.ToInt16(FoundRows[0]["NdlLen"]);
            _amCommonInfo._sNeedleStartX   = Convert.ToInt16(FoundRows[0]["NdlStrtX"]);
            _amCommonInfo._sNeedleStartY   = Convert.ToInt16(FoundRows[0]["NdlStrtY"]);

            // The same three columns hold either 32-bit true-colour values or byte palette
            // indexes, depending on this product check; WriteSubMeterXML makes the same choice
            // when saving, so a file is read correctly only under the matching product setting.
            if(CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductIdentifier))
            {
                // Because of true color we need to take the color from the appObjectid,which is relative to that project
                _meterNeedleTrueColor  = Convert.ToUInt32(FoundRows[0]["NdlColr"]);
                _meterFillTrueCol      = Convert.ToUInt32(FoundRows[0]["MtrColr"]);
                _meterBgTrueCol        = Convert.ToUInt32(FoundRows[0]["IndxOfBgColr"]);
            }
            else
            {            
                _amCommonInfo._btMeterColor    = Convert.ToByte(FoundRows[0]["MtrColr"]);        
                _amCommonInfo._btNeedleColor   = Convert.ToByte(FoundRows[0]["NdlColr"]);       
                _amCommonInfo._btIndexOfBgColor= Convert.ToByte(FoundRows[0]["IndxOfBgColr"]);
            }
            _amCommonInfo._btMinorDivision = Convert.ToByte(FoundRows[0]["MinorDiv"]);     
            _amCommonInfo._btMajorDivision = Convert.ToByte(FoundRows[0]["MajorDiv"]);    
            _amCommonInfo._btNoOfColorPatches = Convert.ToByte(FoundRows[0]["NoOfColrPatches"]);
            _amCommonInfo._btSimulateLanguage = Convert.ToByte(FoundRows[0]["SimLang"]);
            _amCommonInfo._btAdjustingByte=Convert.ToByte(FoundRows[0]["AdjByte"]);
            _amCommonInfo._btStyle=Convert.ToByte(FoundRows[0]["btStyle"]);        
            _amCommonInfo._btLabelCheck = Convert.ToByte(FoundRows[0]["LblChk"]);        
            _amCommonInfo._btLabelPosition  = Convert.ToByte(FoundRows[0]["LblPos"]);
            _amCommonInfo._btMeterBgCheck   = Convert.ToByte(FoundRows[0]["MtrBgChk"]);        
            _amCommonInfo._btMeterBorder    = Convert.ToByte(FoundRows[0]["MtrBrdr"]);       
            _amCommonInfo._btDispRangeCheck = Convert.ToByte(FoundRows[0]["DispRngeChk"]);       
            _amCommonInfo._btColorRangeheck = Convert.ToByte(FoundRows[0]["ColrRngchk"]);
            
            // Both arrays are sized from the patch count N just read: N+1 ranges and N+2 colour
            // indexes. The PatchInfo loop below needs room for index N.
            _amColorRanges    = new double[CommonInfo._btNoOfColorPatches + 1];
            _amIndexOfColorPatch = new byte[CommonInfo._btNoOfColorPatches + 2];    

            _spMeterTextColor               = Convert.ToByte(FoundRows[0]["NameColr"]);
            _spCenterMeterRangeColor        = Convert.ToByte(FoundRows[0]["RngColr"]);
            _spCenterMeterMajDivColor       = Convert.ToByte(FoundRows[0]["MajDivColr"]);
            _spCenterMeterMinorDivColor     = Convert.ToByte(FoundRows[0]["MnorDivColr"]);
            _SPMeterArcColor                = Convert.ToByte(FoundRows[0]["ArcColr"]);

            // The three M4 colours go into slots 0 to 2 of the colour-patch array. The writer
            // saves them from ListOfMeters[3] when that meter is present.
            _amIndexOfColorPatch[0] = Convert.ToByte(FoundRows[0]["M4LowerColor"]);
            _amIndexOfColorPatch[1] = Convert.ToByte(FoundRows[0]["M4MiddleColor"]);
            _amIndexOfColorPatch[2] = Convert.ToByte(FoundRows[0]["M4UpperColor"]);

            _meter4ArcPersentageLower = Convert.ToByte(FoundRows[0]["M4ArcPerLower"]);
            _meter4ArcPersentageMiddle = Convert.ToByte(FoundRows[0]["M4ArcPerMiddle"]);
            _meter4ArcPersentageUpper = Convert.ToByte(FoundRows[0]["M4ArcPerUpper"]);

            // Reads N+1 patch rows, so PatchInfo must hold at least N+1 rows for this sub-meter.
            // The last one written by WriteSubMeterXML carries the maximum display range and
            // repeats the previous colour.
            for (int i = 0; i <= CommonInfo._btNoOfColorPatches; i++)
            {
                ColorRanges[i]       = Convert.ToDouble(PatchRows[i]["RngeIndx"]);
                IndexOfColorPatch[i] = Convert.ToByte(PatchRows[i]["ColrID"]);
            }

            // Each backing array is cut to one less than its property's length, which drops one
            // trailing entry after the loop above; Array.Resize keeps the leading values.
            Array.Resize(ref _amColorRanges, ColorRanges.Length - 1);
            Array.Resize(ref _amIndexOfColorPatch, IndexOfColorPatch.Length - 1);

            // Label rows are read only when the label flag is nonzero. Otherwise the label font,
            // colours and text keep their previous values.
            if (Convert.ToBoolean(CommonInfo._btLabelCheck))
            {
                String sLabelFontName=Convert.ToString(LblRows[0]["LblFntFaceNm"]);
                int sLabelFontSize = Convert.ToInt32(LblRows[0]["LblFntSz"]);
                int sFontStyle     = Convert.ToInt32(LblRows[0]["LblFntStyle"]);
                _amLabelCharOfFaceName = new short[LabelFontInfo._fLenOfFaceName]; 
                IndexOfLabelColor    = Convert.ToByte(LblRows[0]["LblColr"]);
                IndexOfLabelBgColor  = Convert.ToByte(LblRows[0]["LblBGColr"]);
                // The stored style integer is converted back to FontStyle flags; for example, 3
                // gives Bold | Italic (1 + 2).
                LabelMappedFont = new Font(sLabelFontName, sLabelFontSize, (FontStyle)(Enum.ToObject(typeof(FontStyle), sFontStyle)));
				// The new Font is passed with _amLabelFontInfo by reference, so that structure is
				// refreshed from the font just loaded.
				CommonConstants.ConvertFontToLogFont(LabelMappedFont,_amLabelTextLogFont,ref _amLabelFontInfo);  
        
                 // One LblLangInfo row is read per language, so at least NoOfLanguage rows must
                 // match the filter. Each text is copied into a ushort array of the same length.
                 for (int i = 0; i < NoOfLanguage; i++)
                {
                    LabelTextChar[i] = new ushort[Convert.ToString(LblLangRows[i]["LblTxt"]).Length];
                    CommonConstants.StringToUShortArray(Convert.ToString(LblLangRows[i]["LblTxt"]), LabelTextChar[i]);                        
                    // Convert.ToByte throws OverflowException for a label text longer than 255
                    // characters.
                    _amLengthOfLabelText[i] = Convert.ToByte(Convert.ToString(LblLangRows[i]["LblTxt"]).Length);
                }
            }
            // Cleared after every completed load, whether or not a label was read.
            _amConvertToLogFont = false;
        }

     /*******************************************************************************
* Function    	        WriteSubMeterXML
* Date                  05-Oct-2012
* Description           Analog Meter Sub Data Will be written to the Xml File
* Input Parameters      pObjId,index,SpeedoDataSet,pFileStream,SavePath
* Return Value          NONE
* Modified              21-Nov-2012
*****************************************************************************/
       public void WriteSubMeterXML(uint pObjId,int index,DataSet SpeedoDataSet, FileStream pFileStream, String SavePath)
         {
           DataSet speedoDataSet = SpeedoDataSet;

           // The DataSet must already contain these four tables; the indexer returns null for a
           // missing name and NewRow would then fail.
           DataTable ObjInfo      = speedoDataSet.Tables["ObjInfo"];
           DataTable PatchInfo    = speedoDataSet.Tables["PatchInfo"];
           DataTable LblInfo      = speedoDataSet.Tables["LblInfo"];
           DataTable LblLangInfo  = speedoDataSet.Tables["LblLangInfo"];

           DataRow newObjInfoDtlsRow   = ObjInfo.NewRow();
           DataRow newPatchInfoRow     = PatchInfo.NewRow();
           DataRow newLblInfoRow       = LblInfo.NewRow();
           DataRow newLblLandInfoRow   = LblLangInfo.NewRow();


           // Every row this method adds carries index as sObjID and pObjId as PObjID, the pair
           // that ReadSubMeterXML filters on.
           newObjInfoDtlsRow["sObjID"]                  = index;
           newObjInfoDtlsRow["DTgID"]                   = ShapeDirectAddressTagID;
           newObjInfoDtlsRow["IDTgID"]                  = ShapeIdirectAddressTagID;
           newObjInfoDtlsRow["MtrDTytpe"]               = _amCommonInfo._btMeterDataTytpe;
           newObjInfoDtlsRow["NoOfLang"]                = NoOfLanguage;
           newObjInfoDtlsRow["EndAngle"]                = _amCommonInfo._sEndAngle;
           newObjInfoDtlsRow["StrtAngle"]               = Convert.ToInt16(_amCommonInfo._sStartAngle);
           newObjInfoDtlsRow["MinDispRnge"]             = _amCommonInfo._sMinDispRange;
           newObjInfoDtlsRow["MaxDispRnge"]             = _amCommonInfo._sMaxDispRange;
           newObjInfoDtlsRow["StrtVal"]                 = _amCommonInfo._sStartValue;
           newObjInfoDtlsRow["EndVal"]                  = _amCommonInfo._sEndValue;
           newObjInfoDtlsRow["NdlLen"]                  = _amCommonInfo._sNeedleLength;
           newObjInfoDtlsRow["NdlStrtX"]                = _amCommonInfo._sNeedleStartX;
           newObjInfoDtlsRow["NdlStrtY"]                = _amCommonInfo._sNeedleStartY;
           // Mirrors the reader's colour branch: either the true-colour fields or the byte palette
           // indexes are stored in the same three columns.
           if (CommonConstants.IsProductSupportQTProduct(CommonConstants.ProductDataInfo.iProductID))
           {
                newObjInfoDtlsRow["NdlColr"]                = _meterNeedleTrueColor;
                newObjInfoDtlsRow["IndxOfBgColr"] = _meterBgTrueCol; 
                newObjInfoDtlsRow["MtrColr"]                = _meterFillTrueCol;                                              
           }
           else
           {
              newObjInfoDtlsRow["NdlColr"]      = _amCommonInfo._btNeedleColor;
              newObjInfoDtlsRow["IndxOfBgColr"] = _amCommonInfo._btIndexOfBgColor;             
              newObjInfoDtlsRow["MtrColr"]      = _amCommonInfo._btMeterColor;
           }

           newObjInfoDtlsRow["MinorDiv"]                = _amCommonInfo._btMinorDivision;
           newObjInfoDtlsRow["MajorDiv"]                = _amCommonInfo._btMajorDivision;
           newObjInfoDtlsRow["NoOfColrPatches"]         = _amCommonInfo._btNoOfColorPatches;
           newObjInfoDtlsRow["SimLang"]                 = _amCommonInfo._btSimulateLanguage;
           newObjInfoDtlsRow["AdjByte"]                 = _amCommonInfo._btAdjustingByte;
           newObjInfoDtlsRow["btStyle"]                 = _amCommonInfo._btStyle;
           newObjInfoDtlsRow["LblChk"]                  = _amCommonInfo._btLabelCheck;
           newObjInfoDtlsRow["LblPos"]                  = _amCommonInfo._btLabelPosition;
           newObjInfoDtlsRow["MtrBgChk"]                = _amCommonInfo._btMeterBgCheck;
           newObjInfoDtlsRow["MtrBrdr"]                 = _amCommonInfo._btMeterBorder;
           newObjInfoDtlsRow["DispRngeChk"]             = _amCommonInfo._btDispRangeCheck;
           newObjInfoDtlsRow["ColrRngchk"]              = _amCommonInfo._btColorRangeheck;
           newObjInfoDtlsRow["PObjID"]                  = pObjId;

           newObjInfoDtlsRow["NameColr"]                = _spMeterTextColor;
           newObjInfoDtlsRow["RngColr"]                 = _spCenterMeterRangeColor;
           newObjInfoDtlsRow["MajDivColr"]              = _spCenterMeterMajDivColor;
           newObjInfoDtlsRow["MnorDivColr"]             = _spCenterMeterMinorDivColor;
           // The circle colour index is always stored as "0"; ReadSubMeterXML does not read this
           // column.
           newObjInfoDtlsRow["CrcleColrIdx"]            = Convert.ToString(0);
           newObjInfoDtlsRow["ArcColr"]                 = _SPMeterArcColor;

           // The M4 colours and arc percentages are taken from ListOfMeters[3], not from this
           // object's own patch arrays. A meter outside a speedometer has no ListOfMeters[3] and
           // gives its own.
           AnalogMeter arcMeter = ListOfMeters[3] ?? this;
           // arcMeter must hold at least three colour-patch entries for these three reads.
           newObjInfoDtlsRow["M4LowerColor"]             = arcMeter.IndexOfColorPatch[0];
           newObjInfoDtlsRow["M4MiddleColor"]            = arcMeter.IndexOfColorPatch[1];
           newObjInfoDtlsRow["M4UpperColor"]             = arcMeter.IndexOfColorPatch[2];
           newObjInfoDtlsRow["M4ArcPerLower"]            = arcMeter.Meter4ArcPersentageLower;
           newObjInfoDtlsRow["M4ArcPerMiddle"]           = arcMeter.Meter4ArcPersentageMiddle;
           newObjInfoDtlsRow["M4ArcPerUpper"]            = arcMeter.Meter4ArcPersentageUpper;

           // Writes N+1 PatchInfo rows for N patches. For N = 2, rows 0 and 1 take
           // ColorRanges[0..1] and IndexOfColorPatch[0..1], and row 2 takes the maximum display
           // range with IndexOfColorPatch[1].
           for (int i = 0; i <= CommonInfo._btNoOfColorPatches; i++)
           {
               newPatchInfoRow = PatchInfo.NewRow();
               if (i == CommonInfo._btNoOfColorPatches)
               {
                   newPatchInfoRow["sObjID"]            = Convert.ToString(index);
                   newPatchInfoRow["PatchID"]           = Convert.ToString(i);
                   newPatchInfoRow["RngeIndx"]          = Convert.ToString(_amCommonInfo._sMaxDispRange);
                   newPatchInfoRow["ColrID"]            = Convert.ToString(IndexOfColorPatch[i - 1]);
                   newPatchInfoRow["PObjID"]             = Convert.ToString(pObjId);
               }
               else
               {
                   newPatchInfoRow["sObjID"]            = Convert.ToString(index);
                   newPatchInfoRow["PatchID"]           = Convert.ToString(i);
                   newPatchInfoRow["RngeIndx"]          = Convert.ToString(ColorRanges[i]);
                   newPatchInfoRow["ColrID"]            = Convert.ToString(IndexOfColorPatch[i]);
                   newPatchInfoRow["PObjID"]             = Convert.ToString(pObjId);
               }   
               PatchInfo.Rows.Add(newPatchInfoRow);
           }

           // LabelTextLength is refreshed from the current character arrays while the rows are
           // written. A text over 255 characters makes Convert.ToByte throw.
           for (int i = 0; i < NoOfLanguage; i++)
           {
               newLblLandInfoRow = LblLangInfo.NewRow();
               LabelTextLength[i] = Convert.ToByte(LabelTextChar[i].Length);
               newLblLandInfoRow["sObjID"] = Convert.ToString(index);
               newLblLandInfoRow["LangID"] = Convert.ToString(i);               
               newLblLandInfoRow["LblTxt"] = CommonConstants.UShortArrayToString(LabelTextChar[i]);  
               newLblLandInfoRow["PObjID"] = Convert.ToString(pObjId);               
               LblLangInfo.Rows.Add(newLblLandInfoRow);
           }

           // The LblInfo row is written whatever the label flag is, so LabelMappedFont must be
           // non-null here.
           newLblInfoRow["sObjID"] = Convert.ToString(index);
           newLblInfoRow["LblColr"] = Convert.ToString(IndexOfLabelColor);
           newLblInfoRow["LblBGColr"] = Convert.ToString(IndexOfLabelBgColor);           
           newLblInfoRow["LblFntFaceNm"] = LabelMappedFont.Name;
           newLblInfoRow["LblFntSz"] = Convert.ToString(LabelMappedFont.Size);
           // The style is stored as its integer flags value, the form that ReadSubMeterXML turns
           // back into FontStyle.
           newLblInfoRow["LblFntStyle"] = Convert.ToString(Convert.ToInt32(LabelMappedFont.Style));
           newLblInfoRow["PObjID"] = Convert.ToString(pObjId);
           // AcceptChanges marks the new rows as unchanged so the DataSet carries no pending row
           // state. WriteXml in WriteXML still writes them as current data.
           PatchInfo.AcceptChanges();
           LblInfo.Rows.Add(newLblInfoRow);
           LblInfo.AcceptChanges();
           LblLangInfo.AcceptChanges();

           // The ObjInfo row is added last, after its patch and label rows are in place.
           ObjInfo.Rows.Add(newObjInfoDtlsRow);
           ObjInfo.AcceptChanges();
       }

       /// <summary>
       /// Saves this meter to the "65" file of the save folder as sub-meter 0 of its own rows
       /// (PObjID = ObjectID), in the tables of the sub-meter rows, plus its animation row.
       /// </summary>
       public override void WriteXML(FileStream pFileStream, string SavePath)
       {
           DataSet dsDataSet = new DataSet();
           DataSet dsAnimation = new DataSet();
           // Both template paths are built from the current working directory, so the templates
           // are found only when the process runs from the folder that holds the template folder.
           string sXMLTemplateName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(65) + CommonConstants.objectXMLFileExtension;
           string sAnimationXMLName = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;
           SavePath = SavePath + "\\" + Convert.ToString(65) + CommonConstants.objectXMLFileExtension;
           // An existing file is loaded whole and this meter's rows are appended to it, keeping
           // the rows of other objects stored there.
           if (File.Exists(SavePath))
               dsDataSet.ReadXml(SavePath);
           else
           {
               // The template gives the schema only.
               dsDataSet.ReadXml(sXMLTemplateName);
               // Clearing the template's rows leaves only its table schema, so no sample data is
               // saved.
               foreach (DataTable table in dsDataSet.Tables)
                   table.Rows.Clear();
           }
           // Only animation modes 1, 2 and 3 store an animation row; any other value writes none.
           if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)
           {
               // The Animation table is copied in from the animation template, with its rows
               // cleared, only when the meter file does not already have one.
               if (!dsDataSet.Tables.Contains("Animation"))
               {
                   dsAnimation.ReadXml(sAnimationXMLName);
                   DataTable dtAnimation = dsAnimation.Tables["Animation"].Copy();
                   dtAnimation.Rows.Clear();
                   dsDataSet.Tables.Add(dtAnimation);
               }
               WriteAnimationXML(pFileStream, dsDataSet.Tables["Animation"]);
           }
           // This meter is always saved as sub-meter 0 under its own ObjectID; ReadXML looks it up
           // with the same pair.
           WriteSubMeterXML(ObjectID, 0, dsDataSet, pFileStream, SavePath);
           dsDataSet.WriteXml(SavePath);
       }

       /// <summary>
       /// Loads this meter from the rows WriteXML saved for pObjID in the "65" file. A missing file
       /// or row leaves every field as it was.
       /// </summary>
       public override void ReadXML(FileStream pFileStream, string pFilePath, int pObjID)
       {
           DataSet dsDataSet = new DataSet();
           // A missing file returns before ObjectID is changed, so the object keeps all its
           // current values.
           string sDataFileName = pFilePath + "\\" + Convert.ToString(65) + CommonConstants.objectXMLFileExtension;
           if (!File.Exists(sDataFileName))
               return;
           dsDataSet.ReadXml(sDataFileName);
           ObjectID = Convert.ToUInt32(pObjID);
           if (dsDataSet.Tables.Contains("Animation"))
           {
               // The animation row is found by ObjID, not PObjID, and only the first match is
               // used.
               DataRow[] rowAnimation = dsDataSet.Tables["Animation"].Select("ObjID='" + ObjectID.ToString() + "'");
               if (rowAnimation.Length > 0)
                   ReadAnimationXML(pFileStream, rowAnimation[0]);
           }
           // This check makes sure ReadSubMeterXML finds the ObjInfo row it reads at index 0.
           if (dsDataSet.Tables["ObjInfo"].Select("PObjID='" + ObjectID.ToString() + "' and sObjID='0'").Length > 0)
               ReadSubMeterXML(dsDataSet, 0, pFileStream, pFilePath, pObjID);
       }

       public override int convertApplication(CommonConstants.ProductConversionParameters prodConvrtPreferences, System.Collections.Generic.List<int> lstConvertAppTagId)
       {
           #region Variable Declaration
           CommonConstants.ProductInformation source = prodConvrtPreferences.source;
           CommonConstants.ProductInformation destination = prodConvrtPreferences.destination;
           #endregion Variable Declaration
           // The base conversion runs first, then the meter adjusts its own font and line
           // settings.
           base.convertApplication(prodConvrtPreferences, lstConvertAppTagId);
           float convertRatioX = (destination.ResolutionX / source.ResolutionX);
           float convertRatioY = destination.ResolutionY / source.ResolutionY;
           // The smaller of the two resolution ratios scales the label font, so text does not grow
           // more than either axis. If the ratios are 2 and 1.5, then 1.5 is used: a 9-point font
           // becomes 13.5, which Convert.ToInt32 rounds to even, giving 14.
           float fFontSizeRatio = (convertRatioX > convertRatioY) ? convertRatioY : convertRatioX;
           LabelMappedFont = new Font(LabelMappedFont.Name, Convert.ToInt32((LabelMappedFont.Size * fFontSizeRatio)), LabelMappedFont.Style);

           // Destinations accepted by these four model checks keep the current line width as the
           // shape thickness. All other destinations force both to 1.
           if (CommonConstants.IsProductSupportedFP3series(destination.ModelNo) || CommonConstants.IsProductSupportedFP5043(destination.ModelNo) || CommonConstants.IsProductSupportedFP5070(destination.ModelNo) || CommonConstants.IsProductSupportedFP5121(destination.ModelNo))
           {
               _shapeEV3Shape._Thickness = _shapeLineWidth;
           }
           else
           {
               _shapeLineWidth = 1;
               _shapeEV3Shape._Thickness = _shapeLineWidth;
           }
           // Always returns 0; no failure is reported through the return value.
           return 0;
       }
   }
}
