/*
 * Declares the delegate signature for handlers that take a sender and LogEventArgs5.
 */
namespace theFramework
{
    public delegate void LogEventHandler5(object sender, LogEventArgs5 e);
}
