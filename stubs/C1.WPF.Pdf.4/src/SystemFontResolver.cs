// Part of the ComponentOne C1.WPF.Pdf stand-in: tells PDFsharp where the font files are. Windows
// fonts are used under Windows; elsewhere the TrueType files of the usual font folders are
// searched by family and style, falling back to a common sans-serif face.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace C1.WPF.Pdf.Printing
{
    /// <summary>
    /// Tries the requested family first and then each fallback name in turn. For each name it looks
    /// for a file with the right style, then a regular file, which it returns with bold and italic
    /// simulated. If neither is found, it uses the first .ttf file found. The face name it returns
    /// is a file path, and GetFont reads that file.
    /// </summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        private static readonly string[] Fallbacks = { "arial", "liberationsans", "dejavusans", "freesans" };
        private readonly Lazy<List<string>> _files = new Lazy<List<string>>(FindFiles);

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string family = Key(familyName);
            foreach (var name in new[] { family }.Concat(Fallbacks))
            {
                string file = Find(name, bold, italic);
                if (file != null)
                    return new FontResolverInfo(file);
                file = Find(name, false, false);
                if (file != null)
                    return new FontResolverInfo(file, bold, italic);
            }
            string any = _files.Value.FirstOrDefault();
            return any == null ? null : new FontResolverInfo(any, bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        private string Find(string family, bool bold, bool italic)
        {
            string[] suffixes = bold && italic ? new[] { "bolditalic", "boldoblique", "bi", "z" }
                : bold ? new[] { "bold", "bd", "b" }
                : italic ? new[] { "italic", "oblique", "i" }
                : new[] { "", "regular", "book", "roman" };
            foreach (var suffix in suffixes)
            {
                string file = _files.Value.FirstOrDefault(f => Key(Path.GetFileNameWithoutExtension(f)) == family + suffix);
                if (file != null)
                    return file;
            }
            return null;
        }

        private static string Key(string name)
        {
            return new string(name.ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());
        }

        private static List<string> FindFiles()
        {
            var folders = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts", "/System/Library/Fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts")
            };
            var files = new List<string>();
            foreach (var folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
                files.AddRange(Directory.EnumerateFiles(folder, "*.ttf", SearchOption.AllDirectories));
            return files;
        }
    }

    internal static class PaperSizes
    {
        /// <summary>Width and height of the paper in points.</summary>
        internal static System.Windows.Size Of(PaperKind kind)
        {
            switch (kind)
            {
                case PaperKind.A4: return new System.Windows.Size(595, 842);
                case PaperKind.Tabloid: return new System.Windows.Size(792, 1224);
                default: return new System.Windows.Size(612, 792);
            }
        }
    }
}
