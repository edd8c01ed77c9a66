/*
 * Declares a callback delegate that takes one RemoteManagementMessage Message and returns nothing.
 */
using RemoteManagementMessage;

namespace Braneza
{
	internal delegate void MemoryScope(Message message);
}
