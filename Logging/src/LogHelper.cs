/*
 * Reads attributes placed on enum fields to build and compare event codes, and to check whole enum
 * types for repeated or out-of-range numbers. GetEventCode finds the LogEventComponent attribute
 * on an event value, then the LogEventRole attribute on the matching LogComponent field, and joins
 * role, component and number into a dash-separated code; Compare splits that code back into three
 * integers to order events. The two list methods walk every value of an enum type and gather text
 * messages that begin with the value's LogEventAuthor. The attribute classes below carry the data
 * these lookups read, mostly through ToString.
 */
namespace Logging
{
    #region Namespaces
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    public class LogHelper : Comparer<Enum>
    {
        #region Get Attribute of Enum
        /// <summary>
        /// Finds the field whose name matches the value and returns ToString of its first T
        /// attribute. A missing field or attribute gives an empty string. For LogEventAuthor this
        /// is the stored author text.
        /// </summary>
        public static string GetAttributeValue<T>(Enum enumValue) where T : Attribute
        {
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString())
                .FirstOrDefault();
            if (memberInfo == null)
            {
                return "";
            }
            var attribute = memberInfo.GetCustomAttributes(typeof(T), false)
                .FirstOrDefault() as T;
            if (attribute != null)
            {
                return attribute.ToString();
            }
            return "";
        }
        #endregion

        public static string GetEventCode(Enum enumValue)
        {
            // Convert.ToInt32 throws OverflowException when the enum's underlying value does not
            // fit in an int.
            var eventCode = Convert.ToInt32(enumValue);
            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString())
                .FirstOrDefault();
            if (memberInfo == null)
            {
                // A value with no field of its own, such as an undefined number, gets role and
                // component 0, so value 7 gives "0-0-7".
                return "0-0-" + eventCode;
            }
            var logEventComponent = memberInfo.GetCustomAttributes(typeof (LogEventComponent), false)
                .FirstOrDefault() as LogEventComponent;
            if (logEventComponent == null)
            {
                return "0-0-" + eventCode;
            }
            // The component attribute's ToString returns the LogComponent member name, which is
            // parsed back to reach that member's field. The role therefore comes from the
            // component's attributes, not from the event's.
            var logComponent = (Enum)Enum.Parse(typeof(LogComponent), logEventComponent.ToString());
            var logMemberInfo = logComponent.GetType().GetMember(logComponent.ToString())
                .FirstOrDefault();
            if (logMemberInfo == null)
            {
                return "0-0-" + eventCode;
            }
            var logEventRole = logMemberInfo.GetCustomAttributes(typeof(LogEventRole), false)
                .FirstOrDefault() as LogEventRole;

            if (logEventRole == null)
            {
                // Without a role the parts are not padded: component 5 and event 12 give "0-5-12".
                // The full form below pads them, so role 2 gives "02-005-000012". Compare parses
                // each part as an integer, so padding does not change the order.
                return "0-" + logEventComponent.Code + "-" + eventCode;
            }

