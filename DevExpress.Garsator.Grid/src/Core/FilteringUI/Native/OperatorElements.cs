/*
 * Names the functions the filtering UI sorts by operator shape: unary postfix, binary infix,
 * prefix, ternary, and two-argument functions with a prefix or a suffix. No member in any of these
 * enums has an explicit number, so each takes its position as its integer value.
 */
namespace DevExpress.Garsator.Core.FilteringUI.Native {
	/// <summary>
	/// Each Is date entry has an IsNot counterpart in a later block, in the same order. Inserting a
	/// member anywhere changes the underlying value of every member after it.
	/// </summary>
	enum UnaryPostfixFunction {
		IsNull, IsNotNull,
		IsNullOrEmpty, IsNotNullOrEmpty,
		ToStr, ToInt, ToLong, ToFloat, ToDouble, ToDecimal,
		IsThisWeek, IsThisMonth, IsThisYear,
		IsNextMonth, IsNextYear, IsLastMonth, IsLastYear, IsYearToDate, IsJanuary, IsFebruary, IsMarch, IsApril, IsMay, IsJune, IsJuly, IsAugust, IsSeptember, IsOctober, IsNovember, IsDecember,
		IsOutlookIntervalBeyondThisYear, IsOutlookIntervalLaterThisYear, IsOutlookIntervalLaterThisMonth, IsOutlookIntervalNextWeek, IsOutlookIntervalLaterThisWeek, IsOutlookIntervalTomorrow, IsOutlookIntervalToday, IsOutlookIntervalYesterday,
		IsOutlookIntervalEarlierThisWeek, IsOutlookIntervalLastWeek, IsOutlookIntervalEarlierThisMonth, IsOutlookIntervalEarlierThisYear, IsOutlookIntervalPriorThisYear,
		IsNotThisWeek, IsNotThisMonth, IsNotThisYear,
		IsNotNextMonth, IsNotNextYear, IsNotLastMonth, IsNotLastYear, IsNotYearToDate, IsNotJanuary, IsNotFebruary, IsNotMarch, IsNotApril, IsNotMay, IsNotJune, IsNotJuly, IsNotAugust, IsNotSeptember, IsNotOctober, IsNotNovember, IsNotDecember,
		IsNotOutlookIntervalBeyondThisYear, IsNotOutlookIntervalLaterThisYear, IsNotOutlookIntervalLaterThisMonth, IsNotOutlookIntervalNextWeek, IsNotOutlookIntervalLaterThisWeek, IsNotOutlookIntervalTomorrow, IsNotOutlookIntervalToday, IsNotOutlookIntervalYesterday,
		IsNotOutlookIntervalEarlierThisWeek, IsNotOutlookIntervalLastWeek, IsNotOutlookIntervalEarlierThisMonth, IsNotOutlookIntervalEarlierThisYear, IsNotOutlookIntervalPriorThisYear,
		AboveAverage, BelowAverage, Unique, Duplicate
	}
	/// <summary>
	/// Three kinds, named after the Is, IsNot and To prefixes seen in UnaryPostfixFunction's
	/// members.
	/// </summary>
	enum CustomUnaryPostfixFunctionKind {
		Is, IsNot, To
	}
	/// <summary>
	/// Concat and Aggregate also appear in other enums here; members of different enums are
	/// distinct types even when their names match.
	/// </summary>
	enum BinaryInfixFunction {
		BitwiseAnd, BitwiseOr, BitwiseXor,
		Like, NotLike, Concat, StartsWith, EndsWith, Contains, NotStartsWith, NotEndsWith, NotContains,
		BigMul, AddTimeSpan, In, NotIn, Aggregate
	}
	/// <summary>
	/// IsNull here is a separate member from UnaryPostfixFunction.IsNull.
	/// </summary>
	enum PrefixFunction {
		IsSameDay, IsNotSameDay,
		BitwiseNot,
		Rnd, Not, Len, Upper, Lower, Abs, Sqr, Cos, Sin, Atn, Exp, Log, Tan,
		Reverse, Sign, Ceiling, Floor, Ascii, Char,
		Acos, Asin, Cosh, Log10, Sinh, Tanh,
		Concat, Max, Min, Atn2,
		CharIndex, Replace, Iif, Trim, Insert, Remove, Power, Round,
		Now, UtcNow, Today, PadLeft, PadRight,
		LocalDateTimeThisYear, LocalDateTimeThisMonth, LocalDateTimeLastWeek, LocalDateTimeThisWeek, LocalDateTimeYesterday, LocalDateTimeToday, LocalDateTimeNow,
		LocalDateTimeTomorrow, LocalDateTimeDayAfterTomorrow, LocalDateTimeNextWeek, LocalDateTimeTwoWeeksAway, LocalDateTimeNextMonth, LocalDateTimeNextYear,
		LocalDateTimeTwoMonthsAway, LocalDateTimeTwoYearsAway, LocalDateTimeLastMonth, LocalDateTimeLastYear, LocalDateTimeYearBeforeToday,
		GetDate, GetMilliSecond, GetSecond, GetMinute, GetHour, GetDay, GetMonth, GetYear, GetDayOfWeek, GetDayOfYear, GetTimeOfDay,
		Substring, IsNull, Exists, Count, Avg, Sum, Single, Top, Bottom
	}
	/// <summary>
	/// Between and NotBetween form a negated pair.
	/// </summary>
	enum TernaryFunction {
		Between, NotBetween, Aggregate
	}
	/// <summary>
	/// Units run in the same order as BinaryFunctionWithSuffix except that MilliSecond and Second
	/// are swapped, so the two enums cannot be mapped by position alone.
	/// </summary>
	enum BinaryFunctionWithPrefix {
		DateDiffTick, DateDiffSecond, DateDiffMilliSecond, DateDiffMinute, DateDiffHour, DateDiffDay, DateDiffMonth, DateDiffYear
	}
	/// <summary>
	/// Date arithmetic by unit, from ticks up to years.
	/// </summary>
	enum BinaryFunctionWithSuffix {
		AddTicks, AddMilliSeconds, AddSeconds, AddMinutes, AddHours, AddDays, AddMonths, AddYears
	}
}
