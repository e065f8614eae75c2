/*
 * Holds two helpers of the SqliteConvert partial class that fill shared fields instead of
 * returning values. One rebuilds TotalExpansionIOWizardTags as a fixed list of 125 tag strings,
 * laid out as 25 groups of five. The other looks for an MSMIN.fpx file under
 * DEFAULT_PATH\XProjectData, reads it as XML into a DataSet and exposes its MapData table. When
 * Check_MSMIN returns normally, bSlave is true only if a MapData table was found, and Tag_Table
 * then holds that table. Callers read TotalExpansionIOWizardTags, bSlave and Tag_Table after these
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace ClassList;

public partial class SqliteConvert
{
    /// <summary>
    /// Rebuilds the tag list from scratch, so calling it again gives the same 125 entries instead
    /// of adding duplicates to the old list.
    /// </summary>
    private void TotalExepansionIOWizardTags()
    {
        TotalExpansionIOWizardTags = new List<string>();
        TotalExpansionIOWizardTags.Clear();
        
        // Each group of five shares its last two digits, while the two digits after "MW" run from
        // 01 to 05. Because the list is ordered by suffix group, index i falls in group i/5 with
        // prefix (i%5)+1. For example, index 7 is in group 1 (suffix 03) with prefix 03, giving
        // "MW0303".
        TotalExpansionIOWizardTags.Add("MW0100");
        TotalExpansionIOWizardTags.Add("MW0200");
        TotalExpansionIOWizardTags.Add("MW0300");
        TotalExpansionIOWizardTags.Add("MW0400");
        TotalExpansionIOWizardTags.Add("MW0500");

        TotalExpansionIOWizardTags.Add("MW0103");
        TotalExpansionIOWizardTags.Add("MW0203");
        TotalExpansionIOWizardTags.Add("MW0303");
        TotalExpansionIOWizardTags.Add("MW0403");
        TotalExpansionIOWizardTags.Add("MW0503");

        TotalExpansionIOWizardTags.Add("MW0106");
        TotalExpansionIOWizardTags.Add("MW0206");
        TotalExpansionIOWizardTags.Add("MW0306");
        TotalExpansionIOWizardTags.Add("MW0406");
        TotalExpansionIOWizardTags.Add("MW0506");

        TotalExpansionIOWizardTags.Add("MW0109");
        TotalExpansionIOWizardTags.Add("MW0209");
        TotalExpansionIOWizardTags.Add("MW0309");
        TotalExpansionIOWizardTags.Add("MW0409");
        TotalExpansionIOWizardTags.Add("MW0509");

        // The suffixes are not contiguous: after 09 they jump to 24, and later from 43 to 60. The
        // list therefore has to name each suffix rather than build it from one numeric range.
        TotalExpansionIOWizardTags.Add("MW0124");
        TotalExpansionIOWizardTags.Add("MW0224");
        TotalExpansionIOWizardTags.Add("MW0324");
        TotalExpansionIOWizardTags.Add("MW0424");
        TotalExpansionIOWizardTags.Add("MW0524");

        TotalExpansionIOWizardTags.Add("MW0125");
        TotalExpansionIOWizardTags.Add("MW0225");
        TotalExpansionIOWizardTags.Add("MW0325");
        TotalExpansionIOWizardTags.Add("MW0425");
        TotalExpansionIOWizardTags.Add("MW0525");

        TotalExpansionIOWizardTags.Add("MW0127");
        TotalExpansionIOWizardTags.Add("MW0227");
        TotalExpansionIOWizardTags.Add("MW0327");
        TotalExpansionIOWizardTags.Add("MW0427");
        TotalExpansionIOWizardTags.Add("MW0527");

        TotalExpansionIOWizardTags.Add("MW0130");
        TotalExpansionIOWizardTags.Add("MW0230");
        TotalExpansionIOWizardTags.Add("MW0330");
        TotalExpansionIOWizardTags.Add("MW0430");
        TotalExpansionIOWizardTags.Add("MW0530");

        TotalExpansionIOWizardTags.Add("MW0131");
        TotalExpansionIOWizardTags.Add("MW0231");
        TotalExpansionIOWizardTags.Add("MW0331");
        TotalExpansionIOWizardTags.Add("MW0431");
        TotalExpansionIOWizardTags.Add("MW0531");

        TotalExpansionIOWizardTags.Add("MW0133");
        TotalExpansionIOWizardTags.Add("MW0233");
        TotalExpansionIOWizardTags.Add("MW0333");
        TotalExpansionIOWizardTags.Add("MW0433");
        TotalExpansionIOWizardTags.Add("MW0533");

        TotalExpansionIOWizardTags.Add("MW0137");
        TotalExpansionIOWizardTags.Add("MW0237");
        TotalExpansionIOWizardTags.Add("MW0337");
        TotalExpansionIOWizardTags.Add("MW0437");
        TotalExpansionIOWizardTags.Add("MW0537");

        TotalExpansionIOWizardTags.Add("MW0138");
        TotalExpansionIOWizardTags.Add("MW0238");
        TotalExpansionIOWizardTags.Add("MW0338");
        TotalExpansionIOWizardTags.Add("MW0438");
        TotalExpansionIOWizardTags.Add("MW0538");

        TotalExpansionIOWizardTags.Add("MW0139");
        TotalExpansionIOWizardTags.Add("MW0239");
        TotalExpansionIOWizardTags.Add("MW0339");
        TotalExpansionIOWizardTags.Add("MW0439");
        TotalExpansionIOWizardTags.Add("MW0539");

        TotalExpansionIOWizardTags.Add("MW0140");
        TotalExpansionIOWizardTags.Add("MW0240");
        TotalExpansionIOWizardTags.Add("MW0340");
        TotalExpansionIOWizardTags.Add("MW0440");
        TotalExpansionIOWizardTags.Add("MW0540");

        TotalExpansionIOWizardTags.Add("MW0141");
        TotalExpansionIOWizardTags.Add("MW0241");
        TotalExpansionIOWizardTags.Add("MW0341");
        TotalExpansionIOWizardTags.Add("MW0441");
        TotalExpansionIOWizardTags.Add("MW0541");

        TotalExpansionIOWizardTags.Add("MW0143");
        TotalExpansionIOWizardTags.Add("MW0243");
        TotalExpansionIOWizardTags.Add("MW0343");
        TotalExpansionIOWizardTags.Add("MW0443");
        TotalExpansionIOWizardTags.Add("MW0543");

        // The last nine groups use the consecutive suffixes 60 through 68.
        TotalExpansionIOWizardTags.Add("MW0160");
        TotalExpansionIOWizardTags.Add("MW0260");
        TotalExpansionIOWizardTags.Add("MW0360");
        TotalExpansionIOWizardTags.Add("MW0460");
        TotalExpansionIOWizardTags.Add("MW0560");

        TotalExpansionIOWizardTags.Add("MW0161");
        TotalExpansionIOWizardTags.Add("MW0261");
        TotalExpansionIOWizardTags.Add("MW0361");
        TotalExpansionIOWizardTags.Add("MW0461");
        TotalExpansionIOWizardTags.Add("MW0561");

        TotalExpansionIOWizardTags.Add("MW0162");
        TotalExpansionIOWizardTags.Add("MW0262");
        TotalExpansionIOWizardTags.Add("MW0362");
        TotalExpansionIOWizardTags.Add("MW0462");
        TotalExpansionIOWizardTags.Add("MW0562");

        TotalExpansionIOWizardTags.Add("MW0163");
        TotalExpansionIOWizardTags.Add("MW0263");
        TotalExpansionIOWizardTags.Add("MW0363");
        TotalExpansionIOWizardTags.Add("MW0463");
        TotalExpansionIOWizardTags.Add("MW0563");

        TotalExpansionIOWizardTags.Add("MW0164");
        TotalExpansionIOWizardTags.Add("MW0264");
        TotalExpansionIOWizardTags.Add("MW0364");
        TotalExpansionIOWizardTags.Add("MW0464");
        TotalExpansionIOWizardTags.Add("MW0564");

        TotalExpansionIOWizardTags.Add("MW0165");
        TotalExpansionIOWizardTags.Add("MW0265");
        TotalExpansionIOWizardTags.Add("MW0365");
        TotalExpansionIOWizardTags.Add("MW0465");
        TotalExpansionIOWizardTags.Add("MW0565");

        TotalExpansionIOWizardTags.Add("MW0166");
        TotalExpansionIOWizardTags.Add("MW0266");
        TotalExpansionIOWizardTags.Add("MW0366");
        TotalExpansionIOWizardTags.Add("MW0466");
        TotalExpansionIOWizardTags.Add("MW0566");

        TotalExpansionIOWizardTags.Add("MW0167");
        TotalExpansionIOWizardTags.Add("MW0267");
        TotalExpansionIOWizardTags.Add("MW0367");
        TotalExpansionIOWizardTags.Add("MW0467");
        TotalExpansionIOWizardTags.Add("MW0567");

        TotalExpansionIOWizardTags.Add("MW0168");
        TotalExpansionIOWizardTags.Add("MW0268");
        TotalExpansionIOWizardTags.Add("MW0368");
        TotalExpansionIOWizardTags.Add("MW0468");
        TotalExpansionIOWizardTags.Add("MW0568");
    }

    /// <summary>
    /// Load Expansion IO Wizard MSMIN.fpx Parameter
    /// </summary>
    private void Check_MSMIN()
    {
        DataSet MSMIN_Table = new DataSet();
        // Tag_Table is replaced with an empty table first, so every path that returns without
        // finding MapData leaves it empty instead of holding the table from an earlier call.
        Tag_Table = new DataTable();

        // Both paths are built by joining strings with a backslash, so they follow Windows path
        // form below DEFAULT_PATH.
        String targetfolder = DEFAULT_PATH + "\\XProjectData";
        String loadMSMIN_path = targetfolder + "\\MSMIN.fpx";

        // 파일명이 조금씩 다르므로 아래처럼
        String[] files = Directory.GetFiles(targetfolder, "MSMIN.fpx*");
        // Directory.GetFiles throws DirectoryNotFoundException if XProjectData does not exist, so
        // this branch only covers an existing folder with no matching file. In that case bSlave
        // becomes false and the method returns before reading anything.
        if (files.Length == 0)
        {
            bSlave = false;
            return;
        }

        // FPX 파일 읽기
        foreach (DataTable table in MSMIN_Table.Tables)
        {
            table.BeginLoadData();
        }
        // The existence check matches the "MSMIN.fpx*" pattern. The exact "MSMIN.fpx" path is
        // read when present; otherwise the first variant name found, such as "MSMIN.fpx.bak".
        if (!File.Exists(loadMSMIN_path))
        {
            loadMSMIN_path = files[0];
        }
        // With no schema loaded beforehand, ReadXml infers the tables and columns from the file's
        // elements. A malformed file throws here, leaving bSlave at whatever value it had before
        // the call.
        MSMIN_Table.ReadXml(loadMSMIN_path);
        foreach (DataTable table in MSMIN_Table.Tables)
        {
            table.EndLoadData();
        }

        // Only the presence of the table name is checked. A MapData table with zero rows still
        // sets bSlave to true.
        if (MSMIN_Table.Tables.Contains("MapData"))
        {
            bSlave = true;
            // Tag_Table now refers to the same DataTable object held inside MSMIN_Table, not a
            // separate copy of its rows.
            Tag_Table = MSMIN_Table.Tables["MapData"];
        }
        else
        {
            // This branch covers a file that was read but had no MapData element, which is treated
            // the same as having no file at all.
            bSlave = false;
        }
    }

}
