/*
 * Defines eight distinct power-of-two values, 1 through 128, that can be combined as bit flags;
 * the set has one more member than ActivatorDesigner.
 */
namespace Charon
{
    internal enum RegistryLayout
    {
        activeVariable = 1,
        nextPath = 2,
        lastNode = 4,
        activeTimer = 8,
        generatorInitialized = 16,
        lastVariable = 32,
        currentSession = 64,
        currentName = 128
    }
}
