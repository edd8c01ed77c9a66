/*
 * Declares a callback delegate that takes one byte array and returns nothing.
 */
namespace Braneza
{
	internal delegate void ServerInvoker(byte[] msg);
}
