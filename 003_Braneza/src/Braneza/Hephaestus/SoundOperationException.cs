namespace Braneza.Hephaestus
{
    /// <summary>
    /// Is thrown when sound operation does not work.
    /// </summary>
    public class SoundOperationException : BaseException
    {
        /// <summary>
        /// The constructor takes no message. The text always comes from the localization table.
        /// </summary>
        public SoundOperationException() { }
        public override string Message
        {
            get
            {
                // The text is looked up by a fixed key each time Message is read, so it follows
                // the current language.
                return (LocalizationManager.Instance.GetString(1041));
            }
        }
    }
}
