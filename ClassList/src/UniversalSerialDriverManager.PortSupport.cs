/*
 * Answers whether a serial port has a driver configured, either by searching a per-port list for
 * the port number or by comparing driver-list counts against the port chosen. The count-based
 * check picks the IEC or the non-IEC list from a global flag and consults the per-model COM2 and
 * COM4 support checks. A property also exposes the stored serial driver setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ClassList
{
    public partial class UniversalSerialDriverManager
    {
        /// <summary>
        ///  TO Check whether for Given port handling function i.e. ASCII function are there or not
        /// </summary>
        /// <param name="pbtPort"></param>
        /// <returns></returns>
        public bool IsASCIIDriverPresentOnPort(byte pbtPort)
        {
            // Each entry is unboxed as a byte, so an entry stored as any other type throws
            // InvalidCastException.
            for (int iCount = 0; iCount < (_serialDriverMgrPortList.Count); iCount++)
            {
                if ((byte)_serialDriverMgrPortList[iCount] == pbtPort)
                {
                    return true;
                }
            }
            // Reached when the list is empty or no entry equals pbtPort.
            return false;
        }

        /// <summary>
        /// Presence here depends only on how many entries the chosen list holds, not on what they
        /// contain. For example, with the IEC flag set, one IEC entry and a product that supports
        /// COM2, COM1 returns true but COM2 returns false, because COM2 needs at least two entries.
        /// </summary>
        private bool IsASCIIDriverPresentOnPort(byte pbtPort, int pProductID)
        {
            //Universal Serial Driver and Universal Serial Driver IEC are kept separately

            if (CommonConstants.g_Support_IEC_Ladder == true)
            {
                if (_serialDriverMgrListIEC.Count != 0)
                {
                    // COM1 needs only one entry, and the non-zero check above already ensures
                    // that.
                    if (pbtPort == Convert.ToByte(CommonConstants.SerialPortNames.COM1))
                    {
                        if (_serialDriverMgrListIEC.Count >= 1)
                        {
                            return true;
                        }
                    }
                    else if ((pbtPort == Convert.ToByte(CommonConstants.SerialPortNames.COM2)) && (IsCom2Supported(pProductID) == true))
                    {
                        // COM2 and COM4 share the same threshold of two entries.
                        if (_serialDriverMgrListIEC.Count >= 2)
                        {
                            return true;
                        }
                    }
                    else if ((pbtPort == Convert.ToByte(CommonConstants.SerialPortNames.COM4)) && (IsCom4Supported(pProductID) == true))
                    {
                        if (_serialDriverMgrListIEC.Count >= 2)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // Taken for any other port, and also for COM2 or COM4 when the product
                        // lacks that port, because a failed support check makes the else-if
                        // condition false and control falls through to here.
                        return false;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Mirrors the IEC branch step for step, but counts _serialDriverMgrList instead.
                if (_serialDriverMgrList.Count != 0)
                {
                    if (pbtPort == Convert.ToByte(CommonConstants.SerialPortNames.COM1))
                    {
                        if (_serialDriverMgrList.Count >= 1)
                        {
                            return true;
                        }
                    }
                    else if ((pbtPort == Convert.ToByte(CommonConstants.SerialPortNames.COM2)) && (IsCom2Supported(pProductID) == true))
                    {
                        if (_serialDriverMgrList.Count >= 2)
                        {
                            return true;
                        }
                    }
                    else if ((pbtPort == Convert.ToByte(CommonConstants.SerialPortNames.COM4)) && (IsCom4Supported(pProductID) == true))
                    {
                        if (_serialDriverMgrList.Count >= 2)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsCom2Supported(int pProductID)
        {
            // Only these three models report no COM2. Every other ID, including one that matches
            // no model, counts as supported.
            if (pProductID == (Int32)ClassList.CommonConstants.ModelName.DEFAULT3503 ||
                pProductID == (Int32)ClassList.CommonConstants.ModelName.DEFAULT3504 ||
                pProductID == (Int32)ClassList.CommonConstants.ModelName.DEFAULT3801)
            {
                //Not support
                return false;
            }

            //Support
            return true;
        }

        public bool IsCom4Supported(int pProductID)
        {
            // Holds the same model list as IsCom2Supported, but as a separate copy, so editing one
            // leaves the other unchanged.
            if (pProductID == (Int32)ClassList.CommonConstants.ModelName.DEFAULT3503 ||
                pProductID == (Int32)ClassList.CommonConstants.ModelName.DEFAULT3504 ||
                pProductID == (Int32)ClassList.CommonConstants.ModelName.DEFAULT3801)
            {
                //Not support
                return false;
            }

            //Support
            return true;
        }

        /// <summary>
        /// Reads and writes objSerialDriver directly, with no check on the value being set.
        /// </summary>
        public CommonConstants.UniversalSerialDriver UniversalSerialDriver
        {
            get
            {
                return objSerialDriver;
            }
            set
            {
                objSerialDriver = value;
            }
        }
    }
}
