namespace QRCode
{
    /// <summary>
    /// The reagent definition that the obfuscator helper ProjectToken of Hephaestus/InvokeMode.cs
    /// makes arrays of. The type is not in the repository; nothing in this part reads its members.
    /// </summary>
    public class KnownReagent
    {
    }
}
