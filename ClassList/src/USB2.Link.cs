using System;

namespace ClassList
{
    /// <summary>
    /// The USB transport of the frame protocol that USB2 takes from Serial: the frames go through
    /// the USB driver wrapper, and the status and progress of the shared protocol steps go to the
    /// USB events.
    /// </summary>
    public partial class USB2
    {
        /// <summary>
        /// Writes the first pCount bytes of _serialSendBuff to the USB device.
        /// </summary>
        protected override void SendBuffer(int pCount)
        {
            unsafe
            {
                fixed (byte* p_Out = _serialSendBuff)
                {
                    obj.WriteUSB_Device(p_Out, pCount);
                }
            }
        }

        /// <summary>
        /// Reads a reply from the USB device into _serialRecvBuff: one byte for pType 0, an
        /// upload frame for pType 1, pType bytes otherwise. Byte 0 becomes _serialReceivedByte;
        /// false on a timeout or an empty read.
        /// </summary>
        protected override bool ReceiveReport(int pType)
        {
            int count = pType == 0 ? 1 : (pType == 1 ? RECVFRAMESIZE : pType);
            _serialRecvBuff[0] = 0;
            _serialReceivedByte = 0;
            try
            {
                unsafe
                {
                    fixed (byte* p_In = _serialRecvBuff)
                    {
                        _serialNoOfByteRead = obj.ReadUSB_Device(p_In, count);
                    }
                }
            }
            catch (TimeoutException)
            {
                _serialRecvBuff[0] = 0;
                return false;
            }
            if (_serialNoOfByteRead > 0)
            {
                _serialReceivedByte = _serialRecvBuff[0];
                return true;
            }
            _serialRecvBuff[0] = 0;
            return false;
        }

        protected override void OnDownloadStatus(int pMessage)
        {
            if (_deviceDownloadUSBStatus != null)
                _deviceDownloadUSBStatus(pMessage);
        }

        protected override void OnDownloadPercentage(float pPercentage)
        {
            if (_deviceDownloadUSBPercentage != null)
                _deviceDownloadUSBPercentage(pPercentage);
        }
    }
}
