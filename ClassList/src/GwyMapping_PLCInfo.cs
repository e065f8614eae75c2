/*
 * Builds register and coil descriptions for a source PLC and a destination PLC from XML files in
 * the current directory. The constructor keeps the two node lists and calls InitRegCoilInfo. For
 * each side, InitRegCoilInfo takes the first node's PLC code and model and asks
 * GetPLCFileName_FromPlcCode for that code's file name, looked up in ModelInformation.xml. It then
 * turns each matching RegisterInformation row, with limits from PartInformation, into an entry of
 * the source or destination list. Both node lists must hold at least one node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

using Microsoft.VisualBasic;

namespace ClassList
{
    public class GwyMapping_PLCInfo
    {
        /// <summary>
        /// Supplied by the caller and stored by reference; only element 0 of each list is read.
        /// </summary>
        private List<CommonConstants.NodeInfo> m_listNodes_Source;
        private List<CommonConstants.NodeInfo> m_listNodes_Dest;
        /// <summary>
        /// Rebuilt from the XML files by InitRegCoilInfo.
        /// </summary>
        private List<CommonConstants.GwyRegCoilInfo> m_listRegCoil_Source = null;
        private List<CommonConstants.GwyRegCoilInfo> m_listRegCoil_Dest = null;

        public List<CommonConstants.GwyRegCoilInfo> listRegCoil_Source
        {
            set { m_listRegCoil_Source = value; }
            get { return m_listRegCoil_Source; }
        }

        public List<CommonConstants.GwyRegCoilInfo> listRegCoil_Dest
        {
            set { m_listRegCoil_Dest = value; }
            get { return m_listRegCoil_Dest; }
        }

        public List<CommonConstants.NodeInfo> listNodes_Source
        {
            set { m_listNodes_Source = value; }
            get { return m_listNodes_Source; }
        }

        public List<CommonConstants.NodeInfo> listNodes_Dest
        {
            set { m_listNodes_Dest = value; }
            get { return m_listNodes_Dest; }
        }

        /// <summary>
        /// An empty node list makes InitRegCoilInfo throw ArgumentOutOfRangeException when it reads
        /// element 0.
        /// </summary>
        public GwyMapping_PLCInfo(List<CommonConstants.NodeInfo> s_listNodes_Source, List<CommonConstants.NodeInfo> s_listNodes_Dest)
        {
            m_listNodes_Source = s_listNodes_Source;
            m_listNodes_Dest = s_listNodes_Dest;

            m_listRegCoil_Source = new List<CommonConstants.GwyRegCoilInfo>();
            m_listRegCoil_Dest = new List<CommonConstants.GwyRegCoilInfo>();
            InitRegCoilInfo();
        }
        public void SetPLCInfo(CommonConstants.GwyPLCInfo s_objPLCInfo)
        {
        }
        public void GetPLCInfo(ref CommonConstants.GwyPLCInfo s_objPLCInfo)
        {
        }

        
        public bool IsPLCInfo_Modified(CommonConstants.GwyPLCInfo s_objPLCInfo)
        {
            return true;
        }

        /// <summary>
        /// Clears both register lists and refills them, so it can be called again after the node
        /// lists change. A missing model file or an unknown PLC code leaves that side's list empty
        /// without raising an error.
        /// </summary>
        public void InitRegCoilInfo()
        {
            int i=0, j = 0, n = 0;
            string strModelName = "";
            string strSourcePath = "", strDataString = "";
            string strData = "", strTemp="", strPartType="";
            int iData = 0, iRegNo_LastRegCoil = -1, iRegNo = 0, iModelNo=0;
                     
            m_listRegCoil_Source.Clear();
            m_listRegCoil_Dest.Clear();

            int iModel;
            string strFileName;

            // Pass 0 handles the source PLC and pass 1 the destination PLC; the same pass index
            // picks the target list below.
            for (int iPLC = 0; iPLC < 2; iPLC++)
            {
                
                
                if (iPLC == 0)
                {
                    iModel = m_listNodes_Source[0]._btPLCCode;
                    n = m_listNodes_Source[0]._btPLCModel;
                    strFileName = GetPLCFileName_FromPlcCode(iModel);
                }
                else
                {
                    iModel = m_listNodes_Dest[0]._btPLCCode;
                    n = m_listNodes_Dest[0]._btPLCModel;
                    strFileName = GetPLCFileName_FromPlcCode(iModel);
                }



                // The file is looked up in the current working directory. If no file name was
                // found, the path ends in a backslash and File.Exists is false, so the side gets
                // no entries.
                strSourcePath = Directory.GetCurrentDirectory();

                if (Directory.Exists(strSourcePath))
                {
                    DataSet tempxmlInf = new DataSet();

                    string strInfiledata = strSourcePath + @"\" + strFileName;
                    if (File.Exists(strInfiledata))
                    {
                        tempxmlInf.ReadXml(strInfiledata);

                        string pProjectText = "RegisterInformation";
                        DataTable tempDataTable = tempxmlInf.Tables[pProjectText];
                        // Each register row whose ModelNo equals the node's model becomes one
                        // entry; Convert.ToInt32 throws on a non-numeric ModelNo or RegNo.
                        for (int Rows = 0; Rows < tempDataTable.Rows.Count; Rows++)
                        {
                            strData = "";
                            strData = tempDataTable.Rows[Rows]["ModelNo"].ToString().Trim();

                            iData = Convert.ToInt32(strData);
                            if (n == iData)
                            {
                                CommonConstants.GwyRegCoilInfo st_RegCoil = new CommonConstants.GwyRegCoilInfo();

                                st_RegCoil.strName = tempDataTable.Rows[Rows]["Name1"].ToString().Trim();
                                st_RegCoil.strPrefix = tempDataTable.Rows[Rows]["Prefix"].ToString().Trim();
                                st_RegCoil.strType = tempDataTable.Rows[Rows]["Type"].ToString().Trim();
                                st_RegCoil.strRWType = tempDataTable.Rows[Rows]["Type1"].ToString().Trim();
                                st_RegCoil.NoParts = Convert.ToInt32(tempDataTable.Rows[Rows]["NoofParts"].ToString().Trim());
                                iRegNo = Convert.ToInt32(tempDataTable.Rows[Rows]["RegNo"].ToString().Trim());
                                st_RegCoil.strBlockSize = tempDataTable.Rows[Rows]["BlockSize"].ToString().Trim();
                                // The Suffix column is optional; without it the suffix is empty.
                                if (tempDataTable.Columns.Contains("Suffix"))
                                {
                                    if (tempDataTable.Rows[Rows]["Suffix"] != null)
                                    {
                                        st_RegCoil.strSuffix = tempDataTable.Rows[Rows]["Suffix"].ToString().Trim();
                                    }
                                    else
                                        st_RegCoil.strSuffix = "";
                                }
                                else
                                {
                                    st_RegCoil.strSuffix = "";
                                }

                                pProjectText = "PartInformation";
                                DataTable PartDetailTable = tempxmlInf.Tables[pProjectText];
                                // Finds the first PartInformation row with the same model and
                                // register number and takes part 1 from it. If none matches, the
                                // part fields keep the values new GwyRegCoilInfo() gives them.
                                for (int PartRows = 0; PartRows < PartDetailTable.Rows.Count; PartRows++)
                                {
                                    strData = "";
                                    strData = PartDetailTable.Rows[PartRows]["ModelNo"].ToString().Trim();

                                    iData = Convert.ToInt32(strData);
                                    if (n == iData)
                                    {
                                        strData = "";
                                        strData = PartDetailTable.Rows[PartRows]["RegNo"].ToString().Trim();

                                        iData = Convert.ToInt32(strData);
                                        if (iRegNo == iData)
                                        {
                                            st_RegCoil.strDataType_Part1 = PartDetailTable.Rows[PartRows]["PartType"].ToString().Trim();
                                            st_RegCoil.Len_Part1 = Convert.ToInt32(PartDetailTable.Rows[PartRows]["PartLength"].ToString().Trim());
                                            // For PLC code 39 the part-1 limits come from the
                                            // register row's MinRange and MaxRange instead of the
                                            // part row.
                                            if (iModel == 39)
                                            {
                                                st_RegCoil.strLoLimit_Part1 = tempDataTable.Rows[Rows]["MinRange"].ToString().Trim();
                                                st_RegCoil.strHiLimit_Part1 = tempDataTable.Rows[Rows]["MaxRange"].ToString().Trim();
                                            }
                                            else
                                            {
                                                st_RegCoil.strLoLimit_Part1 = PartDetailTable.Rows[PartRows]["LowLimit"].ToString().Trim();
                                                st_RegCoil.strHiLimit_Part1 = PartDetailTable.Rows[PartRows]["HighLimit"].ToString().Trim();
                                            }

                                            // For part type "H" the limits are parsed as decimal
                                            // and replaced by uppercase hex text, e.g. 255 becomes
                                            // "FF".
                                            if (st_RegCoil.strDataType_Part1 == "H")
                                            {
                                                int i1 = Convert.ToInt32(st_RegCoil.strLoLimit_Part1);
                                                int i2 = Convert.ToInt32(st_RegCoil.strHiLimit_Part1);
                                                st_RegCoil.strLoLimit_Part1 = Conversion.Hex(i1);
                                                st_RegCoil.strHiLimit_Part1 = Conversion.Hex(i2);
                                            }
                                            // The part length is forced to the length of the
                                            // high-limit text, so a high limit "FF" yields length
                                            // 2 whatever PartLength said.
                                            if (st_RegCoil.Len_Part1 != st_RegCoil.strHiLimit_Part1.Length)
                                            {
                                                st_RegCoil.Len_Part1 = st_RegCoil.strHiLimit_Part1.Length;
                                            }
                                            // A two-part register takes part 2 from the very next
                                            // PartInformation row, so that table must list part 2
                                            // straight after part 1. The break that follows ends
                                            // the part search.
                                            if (st_RegCoil.NoParts == 2)
                                            {
                                                PartRows++;
                                                st_RegCoil.strDataType_Part2 = PartDetailTable.Rows[PartRows]["PartType"].ToString().Trim();
                                                st_RegCoil.Len_Part2 = Convert.ToInt32(PartDetailTable.Rows[PartRows]["PartLength"].ToString().Trim());
                                                st_RegCoil.strLoLimit_Part2 = PartDetailTable.Rows[PartRows]["LowLimit"].ToString().Trim();
                                                st_RegCoil.strHiLimit_Part2 = PartDetailTable.Rows[PartRows]["HighLimit"].ToString().Trim();

                                                if (st_RegCoil.Len_Part2 != st_RegCoil.strHiLimit_Part2.Length)
                                                    st_RegCoil.Len_Part2 = st_RegCoil.strHiLimit_Part2.Length;
                                            }
                                            else
                                            {
                                                st_RegCoil.strDataType_Part2 = "";
                                                st_RegCoil.Len_Part2 = 0;
                                                st_RegCoil.strLoLimit_Part2 = "";
                                                st_RegCoil.strHiLimit_Part2 = "";
                                            }
                                            break;
                                        }
                                    }
                                }
                                // For PLC code 29, a part-2 type of "X" is replaced by type "D"
                                // with range 0 to 7.
                                if (iModel == 29)
                                {
                                    if (st_RegCoil.strDataType_Part2 == "X")
                                    {
                                        st_RegCoil.strDataType_Part2 = "D";
                                        st_RegCoil.strLoLimit_Part2 = "0";
                                        st_RegCoil.strHiLimit_Part2 = "7";
                                    }
                                }
                                if (iPLC == 0)
                                {
                                    m_listRegCoil_Source.Add(st_RegCoil);
                                }
                                else
                                {
                                    m_listRegCoil_Dest.Add(st_RegCoil);
                                }
                            }
                        }
                    }
                }
            }
        }        

        /// <summary>
        /// Looks up the file name for a PLC code in ModelInformation.xml in the current directory.
        /// It returns an empty string if that file cannot be opened or no row carries the code.
        /// </summary>
        public string GetPLCFileName_FromPlcCode(int Plc_Code)
        {
            string strFileName = "";
            string strData = "";
            int iData = 0;
            string strModelPath = "ModelInformation.xml";
            FileStream fFileModelStream = null;

            DataSet dsModelDataSet = new DataSet();

            try
            {
                fFileModelStream = new FileStream(strModelPath, FileMode.Open);
            }
            catch (Exception)
            {
                return strFileName;
            }
            dsModelDataSet.ReadXml(fFileModelStream);


            // In this table, column 2 holds the PLC code and column 1 the file name; the first
            // matching row wins.
            String pModelText = "LH7A400PLC";
            DataTable tempDataTable = dsModelDataSet.Tables[pModelText];
            for (int Rows = 0; Rows < tempDataTable.Rows.Count; Rows++)
            {
                strData = tempDataTable.Rows[Rows][2].ToString().Trim();
                iData = Convert.ToInt32(strData);
                if (iData == Plc_Code)
                {
                    strFileName = tempDataTable.Rows[Rows][1].ToString().Trim();
                    break;
                }
            }
            fFileModelStream.Close();
            return strFileName;
        }

    }
}
