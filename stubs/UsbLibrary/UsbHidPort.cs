// Stand-in for the UsbLibrary HID port, which no registry serves. It has only the members that
// AnemometerApp's Form1 uses. The device is the text file named by ANEMOMETER_DEVICE (see
// SpecifiedDevice.cs): it is plugged in while that file exists and its id line names VendorId
// and ProductId. In place of the system's device notices, the port looks once a second, on the
// thread of the window given to RegisterHandle.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
        public readonly byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class UsbHidPort : Component
    {
        private Timer watcher;
        private IntPtr handle;

        public UsbHidPort()
        {
        }

        public UsbHidPort(IContainer container)
        {
            container.Add(this);
        }

        public int VendorId { get; set; }
        public int ProductId { get; set; }

        /// <summary>The device with VendorId and ProductId; null while it is not plugged in.</summary>
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event EventHandler OnDeviceArrived;
        public event EventHandler OnDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;
        public event EventHandler OnDataSend;

        /// <summary>
        /// Raises the arrival events when the device has come since the last check, and the
        /// removal events when it has gone; nothing when nothing changed.
        /// </summary>
        public void CheckDevicePresent()
        {
            string path = Environment.GetEnvironmentVariable("ANEMOMETER_DEVICE");
            bool present = !string.IsNullOrEmpty(path) && File.Exists(path)
                && SpecifiedDevice.HasId(path, VendorId, ProductId);
            if (present && SpecifiedDevice == null)
            {
                SpecifiedDevice = new SpecifiedDevice(this, path);
                Raise(OnDeviceArrived);
                Raise(OnSpecifiedDeviceArrived);
            }
            else if (!present && SpecifiedDevice != null)
            {
                SpecifiedDevice = null;
                Raise(OnDeviceRemoved);
                Raise(OnSpecifiedDeviceRemoved);
            }
        }

        /// <summary>Starts looking for the device once a second on this window's thread.</summary>
        public void RegisterHandle(IntPtr Handle)
        {
            handle = Handle;
            if (watcher != null)
                return;
            watcher = new Timer();
            watcher.Interval = 1000;
            watcher.Tick += delegate
            {
                // The window is gone: nobody is listening any more.
                if (Control.FromHandle(handle) == null)
                    watcher.Stop();
                else
                    CheckDevicePresent();
            };
            watcher.Start();
        }

        /// <summary>The system's device notices are replaced by the watcher; nothing to do.</summary>
        public void ParseMessages(ref Message m)
        {
        }

        internal void DataSent()
        {
            Raise(OnDataSend);
        }

        internal void DataReceived(byte[] report)
        {
            DataRecievedEventHandler handler = OnDataRecieved;
            if (handler != null)
                handler(this, new DataRecievedEventArgs(report));
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
