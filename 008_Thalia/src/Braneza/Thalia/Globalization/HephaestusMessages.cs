namespace Braneza.Thalia.Globalization
{
    /// <summary>
    /// Messages that take values (TranslateExtension.Fill).
    /// </summary>
    public enum HephaestusMessages
    {
        COULDNT_CONNECT_TO_LPD,
    }
}
