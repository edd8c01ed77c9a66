using System;

namespace Braneza.Zenrilin.External_Interfaces
{
    /// <summary>
    /// Thrown by a restore (USB.JoinDockingPane) when the backup comes from a newer database
    /// version than the one installed; it is caught there and shown as a warning.
    /// </summary>
    public class DowngradingNotSupporting : Exception
    {
    }
}
