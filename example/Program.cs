using System;
using System.Windows.Forms;


namespace BalloonScheduler
{
    class Program
    {
        //Shows each occasion keyword (EASTER, HALLOWEEN, ...) or date d/m/yyyy of the command line bolded on a calendar, with the days left to it

        [STAThread]
        static void Main(string[] args)
        {
            // Today is read once, so every argument counts from the same moment.
            var TodaysDate = System.DateTime.Now;
            var TheForm = new Form();
            TheForm.Text = "BalloonScheduler dates";
            var CalendarName = new MonthCalendar();
            CalendarName.Font = new System.Drawing.Font(CalendarName.Font.FontFamily, 6);                   //Mono clips the day numbers of the default font, a smaller one shows them
            CalendarName.CalendarDimensions = new System.Drawing.Size(4, 3);                                // a whole year, so that every date shows
            TheForm.Controls.Add(CalendarName);                                                             // the calendar takes its size once it is on the form
            var DaysLabel = new Label();
            // Set only after the calendar is on the form, so Bottom is its final size.
            DaysLabel.Top = CalendarName.Bottom;
            DaysLabel.AutoSize = true;
            TheForm.Controls.Add(DaysLabel);

            foreach (var Arg in args)
            {
                var TheTargetDate = Arg;
                var DontConvertToUSAFormat = false;
                DateStuff.CheckAllTheSeasons(ref TheTargetDate, ref DontConvertToUSAFormat, TodaysDate);    //Turn a keyword into its next date
                // A passed date of an earlier year moves to its next occurrence: on 1/3/2027,
                // 11/2/2020 gives 11/2/2028. A passed date of this year stays.
                var TargetDate = DateStuff.ToolTipDateInThePast(TodaysDate, DateStuff.StringToDateTime(TheTargetDate));
                DateStuff.DisplayBoldDates(CalendarName, TargetDate);
                var Days = DateStuff.ReturnDays(TodaysDate, TargetDate, 14);
                DaysLabel.Text += Arg + ": " + DateStuff.DateTimeToString(TargetDate) + ", " + Days.ToString() + " days";
                // 14 days is the window: 10 days left warns, 19 left or a passed date does not.
                if (DateStuff.TwoWeekWarning(TodaysDate, TargetDate, 14))
                    DaysLabel.Text += " - less than 2 weeks left!";
                DaysLabel.Text += Environment.NewLine;
            }

            TheForm.AutoSize = true;                                                                        // only now, or the calendar keeps its one month size
            Application.Run(TheForm);
        }
    }
}
