// Stand-in for the vendor framework: tells whether the program runs on interactive whiteboard
// hardware, i.e. a screen with integrated touch (false where the system can't tell).
using System;
using System.Runtime.InteropServices;

namespace Sytazo.EasiNote.Utils
{
    public static class HardwareRecognizer
    {
        private const int SmDigitizer = 94;
        private const int NidIntegratedTouch = 0x01;

        public static bool IsIwb
        {
            get
            {
                try
                {
                    return (GetSystemMetrics(SmDigitizer) & NidIntegratedTouch) != 0;
                }
                catch (DllNotFoundException)
                {
                    return false;
                }
                catch (EntryPointNotFoundException)
                {
                    return false;
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int index);
    }
}
