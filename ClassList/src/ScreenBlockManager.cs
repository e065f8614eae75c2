/*
 * Pairs an integer block index with a list of tag structures; the index stays zero until a caller
 * sets it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ExpansionConfiguration;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;

using System.IO.Ports;


namespace ClassList
{
    #region Custom Function
    public class ScreenBlockManager
    {
        public int m_blockindex;
        public List<CommonConstants.Prizm3TagStructure> m_LstBlockTags;

        public ScreenBlockManager()
        {
            // Starts the list empty rather than null, so tags can be added right after
            // construction.
            m_LstBlockTags = new List<CommonConstants.Prizm3TagStructure>();
        }
    }

    #endregion


}
