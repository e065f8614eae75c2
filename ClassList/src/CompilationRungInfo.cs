/*
 * Holds one rung's compilation record: its number, its line count and a two-dimensional grid of
 * LadderCompilationRungInfo entries, taken from constructor arguments or copied from another
 * instance.
 */
using Microsoft.Win32;

namespace ClassList
{
    class CompilationRungInfo
    {
        private int m_i_RungNumber;
        private int m_i_RungLineCount;
        /// <summary>
        /// Starts as an empty 10 by 11 grid, but both constructors assign this field, so the
        /// default is replaced whenever an instance is built.
        /// </summary>
        private CommonConstants.LadderCompilationRungInfo[,] m_objLAdderCompilationRungInfo = new CommonConstants.LadderCompilationRungInfo[10, 11];

        #region PROPERTIES
        public int RungNumber
        {
            get
            {
                return m_i_RungNumber;
            }
            set
            {
                m_i_RungNumber = value;
            }
        }

        public int RungLineCount
        {
            get
            {
                return m_i_RungLineCount;
            }
            set
            {
                m_i_RungLineCount = value;
            }
        }

        /// <summary>
        /// The setter replaces the whole grid reference, and nothing compares the grid's size with
        /// RungLineCount.
        /// </summary>
        public CommonConstants.LadderCompilationRungInfo[,] ObjLAdderCompilationRungInfo
        {
            get
            {
                return m_objLAdderCompilationRungInfo;
            }
            set
            {
                m_objLAdderCompilationRungInfo = value;
            }
        }
        #endregion PROPERTIES

        #region Constructor
        public CompilationRungInfo(int s_i_RungNumber, int s_i_RungLineCount, CommonConstants.LadderCompilationRungInfo[,] s_objLAdderCompilationRungInfo)
        {
            m_i_RungNumber = s_i_RungNumber;
            m_i_RungLineCount = s_i_RungLineCount;
            m_objLAdderCompilationRungInfo = s_objLAdderCompilationRungInfo;
        }

        /// <summary>
        /// The counts are copied, but the grid is an array reference, so both objects share one
        /// grid and element changes through either show in both.
        /// </summary>
        public CompilationRungInfo(CompilationRungInfo objCompilationRungInfo)
        {
            this.m_i_RungNumber = objCompilationRungInfo.m_i_RungNumber;
            this.m_i_RungLineCount = objCompilationRungInfo.m_i_RungLineCount;
            this.m_objLAdderCompilationRungInfo = objCompilationRungInfo.m_objLAdderCompilationRungInfo;
        }
        #endregion Constructor
    }
}
