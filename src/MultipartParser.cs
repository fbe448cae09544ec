using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace CyroVik
{
    /// <summary>
    /// Reads the file part of a multipart/form-data body: its file name, content type and bytes.
    /// Success is false when the body holds no file part.
    /// </summary>
    public class MultipartParser
    {
        public bool Success { get; private set; }
        public string Filename { get; private set; }
        public string ContentType { get; private set; }
        public byte[] FileContents { get; private set; }

        public MultipartParser(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            byte[] body = memory.ToArray();
            string text = Encoding.UTF8.GetString(body);
            int lineEnd = text.IndexOf("\r\n", StringComparison.Ordinal);
            if (lineEnd <= 0) return;
            string boundary = text.Substring(0, lineEnd);
            Match header = Regex.Match(text, "filename=(\"(?<name>[^\"]*)\"|(?<name>[^;\r\n]*))[^\r]*\r\n(Content-Type: *(?<type>[^\r]*)\r\n)?", RegexOptions.IgnoreCase);
            if (!header.Success) return;
            Filename = header.Groups["name"].Value;
            ContentType = header.Groups["type"].Value.Trim();
            int headerEnd = text.IndexOf("\r\n\r\n", header.Index, StringComparison.Ordinal);
            if (headerEnd < 0) return;
            // text and bytes line up only up to here when the file is binary: count the bytes of the headers
            int start = Encoding.UTF8.GetByteCount(text.Substring(0, headerEnd + 4));
            int end = IndexOf(body, Encoding.UTF8.GetBytes("\r\n" + boundary), start);
            if (end < 0) return;
            FileContents = new byte[end - start];
            Array.Copy(body, start, FileContents, 0, end - start);
            Success = true;
        }

        static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
