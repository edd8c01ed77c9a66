/*
 * Declares a callback delegate that takes one PluginSettings and returns nothing.
 */
namespace Braneza
{
	internal delegate void PathManager(PluginSettings sh);
}
