// Replacement of O2S PDF4NET's API over PDFsharp: not a PDF4NET type, but the font resolver that
// PDFsharp 6 needs on Linux, where it has no fonts of its own. TrueTypeFont hands it the name 004
// gives (a Windows CE font file path or a family name), and it finds a font file on this machine:
//   1. the name itself, when it is a font file that exists here;
//   2. a file of the same base name (e.g. arialuni.ttf) under /usr/share/fonts,
//      /usr/local/share/fonts or ~/.fonts;
//   3. fontconfig's best match for the base name: fc-match -f '%{file}' NAME (asking for a bold
//      weight when bold is wanted);
//   4. DejaVu Sans (Debian's fonts-dejavu-core), else any TrueType file under /usr/share/fonts.
// Only single-face .ttf files are taken: PDFsharp 6.2 reads no font collections (.ttc) through a
// resolver, nor CFF-based OpenType.
// A bold request whose file is not bold is emboldened by PDFsharp. Answers are cached.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Fonts;

namespace O2S.Components.PDF4NET.Graphics.Fonts
{
    /// <summary>
    /// Finds font files on this machine for PDFsharp (GlobalFontSettings.FontResolver).
    /// </summary>
    internal sealed class FontLocator : IFontResolver
    {
        private const string DefaultFamily = "DejaVu Sans";
        private const string DejaVuDirectory = "/usr/share/fonts/truetype/dejavu";

        private static readonly object InstallLock = new object();
        private static readonly string[] FontExtensions = { ".ttf" };

        private readonly object cacheLock = new object();
        private readonly Dictionary<string, FontResolverInfo> typefaces = new Dictionary<string, FontResolverInfo>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.Ordinal);
        private List<string> fontFiles;

        /// <summary>
        /// Sets this resolver as PDFsharp's font resolver unless the program has set one already.
        /// </summary>
        internal static void Install()
        {
            lock (InstallLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new FontLocator();
                }
            }
        }

        /// <summary>
        /// The family name that XFont gets for a TrueTypeFont name.
        /// </summary>
        internal static string FamilyKey(string fontName)
        {
            return string.IsNullOrWhiteSpace(fontName) ? DefaultFamily : fontName.Trim();
        }

        /// <summary>
        /// Finds the file for a family and style; the face name handed back is the file path.
        /// </summary>
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string key = familyName + (isBold ? "|b" : "|r") + (isItalic ? "i" : string.Empty);
            lock (cacheLock)
            {
                FontResolverInfo info;
                if (!typefaces.TryGetValue(key, out info))
                {
                    info = Locate(familyName, isBold, isItalic);
                    typefaces[key] = info;
                }
                return info;
            }
        }

        /// <summary>
        /// Reads the font file named by a face name from <see cref="ResolveTypeface"/>.
        /// </summary>
        public byte[] GetFont(string faceName)
        {
            string path = faceName;
            lock (cacheLock)
            {
                byte[] data;
                if (!files.TryGetValue(path, out data))
                {
                    data = File.ReadAllBytes(path);
                    files[path] = data;
                }
                return data;
            }
        }

        private FontResolverInfo Locate(string familyName, bool isBold, bool isItalic)
        {
            string name = (familyName ?? string.Empty).Trim();

            // 1. A font file path that exists here.
            if (IsFontFile(name) && File.Exists(name))
            {
                return Info(name, isBold, isItalic);
            }

            // The base name of a Windows path such as \Windows\arialuni.ttf, or the family name.
            string baseName = name;
            int slash = Math.Max(name.LastIndexOf('\\'), name.LastIndexOf('/'));
            if (slash >= 0)
            {
                baseName = name.Substring(slash + 1);
            }
            string query = IsFontFile(baseName) ? Path.GetFileNameWithoutExtension(baseName) : baseName;

            // 2. A file of the same name among the installed fonts.
            if (IsFontFile(baseName))
            {
                string found = FontFiles().FirstOrDefault(f => string.Equals(Path.GetFileName(f), baseName, StringComparison.OrdinalIgnoreCase));
                if (found != null)
                {
                    return Info(found, isBold, isItalic);
                }
            }

            // 3. fontconfig's best match.
            if (query.Length > 0)
            {
                string pattern = EscapeFontconfig(query) + (isBold ? ":weight=bold" : string.Empty) + (isItalic ? ":slant=italic" : string.Empty);
                string answer = Run("fc-match", "-f \"%{file}|%{weight}|%{slant}\" \"" + pattern.Replace("\"", "\\\"") + "\"");
                if (answer != null)
                {
                    string[] parts = answer.Split('|');
                    int weight;
                    int slant;
                    if (parts.Length >= 3 && IsFontFile(parts[0]) && File.Exists(parts[0]))
                    {
                        int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out weight);
                        int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out slant);
                        // fontconfig's weight 200 is bold; slant 0 is upright.
                        return Info(parts[0], isBold && weight < 200, isItalic && slant == 0);
                    }
                }
            }

            // 4. DejaVu Sans, else any installed TrueType file.
            string dejaVu = Path.Combine(DejaVuDirectory, isBold ? "DejaVuSans-Bold.ttf" : "DejaVuSans.ttf");
            if (File.Exists(dejaVu))
            {
                return Info(dejaVu, false, isItalic);
            }
            dejaVu = Path.Combine(DejaVuDirectory, "DejaVuSans.ttf");
            if (File.Exists(dejaVu))
            {
                return Info(dejaVu, isBold, isItalic);
            }
            string any = FontFiles().FirstOrDefault(f => f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase));
            if (any != null)
            {
                return Info(any, isBold, isItalic);
            }
            throw new FileNotFoundException("No TrueType font was found for '" + familyName + "'. Install fonts-dejavu-core.");
        }

        private static FontResolverInfo Info(string path, bool simulateBold, bool simulateItalic)
        {
            return new FontResolverInfo(path, simulateBold, simulateItalic);
        }

        private static bool IsFontFile(string name)
        {
            return FontExtensions.Any(e => name.EndsWith(e, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Escapes the characters that fontconfig's pattern syntax gives a meaning.
        /// </summary>
        private static string EscapeFontconfig(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name)
            {
                if (c == '\\' || c == '-' || c == ':' || c == ',')
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private List<string> FontFiles()
        {
            if (fontFiles == null)
            {
                fontFiles = new List<string>();
                string home = Environment.GetEnvironmentVariable("HOME");
                var roots = new List<string> { "/usr/share/fonts", "/usr/local/share/fonts" };
                if (!string.IsNullOrEmpty(home))
                {
                    roots.Add(Path.Combine(home, ".fonts"));
                    roots.Add(Path.Combine(home, ".local/share/fonts"));
                }
                foreach (string root in roots.Where(Directory.Exists))
                {
                    try
                    {
                        fontFiles.AddRange(Directory.GetFiles(root, "*", SearchOption.AllDirectories).Where(IsFontFile).OrderBy(f => f, StringComparer.Ordinal));
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
            return fontFiles;
        }

        /// <summary>
        /// Runs a program and returns its trimmed output, or null when it cannot run or fails.
        /// </summary>
        private static string Run(string program, string arguments)
        {
            try
            {
                var start = new ProcessStartInfo(program, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    StandardOutputEncoding = Encoding.UTF8
                };
                using (Process process = Process.Start(start))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.StandardError.ReadToEnd();
                    if (!process.WaitForExit(10000) || process.ExitCode != 0)
                    {
                        return null;
                    }
                    return output.Trim();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
