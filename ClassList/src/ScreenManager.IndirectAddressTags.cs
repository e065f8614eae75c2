using System;
using System.Media;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace ClassList
{
    public partial class ScreenManager
    {
        /// <summary>
        /// Set Shape ly low limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetxyPlotShapeLowLimitIndirectAddressTagIDY(int piTagID, int piShapeID)
        {
            // Setters stop at the first non-ladder screen holding the shape. A duplicate shape ID
            // on a later screen is left untouched, and if no screen holds it nothing is written.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeLowLimitIndirectAddTagIDY(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get Shape ly high limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetxyPlotHighLimitIndirectTagAddressBytesY(int piShapeID)
        {
            // Getters return six zero bytes when no non-ladder screen holds the shape. With no
            // early exit, the bytes from the last matching screen in list order are the ones
            // returned.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        // This assignment replaces the six-byte default with whatever array the
                        // screen returns, so its length is set by the screen and not by this
                        // method.
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeHighLimitIndirectAddBytesY(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Shape ly high limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetxyPlotShapeHighLimitIndirectAddressTagIDY(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeHighLimitIndirectAddTagIDY(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }
      

        /// <summary>
        /// Get paricular Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagAddressBytesX(int piBarNo, int piShapeID)
        {
            // Six zero bytes come back if the shape is not found. If several screens match, the
            // last one in list order wins.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        // piBarNo is passed through unchanged; any range rule for it belongs to
                        // the screen.
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectAddBytesX(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get paricular Tag Array Index
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Array Index</returns>
        public byte[] GetxyPlotIndirectTagArrayIndexBytesX(int piBarNo, int piShapeID)
        {
            // This returns the array index bytes rather than the address, and it follows the same
            // last-match rule as the other getters.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectArrayIndex(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get paricular Tag Array Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Array Address</returns>
        public byte[] GetxyPlotIndirectTagArrayAddressBytesX(int piBarNo, int piShapeID)
        {
            // The same search as the other getters: zero bytes if nothing matches, otherwise the
            // last matching screen's bytes.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectArrayAddBytesX(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }


        //Start/Stop Indirect X
        /// <summary>
        /// Get paricular Start Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagStartAddressBytesX(int piBarNo, int piShapeID)
        {
            // Start address for the X axis. Zero bytes when the shape is not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectStartAddBytesX(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }
        /// <summary>
        /// Get paricular Stop Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagStopAddressBytesX(int piBarNo, int piShapeID)
        {
            // Stop address for the X axis. Zero bytes when the shape is not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectStopAddBytesX(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Shape ly IndirectAddress address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressArrayTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // Only the first non-ladder screen holding the shape gets the new tag ID.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddArrayTagIDX(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Shape ly Start Tag Address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressStartTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // The first match takes the start tag, and the method then returns at once.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddStartTagIDX(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Shape ly Stop Tag Address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressStopTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // The first match takes the stop tag, and the method then returns at once.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddStopTagIDX(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get paricular Tag Array Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Array Address</returns>
        public byte[] GetxyPlotIndirectTagArrayAddressBytesY(int piBarNo, int piShapeID)
        {
            // Y counterpart of the array address getter. The last matching screen wins, and zero
            // bytes come back when there is no match.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectArrayAddBytesY(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Shape ly IndirectAddress address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressArrayTagIDY(int piTagID, int piShapeID, int piBarNo)
        {
            // Y array tag set on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddArrayTagIDY(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Shape ly Tag address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // X tag set on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddTagIDX(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get paricular Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagAddressBytesY(int piBarNo, int piShapeID)
        {
            // Y tag address. Six zero bytes are returned if no non-ladder screen holds the shape.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectAddBytesY(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Shape ly Tag address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressTagIDY(int piTagID, int piShapeID, int piBarNo)
        {
            // Y tag set on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddTagIDY(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get the No of tags in the Shape for particular shape
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>No of Tags</returns>
        public byte GetNoOfTagsofXYPlot(int piShapeID)
        {
            // Stays 0 when the shape is on no non-ladder screen.
            byte lbyNoOfTags = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    // No containment check is made here, so each non-ladder screen is asked
                    // directly. A result of 0 is treated as "not on this screen", and the search
                    // goes on.
                    lbyNoOfTags = _scrManagerScreens[i].GetNoOfTagsofXYPlot(piShapeID);
                    // The first non-zero count found ends the search. A plot that really has no
                    // tags gives the same 0 as a shape that was never found.
                    if (lbyNoOfTags != 0)
                    {
                        break;
                    }
                }
            }
            return lbyNoOfTags;
        }
        /// <summary>
        /// Set Shape ly array index address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressArrayIndexTagIDX(int piTagID, int piShapeID, int piBarNo)
        {
            // Array index tag for X, set on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddArrayIndexTagIDX(piTagID, piShapeID, piBarNo);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get the No of New Points in the Shape for particular shape
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>No of Points</returns>
        public int GetNoOfNewPointsofXYPlot(int piShapeID)
        {
            // Stays 0 when no non-ladder screen reports points for the shape.
            int liByNoOfPoints = 0;
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {

                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {

                    // As with the tag count, 0 stands both for "not on this screen" and for a plot
                    // with no new points.
                    liByNoOfPoints = _scrManagerScreens[i].GetNoOfNewPointsofXYPlot(piShapeID);
                    // The first non-zero point count wins, and later screens are not consulted.
                    if (liByNoOfPoints != 0)
                    {
                        break;
                    }
                }
            }
            return liByNoOfPoints;
        }

        /// <summary>
        /// Get the No of RPoints in the Reference Line for particular shape
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>No of Points per Reference Line</returns>
        public byte[] GetNoOfpointinRefLine(int piShapeID)
        {
            byte lbyNoOfPoints = 0;
             // Holds one point count per reference line, indexed 0 to 2. A slot stays 0 when no
             // screen gives that line a count of 1 to 3.
             byte[] lbyArrNoOfPoints= new byte [3];

            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    // Each non-ladder screen is asked about all three reference lines, whether or
                    // not it holds the shape.
                    for (int x = 0; x < 3; x++)
                    {
                        lbyNoOfPoints = _scrManagerScreens[i].GetNoOfRpointsofRefLine(piShapeID, x);
                        if(lbyNoOfPoints > 0 && lbyNoOfPoints < 4)
                        {
                            lbyArrNoOfPoints[x]= lbyNoOfPoints;
                        }
                     }
                    // Only the count read for the last reference line (x = 2) decides whether the
                    // scan stops. A count of 15 ends the search, but it was never stored, so its
                    // slot keeps whatever an earlier screen left there.
                    if (lbyNoOfPoints == 2 || lbyNoOfPoints == 3 || lbyNoOfPoints == 15 )
                    {
                        break;
                    }
                }
            }
            return lbyArrNoOfPoints;
        }

        /// <summary>
        /// Get paricular Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagAddressBytesofRefLineX(int piBarNo, int piShapeID, int RefLinenumber)
        {
            // RefLinenumber is passed to the screen without any range check. The last matching
            // screen's bytes are returned, or zeros if none match.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectAddBytesofReflineX(piBarNo, piShapeID, RefLinenumber);
                    }
                }
            }
            return lbyteArray;
        }
        /// <summary>
        /// Set Shape ly reference line Tag address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressTagIDREFLineX(int piTagID, int piShapeID, int piBarNo, int RefLinenumber)
        {
            // Only the first matching screen's reference line gets the tag.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddTagIDRefLineX(piTagID, piShapeID, piBarNo, RefLinenumber);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Get paricular Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagAddressBytesofRefLineY(int piBarNo, int piShapeID, int RefLinenumber)
        {
            // Y reference line address. Zero bytes when the shape is not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectAddBytesofReflineY(piBarNo, piShapeID, RefLinenumber);
                    }
                }
            }
            return lbyteArray;
        }
        /// <summary>
        /// Set Shape ly Tag  address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressTagIDREFLineY(int piTagID, int piShapeID, int piBarNo, int RefLinenumber)
        {
            // Y reference line tag set on the first match only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddTagIDRefLineY(piTagID, piShapeID, piBarNo, RefLinenumber);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get paricular Tag Address
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetxyPlotIndirectTagAddressBytesofRefLineControlfeature(int piBarNo, int piShapeID, int RefLinenumber)
        {
            // Control-feature address for the reference line. It follows the same last-match,
            // zero-default rule.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetxyPlotShapeIndirectAddBytesofReflinecontrolfeature(piBarNo, piShapeID, RefLinenumber);
                    }
                }
            }
            return lbyteArray;
        }
        /// <summary>
        /// Set Shape ly Tag  address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        /// <param name="piBarNo">bar No</param>
        public void SetxyPlotShapeIndirectAddressTagIDREFLineControlfeature(int piTagID, int piShapeID, int piBarNo, int RefLinenumber)
        {
            // The control-feature tag is set on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetxyPlotShapeIndirectAddTagIDRefLinecontrolfeature(piTagID, piShapeID, piBarNo, RefLinenumber);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get Shape ly low limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetTrendLowLimitIndirectTagAddressBytes(int piShapeID)
        {
            // Trend low limit. Zero bytes when no non-ladder screen holds the shape.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetTrendShapeLowLimitIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get Shape ly high limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetTrendHighLimitIndirectTagAddressBytes(int piShapeID)
        {
            // Trend high limit. Zero bytes when no non-ladder screen holds the shape.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetTrendShapeHighLimitIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get the Shape ID List of Shape Block
        /// </summary>
        /// <returns>Shape ID List</returns>
        public System.Collections.ArrayList GetSBShapeIDList()
        {
            // The one list is handed to each screen in turn, and the screen's return value
            // replaces it, so IDs build up across screens in screen order. Ladder screens add
            // nothing.
            System.Collections.ArrayList larrShapeList = new System.Collections.ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    larrShapeList = _scrManagerScreens[i].GetSBShapeIDList(larrShapeList);
                }
            }
            // Trimming drops unused capacity once every screen has added its IDs. An empty list is
            // returned when no shape blocks exist.
            larrShapeList.TrimToSize();
            return larrShapeList;
        }

        /// <summary>
        /// Get Shape ly low limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetSBLowLimitIndirectTagAddressBytes(int piShapeID)
        {
            // Shape block low limit. Zero bytes when not found, otherwise the last match.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetSBShapeLowLimitIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get Shape ly high limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetSBHighLimitIndirectTagAddressBytes(int piShapeID)
        {
            // Shape block high limit. Zero bytes when not found, otherwise the last match.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetSBShapeHighLimitIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Shape ly low limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetSBShapeLowLimitIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // The low limit tag is written to the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetSBShapeLowLimitIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Shape ly high limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetSBShapeHighLimitIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // The high limit tag is written to the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetSBShapeHighLimitIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get the Shape ID List of Analog Shape Block
        /// </summary>
        /// <returns>Shape ID List</returns>
        public System.Collections.ArrayList GetASBShapeIDList()
        {
            // This builds up analog shape block IDs across non-ladder screens in screen order.
            System.Collections.ArrayList larrShapeList = new System.Collections.ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    larrShapeList = _scrManagerScreens[i].GetASBShapeIDList(larrShapeList);
                }
            }
            // An empty list comes back when no screen has an analog shape block.
            larrShapeList.TrimToSize();
            return larrShapeList;
        }

        /// <summary>
        /// Get Analog Shape ly low limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetASBLowLimitIndirectTagAddressBytes(int piShapeID)
        {
            // Analog block low limit. Zero bytes when not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetASBShapeLowLimitIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get Analog Shape ly high limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetASBHighLimitIndirectTagAddressBytes(int piShapeID)
        {
            // Analog block high limit. Zero bytes when not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetASBShapeHighLimitIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Analog Shape ly low limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetASBShapeLowLimitIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // Only the first matching screen is updated.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetASBShapeLowLimitIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Analog Shape ly high limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetASBShapeHighLimitIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // Only the first matching screen is updated.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetASBShapeHighLimitIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get Analog Shape ly low limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetASBLowLimitIndirectTagAddressBytesLimit(int piShapeID)
        {
            // This reads the "Limit" variant of the analog low limit address. It is a separate
            // field from the plain low limit above.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetASBShapeLowLimitIndirectAddBytesLimit(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get Analog Shape ly high limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetASBHighLimitIndirectTagAddressBytesLimit(int piShapeID)
        {
            // This reads the "Limit" variant of the analog high limit address, kept separately
            // from the plain high limit.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetASBShapeHighLimitIndirectAddBytesLimit(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Analog Shape ly low limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetASBShapeLowLimitIndirectAddressTagIDLimit(int piTagID, int piShapeID)
        {
            // This writes the "Limit" low limit tag on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetASBShapeLowLimitIndirectAddTagIDLimit(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Analog Shape ly high limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetASBShapeHighLimitIndirectAddressTagIDLimit(int piTagID, int piShapeID)
        {
            // This writes the "Limit" high limit tag on the first matching screen only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetASBShapeHighLimitIndirectAddTagIDLimit(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        //shape block new
        /// <summary>
        /// Get the Shape ID List of Shape Block
        /// </summary>
        /// <returns>Shape ID List</returns>
        public System.Collections.ArrayList GetSBShapeIDListLimit()
        {
            // This calls the same per-screen list method as GetSBShapeIDList, so both return the
            // same IDs.
            System.Collections.ArrayList larrShapeList = new System.Collections.ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    larrShapeList = _scrManagerScreens[i].GetSBShapeIDList(larrShapeList);
                }
            }
            larrShapeList.TrimToSize();
            return larrShapeList;
        }

        /// <summary>
        /// Get Shape ly low limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetSBLowLimitIndirectTagAddressBytesLimit(int piShapeID)
        {
            // This reads the "Limit" variant of the shape block low limit. Zero bytes when not
            // found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetSBShapeLowLimitIndirectAddBytesLimit(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get Shape ly high limit indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetSBHighLimitIndirectTagAddressBytesLimit(int piShapeID)
        {
            // This reads the "Limit" variant of the shape block high limit. Zero bytes when not
            // found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetSBShapeHighLimitIndirectAddBytesLimit(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Shape ly low limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetSBShapeLowLimitIndirectAddressTagIDLimit(int piTagID, int piShapeID)
        {
            // Only the first matching screen is updated.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetSBShapeLowLimitIndirectAddTagIDLimit(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Shape ly high limit indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetSBShapeHighLimitIndirectAddressTagIDLimit(int piTagID, int piShapeID)
        {
            // Only the first matching screen is updated.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetSBShapeHighLimitIndirectAddTagIDLimit(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get the Shape ID List of Alarm Window
        /// </summary>
        /// <returns>Shape ID List</returns>
        public System.Collections.ArrayList GetAlrmWndowShapeIDList()
        {
            // Alarm window IDs build up across non-ladder screens in screen order.
            System.Collections.ArrayList larrShapeList = new System.Collections.ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    larrShapeList = _scrManagerScreens[i].GetAlrmWndowShapeIDList(larrShapeList);
                }
            }
            larrShapeList.TrimToSize();
            return larrShapeList;
        }

        /// <summary>
        /// Get Alarm Window Pixel shift ly indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetAlrmWndowPixelShiftIndirectTagAddressBytes(int piShapeID)
        {
            // Pixel shift address. Zero bytes when not found, otherwise the last match.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetAlrmWndowPixelShiftIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get Alarm Window Scroll speed ly indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetAlrmWndowScrollSpeedIndirectTagAddressBytes(int piShapeID)
        {
            // Scroll speed address. Zero bytes when not found, otherwise the last match.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetAlrmWndowScrollSpeedIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Alarm Window Pixel shift ly indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetAlrmWndowPixelShiftIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // The pixel shift tag is set on the first match only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetAlrmWndowPixelShiftIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Set Alarm Window Scroll speed ly indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetAlrmWndowScrollSpeedIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // The scroll speed tag is set on the first match only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetAlrmWndowScrollSpeedIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get Alarm Window Hold time ly indirect address bytes
        /// </summary>
        /// <param name="piShapeID">Shape ID</param>
        /// <returns>Byte Array</returns>
        public byte[] GetAlrmWndowHoldTimeIndirectTagAddressBytes(int piShapeID)
        {
            // Hold time address. Zero bytes when not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetAlrmWndowHoldTimeIndirectAddBytes(piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Set Alarm Window Hold time ly indirect address
        /// </summary>
        /// <param name="piTagID">Tag ID</param>
        /// <param name="piShapeID">Shape ID</param>
        public void SetAlrmWndowHoldTimeIndirectAddressTagID(int piTagID, int piShapeID)
        {
            // The hold time tag is set on the first match only.
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        _scrManagerScreens[i].SetAlrmWndowHoldTimeIndirectAddTagID(piTagID, piShapeID);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Get paricular Tag Address 
        /// </summary>
        /// <param name="piBarNo">Bar No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetTrendIndirectTagAddressBytes(int piBarNo, int piShapeID)
        {
            // Trend address for one bar. Zero bytes when not found.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetTrendShapeIndirectAddBytes(piBarNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get paricular Tag Address 
        /// </summary>
        /// <param name="piStartEndNo">Start/End No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetTrendIndirectStartEndTagAddressBytes(int piStartEndNo, int piShapeID)
        {
            // piStartEndNo picks the start or the end entry and is passed to the screen unchecked.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                    {
                        lbyteArray = _scrManagerScreens[i].GetHisTrendStartEndIndirectAddBytes(piStartEndNo, piShapeID);
                    }
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get paricular Tag Address 
        /// </summary>
        /// <param name="piStartEndNo">Start/End No</param>
        /// <param name="piShapeID">Shape ID</param>
        ///<returns>Tag Address</returns>
        public byte[] GetTrendDirectStartEndTagAddressBytes(int piStartEndNo, int piShapeID)
        {
            // Returned as six zero bytes when no screen holds the shape.
            byte[] lbyteArray = new byte[6];
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                // Unlike its indirect counterpart, this scan has no ladder-screen check, so ladder
                // screens that report holding the shape are asked as well.
                if (_scrManagerScreens[i].IsScreenContainsShape(piShapeID))
                {
                    lbyteArray = _scrManagerScreens[i].GetHisTrendStartEndDirectAddBytes(piStartEndNo, piShapeID);
                }
            }
            return lbyteArray;
        }

        /// <summary>
        /// Get the Shape ID List of Multiple Bargraph
        /// </summary>
        /// <returns>Shape ID List</returns>
        public System.Collections.ArrayList GetMultipleBargraphShapeIDList()
        {
            // Multiple bar graph IDs build up across non-ladder screens in screen order.
            System.Collections.ArrayList larrShapeList = new System.Collections.ArrayList();
            for (int i = 0; i < _scrManagerScreens.Count; i++)
            {
                if (!CommonConstants.IsLadderScreen(_scrManagerScreens[i].ScreenNumber))
                {
                    larrShapeList = _scrManagerScreens[i].GetMultipleBargraphShapeIDList(larrShapeList);
                }
            }
            larrShapeList.TrimToSize();
            return larrShapeList;
        }

        }
}
