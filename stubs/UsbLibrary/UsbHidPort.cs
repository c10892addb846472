// Stands in for UsbLibrary's UsbHidPort (the USB HID port component on MainForm): it finds the
// stand-in gloss meter (GlossMeter.cs) named by GLOSSMETER_DEVICE, hands it the frames sent and
// raises OnDataRecieved with its answer from another thread, as a real HID read does.
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class UsbHidPort : Component
    {
        private Task m_tReader = Task.FromResult(0);   // answers go out one after another

        public int ProductId { get; set; }
        public int VendorId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDataSend;
        public event DataRecievedEventHandler OnDataRecieved;
        // the stand-in meter is never unplugged
        public event EventHandler OnSpecifiedDeviceRemoved { add { } remove { } }
        public event EventHandler OnDeviceRemoved { add { } remove { } }

        public UsbHidPort(IContainer container)
        {
            container.Add(this);
        }

        #region Device
        public void CheckDevicePresent()
        {
            string sFile = Environment.GetEnvironmentVariable("GLOSSMETER_DEVICE");
            if (VendorId != 0x2047 || ProductId != 0x0301 || !File.Exists(sFile)) return;
            SpecifiedDevice = new SpecifiedDevice(this, new GlossMeter(sFile));
            OnDeviceArrived?.Invoke(this, EventArgs.Empty);
            OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
        }

        internal void Send(byte[] cReport)
        {
            OnDataSend?.Invoke(this, EventArgs.Empty);
            if (cReport != null)
                m_tReader = m_tReader.ContinueWith(t => OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(cReport)));
        }
        #endregion

        #region Window messages (no device notifications to watch here)
        public void RegisterHandle(IntPtr hWnd)
        {
        }

        public void UnregisterHandle()
        {
        }

        public void ParseMessages(ref Message m)
        {
        }
        #endregion
    }

    public class SpecifiedDevice
    {
        private UsbHidPort m_tPort;
        public GlossMeter m_tMeter;

        public SpecifiedDevice(UsbHidPort tPort, GlossMeter tMeter)
        {
            m_tPort = tPort;
            m_tMeter = tMeter;
        }

        public void SendData(byte[] data, int length)
        {
            m_tPort.Send(m_tMeter.Answer(data, length));
        }
    }
}
