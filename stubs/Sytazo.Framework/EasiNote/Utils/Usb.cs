// Stand-in for the vendor framework's USB enumeration and hot-plug notification: the devices
// present at start are the lines of UsbDevices.txt beside the program (one device path a line,
// e.g. \\?\usb#vid_5857&pid_e010#1#{a5dcbf10-6530-11d2-901f-00c04fb951ed}); editing that file while the program runs plugs and unplugs them.
// Tests call UsbKeyer.SetPresent (present, no notification) and UsbKeyer.Plug/Unplug.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Sytazo.EasiNote.Utils
{
    /// <summary>
    /// Lists the USB devices present.
    /// </summary>
    public class WindowsAPI
    {
        /// <summary>
        /// The device paths of the USB devices present now.
        /// </summary>
        public IEnumerable<string> UsBMethod()
        {
            return UsbKeyer.PresentDevices();
        }
    }

    /// <summary>
    /// A USB device was plugged in or pulled out.
    /// </summary>
    public class UsbStateChangedEventArgs : EventArgs
    {
        private static readonly Regex VidPid = new Regex(@"VID_(?'vid'[0-9A-F]+)&PID_(?'pid'[0-9A-F]+)");

        public UsbStateChangedEventArgs(string devicePath, bool isConnect)
        {
            DevicePath = devicePath;
            IsConnect = isConnect;
        }

        public string DevicePath { get; }

        /// <summary>
        /// True when the device was plugged in, false when it was pulled out.
        /// </summary>
        public bool IsConnect { get; }

        /// <summary>
        /// Reads the product and vendor ids from the device path; false when it holds none.
        /// </summary>
        public bool TryParse(out string pid, out string vid)
        {
            var match = VidPid.Match((DevicePath ?? string.Empty).ToUpperInvariant());
            pid = match.Success ? match.Groups["pid"].Value : string.Empty;
            vid = match.Success ? match.Groups["vid"].Value : string.Empty;
            return match.Success;
        }
    }

    /// <summary>
    /// Tells of USB devices plugged in and pulled out.
    /// </summary>
    public static class UsbKeyer
    {
        private static readonly object Sync = new object();
        private static readonly string DevicesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UsbDevices.txt");
        private static List<string> _devices;
        private static FileSystemWatcher _watcher;

        public static event EventHandler<UsbStateChangedEventArgs> OnUniversalConnectStateChanged;

        /// <summary>
        /// A device is plugged in.
        /// </summary>
        public static void Plug(string devicePath)
        {
            Change(devicePath, true);
        }

        /// <summary>
        /// A device is pulled out.
        /// </summary>
        public static void Unplug(string devicePath)
        {
            Change(devicePath, false);
        }

        /// <summary>
        /// A device is there (or not) without a plug event, as one present before the program
        /// started.
        /// </summary>
        public static void SetPresent(string devicePath, bool present)
        {
            lock (Sync)
            {
                EnsureLoaded();
                _devices.Remove(devicePath);
                if (present)
                {
                    _devices.Add(devicePath);
                }
            }
        }

        internal static IList<string> PresentDevices()
        {
            lock (Sync)
            {
                EnsureLoaded();
                return _devices.ToList();
            }
        }

        private static void Change(string devicePath, bool isConnect)
        {
            lock (Sync)
            {
                EnsureLoaded();
                if (_devices.Contains(devicePath) == isConnect)
                {
                    return;
                }

                if (isConnect)
                {
                    _devices.Add(devicePath);
                }
                else
                {
                    _devices.Remove(devicePath);
                }
            }

            OnUniversalConnectStateChanged?.Invoke(null, new UsbStateChangedEventArgs(devicePath, isConnect));
        }

        private static void EnsureLoaded()
        {
            if (_devices != null)
            {
                return;
            }

            _devices = ReadFile();
            try
            {
                _watcher = new FileSystemWatcher(Path.GetDirectoryName(DevicesFile), Path.GetFileName(DevicesFile));
                _watcher.Changed += (s, e) => OnFileChanged();
                _watcher.Created += (s, e) => OnFileChanged();
                _watcher.Deleted += (s, e) => OnFileChanged();
                _watcher.EnableRaisingEvents = true;
            }
            catch (Exception)
            {
                _watcher = null;
            }
        }

        /// <summary>
        /// Plugs what the file added and unplugs what it dropped.
        /// </summary>
        private static void OnFileChanged()
        {
            var lines = ReadFile();
            List<string> present;
            lock (Sync)
            {
                present = _devices.ToList();
            }

            foreach (var device in present.Except(lines))
            {
                Unplug(device);
            }

            foreach (var device in lines.Except(present))
            {
                Plug(device);
            }
        }

        private static List<string> ReadFile()
        {
            try
            {
                return File.Exists(DevicesFile)
                    ? File.ReadAllLines(DevicesFile).Select(l => l.Trim()).Where(l => l.Length > 0).Distinct().ToList()
                    : new List<string>();
            }
            catch (IOException)
            {
                return new List<string>();
            }
        }
    }
}
