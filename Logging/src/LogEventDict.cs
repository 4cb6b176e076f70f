/*
 * Builds a string-valued map keyed by LogEventKeyField with chainable adds, such as New().Add(k1,
 * 5).Add(k2, x).
 */
using System;
using System.Collections.Generic;

namespace Logging
{
    public class LogEventDict : Dictionary<LogEventKeyField, string>
    {

        public static LogEventDict New()
        {
            return new LogEventDict();
        }


        /// <summary>
        /// Keeps the first value for a repeated key and stores each value through ToString, so a
        /// null value throws.
        /// </summary>
        public LogEventDict Add(LogEventKeyField key, Object value)
        {
            if (ContainsKey(key))
            {
                return this;
            }
            base.Add(key, value.ToString());

            return this;

        }
    }
}
