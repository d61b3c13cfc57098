/*
 * Two date gates for rule scheduling: one reports whether a start moment has arrived, the other
 * accepts a moment only if it lies inside an inclusive start and end window and the flag for its
 * weekday is on.
 */
using System;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.AppContext
{
    public static class AppContextExtensionMethods
    {
        public static bool IsStartDateReached(this DateTime CurrentDateTime, DateTime StartDateTime)
        {
            return StartDateTime<= CurrentDateTime;
        }

        public static bool IsDateTimeInRange(this DateTime CurrentDateTime, DateTime StartDate, DateTime lastDateTime, bool SundayOn, bool MondayOn, bool TuesdayOn, bool WednesdayOn, bool ThursdayOn, bool FridayOn, bool SaturdayOn)
        {
            // Both bounds compare full date and time; inside them the weekday flag alone decides,
            // so a Sunday with SundayOn false falls through to false.
            if (CurrentDateTime >= StartDate && CurrentDateTime <= lastDateTime)
            {
                switch (CurrentDateTime.DayOfWeek)
                {
                    case DayOfWeek.Sunday: if (SundayOn) return true; break;
                    case DayOfWeek.Monday: if (MondayOn) return true; break;
                    case DayOfWeek.Tuesday: if (TuesdayOn) return true; break;
                    case DayOfWeek.Wednesday: if (WednesdayOn) return true; break;
                    case DayOfWeek.Thursday: if (ThursdayOn) return true; break;
                    case DayOfWeek.Friday: if (FridayOn) return true; break;
                    case DayOfWeek.Saturday: if (SaturdayOn) return true; break;
                }
            }
            return false;
        }
    }
}
