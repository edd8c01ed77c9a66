/*
 * Mirrors the native gesture information layout field by field for marshaling, with ptsLocation
 * marshaled as an embedded struct, and adds a readable dump of the fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Braneza.Zenrilin
{
    public struct GESTUREINFO
    {
        public int cbSize;
        public int dwFlags;
        public int dwID;
        public IntPtr hwndTarget;
        [MarshalAs(UnmanagedType.Struct)]
        internal POINTS ptsLocation;
        public int dwInstanceID;
        public int dwSequenceID;
        public long ullArguments;
        public int cbExtraArgs;

        public override string ToString()
        {
            // The text starts with a newline, joins fields with "; " and prints ullArguments in
            // hex; cbSize and hwndTarget are left out.
            return string.Format("{0}dwFlags: {1}{2}dwID: {3}{2}ptsLocation.x: {4}{2}ptsLocation.y: {5}{2}dwInstance: {6}{2}dwSequenceID: {7}{2}ullArguments: {8}{2}cbExtraArgs: {9}", Environment.NewLine, dwFlags, "; ", dwID, ptsLocation.x, ptsLocation.y, dwInstanceID, dwSequenceID, string.Format("{0}", ullArguments.ToString("X")), cbExtraArgs);
        }
    }
}
