/*
 * Uses the third dash-separated part of a file name as a tag. For example, a-b-c-d gives c.
 */
using System;
using System.Linq;

namespace Talrarel.KorDss.ZenteNo.ExoBinaryLog.Services
{
    class FileNameFolderTagExtractor
    {
        public string Extract(string fileName)
        {
            var tag = GetTag(fileName);

            // A lone underscore, or fewer than three parts, yields an empty string.
            return (tag.Equals("_")) ? String.Empty : tag;
        }

        private string GetTag(string fileName)
        {
            var splitFileName = fileName.Split('-');

           if(splitFileName.Count() < 3)
            return String.Empty;
                
           return splitFileName[2];
        }
    }
}
