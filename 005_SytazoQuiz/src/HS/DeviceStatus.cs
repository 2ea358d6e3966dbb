/*
 * Device status that the native HX_GetDeviceStatus call fills in: a whitelist flag and an
 * attendance state.
 */
using System.Runtime.InteropServices;

namespace Sytazo.Quiz.HS
{
    [StructLayout(LayoutKind.Sequential)]
    public class DeviceStatus
    {
        public bool WhitelistStatus { get; set; }

        public int AttStatus { get; set; }
    }
}
