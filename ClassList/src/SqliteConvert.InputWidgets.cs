/*
 * Turns the input widgets of an XML export (slider, date-time picker, check box and combo box)
 * into SQLite rows, and sorts screen numbers into two groups. Each Write_*_Object method reads the
 * whole XML file at path into a DataSet and opens a transaction on m_dbConnection. It then finds
 * the ObjInfo rows whose ObjID matches ObjectID, inserts the widget row and commits. Tag ids found
 * on the object go to Write_ScreenTag together with the screen number, and the single-tag widgets
 * leave DataTagID holding the object's tag. The check box and combo box also write Text rows and
 * read the shared counter iTextID, so the order in which widgets are written decides which text
 * ids they get.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Inserts one Slider row from the first ObjInfo row matching ObjectID. If none matches,
    /// nothing is inserted, but the empty transaction is still committed. The XML file is read
    /// again on every call, so nothing is kept between widgets.
    /// </summary>
    private void Write_Slider_Object(string path, uint Screen_no, uint ObjectID)
    {
        List<System.Data.SQLite.SQLiteParameter> _parameters = new List<System.Data.SQLite.SQLiteParameter>();
        string _string = "INSERT INTO Slider (ObjectID,TagID,BackColor,MinValue,MaxValue) " +
                            "VALUES (@ObjectID,@TagID,@BackColor,@MinValue,@MaxValue)";
        
        System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(_string, m_dbConnection);
       
        DataSet ds = new DataSet();
        ds.ReadXml(path);
        
        SQLiteTransaction transaction;
        transaction = m_dbConnection.BeginTransaction();
        
        System.Data.DataTable objinfo = ds.Tables["ObjInfo"];
        System.Data.DataRow[] foundRows;
        // The filter compares ObjID as text, so ObjectID 7 gives the expression ObjID = '7'. Only
        // foundRows[0] is used below, so a second row with the same ObjID is ignored.
        foundRows = objinfo.Select("ObjID = '" + ObjectID + "'");
        
            if(foundRows.Length > 0)
            {
                uint objid        = Convert.ToUInt32(foundRows[0]["ObjID"]);
                uint IdxBckClr    = Convert.ToUInt32(foundRows[0]["IdxBckClr"]);
                int tgid;
                tgid = Convert.ToInt32(foundRows[0]["TgID"]); 
                // Convert.ToInt32 throws for a missing MinVal/MaxVal, which leaves
                // the transaction open and uncommitted.
                int MinValue     = Convert.ToInt32(foundRows[0]["MinVal"]);
                int MaxValue     = Convert.ToInt32(foundRows[0]["MaxVal"]);
                
                string  BackColor    = "";
                
                // The stored colour is the string that TrueRGBSupportColor returns for the palette
                // index, not the index itself.
                BackColor = TrueRGBSupportColor(IdxBckClr);
                
                DataTagID = tgid;
                
                // A tag id of -1 becomes 0 in DataTagID and is not registered. An id of 0 is left
                // as it is and is not registered either. Only a positive id reaches
                // Write_ScreenTag.
                if(DataTagID == -1)
                {
                    DataTagID = 0;
                }
                else if(DataTagID > 0)
                {
                    Write_ScreenTag(Screen_no,DataTagID);
                }
                
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@ObjectID"    ,objid));
                // The inserted TagID is the raw tgid, so a -1 in the XML is stored as -1 even
                // though DataTagID was set to 0.
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TagID"       ,tgid));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@BackColor"   ,BackColor));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@MinValue"   ,MinValue));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@MaxValue"   ,MaxValue));
                
                
                command.Parameters.AddRange(_parameters.ToArray());
                command.ExecuteNonQuery();
                
                
            }
            
            // Runs whether or not a matching row was found.
            transaction.Commit();
    }
    
    /// <summary>
    /// Follows the same flow as the slider, but the object carries three tag ids (hour, minute and
    /// week day), and no colour index is read from the XML.
    /// </summary>
    private void Write_DTPicker_Object(string path, uint Screen_no, uint ObjectID)
    {
        List<System.Data.SQLite.SQLiteParameter> _parameters = new List<System.Data.SQLite.SQLiteParameter>();
        string _string = "INSERT INTO DateTimePicker (ObjectID,TagIDHr,TagIDMin,TagIDWeekDay,BackColor) " +
                            "VALUES (@ObjectID,@TagIDHr,@TagIDMin,@TagIDWeekDay,@BackColor)";
        
        System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(_string, m_dbConnection);
       
        DataSet ds = new DataSet();
        ds.ReadXml(path);
        
        SQLiteTransaction transaction;
        transaction = m_dbConnection.BeginTransaction();
        
        System.Data.DataTable objinfo = ds.Tables["ObjInfo"];
        System.Data.DataRow[] foundRows;
        foundRows = objinfo.Select("ObjID = '" + ObjectID + "'");
        
            if(foundRows.Length > 0)
            {
                
                uint objid        = Convert.ToUInt32(foundRows[0]["ObjID"]);
                // The background index is fixed here instead of being read from the IdxBckClr
                // column.
                uint IdxBckClr    = 26;
                string  BackColor    = "";
                
                int tgidhr;
                int tgidmin;
                int tgidwd;
                
                
                BackColor = TrueRGBSupportColor(IdxBckClr);
                
                tgidhr = Convert.ToInt32(foundRows[0]["TgIDHr"]); 
                tgidmin = Convert.ToInt32(foundRows[0]["TgIDMin"]); 
                tgidwd = Convert.ToInt32(foundRows[0]["TgIDWeekDay"]); 
                
                // All three tag ids are passed on as read, with no check for -1 or zero, and this
                // method does not change DataTagID.
                Write_ScreenTag(Screen_no,tgidhr);
                Write_ScreenTag(Screen_no,tgidmin);
                Write_ScreenTag(Screen_no,tgidwd);
                
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@ObjectID"       ,objid));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TagIDHr"        ,tgidhr));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TagIDMin"       ,tgidmin));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TagIDWeekDay"   ,tgidwd));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@BackColor"      ,BackColor));
                
                
                command.Parameters.AddRange(_parameters.ToArray());
                command.ExecuteNonQuery();
                
                
            }
            
            transaction.Commit();
    }

    
    /// <summary>
    /// Writes the object's caption to Text and then the CheckBox row, both inside one transaction,
    /// and handles the tag the same way as the slider.
    /// </summary>
    private void Write_CheckBox_Object(string path, uint Screen_no, uint ObjectID)
    {
        List<System.Data.SQLite.SQLiteParameter> _parameters = new List<System.Data.SQLite.SQLiteParameter>();
        string _string = "INSERT INTO CheckBox  (ObjectID,TagID,BackColor,IDText) " +
                            "VALUES (@ObjectID,@TagID,@BackColor,@IDText)";
        
        System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(_string, m_dbConnection);
       
        DataSet ds = new DataSet();
        ds.ReadXml(path);
        
        SQLiteTransaction transaction;
        transaction = m_dbConnection.BeginTransaction();
        
        System.Data.DataTable objinfo = ds.Tables["ObjInfo"];
        System.Data.DataRow[] foundRows;
        foundRows = objinfo.Select("ObjID = '" + ObjectID + "'");
        
            if(foundRows.Length > 0)
            {
                
                uint objid        = Convert.ToUInt32(foundRows[0]["ObjID"]);
                int tgid;
                
                tgid = Convert.ToInt32(foundRows[0]["TgID"]); 
                
                DataTagID = tgid;
                
                if(DataTagID == -1)
                {
                    DataTagID = 0;
                }
                else if(DataTagID > 0)
                {
                    Write_ScreenTag(Screen_no,DataTagID);
                }
                
                
                uint IdxBckClr    = Convert.ToUInt32(foundRows[0]["IdxBckClr"]);
                
                string  BackColor    = "";
                
                BackColor = TrueRGBSupportColor(IdxBckClr);
                
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@ObjectID"    ,objid));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TagID"       ,tgid));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@BackColor"   ,BackColor));
                // The check box takes the next text id without advancing it, so with iTextID at 10
                // the check box gets 11 and the first Text row below also gets 11.
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@IDText"    ,iTextID + 1));
                
                string _string2 = "INSERT INTO Text (TextID,TextLabel,LanguageID) " +
                                    "VALUES (@TextID,@TextLabel,@LanguageID)";
        
                System.Data.SQLite.SQLiteCommand command2 = new System.Data.SQLite.SQLiteCommand(_string2, m_dbConnection);
                
                List<System.Data.SQLite.SQLiteParameter> _parameters2 = new List<System.Data.SQLite.SQLiteParameter>();
                
                // Walks every matching ObjInfo row, not just the first. Each row with the same
                // ObjID writes its own Txt as another Text row with the next id.
                foreach(System.Data.DataRow dr in foundRows)
            {
                // QtWizText_Entry advances iTextID, so after the loop the counter equals the last
                // text id written.
                _parameters2 = QtWizText_Entry(dr);
                command2.Parameters.AddRange(_parameters2.ToArray());
                command2.ExecuteNonQuery();
            }
                
                // The CheckBox row goes in after its Text rows, although its IDText was fixed
                // before the loop.
                command.Parameters.AddRange(_parameters.ToArray());
                command.ExecuteNonQuery();
                
                
            }
            
            transaction.Commit();
    }
    
    private List<System.Data.SQLite.SQLiteParameter> QtWizText_Entry(DataRow dr)
    {
        //Text Variables
            string _txt = "";
            List<System.Data.SQLite.SQLiteParameter> _parameters = new List<System.Data.SQLite.SQLiteParameter>();
            
            int langid = 1;          
                
            // Convert.ToString turns a DBNull Txt into an empty string, but a row without a Txt
            // column throws.
            _txt = Convert.ToString(dr["Txt"]);
          
          //Insert Text into Database
            _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TextID",iTextID += 1));
            _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TextLabel",_txt));
            _parameters.Add(new System.Data.SQLite.SQLiteParameter("@LanguageID",langid));
            
            return _parameters;
            
           
    }
  
    /// <summary>
    /// Writes the ComboBox row and one Text row for each TxtInfo entry of the object, in the same
    /// transaction. The Text rows are inserted before the ComboBox row.
    /// </summary>
    private void Write_ComboBox_Object(string path, uint Screen_no, uint ObjectID)
    {
        List<System.Data.SQLite.SQLiteParameter> _parameters = new List<System.Data.SQLite.SQLiteParameter>();
        string _string = "INSERT INTO ComboBox  (ObjectID,TagID,BackColor,StartIDText,ItemCount) " +
                            "VALUES (@ObjectID,@TagID,@BackColor,@StartIDText,@ItemCount)";
        
        System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand(_string, m_dbConnection);
       
        DataSet ds = new DataSet();
        ds.ReadXml(path);
        
        SQLiteTransaction transaction;
        transaction = m_dbConnection.BeginTransaction();
        
        System.Data.DataTable objinfo = ds.Tables["ObjInfo"];
        System.Data.DataRow[] foundRows;
        foundRows = objinfo.Select("ObjID = '" + ObjectID + "'");
        
            if(foundRows.Length > 0)
            {
                
                uint objid        = Convert.ToUInt32(foundRows[0]["ObjID"]);
                uint IdxBckClr    = Convert.ToUInt32(foundRows[0]["IdxBckClr"]);
                int tgid;
                // ItemCount is stored as 16 no matter how many TxtInfo rows are found below.
                int itemCount = 16;
                string  BackColor    = "";
                
                
                
                // The colour is converted before the tag is looked at, so a bad TgID still throws
                // only after this call.
                BackColor = TrueRGBSupportColor(IdxBckClr);
                
                tgid = Convert.ToInt32(foundRows[0]["TgID"]); 
                
                DataTagID = tgid;
                
                if(DataTagID == -1)
                {
                    DataTagID = 0;
                }
                else if(DataTagID > 0)
                {
                    Write_ScreenTag(Screen_no,DataTagID);
                }
                
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@ObjectID"    ,objid));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@TagID"       ,tgid));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@BackColor"   ,BackColor));
                // StartIDText is the next id without advancing it, and the TxtInfo loop below
                // increments iTextID for each row it writes; with iTextID at 20 the combo box
                // records 21 and its first text row also gets 21.
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@StartIDText"    ,iTextID + 1));
                _parameters.Add(new System.Data.SQLite.SQLiteParameter("@ItemCount"     ,itemCount));
                
                // Item texts come from the TxtInfo table, filtered on ObjID in the same text form
                // as ObjInfo. If the XML has no TxtInfo table, txtinfo is null and Select throws.
                System.Data.DataTable txtinfo = ds.Tables["TxtInfo"];
                System.Data.DataRow[] foundRowstxtinfo;
                foundRowstxtinfo = txtinfo.Select("ObjID = '" + ObjectID + "'");
                
                string _string2 = "INSERT INTO Text (TextID,TextLabel,LanguageID) " +
                                    "VALUES (@TextID,@TextLabel,@LanguageID)";
        
                System.Data.SQLite.SQLiteCommand command2 = new System.Data.SQLite.SQLiteCommand(_string2, m_dbConnection);
        
                List<System.Data.SQLite.SQLiteParameter> _parameters2 = new List<System.Data.SQLite.SQLiteParameter>();
                
                foreach(System.Data.DataRow dr in foundRowstxtinfo)
            {
                // Each matching TxtInfo row becomes one Text insert through ComboText_Entry, one
                // execute per row. No TxtInfo rows means no Text rows, yet StartIDText and
                // ItemCount are still written.
                _parameters2 = ComboText_Entry(dr);
                command2.Parameters.AddRange(_parameters2.ToArray());
                command2.ExecuteNonQuery();
            }
            
                
                command.Parameters.AddRange(_parameters.ToArray());
                command.ExecuteNonQuery();
                
                
            }
            
            // Commits even when no ObjInfo row matched, in which case no rows were written.
            transaction.Commit();
    }
    
    
/// <summary>
/// Returns false for screens 0, 49000, 64977–64980 and 64991–65000. It returns true for every other
/// number, including 64981–64990, whose cases only break. For example, 64978 gives false and 64985
/// gives true.
/// </summary>
private bool NotAllowedScreens(uint _Scrn)
{
    // Starts as true, so any number the switch does not list is returned as true.
    bool _retVal = true;
    
    switch(_Scrn)
    {
        case 0:
        case 49000:
        
        case 64977:
        case 64978:
        case 64979:
        case 64980:
        
        case 64991:
        case 64992:
        case 64993:
        case 64994:
        case 64995:
        case 64996:
        case 64997:
        case 64998:
        case 64999:
        
        
        case 65000:
        
        _retVal = false;
        break;
        
        case 64981:
        break;
        
        case 64982:
        break;
        
        case 64983:
        break;
        
        case 64984:
        break;
        
        case 64985:
        break;
        
        case 64986:
        break;
        
        case 64987:
        break;
        
        case 64988:
        break;
        
        case 64989:
        break;
        
        case 64990:
        break;
    }
    
    return _retVal;
}
    
}
