/*
 * Gates all debug text behind one static switch. WriteLine passes a message straight to
 * Debug.WriteLine. AddBuffer queues lines with a newline appended, and WriteBuffer later prints
 * them between two banner lines. Every method returns at once while disabled, so messages added
 * then are dropped rather than kept. Disabling after buffering leaves queued lines in place until
 * a later enabled WriteBuffer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Braneza.Zenrilin.User_Interface
{
    public sealed class DebugOutput
    {
        private static bool enabled = false;
        private static List<string> buffer = new List<string>();
        private static string border = string.Format("{0}*************************************** DEBUG OUTPUT ***************************************{0}", Environment.NewLine);
        public DebugOutput() { }
        public static bool IsEnabled { get { return enabled; } set { enabled = value; } }

        public static void AddBuffer(string msg)
        {
            if (!IsEnabled)
            {
                return;
            }
            else
                buffer.Add(string.Format("{0}{1}", msg, Environment.NewLine));
        }


        public static void WriteLine(string msg)
        {
            if (!IsEnabled)
                return;

            Debug.WriteLine(msg);
        }

        public static void WriteBuffer()
        {
            if (!IsEnabled)
                return;

            Debug.WriteLine(border);
            foreach (string msg in buffer)
            {
                Debug.Write(msg);
            }
            Debug.WriteLine(border);
            // Clearing after printing means each buffered message is written only once.
            buffer.Clear();
        }
    }
}
