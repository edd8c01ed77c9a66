/*
 * Defines seven distinct power-of-two values, 1 through 64, that can be combined as bit flags.
 */
namespace Charon
{
    internal enum ActivatorDesigner
    {
        activeVariable = 1,
        nextPath = 2,
        lastNode = 4,
        activeTimer = 8,
        generatorInitialized = 16,
        lastVariable = 32,
        currentSession = 64
    }
}
