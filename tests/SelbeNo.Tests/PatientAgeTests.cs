/*
 * Checks that OutPAT splits its age text into a value and a unit, and that setting a birth date,
 * or a value and a unit, works out the other.
 */
using System;
using SelbeNo;
using Xunit;

namespace SelbeNoTests
{
    /// <summary>
    /// The patient's age text, value and unit, and the birth date worked out from them.
    /// </summary>
    public class PatientAgeTests
    {
        [Theory]
        [InlineData("12小时", 12, "小时")]
        [InlineData("3天", 3, "天")]
        [InlineData("2月", 2, "月")]
        [InlineData("30分钟", 30, "分")]
        [InlineData("35岁", 35, "岁")]
        public void AgeTextGivesValueAndUnit(string text, double value, string unit)
        {
            OutPAT pat = new OutPAT { Age = text };
            Assert.Equal(value, pat.AgeVal);
            Assert.Equal(unit, pat.AgeUnitType);
            // Age reads back as value then unit, so "30分钟" gives "30分" because a minute age keeps
            // only 分 as its unit.
            Assert.Equal(value + unit, pat.Age);
        }

        [Fact]
        public void BirthdateAndAgeWorkEachOtherOut()
        {
            OutPAT pat = new OutPAT { Birthdate = DateTime.Now.AddDays(-45) };
            // Forty-five days before now counts as one whole month.
            Assert.Equal("1月", pat.Age);

            pat = new OutPAT { AgeUnitType = "岁", AgeVal = 30 };
            // Thirty 岁 gives a birth date thirty years back; only the date part is compared.
            Assert.Equal(DateTime.Now.AddYears(-30).Date, pat.Birthdate.Date);
        }
    }
}
