/*
 * Keeps a single static OutcomeView reference, which holds its default value until assigned.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class ActionSet
    {
        internal static OutcomeView activeVariable;
    }
}
