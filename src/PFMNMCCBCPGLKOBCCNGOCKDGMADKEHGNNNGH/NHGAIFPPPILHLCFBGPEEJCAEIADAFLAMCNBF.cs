/*
 * Defines a SQL function that returns one part of a DateTime as text, chosen by the DatePart value
 * in the inherited HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH field, with a result width of 30. Month
 * and weekday come back as names from the DateTimeFormat that OnPrepare caches, so OnPrepare must
 * run before evaluation. The other parts are numbers converted to strings, and parts not handled
 * by the switch yield null.
 */
using System;
using System.Globalization;
using VistaDB;
using VistaDB.Engine.SQL;

namespace PFMNMCCBCPGLKOBCCNGOCKDGMADKEHGNNNGH
{
    internal class NHGAIFPPPILHLCFBGPEEJCAEIADAFLAMCNBF: LEKKPPBNCPKJPBJDCIACLLMNPMKJENHNBCAI
    {
        private DateTimeFormatInfo dateTimeFormat;

        public NHGAIFPPPILHLCFBGPEEJCAEIADAFLAMCNBF(HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH.SqlParser e) : 
                base(e, 1)
        {
            LDEJNJDNNCMIKGGHPFLKMEKDLHDJOJABADGJ.KJGAEFACEMPBEOHMOLIBJHPFGBAGELJBGCDI.LLJEOHHEEMPCDEJFFGAPGPLHLFGDECGNDLMC();
            argumentTypes[0] = VistaDB.VistaDBType.DateTime;
            resultDataType = VistaDB.VistaDBType.NChar;
            dateTimeFormat = null;
        }

        public override SignatureType OnPrepare()
        {
            dateTimeFormat = OOMEDHMHAPNGPGLDNPGCEHLEGOIBPIPPLNDI.MFMBMJPICDCMPOCCIDGELLLGPJIIFFKDKFAJ().Culture.DateTimeFormat;
            return base.OnPrepare();
        }

        protected override object LKEGDGCOHPLDLBDLHPHLGPHJACDKKMOOOBOF()
        {
            System.DateTime now = (System.DateTime)argumentValues[0].Value;
            switch (HHGANKEHNBCFFEEFFODAODACJCBKGKBKKKFH)
            {
                case DatePart.Year:
                    return now.Year.ToString();

                case DatePart.Quarter:
                    int quarter = (now.Month - 1)/3 + 1;
                    return quarter.ToString();

                case DatePart.Month:
                    // MonthNames is zero-based, so month 1 reads index 0; the highest index read
                    // is 11.
                    return dateTimeFormat.MonthNames[now.Month - 1];

                case DatePart.DayOfYear:
                    return now.DayOfYear.ToString();

                case DatePart.Day:
                    return now.Day.ToString();

                case DatePart.Week:
                    // Uses the same plain arithmetic as the numeric date-part function: day 8 is
                    // week 2, and month 4 is quarter 2.
                    int week = (now.DayOfYear - 1)/7 + 1;
                    return week.ToString();

                case DatePart.WeekDay:
                    // DayOfWeek counts from Sunday as 0, in the same order as DayNames, so unlike
                    // the numeric version no first-day shift is applied.
                    return dateTimeFormat.DayNames[(int)now.DayOfWeek];

                case DatePart.Hour:
                    return now.Hour.ToString();

                case DatePart.Minute:
                    return now.Minute.ToString();

                case DatePart.Second:
                    return now.Second.ToString();

                case DatePart.Millisecond:
                    return now.Millisecond.ToString();
            }

            return null;
        }

        public override int GetWidth()
        {
            return 30;
        }
    }
}
