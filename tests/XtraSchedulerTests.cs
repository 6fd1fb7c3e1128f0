/*
 * Tests DateTime extensions that clamp at DateTime.MinValue and DateTime.MaxValue where plain
 * DateTime arithmetic would throw ArgumentOutOfRangeException.
 */
using System;
using DevExpress.XtraScheduler.Internal;
using Xunit;

namespace Tests {
    public class XtraSchedulerTests {
        [Fact]
        public void AddSafeClampsAtTheDateTimeLimits() {
            // One day short of MaxValue plus two days would overflow, so the result is MaxValue
            // itself.
            Assert.Equal(DateTime.MaxValue, DateTime.MaxValue.AddDays(-1).AddSafe(TimeSpan.FromDays(2)));
            Assert.Equal(DateTime.MinValue, DateTime.MinValue.AddDays(1).AddSafe(TimeSpan.FromDays(-2)));
            Assert.Equal(new DateTime(2020, 1, 3), new DateTime(2020, 1, 1).AddSafe(TimeSpan.FromDays(2)));
        }

        [Fact]
        public void YearAndMonthOverflowClampToTheLimit() {
            // Year 9990 + 20 = 10010 is past 9999, so only the year clamps while month and day
            // stay; year 10 - 20 clamps to year 1 the same way.
            Assert.Equal(new DateTime(9999, 3, 15), new DateTime(9990, 3, 15).AddYearsSafe(20));
            Assert.Equal(new DateTime(1, 3, 15), new DateTime(10, 3, 15).AddYearsSafe(-20));
            // November 9999 plus three months passes the end of December 9999, so the result is
            // MaxValue itself, not a clamped month.
            Assert.Equal(DateTime.MaxValue, new DateTime(9999, 11, 1).AddMonthsSafe(3));
            Assert.Equal(DateTime.MinValue, new DateTime(1, 2, 1).AddMonthsSafe(-3));
        }
    }
}