            return logEventRole.Code.ToString().PadLeft(2, '0') + "-" + logEventComponent.Code.ToString().PadLeft(3, '0') + "-" + eventCode.ToString().PadLeft(6, '0');
        }

        /// <summary>
        /// Orders by role, then component, then event number, comparing each part of the
        /// GetEventCode strings as an integer. Identical strings return 0 before any parsing.
        /// </summary>
        public override int Compare(Enum Event1, Enum Event2)
        {
            var x = GetEventCode(Event1);
            var y = GetEventCode(Event2);

            if (x == y)
                return 0;

            var splitEvent1 = x.Split('-');
            var splitEvent2 = y.Split('-');

            var event1Role = Int32.Parse(splitEvent1[0]);
            var event1Component = Int32.Parse(splitEvent1[1]);
            var event1Event = Int32.Parse(splitEvent1[2]);

            var event2Role = Int32.Parse(splitEvent2[0]);
            var event2Component = Int32.Parse(splitEvent2[1]);
            var event2Event = Int32.Parse(splitEvent2[2]);

            if (event1Role < event2Role)
                return -1;
            if (event1Role > event2Role)
                return 1;

            if (event1Component < event2Component)
                return -1;
            if (event1Component > event2Component)
                return 1;

            if (event1Event < event2Event)
                return -1;
            if (event1Event > event2Event)
                return 1;

            return 0;
        }

        /// <summary>
        /// Returns one message per value whose number was already taken by an earlier value in
        /// Enum.GetValues order. The first holder of each number counts as valid. Each message
        /// reads "author; name: number". Aliases of one number all print the single name that
        /// ToString picks, so they produce one message, not several.
        /// </summary>
        public static List<string> ListOfDuplicateEnumValues(Enum enumItem)
        {
            var listOfValidValues = new List<int>();
            var listOfInvalidValues = new List<string>();

            // Only the type of enumItem is used; its own value is ignored, and null gives an empty
            // list.
            if (enumItem == null)
                return listOfInvalidValues;

            // get the enum values
            var results = Enum.GetValues(enumItem.GetType()).OfType<Enum>()
                .Where(enumValue => enumValue != null);

            //check for duplicates
            foreach (var result in results)
            {
                var eventAuthor = GetAttributeValue<LogEventAuthor>(result);
                var enumIntValue = Convert.ToInt32(result);
                var invalidResult = string.Format("{0}; {1}: {2}", eventAuthor, result, enumIntValue);

                if (!listOfValidValues.Contains(enumIntValue))
                    listOfValidValues.Add(enumIntValue);
                else if (!listOfInvalidValues.Contains(invalidResult))
                    listOfInvalidValues.Add(invalidResult);
            }

            return listOfInvalidValues;
        }
 
        /// <summary>
        /// Runs ValidateEventCodeRangeValue on every value of enumItem's type and drops empty
        /// results. Distinct removes the repeats that aliased values produce.
        /// </summary>
        public static List<string> ListOfInvalidEventCodes(Enum enumItem)
        {
            if (enumItem == null)
                return new List<string>();

            // get the enum values
            var results = Enum.GetValues(enumItem.GetType()).OfType<Enum>()
                    .Where(enumValue => enumValue != null);

            // check the range
            var invalidResults = results.Select(ValidateEventCodeRangeValue<LogEventRangeValidator>)
                .Where(invalidEventCode => !String.IsNullOrEmpty(invalidEventCode));

            return invalidResults.Distinct().ToList();
        }

        /// <summary>
        /// Returns an empty string when the value is null, has no field, has no T attribute, or
        /// lies in range. The bounds are inclusive: with Minimum 100 and Maximum 199, the value 199
        /// passes and 200 yields a message.
        /// </summary>
        public static string ValidateEventCodeRangeValue<T>(Enum enumValue) where T : LogEventRangeValidator
        {
            var errorMessage = string.Empty;
            if (enumValue == null)
                return errorMessage;

            var memberInfo = enumValue.GetType().GetMember(enumValue.ToString())
                .FirstOrDefault();
            if (memberInfo == null)
            {
                return errorMessage;
            }
            var attribute = memberInfo.GetCustomAttributes(typeof(T), false)
                .FirstOrDefault() as T;
            if (attribute == null)
            {
                return errorMessage;
            }

            var eventAuthor = GetAttributeValue<LogEventAuthor>(enumValue);
            var enumIntValue = Convert.ToInt32(enumValue);
            var enumMinimum = attribute.Minimum;
            var enumMaximum = attribute.Maximum;

            errorMessage = (enumIntValue < enumMinimum || enumIntValue > enumMaximum)
                ? string.Format("{0}; Event code {1} is outside the defined Minimum=({2}) and Maximum=({3}).", eventAuthor, enumIntValue, enumMinimum, enumMaximum)
                : errorMessage;

            return errorMessage;
        }
    }

    #region Event Code Assignment by the Logging Framework
    /// <summary>
    /// Code is set from the role's integer when the attribute is constructed and is what
    /// GetEventCode prints. ToString gives the role name.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public class LogEventRole : Attribute
    {
        LogRole EventRole { get; set; }

        public int Code { get; set; }

        public LogEventRole(LogRole logRole)
        {
            EventRole = logRole;
            Code = (int)logRole;
        }

        public override string ToString()
        {
            return EventRole.ToString();
        }
    }

    /// <summary>
    /// ToString must return the exact LogComponent member name, because GetEventCode feeds it to
    /// Enum.Parse. Code is the number printed in the event code.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public class LogEventComponent : Attribute
    {
        LogComponent EventComponent { get; set; }

        public int Code { get; set; }

        public LogEventComponent(LogComponent logComponent)
        {
            EventComponent = logComponent;
            Code = (int)logComponent;
        }

        public override string ToString()
        {
            return EventComponent.ToString();
        }
    }
    #endregion

    [AttributeUsage(System.AttributeTargets.Field)]
    public class LogEventUseCase : Attribute
    {
        LogUseCase EventUseCase { get; set; }

        public LogEventUseCase(LogUseCase logUseCase)
        {
            EventUseCase = logUseCase;
        }

        public override string ToString()
        {
            return EventUseCase.ToString();
        }
    }

    [AttributeUsage(System.AttributeTargets.Field)]
    public class LogEventName : Attribute
    {
        string EventName { get; set; }

        public LogEventName(string logName)
        {
            EventName = logName;
        }

        public override string ToString()
        {
            return EventName;
        }
    }

    [AttributeUsage(System.AttributeTargets.Field)]
    public class LogEventDescription : Attribute
    {
        string EventDescription { get; set; }

        public LogEventDescription(string logEventDescription)
        {
            EventDescription = logEventDescription;
        }

        public override string ToString()
        {
            return EventDescription;
        }
    }

    /// <summary>
    /// The text held here starts each message built by ListOfDuplicateEnumValues and
    /// ValidateEventCodeRangeValue.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public class LogEventAuthor : Attribute
    {
        string EventAuthor { get; set; }

        public LogEventAuthor(string logEventAuthor)
        {
            EventAuthor = logEventAuthor;
        }

        public override string ToString()
        {
            return EventAuthor;
        }
    }

    /// <summary>
    /// Minimum and Maximum are inclusive bounds. Although the attribute may be placed on
    /// properties, ValidateEventCodeRangeValue only looks it up on enum fields.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
    public class LogEventRangeValidator : Attribute
    {
        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public LogEventRangeValidator(int min, int max)
        {
            Minimum = min;
            Maximum = max;
        }
    }

    /// <summary>
    /// Has no AttributeUsage, so the default applies: any target, and at most one per element.
    /// </summary>
    public class DoNotLogValues : Attribute
    {
        public DoNotLogValues()
        {
        }

    }

    [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field)]
    public class LogKeyValuePairs : Attribute
    {
        public LogKeyValuePairs()
        {
        }
    }

    /// <summary>
    /// Empty subclass. Deriving from the NLog type requires the assembly that defines it to be
    /// referenced at build time.
    /// </summary>
    class AddsNLogExtendedLibraryAsDependency : NLog.LayoutRenderers.AspNetApplicationValueLayoutRenderer
    {
    }

    /// <summary>
    /// Empty subclass of the NLog Syslog target, which likewise requires that library's assembly at
    /// build time.
    /// </summary>
    class AddsNLogSyslogLibraryAsDependency : NLog.Targets.Syslog
    {
    }
}
