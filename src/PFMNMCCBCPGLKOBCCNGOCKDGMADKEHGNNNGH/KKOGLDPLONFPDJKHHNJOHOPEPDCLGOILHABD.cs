/*
 * Defines a SQL function that returns one numeric part of a DateTime as an Int, chosen by the
 * DatePart value in the inherited HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH field. OnPrepare must run
 * before evaluation, because it caches the culture's DateTimeFormat and the weekday offset that
 * the WeekDay case reads; until then they are null and zero. Parts not handled by the switch yield
 * null.
 */
using System;
using System.Globalization;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal class KKOGLDPLONFPDJKHHNJOHOPEPDCLGOILHABD: LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI
    {
        private DateTimeFormatInfo dateTimeFormat;
        private int weekDayOffset;

        public KKOGLDPLONFPDJKHHNJOHOPEPDCLGOILHABD(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : 
                base(e, 1)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            argumentTypes[0] = VistaDB.VistaDBType.DateTime;
            resultDataType = VistaDB.VistaDBType.Int;
            dateTimeFormat = null;
            weekDayOffset = 0;
        }

        public override SignatureType OnPrepare()
        {
            dateTimeFormat = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Culture.DateTimeFormat;
            // Equals 8 minus the first-day index, so weekdays falling before the culture's first
            // day wrap to the end of the 1 to 7 range.
            weekDayOffset = 7 - (int)dateTimeFormat.FirstDayOfWeek + 1;
            return base.OnPrepare();
        }

        protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
        {
            System.DateTime now = (System.DateTime)argumentValues[0].Value;

            switch (HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH)
            {
                case DatePart.Year:
                        return now.Year;

                case DatePart.Quarter:
                        // Month 4 gives (4-1)/3+1 = 2.
                        return (now.Month - 1) / 3 + 1;

                case DatePart.Month:
                        return now.Month;

                case DatePart.DayOfYear:
                        return now.DayOfYear;

                case DatePart.Day:
                        return now.Day;

                case DatePart.Week:
                        // Counts fixed 7-day blocks from the first day of the year, ignoring the
                        // culture: day 8 gives (8-1)/7+1 = 2.
                        return (now.DayOfYear - 1)/7 + 1;

                case DatePart.WeekDay:
                        // With Monday (1) as the first day, Sunday (0) comes before it and gives 7
                        // + 0 = 7, while Wednesday (3) gives 3 - 1 + 1 = 3.
                        if ((int)now.DayOfWeek < (int)dateTimeFormat.FirstDayOfWeek)
                        {
                            return weekDayOffset + (int)now.DayOfWeek; 
                        }
                        return (int)now.DayOfWeek - (int)dateTimeFormat.FirstDayOfWeek + 1;

                case DatePart.Hour:
                        return now.Hour;

                case DatePart.Minute:
                        return now.Minute;

                case DatePart.Second:
                        return now.Second;

                case DatePart.Millisecond:
                        return now.Millisecond;
            }

            return null;
        }
    }
}
