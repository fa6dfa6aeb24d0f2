/*
 * Turns Intel HEX text into record objects, one per non-empty line, using IntelHexRecordFactory
 * for each line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrarel.ElroLin.IntelHex
{
    internal class IntelHexParser
    {
        #region Fields
        private IntelHexRecordFactory _recordFactory = new IntelHexRecordFactory(); 
        #endregion Fields

        #region Methods
        internal List<IntelHexRecord> Parse(string text)
        {
            // Splits on CRLF, LF or CR line endings; empty lines are dropped.
            var records = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);

            // ToList runs the lazy Select inside Parse, so a bad line throws here. The error is
            // wrapped in InvalidIntelHexFileException, with the line text in the message and the
            // original exception as the inner exception.
            return records.Select(record =>
            {
                try
                {
                    return _recordFactory.Create(record);
                }
                catch (Exception e)
                {
                    throw new InvalidIntelHexFileException("Failed to parse record " + record, e);
                }
            }).ToList();
        } 
        #endregion Methods
    }
}
