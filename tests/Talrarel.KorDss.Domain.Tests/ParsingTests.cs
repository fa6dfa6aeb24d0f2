/*
 * Checks the date and number parsing used when reading imported XML, and the character each CSV
 * delimiter choice gives.
 */
using System;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.Extensions;
using Talrarel.KorDss.Domain.Services;
using Xunit;

namespace Talrarel.KorDss.Domain.Tests
{
    /// <summary>
    /// Reading dates and numbers from imported XML, and the delimiter of exported CSV.
    /// </summary>
    public class ParsingTests
    {
        /// <summary>
        /// 03/04/21 reads month first, as 3 April. 13/04/21 cannot have month 13, so the next
        /// layout, day first, gives 13 April. Four-digit years and a year-first layout are also
        /// accepted.
        /// </summary>
        [Theory]
        [InlineData("03/04/21", 2021, 3, 4)]
        [InlineData("13/04/21", 2021, 4, 13)]
        [InlineData("03/04/2021", 2021, 3, 4)]
        [InlineData("2021/04/13", 2021, 4, 13)]
        public void ParseDate_TakesTheFirstLayoutThatFits(string text, int year, int month, int day)
        {
            Assert.Equal(new DateTime(year, month, day), DateTimeService.ParseDate(text));
        }

        /// <summary>
        /// Assert.Equal passes for NaN because float.Equals treats NaN as equal to itself.
        /// </summary>
        [Theory]
        [InlineData("1.5", 1.5f)]
        [InlineData("-0.25", -0.25f)]
        [InlineData("nan", float.NaN)]
        public void FloatParse_ReadsEnUsNumbersAndLowerCaseNaN(string text, float expected)
        {
            Assert.Equal(expected, FloatService.Parse(text));
        }

        [Theory]
        [InlineData(CsvDelimiter.Comma, ',')]
        [InlineData(CsvDelimiter.Period, '.')]
        [InlineData(CsvDelimiter.Tab, '\t')]
        [InlineData((CsvDelimiter)7, ',')]
        public void CsvDelimiter_GivesItsCharacter_AndACommaForAnUnknownChoice(CsvDelimiter delimiter, char expected)
        {
            Assert.Equal(expected, delimiter.GetValue());
        }
    }
}
