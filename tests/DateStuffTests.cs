/*
 * xUnit tests of the static DateStuff helpers, one test per feature. Some helpers read the clock
 * themselves, so those tests work out their expected values from today, while the others pass a
 * fixed date. The Check helper runs CheckAllTheSeasons and also asserts how it leaves the
 * conversion flag.
 */
using System;
using System.Windows.Forms;
using Xunit;


namespace BalloonScheduler.Tests
{
    public class DateStuffTests
    {
        //One test for each thing DateStuff does. Dates are d/m/yyyy as DateStuff writes them.

        [Fact]
        public void DaysBetweenDatesCountsBothEnds()
        {
            // 1 to 10 January is 9 days apart but the expected value is 10, so both days count.
            // The later date goes first.
            Assert.Equal(10, DateStuff.CalcluateDaysBetweenDates(new DateTime(2027, 1, 10), new DateTime(2027, 1, 1)));
        }

        [Fact]
        public void AgeInYearsCountsOnlyPassedAnniversaries()
        {
            //DateStuff reads todays date itself, so the dates are worked out from today. 20 years keeps a 29th of February on a leap year.
            var TodaysDate = System.DateTime.Now.Date;
            // A date exactly 20 years back has had its 20th anniversary today.
            Assert.Equal("20", DateStuff.CalcluateYearsBetweenDates(TodaysDate.AddYears(-20)));
            // One day later, that anniversary is still to come, so only 19 years have passed.
            Assert.Equal("19", DateStuff.CalcluateYearsBetweenDates(TodaysDate.AddDays(1).AddYears(-20)));
        }

        [Fact]
        public void DisplayBoldDatesBoldsTheDateOnTheCalendar()
        {
            var CalendarName = new MonthCalendar();
            DateStuff.DisplayBoldDates(CalendarName, new DateTime(2027, 3, 28));
            Assert.Contains(new DateTime(2027, 3, 28), CalendarName.BoldedDates);
        }

        [Fact]
        public void DaysLeftRollsADateOfAPastYearToItsNextOccurance()
        {
            var TodaysDate = new DateTime(2027, 3, 1, 15, 30, 0);                                           //The time of day is stripped before counting
            // From 1 March, 11 March is 10 days away. The 15:30 start doesn't cut the count to 9.
            Assert.Equal(10, DateStuff.ReturnDays(TodaysDate, new DateTime(2027, 3, 11), 14));
            // A 2020 date with the same day and month gives the same 10, since it is counted to
            // its next occurance.
            Assert.Equal(10, DateStuff.ReturnDays(TodaysDate, new DateTime(2020, 3, 11), 14));
            Assert.Equal(new DateTime(2027, 3, 11), DateStuff.GetNextOccuranceOfADateFromThePast(TodaysDate, new DateTime(2020, 3, 11)));
            // 11 February has already passed by 1 March 2027, so it moves to 2028.
            Assert.Equal(new DateTime(2028, 2, 11), DateStuff.ToolTipDateInThePast(TodaysDate, new DateTime(2020, 2, 11)));
            // A passed date that is already in this year stays as it is.
            Assert.Equal(new DateTime(2027, 2, 11), DateStuff.ToolTipDateInThePast(TodaysDate, new DateTime(2027, 2, 11)));
        }

        [Fact]
        public void TwoWeekWarningOnlyInsideTheCountdown()
        {
            var TodaysDate = new DateTime(2027, 3, 1);
            Assert.True(DateStuff.TwoWeekWarning(TodaysDate, new DateTime(2027, 3, 11), 14));
            // 19 days left is outside the 14 day countdown.
            Assert.False(DateStuff.TwoWeekWarning(TodaysDate, new DateTime(2027, 3, 20), 14));
            // A date before today gives no warning either.
            Assert.False(DateStuff.TwoWeekWarning(TodaysDate, new DateTime(2027, 2, 20), 14));
        }

        [Fact]
        public void HolidayDatesOfAYear()
        {
            // Computed holidays are written without leading zeros.
            Assert.Equal("28/3/2027", DateStuff.EasterSunday(2027));
            Assert.Equal("5/4/2026", DateStuff.EasterSunday(2026));
            Assert.Equal("7/3/2027", DateStuff.MothersDayUK(2027));
            Assert.Equal("9/5/2027", DateStuff.MothersDayUSA(2027));
            Assert.Equal("20/6/2027", DateStuff.FathersDay(2027));
            Assert.Equal("25/11/2027", DateStuff.ThanksGiving(2027));
            Assert.Equal("11/10/2027", DateStuff.ThanksGivingCanada(2027));
        }

        [Fact]
        public void CheckAllTheSeasonsTurnsAKeywordIntoItsNextDate()
        {
            //Seasons and Halloween read todays date themselves, so what they give is worked out from today.
            var TodaysDate = System.DateTime.Now.Date;
            // Spring only moves to next year once today is past 1 March. On 1 March itself it
            // stays in this year.
            var SpringYear = TodaysDate > new DateTime(TodaysDate.Year, 3, 1) ? TodaysDate.Year + 1 : TodaysDate.Year;
            var HalloweenYear = TodaysDate > new DateTime(TodaysDate.Year, 10, 31) ? TodaysDate.Year + 1 : TodaysDate.Year;
            // Keyword dates keep two digit days and months.
            Assert.Equal("01/03/" + SpringYear, Check("SPRINGNORTHERN", TodaysDate, true));
            Assert.Equal("31/10/" + HalloweenYear, Check("HALLOWEEN", TodaysDate, true));
            Assert.Equal("28/3/2027", Check("EASTER", new DateTime(2027, 3, 1), true));
            // The day after Easter 2027, the keyword gives Easter 2028.
            Assert.Equal("16/4/2028", Check("EASTER", new DateTime(2027, 3, 29), true));
            // An unknown keyword or a plain date comes back unchanged, and the flag ends false.
            Assert.Equal("BIRTHDAY", Check("BIRTHDAY", TodaysDate, false));
            Assert.Equal("20/12/2026", Check("20/12/2026", TodaysDate, false));
        }

        private static string Check(string TheTargetDate, DateTime TodaysDate, bool DontConvertExpected)
        {
            // The flag starts opposite to the expected value, so the assert below fails if
            // CheckAllTheSeasons doesn't set it.
            var DontConvertToUSAFormat = !DontConvertExpected;
            DateStuff.CheckAllTheSeasons(ref TheTargetDate, ref DontConvertToUSAFormat, TodaysDate);
            Assert.Equal(DontConvertExpected, DontConvertToUSAFormat);
            return TheTargetDate;
        }

        [Fact]
        public void DateStringsAndComparingWithoutTheTime()
        {
            // Leading zeros are read, but DateTimeToString writes the date without them.
            var NewestDate = DateStuff.StringToDateTime("23/06/2004");
            Assert.Equal(new DateTime(2004, 6, 23), NewestDate);
            Assert.Equal("23/6/2004", DateStuff.DateTimeToString(NewestDate));
            // 18:00 and 9:00 on the same day are equal once the time is dropped.
            Assert.False(DateStuff.IsDateABigerThanDateBStrippedTimeComponent(NewestDate.AddHours(18), NewestDate.AddHours(9)));
            // Midnight of the next day is bigger than 23:00, because only the dates count.
            Assert.True(DateStuff.IsDateABigerThanDateBStrippedTimeComponent(NewestDate.AddDays(1), NewestDate.AddHours(23)));
        }
    }
}
