/*
 * Stand-in for the native USB-HID driver wrapper TestVCDLL.dll (class TestVCDLL.Class1) that
 * USB2.cs uses to talk to the older panels (Screen.EventsAndTaskConversion.cs, Screen.AlarmWindowAddressTags.cs, BluetoothConfigManager.cs
 * and SqliteConvert.AnimationAndGlobalTask.cs only import the namespace). Only the members USB2 calls: OpenUSB_Dev,
 * WriteUSB_Device, ReadUSB_Device, USB_CancelPendingIO, USB_CLose and ProductName. The device it
 * finds is the panel stand-in plugged in with Panel.PlugUsb (stubs/Panel/PanelUsbDevice.cs); with
 * none plugged in, opening fails and writes and reads do nothing, as the driver does without a
 * device.
 */
using System;
using Stubs;

namespace TestVCDLL
{
    public class Class1
    {
        private PanelUsbDevice _class1Device;

        static Class1()
        {
            ReadTimeout = 10000;
        }

        /// <summary>
        /// Name of the device last opened ("" before; USB2 clears it before each open).
        /// </summary>
        public static string ProductName { get; set; }

        /// <summary>
        /// Milliseconds a read waits for a report before it throws TimeoutException, which USB2
        /// catches around every read (10 s, its TEN_SEC_DELAY for a frame reply).
        /// </summary>
        public static int ReadTimeout { get; set; }

        /// <summary>
        /// Opens the device of that interface class: true when one is plugged in.
        /// </summary>
        public bool OpenUSB_Dev(Guid pInterfaceGuid)
        {
            PanelUsbDevice lDevice = PanelUsbDevice.Plugged;
            if (lDevice == null || pInterfaceGuid != PanelUsbDevice.InterfaceGuid)
            {
                _class1Device = null;
                return false;
            }
            _class1Device = lDevice;
            ProductName = lDevice.ProductName;
            return true;
        }

        /// <summary>
        /// Sends pSize bytes as one report; false when no device is open.
        /// </summary>
        public unsafe bool WriteUSB_Device(byte* pBuffer, int pSize)
        {
            PanelUsbDevice lDevice = _class1Device;
            if (lDevice == null || !lDevice.IsPlugged || pSize <= 0)
                return false;
            byte[] lReport = new byte[pSize];
            for (int i = 0; i < pSize; i++)
                lReport[i] = pBuffer[i];
            lDevice.Receive(lReport);
            return true;
        }

        /// <summary>
        /// Waits for the next report and copies up to pSize bytes of it (the rest of a longer
        /// report is dropped, as a report read is); the count copied. 0 when no device is open or
        /// the wait is cancelled; TimeoutException when no report comes in ReadTimeout ms.
        /// </summary>
        public unsafe int ReadUSB_Device(byte* pBuffer, int pSize)
        {
            PanelUsbDevice lDevice = _class1Device;
            if (lDevice == null)
                return 0;
            byte[] lReport = lDevice.NextReport(ReadTimeout, lDevice.CancelCount);
            if (lReport == null)
                return 0;
            int lCount = Math.Min(pSize, lReport.Length);
            for (int i = 0; i < lCount; i++)
                pBuffer[i] = lReport[i];
            return lCount;
        }

        /// <summary>
        /// Ends the reads that are waiting; they return 0.
        /// </summary>
        public void USB_CancelPendingIO()
        {
            PanelUsbDevice lDevice = _class1Device;
            if (lDevice != null)
                lDevice.CancelReads();
        }

        public void USB_CLose()
        {
            USB_CancelPendingIO();
            _class1Device = null;
        }
    }
}
