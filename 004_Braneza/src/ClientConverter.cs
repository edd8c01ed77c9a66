using System.Runtime.CompilerServices;

namespace Braneza
{
    internal sealed class ClientConverter
    {
        /// <summary>
        /// Shared completion handler slot; it is null until assigned.
        /// </summary>
        internal static System.ComponentModel.RunWorkerCompletedEventHandlerCE activeVariable;
    }
}
