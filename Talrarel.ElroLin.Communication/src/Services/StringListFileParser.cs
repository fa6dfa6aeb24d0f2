/*
 * Reads a whole stream as text and returns its non-empty lines, split on CR LF, as a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class StringListFileParser : IStreamParser<IEnumerable<string>>
    {
        public IEnumerable<string> Parse(Stream stream)
        {
            var fileString = GetFileString(stream);
            return SplitLines(fileString).ToList();
        }
        private string GetFileString(Stream stream)
        {
            string res;
            // Decodes as UTF-16 little-endian unless a byte order mark says otherwise; disposing
            // the reader also closes the caller's stream.
            using (var sr = new StreamReader(stream, System.Text.Encoding.Unicode))
            {
                res = sr.ReadToEnd();
                sr.Close();
            }
            return res;
        }

        private IEnumerable<string> SplitLines(string fileStr)
        {
            var separators = new[] { "\r\n" };
            // Only the CR LF pair separates lines; a lone LF or CR stays inside the line text.
            var fileStrList = fileStr.Split(separators, StringSplitOptions.None).ToList();

            //  Some files have extra carriage returns (e.g. at the end), so empty lines are removed.
            fileStrList.RemoveAll(p => (p == string.Empty));
            return fileStrList;
        }
    }
}
