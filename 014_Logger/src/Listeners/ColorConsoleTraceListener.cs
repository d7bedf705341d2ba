/*
 * Colors console trace output by event type. Each traced event sets Console.ForegroundColor from a
 * static table, lets the base ConsoleTraceListener write it, then restores the color that was set
 * before.
 */
namespace Logger.Listeners
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    public class ColorConsoleTraceListener : ConsoleTraceListener
    {
        /// <summary>
        /// Built once in the static constructor and only read afterwards. Event types missing from
        /// it, such as Suspend, Resume or Transfer, keep the current console color.
        /// </summary>
        private static readonly Dictionary<TraceEventType, ConsoleColor> eventColor;

        static ColorConsoleTraceListener()
        {
            eventColor = new Dictionary<TraceEventType, ConsoleColor>();
            eventColor.Add(TraceEventType.Verbose, ConsoleColor.DarkGray);
            eventColor.Add(TraceEventType.Information, ConsoleColor.Gray);
            eventColor.Add(TraceEventType.Warning, ConsoleColor.Yellow);
            eventColor.Add(TraceEventType.Error, ConsoleColor.DarkRed);
            eventColor.Add(TraceEventType.Critical, ConsoleColor.Red);

            // Report these in dark cyan.
            eventColor.Add(TraceEventType.Start, ConsoleColor.DarkCyan);
            eventColor.Add(TraceEventType.Stop, ConsoleColor.DarkCyan);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            // Passing the message as the argument of a "{0}" format sends plain messages through
            // the colored overload, and braces inside the message are not treated as format items.
            this.TraceEvent(eventCache, source, eventType, id, "{0}", message);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            var defaultColor = Console.ForegroundColor;
            Console.ForegroundColor = GetEventColor(eventType, defaultColor);

            base.TraceEvent(eventCache, source, eventType, id, format, args);

            Console.ForegroundColor = defaultColor;
        }

        private ConsoleColor GetEventColor(TraceEventType eventType, ConsoleColor defaultColor)
        {
            if (!eventColor.ContainsKey(eventType))
            {
                return defaultColor;
            }

            return eventColor[eventType];
        }
    }
}
