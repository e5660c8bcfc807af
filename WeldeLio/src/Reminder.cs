/*
 * Polls today's remaining calendar events and shows a modal popup when one comes within its event
 * type's reminder window, then again once a delay entry for it has run out. The constructor runs
 * rThread on the calling thread, which loads the events once and then loops without end, so the
 * constructor does not return. Two static lists hold the shared state: reportedList stops a second
 * first-time popup for an event, and delayList holds re-reminders keyed by event id, each removed
 * once it fires. Only time of day is compared, never the date.
 */
using System;
using System.Collections.Generic;
using WeldeLio.Data;
using System.Windows.Forms;
using System.Timers;
using System.Threading;

namespace WeldeLio
{
    public class Reminder
    {
       public System.Timers.Timer notifyTimer = new System.Timers.Timer();
     

       public Reminder()
        {
                rThread();
        }

       /// <summary>
       /// Read here and removed once an entry fires; nothing in this class adds to it.
       /// </summary>
       public static List<delays> delayList = new List<delays>();
       public static List<int> reportedList = new List<int>();

       /// <summary>
       /// The events are a snapshot taken once after a five-second wait, so events created later
       /// are not seen by this loop.
       /// </summary>
       public static void rThread()
       {
           Thread.Sleep(5000);
           List<REvent> ltEvents = new List<REvent>();
           REvent ev;
           foreach (WeldeLio.Data.Calendar calendar in WeldeLio.Data.Calendar.FindRemainingEvents(DateTime.Today))
           {
               ev = new REvent();
               ev.Id = calendar.Id;
               ev.Title = calendar.Title;
               ev.Description = calendar.Description;
               ev.StartDate = calendar.Start;
               ev.EndDate = calendar.End;
               ev.EventTypeRemindHours = CalendarEventType.Find(calendar.EventTypeId).EventTypeRemindHours;
               ev.Reported = calendar.Reported;
               ev.EventType = CalendarEventType.Find(calendar.EventTypeId).TypeName;
               ev.FirstName = calendar.Customer.FirstName;
               ev.LastName = calendar.Customer.LastName;
               ev.colR = CalendarEventType.Find(calendar.EventTypeId).TypeBackColorR;
               ev.colB = CalendarEventType.Find(calendar.EventTypeId).TypeBackColorB;
               ev.colG = CalendarEventType.Find(calendar.EventTypeId).TypeBackColorG;

               ltEvents.Add(ev);
           }



           while (true)
           {
               try
               {

                   DateTime dateTime = DateTime.Now;
                   // Drops the date, so start times are compared only as times of day.
                   TimeSpan timeOfDay = new TimeSpan(dateTime.Hour, dateTime.Minute, dateTime.Second);
                   
                   foreach (REvent revent in ltEvents)
                   {
                       bool alreadyReported = false;
                       // Events whose Reported value is not 0 are skipped entirely.
                       if (revent.Reported == 0)
                       {
                           foreach (int s in reportedList)
                           {
                               if (s == revent.Id)
                               {
                                   alreadyReported = true;
                               }
                           }
                           if (!alreadyReported)
                           {
                               TimeSpan rEventDate = new TimeSpan(revent.StartDate.Hour, revent.StartDate.Minute, revent.StartDate.Second);

                               TimeSpan diff = rEventDate.Subtract(timeOfDay);
                               // Example: start 14:30:00, now 13:45:20 gives 00:44:40, so 44
                               // minutes to start; a one-hour reminder type fires since 60 >= 44.
                               // Within a minute after the start, Hours and Minutes are both 0, so
                               // the reminder still fires.
                               if (diff.Hours >= 0 && diff.Minutes >= 0)
                               {
                                   int minutesToStart = diff.Hours * 60 + diff.Minutes;
                                   if (revent.EventTypeRemindHours * 60 >= minutesToStart)
                                   {

                                       popup pop = new popup(revent);
                                       // ShowDialog blocks this loop until the popup closes, so no
                                       // other event is checked meanwhile.
                                       pop.ShowDialog();
                                       // Recording the id sends later passes for this event to the
                                       // delay branch instead.
                                       reportedList.Add(revent.Id);




                                   }
                               }
                           }
                           else
                           {
                               for (int i = 0; i < delayList.Count ; i++)
                               {
                                   if (delayList[i].eventid == revent.Id)
                                   {
                                       TimeSpan togoTime = new TimeSpan(delayList[i].startDate.Hour, delayList[i].startDate.Minute, delayList[i].startDate.Second);
                                       // Minutes elapsed since the delay entry's time of day.
                                       TimeSpan figureOut = timeOfDay.Subtract(togoTime);
                                       int figureOutMinutes = 0;
                                       // A delay of 15 or more counts as minutes and a smaller one
                                       // as hours: 30 waits 30 minutes, 2 waits 120.
                                       if (delayList[i].delay >= 15)
                                       {
                                           figureOutMinutes = delayList[i].delay;
                                       }
                                       else
                                       {
                                           figureOutMinutes = delayList[i].delay * 60;
                                       }
                                       if (figureOut.Hours * 60 + figureOut.Minutes >= figureOutMinutes)
                                       {
                                           popup pop = new popup(revent);
                                           pop.ShowDialog();
                                           // Leaving the loop right after the removal avoids using
                                           // an index that has shifted.
                                           delayList.Remove(delayList[i]);
                                           break;
                                       }
                                   }
                               }
                           }
                       }             
                   }
               }
               catch (Exception)
               {
                   // After any failure in a pass the wait is 6 seconds longer, 24 seconds in all.
                   Thread.Sleep(6000);
               }
               // Each pass runs about every 18 seconds, so reminders can fire up to that long
               // after their moment.
               Thread.Sleep(18000);
           }
           
       }
    }
    /// <summary>
    /// Flattened copy of a calendar entry with its type's reminder hours, type name, colour parts
    /// and customer name.
    /// </summary>
    public class REvent
    {
        public int EventTypeRemindHours;
        public int Id;
        public string Title;
        public string Description;
        public DateTime StartDate;
        public DateTime EndDate;
        public int Reported;
        public string EventType;
        public string FirstName;
        public string LastName;
        public int colR;
        public int colB;
        public int colG;
    }
    /// <summary>
    /// A pending re-reminder: the event id, the moment counting starts from, and the delay, read as
    /// minutes or hours by its size.
    /// </summary>
    public class delays
    {
        public DateTime startDate;
        public int delay;
        public int eventid;
    }
}
