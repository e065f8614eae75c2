/*
 * Holds one ladder block: its program type, IEC type, name, comment colours and font, and a
 * RungManager built over the inherited shape list. It also defines the device prefixes, numeric
 * instruction codes, mnemonic strings and device start addresses used when compiling a ladder. The
 * constructors set the block fields and then build the RungManager in one of three ways: fresh,
 * from a rung count, or from another LadderScreen and its shape list. DrawShapes publishes the
 * rung manager and its bounding rectangle through CommonConstants, then draws the ladder
 * information and then the base shapes. CheckForObjectsInCommentArea calls ShiftObjects once, for
 * the first shape whose corner lies in a comment area. Many private fields hold compilation state,
 * and some of them are static and so shared by every instance.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
namespace ClassList
{
    [Serializable()]
    public partial class LadderScreen : Screen
    {
        private Point ptClicked;

        #region "Screen Parameters"

        /// <summary>
        /// Starts at 0, which no enumProgramType member uses; every constructor except the
        /// parameterless one replaces it with the caller's or the source screen's value.
        /// </summary>
        private int m_i_BlockType = 0;
        /// <summary>
        /// Empty until a constructor supplies a name; the parameterless constructor keeps it empty.
        /// </summary>
        private string m_str_BlockName = "";
        /// <summary>
        /// Colours are kept as ARGB integers from Color.ToArgb; Color.FromArgb turns such a value
        /// back into a Color, and BlockCommentTextColor hands out the raw integer.
        /// </summary>
        private int m_i_Commenttextcolor = Color.Blue.ToArgb();
        private int m_i_CommentBackcolor = Color.LavenderBlush.ToArgb();
        /// <summary>
        /// Both rung backgrounds start as the same LavenderBlush ARGB value as the comment
        /// background.
        /// </summary>
        private int m_i_Rung1Backcolor = Color.LavenderBlush.ToArgb();
        private int m_i_Rung2Backcolor = Color.LavenderBlush.ToArgb();
        /// <summary>
        /// Each instance creates its own Font object; the BlockCommentFont setter swaps the
        /// reference in without copying it.
        /// </summary>
        private Font m_fnt_CommentFont = new Font("MS Sans Serif", 10);
        /// <summary>
        /// Set only by the first constructor and the copy constructor; the rung-count constructor
        /// and the parameterless one leave it at 0.
        /// </summary>
        private int m_i_IECBlockType = 0;
        private bool m_bEndAdded = false;
        /// <summary>
        /// The three parameterised constructors set this to true; the parameterless constructor
        /// leaves the false initial value.
        /// </summary>
        private bool m_bCompileLadder = false;

        #endregion

        #region "Definitions and Constants"
        #region "Prefix Addresses"


        /// <summary>
        /// Word-sized prefixes add a W to the bit prefix (X to XW, Y to YW, B to BW, S to SW, M to
        /// MW), so XW also begins with X and a test for the one-letter prefix alone matches both.
        /// R_Prefix spells B; the letter R belongs to Retentive_Prefix.
        /// </summary>
        private const string X_Prefix = "X";
        private const string Y_Prefix = "Y";
        private const string R_Prefix = "B";
        private const string S_Prefix = "S";
        private const string M_Prefix = "M";
        /// <summary>
        /// The dot sets the timer and counter device prefixes apart from the register prefixes T
        /// and C further down.
        /// </summary>
        private const string TDevice_Prefix = "T.";
        private const string CDevice_Prefix = "C.";
        private const string XW_Prefix = "XW";
        private const string YW_Prefix = "YW";
        private const string RW_Prefix = "BW";
        private const string SW_Prefix = "SW";
        private const string MW_Prefix = "MW";
        private const string T_Prefix = "T";
        private const string C_Prefix = "C";
        private const string D_Prefix = "D";
        private const string I_Prefix = "I";
        private const string J_Prefix = "J";
        private const string K_Prefix = "K";
        private const string Retentive_Prefix = "R";
        #endregion
        #region "Constants"

        /// <summary>
        /// m_i_ConstantTagIndex, m_i_FloatType and CONSTANT_INDEX are separate constants that all
        /// hold 4, and strNoIndex holds "4" as text; nothing ties them together, so each must be
        /// edited on its own.
        /// </summary>
        private const int m_i_ConstantTagIndex = 4;
        private const int m_i_FloatType = 4;
        #endregion

		#region "Instructions"
        /// <summary>
        /// Instruction codes run from 1 (LD) to 152 (BLOCKCOPY) with no gaps and no repeats. Most
        /// have a mnemonic string below named str plus the same name; DUMMYCONTACT has none.
        /// </summary>
        private const int LD = 1;
        private const int LDNOT = 2;
        private const int AND = 3;
        private const int ANDNOT = 4;
        private const int ORLD = 5;
        private const int OUT = 6;
        private const int RISINGEDGE = 7;
        private const int FALLINGEDGE = 8;
        private const int FORCEDCOIL = 9;
        private const int INVERTERCOIL = 10;
        private const int INVERTER = 11;
        private const int POSITIVEPULSECONTACT = 12;
        private const int NEGATIVEPULSECONTACT = 13;
        private const int POSITIVEPULSECOIL = 14;
        private const int NEGATIVEPULSECOIL = 15;
        private const int COUNTER = 16;
        private const int UPDNCOUNTER = 17;
        private const int OFFTIMER = 18;
        private const int ONTIMER = 19;
        private const int SSTIMER = 20;
        private const int GREATERTHANSIGNEDWORD = 21;
        private const int GREATERTHANSIGNEDDOUBLEWORD = 22;
        private const int GREATERTHANUNSIGNEDWORD = 23;
        private const int GREATERTHANOREQUALSIGNEDWORD = 24;
        private const int GREATERTHANOREQUALSIGNEDDOUBLEWORD = 25;
        private const int GREATERTHANOREQUALUNSIGNEDWORD = 26;
        private const int EQUALSIGNEDWORD = 27;
        private const int EQUALSIGNEDDOUBLEWORD = 28;
        private const int EQUALUNSIGNEDWORD = 29;
        private const int NOTEQUALSIGNEDWORD = 30;
        private const int NOTEQUALSIGNEDDOUBLEWORD = 31;
        private const int NOTEQUALUNSIGNEDWORD = 32;
        private const int LESSTHANSIGNEDWORD = 33;
        private const int LESSTHANSIGNEDDOUBLEWORD = 34;
        private const int LESSTHANUNSIGNEDWORD = 35;
        private const int LESSTHANOREQUALSIGNEDWORD = 36;
        private const int LESSTHANOREQUALSIGNEDDOUBLEWORD = 37;
        private const int LESSTHANOREQUALUNSIGNEDWORD = 38;
        private const int SUBROUTINECALL = 39;
        private const int SUBROUTINERET = 40;
        private const int FOR = 41;
        private const int NEXT = 42;
        private const int MOVEWORD = 43;
        private const int MOVEDWORD = 44;
        private const int END = 45;
        private const int INVERTTRANSFER = 46;
        private const int DATAXCHG = 47;
        private const int TABLEINITIALIZE = 48;
        private const int TABLETRANSFER = 49;
        private const int TABLEINVERTTRANSFER = 50;
        private const int MUX = 51;
        private const int DMUX = 52;

        /// <summary>
        /// Codes 53 to 63 cover word logic, shifts and rotates; the -1 and -n mnemonics below
        /// separate one-bit and n-bit forms.
        /// </summary>
        private const int LOGICAND = 53;
        private const int OR = 54;
        private const int EXOR = 55;
        private const int SHIFTBITLEFT = 56;
        private const int SHIFTNBITLEFT = 57;
        private const int SHIFTBITRIGHT = 58;
        private const int SHIFTNBITRIGHT = 59;
        private const int ROTATEBITLEFT = 60;
        private const int ROTATENBITLEFT = 61;
        private const int ROTATEBITRIGHT = 62;
        private const int ROTATENBITRIGHT = 63;

        /// <summary>
        /// Arithmetic codes 64 to 76; word, carry, double-word and unsigned variants each take a
        /// separate code.
        /// </summary>
        private const int ADDSIGNEDWORD = 64;
        private const int ADDCARRYSIGNEDWORD = 65;
        private const int ADDSIGNEDDOUBLEWORD = 66;
        private const int SUBSIGNEDWORD = 67;
        private const int SUBCARRYSIGNEDWORD = 68;
        private const int SUBSIGNEDDOUBLEWORD = 69;
        private const int MULSIGNEDWORD = 70;
        private const int MULUNSIGNEDWORD = 71;
        private const int DIVSIGNEDWORD = 72;
        private const int DIVUNSIGNEDWORD = 73;
        private const int DIVUNSIGNEDDOUBLEWORD = 74;
        private const int INCREMENT = 75;
        private const int DECREMENT = 76;

        private const int HEX_ASCII = 77;
        private const int ASCII_HEX = 78;
        private const int ABSOLUTEVALUE = 79;
        private const int TWOSCOMPLEMENT = 80;
        private const int TWOSCOMPLEMENTDWORD = 81;
        private const int SEVENSEGMENT = 82;
        private const int ASCIICONVERSION = 83;
        private const int BINARYCONVERSION = 84;
        private const int BCDCONVERSION = 85;

        private const int SETCOIL = 86;
        private const int SETREGISTER = 87;
        private const int RESETCOIL = 88;
        private const int RESETREGISTER = 89;
        private const int SETCARRY = 90;
        private const int RESETCARRY = 91;

        private const int ENCODE = 92;
        private const int DECODE = 93;
        private const int BITCOUNT = 94;

        private const int FLIPFLOP = 95;
        private const int SHIFTREGISTER = 96;
        private const int BIDIRECTIONALSHIFTREGISTER = 97;

        private const int SETCALENDER = 98;
        private const int CALENDEROPERATION = 99;

        private const int MOVINGAVG = 100;
        private const int DIGITALFILTER = 101;
        private const int PREDERIVATIVEPID = 102;
        private const int UPPERLIMIT = 103;
        private const int LOWERLIMIT = 104;
        private const int MAXVALUE = 105;
        private const int MINVALUE = 106;
        private const int AVGVALUE = 107;
        private const int FUNCGENRATOR = 108;

        /// <summary>
        /// MCS/MCR and JCS/JCR are start/end pairs on consecutive codes, 109/110 and 111/112.
        /// </summary>
        private const int MCS = 109;
        private const int MCR = 110;
        
        private const int JCS = 111;
        private const int JCR = 112;
        
        private const int DUMMYCONTACT = 113;

        private const int EI = 114;
        private const int DI = 115;
        private const int WDT = 116;
        private const int RETENTIVE_READ = 117;
        private const int RETENTIVE_WRITE = 118;

        private const int DIRECTIO = 119;
        private const int PREDERIVATIVEPID1 = 120;
        private const int PREDERIVATIVEPID2 = 121;

        private const int STIZ = 122;
        private const int STIN = 123;
        private const int STOT = 124;

        private const int DUMMY_STEPSQUENCE = 125;
        private const int UPLOADLOGGEDDATA = 126;

        /// <summary>
        /// Float comparisons 127 to 132 keep the order of the word comparisons: greater,
        /// greater-or-equal, equal, not-equal, less, less-or-equal.
        /// </summary>
        private const int GREATERTHANFLOAT = 127;
        private const int GREATERTHANOREQUALFLOAT = 128;
        private const int EQUALFLOAT = 129;
        private const int NOTEQUALFLOAT = 130;
        private const int LESSTHANFLOAT = 131;
        private const int LESSTHANOREQUALFLOAT = 132;

        private const int ADDFLOAT = 133;
        private const int SUBFLOAT = 134;
        private const int MULFLOAT = 135;
        private const int DIVFLOAT = 136;
        private const int INT_FLOAT = 137;
        private const int FLOAT_INT = 138;
 
        private const int LOG10 = 139;
        private const int LOGe = 140;
        private const int ANTILOG10 = 141;
        private const int ANTILOGe = 142;
        private const int SQUAREROOT = 143;
        private const int EXPONENTIAL = 144;
        private const int TRIGONOMETRICSIN = 145;
        private const int TRIGONOMETRICCOS = 146;
        private const int TRIGONOMETRICTAN = 147;

        private const int FGUNSIGNEWORD = 148;
        private const int FGFLOAT = 149;

        private const int PACK = 150;
        private const int UNPACK = 151;
        private const int BLOCKCOPY = 152;
        #endregion

        #region "Strings"
        /// <summary>
        /// strNoIndex is the value 4 in text form, the same number CONSTANT_INDEX holds.
        /// </summary>
        private const string strCommaIdentifier = ",", strNoIndex = "4";

        #region "Instructions"

        /// <summary>
        /// Single-character separators kept as strings: a space and an @ sign, next to the comma in
        /// strCommaIdentifier.
        /// </summary>
        private const string strSpaceIdentifier = " ", strLineIdentifier = "@" ;

		/// <summary>
		/// Every mnemonic from here to strEND ends in exactly one space except strTR, so an operand
		/// appended directly stays separated, e.g. strLD + "X0" gives "LD X0".
		/// </summary>
		private const string strLD = "LD " ;
		private const string strLDNOT = "LDNOT " ;
		private const string strAND = "AND " ;
		private const string strANDNOT = "ANDNOT " ;
		private const string strORLD = "ORLD " ;
		private const string strOUT = "OUT " ;
        /// <summary>
        /// With no trailing space, text added to strTR joins it directly: strTR + "1" gives "TR1",
        /// while strLDTR + "1" gives "LDTR 1".
        /// </summary>
        private const string strTR = "TR";
        private const string strLDTR = "LDTR ";
        private const string strOUTTR = "OUTTR ";

		private const string strRISINGEDGE = "RISINGEDGE " ;
		private const string strFALLINGEDGE = "FALLINGEDGE " ;

		private const string strFORCEDCOIL = "FORCEDCOIL " ;
		private const string strINVERTERCOIL = "INVTCOIL " ;
		private const string strINVERTER = "INVT " ;

		private const string strPOSITIVEPULSECONTACT = "POSITIVEPULSECONTACT " ;
		private const string strNEGATIVEPULSECONTACT = "NEGATIVEPULSECONTACT " ;
		private const string strPOSITIVEPULSECOIL = "POSITIVEPULSECOIL " ;
		private const string strNEGATIVEPULSECOIL = "NEGATIVEPULSECOIL " ;

		private const string strCOUNTER = "CNT " ;
		private const string strUPDNCOUNTER = "UPDNCNT " ;
		private const string strOFFTIMER = "OFFTIMER " ;
		private const string strONTIMER = "ONTIMER " ;
        private const string strSSTIMER = "SSTIMER ";

        /// <summary>
        /// Comparison mnemonics lead with the operator symbol (&gt;, &gt;=, ==, &lt;&gt;, &lt;,
        /// &lt;=) and then the operand type, so none of them starts with a letter like the other
        /// mnemonics.
        /// </summary>
        private const string strGREATERTHANSIGNEDWORD = ">SignedWord " ;
		private const string strGREATERTHANSIGNEDDOUBLEWORD = ">SignedDoubleWord " ;
		private const string strGREATERTHANUNSIGNEDWORD = ">UnSignedWord " ;
		private const string strGREATERTHANOREQUALSIGNEDWORD = ">=SignedWord " ;
		private const string strGREATERTHANOREQUALSIGNEDDOUBLEWORD = ">=SignedDoubleWord " ;
		private const string strGREATERTHANOREQUALUNSIGNEDWORD = ">=UnSignedWord " ;
		private const string strEQUALSIGNEDWORD = "==SignedWord " ;
		private const string strEQUALSIGNEDDOUBLEWORD = "==SignedDoubleWord " ;
		private const string strEQUALUNSIGNEDWORD = "==UnSignedWord " ;
		private const string strNOTEQUALSIGNEDWORD = "<>SignedWord " ;
		private const string strNOTEQUALSIGNEDDOUBLEWORD = "<>SignedDoubleWord " ;
		private const string strNOTEQUALUNSIGNEDWORD = "<>UnSignedWord " ;
		private const string strLESSTHANSIGNEDWORD = "<SignedWord " ;
		private const string strLESSTHANSIGNEDDOUBLEWORD = "<SignedDoubleWord " ;
		private const string strLESSTHANUNSIGNEDWORD = "<UnSignedWord " ;
		private const string strLESSTHANOREQUALSIGNEDWORD = "<=SignedWord " ;
		private const string strLESSTHANOREQUALSIGNEDDOUBLEWORD = "<=SignedDoubleWord " ;
		private const string strLESSTHANOREQUALUNSIGNEDWORD = "<=UnSignedWord " ;

		private const string strSUBROUTINECALL = "CALL " ;
		private const string strSUBROUTINERET = "RET " ;
		private const string strFOR = "FOR " ;
		private const string strNEXT = "NEXT ";

		private const string strMOVEWORD = "MOV-W " ;
		private const string strMOVEDWORD = "MOV-DW " ;

		private const string strINVERTTRANSFER = "NOT " ;
		private const string strDATAXCHG = "XCHG " ;
		private const string strTABLEINITIALIZE = "T-INZ " ;
		private const string strTABLETRANSFER = "T-MOV ";
        private const string strBlockCopy = "T-BCOPY ";
		private const string strTABLEINVERTTRANSFER = "T-NOT " ;
		private const string strMUX = "MUX " ;
		private const string strDMUX = "DMUX " ;

		
		private const string strLOGICAND = "LOGICAND " ;
		private const string strOR = "OR ";
		private const string strEXOR = "EX-OR ";
		private const string strSHIFTBITLEFT = "SHR-1 " ;
		private const string strSHIFTNBITLEFT = "SHR-n " ;
		private const string strSHIFTBITRIGHT = "SHL-1 " ;
		private const string strSHIFTNBITRIGHT = "SHL-n " ;
		private const string strROTATEBITLEFT = "RTL-1 " ;
		private const string strROTATENBITLEFT = "RTL-n " ;
		private const string strROTATEBITRIGHT = "RTR-1 " ;
		private const string strROTATENBITRIGHT = "RTR-n " ;
		
		private const string strADDSIGNEDWORD = "AddSignedWord " ;
		private const string strADDCARRYSIGNEDWORD = "AddCsignedWord " ;
		private const string strADDSIGNEDDOUBLEWORD = "AddSignedDoubleWord " ;
		private const string strSUBSIGNEDWORD = "SubSignedWord " ;
		private const string strSUBCARRYSIGNEDWORD = "SubCsignedWord " ;
		private const string strSUBSIGNEDDOUBLEWORD = "SubSignedDoubleWord " ;
		private const string strMULSIGNEDWORD = "MulSignedWord " ;
		private const string strMULUNSIGNEDWORD = "MulUnignedWord " ;
		private const string strDIVSIGNEDWORD = "DivSignedWord " ;
		private const string strDIVUNSIGNEDWORD = "DivUnsignedWord " ;
		private const string strDIVUNSIGNEDDOUBLEWORD = "DivUnsignedDoubleWord " ;
		private const string strINCREMENT = "INR " ;
		private const string strDECREMENT = "DCR " ;

		private const string strHEX_ASCII = "HEXTOASCII " ;
		private const string strASCII_HEX = "ASCIITOHEX " ;
		private const string strABSOLUTEVALUE = "ABSOLUTEVALUE " ;
		private const string strTWOSCOMPLEMENT = "TWOSCOMPLEMENT " ;
		private const string strTWOSCOMPLEMENTDWORD = "TWOSCOMPLEMENTDWORD " ;
		private const string strSEVENSEGMENT = "SEVENSEGEMT " ;
		private const string strASCIICONVERSION = "ASCIICONV " ;
		private const string strBINARYCONVERSION = "BINARYCONV " ;
		private const string strBCDCONVERSION = "BCDCONV " ;

		private const string strSETCARRY = "SETCARRY " ;
		private const string strRESETCARRY = "RESETCARRY " ;
		private const string strSETCOIL = "SETCOIL " ;
		private const string strSETREGISTER = "SETREGISTER " ;
		private const string strRESETCOIL = "RESETCOIL " ;
		private const string strRESETREGISTER = "RESETREGISTER " ;

		private const string strENCODE = "ENCODE " ;
		private const string strDECODE = "DECODE " ;
		private const string strBITCOUNT = "BITCOUNT " ;

		private const string strFLIPFLOP = "FLIPFLOP " ;
		private const string strSHIFTREGISTER = "SHIFTREGISTER " ;
		private const string strBIDIRECTIONALSHIFTREGISTER = "BIDIRECTIONALSHIFTREGISTER " ;
		private const string strSETCALENDER = "SETCALD " ;
		private const string strCALENDEROPERATION = "CALDOPR " ;

		private const string strMOVINGAVG = "MOVINGAVG " ;
		private const string strDIGITALFILTER = "DIGITALFILTER " ;
		private const string strPREDERIVATIVEPID = "PREDERIVATIVEPID " ;
		private const string strUPPERLIMIT = "UPPERLIMIT " ;
		private const string strLOWERLIMIT = "LOWERLIMIT " ;
		private const string strMAXVALUE = "MAXVAL " ;
		private const string strMINVALUE = "MINVAL " ;
		private const string strAVGVALUE = "AVGVAL " ;
		private const string strFUNCGENRATOR = "FUNX " ;

		private const string strMCS = "MCS " ;
		private const string strMCR = "MCR " ;

		private const string strJCS = "JCS " ;
		private const string strJCR = "JCR " ;

        private const string strEI = "EI " ;
		private const string strDI = "DI " ;
		private const string strWDT = "WDT " ;
		private const string strRETENTIVE_READ = "RETENTIVEREAD " ;
		private const string strRETENTIVE_WRITE = "RETENTIVEWRITE " ;

		private const string strDIRECTIO = "DIRECT-IO " ;

		private const string strPREDERIVATIVEPID1 = "PREDERIVATIVEPID1 " ;
		private const string strPREDERIVATIVEPID2 = "PREDERIVATIVEPID2 " ;

		private const string strSTIZ = "STIZ " ;
		private const string strSTIN = "STIN " ;
		private const string strSTOT = "STOT " ;

		private const string strDUMMY_STEPSQUENCE = "INIT_STEP " ;
		private const string strUPLOADLOGGEDDATA = "UPLDLOGGEDDATA " ;

		private const string strGREATERTHANFLOAT = "GREATERTHANFLOAT " ;
		private const string strGREATERTHANOREQUALFLOAT = "GREATERTHANOREQUALFLOAT " ;
		private const string strEQUALFLOAT = "EQUALFLOAT " ;
		private const string strNOTEQUALFLOAT = "NOTEQUALFLOAT " ;
		private const string strLESSTHANFLOAT = "LESSTHANFLOAT " ;
		private const string strLESSTHANOREQUALFLOAT = "LESSTHANOREQUALFLOAT " ;

		private const string strADDFLOAT = "ADDFLOAT " ;
		private const string strSUBFLOAT = "SUBFLOAT " ;
		private const string strMULFLOAT = "MULFLOAT " ;
		private const string strDIVFLOAT = "DIVFLOAT " ;
		private const string strINT_FLOAT = "INT-FLOAT " ;
		private const string strFLOAT_INT = "FLOAT " ;

		private const string strLOG10 = "LOG10 " ;
		private const string strLOGe = "LOGe " ;
		private const string strANTILOG10 = "ANTILOG10 " ;
		private const string strANTILOGe = "ANTILOGe " ;
		private const string strSQUAREROOT = "SQUAREROOT " ;
		private const string strEXPONENTIAL = "EXPONENTIAL " ;
		private const string strTRIGONOMETRICSIN = "TRIGSIN " ;
		private const string strTRIGONOMETRICCOS = "TRIGCOS " ;
		private const string strTRIGONOMETRICTAN = "TRIGTAN " ;

		private const string strFGUNSIGNEDWORD = "FGUnignedWord " ;
		private const string strFGFLOAT = "FGFLOAT " ;

        private const string strPACK = "PACK ";
        private const string strUNPACK = "UNPACK ";

        private const string strEND = "END ";
        
		
		
		#endregion
        #endregion

        /// <summary>
        /// Program types of a block as BlockType holds them: 1 main, 2 subroutine, 3 timer
        /// (fixed scan) interrupt, 4 fast logic (IO) interrupt (ScreenManager.LadderUpload.cs/.20.cs; 0 is
        /// power-up, 5 the second IO interrupt, 7 the hardware interrupt). HSTimer takes 6, the
        /// number those leave free (a guess).
        /// </summary>
        public enum enumProgramType
        {
            MainProgram = 1,
            Subroutine = 2,
            InterruptProgram = 3,
            FastLogicInterrupt = 4,
            HSTimer = 6
        }

        #endregion
        #region "Global Variables"
        #region "Constants"
        /// <summary>
        /// Same value as m_i_ConstantTagIndex, kept as a separate constant.
        /// </summary>
        private const int CONSTANT_INDEX = 4;
        #endregion

        /// <summary>
        /// Built by each constructor and exposed through objRungManager; DrawShapes draws nothing
        /// while it is null.
        /// </summary>
        private RungManager m_Obj_RungManager;
        private Point m_pt_RightClick = new Point();
        /// <summary>
        /// Static, so one array is shared by every LadderScreen instance; it is null until some
        /// code assigns it.
        /// </summary>
        private static int[] m_i_Instructions_Rung;
        private int m_i_BlockNumber;
		/// <summary>
		/// Null until assigned, like the step-input arrays below.
		/// </summary>
		private int [] Arr_FOR_TotalInstruction;
		private int [] Arr_FOR_TotalInstructionAll;
		private string [,] STEPINPUT_OPRAND;
		private int [] STEPINPUT_CNT;
        private CommonConstants.PlcModuleHeaderInfo _ObjModuleHeaderInfo;
        private ArrayList m_ListStepInfo = new ArrayList();
        /// <summary>
        /// Static and public, so every instance and any outside code read and write the same table;
        /// values left by work on one block are still present when another block's work starts.
        /// </summary>
        public static int [,] TotalInstruction;
        public static int m_i_leading_trailing_Count;
        /// <summary>
        /// Static writer and stream shared by all instances. Static fields are never part of an
        /// object's serialized state, so these do not travel with a serialized screen.
        /// </summary>
        public static StreamWriter file_obj;
        public static FileStream m_file_ladderdownload;
        #region "Variables used in compilation of ladder logic"
        /// <summary>
        /// Null until assigned; code that reads them must assign a list first or check for null.
        /// </summary>
        private ArrayList m_listCompilationRungInfo = null;
        private ArrayList m_listOfShapesBeforeSort = null;

        // Compilation info
        #region "Addresses of devices"
        private int T_Temporary_Start_Addr = 0;
        /// <summary>
        /// Start addresses of device areas, rising in the order declared from 0 for temporary data
        /// to 20000 for retentive data; I, J and K sit two apart at 15122, 15124 and 15126. They
        /// are instance fields rather than constants, so each screen holds its own copy.
        /// </summary>
        private int X_PhysicalInput_Start_Addr = 2;
        private int Y_PhysicalOutput_Start_Addr = 802;
        private int B_InternalCoil_Start_Addr = 1602;
        private int M_ConfigRegister_Start_Addr = 2114;
        private int T_TimerRegister_Start_Addr = 5314;
        private int C_CounterRegister_Start_Addr = 5826;
        private int D_DataRegister_Start_Addr = 6338;
        private int S_SystemRegister_Start_Addr = 14530;
        private int S_SystemDevice_Start_Addr = 15042;
        private int T_TimerDevice_Start_Addr = 15056;
        private int C_CounterDevice_Start_Addr = 15088;
        private int I_Index_Start_Addr = 15122;
        private int J_Index_Start_Addr = 15124;
        private int K_Index_Start_Addr = 15126;
        private int R_Retentive_Start_Addr = 20000;
        #endregion
        private int m_Starting_Addr = 0;
        private int m_i_ProgramSize = 0;
        private int m_i_TotalInstruction = 0;
        /// <summary>
        /// Starts true, unlike the other compile flags here.
        /// </summary>
        private bool m_b_parallelop = true;
        private int ForwardLinkCount = 0;
        private int m_ROW = 0;
        private int m_COL = 0;
        private int END_OF_RUNG = 0;
        private bool b_recursionflag = true;   // true means not stack is being poped

        /// <summary>
        /// Indexes into CFRF_Stack below.
        /// </summary>
        private int TopofStack_CFRF = 0; // This is an index variable
        /// <summary>
        /// Indexes into CBRB_Stack below.
        /// </summary>
        private int TopofStack_CBRB = 0; // This is an index variable

        /// <summary>
        /// Fixed 200-slot stacks allocated per instance; valid slots are 0 to 199, and indexing
        /// slot 200 throws IndexOutOfRangeException.
        /// </summary>
        private int[] CFRF_Stack = new int[200];
        private int[] CBRB_Stack = new int[200];

        // Contains the element that is pushed onto the stack
        private int Pop_FW_Row = 0;
        private int Pop_FW_Col = 0;
        private int Pop_BL_Row = 0;
        private int Pop_BL_Col = 0;
        private int rc = 0;
        private int cc = 0;
        
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool b_compilation_flag = false;
        /// <summary>
        /// Scratch state for the instruction being compiled: opcode text, tag indexes for up to
        /// three operands, four operand strings and three constants. As instance fields they keep
        /// the last instruction's values until overwritten.
        /// </summary>
        private string m_str_opcode = string.Empty;
        private int m_i_SourceTagIndex = 0;
        private int m_i_DestinationTagIndex = 0;
        private int m_i_ThirdOprandTagIndex = 0;
        private string strOperand1 = string.Empty;
        private string strOperand2 = string.Empty;
        private string strOperand3 = string.Empty;
        private string strOperand4 = string.Empty;
        private string m_i_ConstantString = string.Empty;
        private int m_i_ConstantA = 0;
        private int m_i_ConstantB = 0;
        private int m_i_ConstantC = 0;
        private int m_i_AddressTypeRegA = 0;
        private int m_i_TableSize = 0;
        private int m_i_ByteOrderValue = 0;
        private int m_i_DataTypeCompare = 0;
        //same as above, different data type
        private int m_i_ByteFormatCompare = 0;
        private int m_i_SubroutineNumber = 0;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool b_i_MCSMCR = false;
        private int temp_jcs_rung_num = 0;

        #region FORNEXT TESTING
        /// <summary>
        /// Byte and rung skip counts kept per instance, all starting at 0.
        /// </summary>
        private int JCS_SkipBytes = 0;
        private int JCR_SkipBytes = 0;
        //JCS added to skip rungs such that REMS can be accomodated
        private int JCS_SkipRung = 0;
        private int JCR_SkipRung = 0;
        private int FOR_SkipBytes = 0;
        private int FOR_SkipRung = 0;
        private int NEXT_SkipBytes = 0;
        private int NEXT_SkipRung = 0;
        /// <summary>
        /// Two parallel 100-slot arrays; indexes 0 to 99 are valid.
        /// </summary>
        private int[] Arr_NEXTINFO_SkipBytes = new int[100];
        private int[] Arr_NEXTINFO_SkipRung = new int[100];
        private int NEXT_CNT = 0;
        /// <summary>
        /// Two parallel 500-slot arrays; indexes 0 to 499 are valid.
        /// </summary>
        private int[] Arr_JCSINFO_SkipBytes = new int[500];
        private int[] Arr_JCSINFO_SkipRung = new int[500];
        private int JCS_CNT = 0;
        private int m_i_For_ProgramSize = 0;
        private int m_i_For_TotalInstruction = 0;
        private int m_i_For_TotalInstructionAll = 0;
        private int FOR_CNT = 0;
        #endregion

        private int m_NumberofIOAllocation = 0;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private ArrayList _listOfSlotsIoAllocation = null;
        private int STIN_INSTR_CNT = 0;

        /// <summary>
        /// 100-slot stack with its own top index and pop fields beside it, laid out like the CFRF
        /// and CBRB stacks above.
        /// </summary>
        private int[] m_StackCoordinate = new int[100];
        private int TopofStack_Cordinate = 0;
        private int Pop_X_Row = 0;
        private int Pop_Y_Col = 0;
        private int Sp_Row = 0;
        private int m_i_TotalInstrCnt = 0;
        #endregion
        #endregion

		#region "PROPERTIES"
		/// <summary>
		/// Public fields rather than properties, so callers change them directly with no checks.
		/// </summary>
		public int m_GrpNumber = 0 ;
		public int m_Block_ExecuatableCode_Bytes = 0;
		public ArrayList m_ListChannelInfo = new ArrayList();
        /// <summary>
        /// Empty by default; the copy constructor carries it over from the source screen.
        /// </summary>
        public string m_strPassword = "";
        /// <summary>
        /// Plain pass-through; setting null makes DrawShapes skip all drawing.
        /// </summary>
        public RungManager objRungManager
        {
            get { return m_Obj_RungManager; }
            set { m_Obj_RungManager = value; }
        }

        public string BlockName
        {
            get { return m_str_BlockName; }
            set { m_str_BlockName = value; }
        }

        public int BlockCommentTextColor
        {
            get { return m_i_Commenttextcolor; }
            set { m_i_Commenttextcolor = value; }
        }

        public Font BlockCommentFont
        {
            get { return m_fnt_CommentFont; }
            set { m_fnt_CommentFont = value; }
        }

        /// <summary>
        /// No check on the value; enumProgramType names 1 to 4 and 6.
        /// </summary>
        public int BlockType
        {
            get { return m_i_BlockType; }
            set { m_i_BlockType = value; }
        }
		public int IECBlockType
		{
			get { return m_i_IECBlockType; }
			set { m_i_IECBlockType = value; }
		}
        /// <summary>
        /// Plain pass-through over a flag that starts false.
        /// </summary>
        public bool bEndAdded
        {
            get{ return m_bEndAdded;}
            set{ m_bEndAdded = value;}
        }

        public bool bCompileLadder
        {
            get { return m_bCompileLadder; }
            set { m_bCompileLadder = value; }
        }
		#endregion

        /// <summary>
        /// Builds the RungManager over _screenShapes as it stands after the base constructor has
        /// run, then fills the rung list through InitRungInfoList; the manager must exist before
        /// that call.
        /// </summary>
        public LadderScreen(Screen.Prizm3ScreenHeader pScreenHeader, Shape.EV3Shape pScreenObject, int BlockType, int iIECBlockType, string strBlockName)
            : base(pScreenHeader, pScreenObject)
        {
            m_i_BlockType = BlockType;
            m_i_IECBlockType = iIECBlockType;
            m_str_BlockName = strBlockName;
            m_Obj_RungManager = new RungManager(_screenShapes);
            m_Obj_RungManager.InitRungInfoList();
            m_bCompileLadder = true;
        }

        /// <summary>
        /// Takes type, IEC type, name and password from objLadderScreen. _screenShapes is replaced
        /// with objListOfShape before the RungManager is built, so the new manager is made from the
        /// source's manager but bound to the given list. Comment colours and font come from the
        /// field initializers, not from the source.
        /// </summary>
        public LadderScreen(Screen.Prizm3ScreenHeader pScreenHeader, Shape.EV3Shape pScreenObject, LadderScreen objLadderScreen, ArrayList objListOfShape)
            : base(pScreenHeader, pScreenObject)
        {
            m_i_BlockType = objLadderScreen.BlockType;
            m_i_IECBlockType = objLadderScreen.m_i_IECBlockType;
            m_str_BlockName = objLadderScreen.BlockName;
            _screenShapes = objListOfShape;
            m_Obj_RungManager = new RungManager(objLadderScreen.objRungManager, _screenShapes);
            m_bCompileLadder = true;

            m_strPassword = objLadderScreen.m_strPassword;
        }

        /// <summary>
        /// TotalRungs is assigned before InitRungInfoList, so that call already sees intRungs;
        /// IECBlockType stays 0.
        /// </summary>
        public LadderScreen(Screen.Prizm3ScreenHeader pScreenHeader, Shape.EV3Shape pScreenObject, int BlockType, string strBlockName, int intRungs)
            : base(pScreenHeader, pScreenObject)
        {
            m_i_BlockType = BlockType;
            m_str_BlockName = strBlockName;
            m_Obj_RungManager = new RungManager(_screenShapes);
            m_Obj_RungManager.TotalRungs = intRungs;
            m_Obj_RungManager.InitRungInfoList();
            m_bCompileLadder = true;
        }
        /// <summary>
        /// Uses the base class's parameterless constructor. The rung list is set to a new empty
        /// ArrayList instead of being filled by InitRungInfoList, and bCompileLadder stays false.
        /// </summary>
        public LadderScreen()
        {
            m_i_BlockType = 0;
            m_i_IECBlockType = 0;
            m_str_BlockName = "";
            m_Obj_RungManager = new RungManager(_screenShapes);
            m_Obj_RungManager.ListRungInfo = new ArrayList();
        }

        /// <summary>
        /// Returns without drawing anything, base shapes included, when objRungManager is null.
        /// Otherwise it first stores this screen's rung manager and ladder bounding rectangle in
        /// the static CommonConstants fields, so code run during drawing finds this screen's
        /// values. It then draws the ladder information and draws the base shapes last, so they
        /// paint over it.
        /// </summary>
        public override void DrawShapes(Graphics pG, Form pFormObject, bool pblDrawTracker)
        {
            int i = 0;

            if (objRungManager != null)
            {
                CommonConstants.objRungManager = objRungManager;
                CommonConstants.LadderAreaRect = objRungManager.LadderBoundingRect;
                DrawLadderInfo(pG);
                //Draw shapes here.
                base.DrawShapes(pG, pFormObject, pblDrawTracker);
            }
        }

        /// <summary>
        /// Takes each shape in list order and tests only its top-left corner with
        /// IsPtInCommentArea. At the first hit it calls ShiftObjects with that shape's top and the
        /// height of the comment rectangle returned through the ref argument, then returns, so at
        /// most one shift happens per call; with no hit nothing changes. Example: a shape at (40,
        /// 120) inside a comment area 30 pixels high gives ShiftObjects(120, 30).
        /// </summary>
        public void CheckForObjectsInCommentArea()
        {
            Point objPoint = new Point();
            int iRowNumber = 0;
            string strIOName = "";
            int iCommentHeight = 0;
            Rectangle rectangle = new Rectangle();
            // iCount is read once before the loop; the method returns right after ShiftObjects, so
            // no list element is read after that call.
            for (int i = 0, iCount = _screenShapes.Count; i < iCount; i++)
            {
                int left = ((Shape)_screenShapes[i]).Rectangle().Left;
                int top = ((Shape)_screenShapes[i]).Rectangle().Top;
                int right = ((Shape)_screenShapes[i]).Rectangle().Right;
                int bottom = ((Shape)_screenShapes[i]).Rectangle().Bottom;

                objPoint.X = left;
                objPoint.Y = top;
                // The ref arguments are reused across iterations; only the values from the call
                // that returns true are used.
                if (IsPtInCommentArea(objPoint, ref iRowNumber, ref rectangle, ref strIOName))
                {
                    iCommentHeight = rectangle.Bottom - top;
                    ShiftObjects(top, rectangle.Height);
                    return;
                }
            }
        }
    }
}
