using System;
using System.Collections.Generic;

namespace Logging
{
    /// <summary>
    /// Collects key fields for one log call through chained KeyFieldEntryBuilder calls; the
    /// dictionary is created on first access.
    /// </summary>
    public class DictionaryLogEventKeyField : IDisposable
    {
        Dictionary<LogEventKeyField, string> _logEventKeyFieldsToString = null;
        
        public Dictionary<LogEventKeyField, string> LogEventKeyFieldsToString
        {
            get { return _logEventKeyFieldsToString ?? ( _logEventKeyFieldsToString = new Dictionary<LogEventKeyField, string>() ); }
        }

        /// <summary>
        /// Fluent interface used to builder a dictionary of special log event fields that will be passed to the logging 
        /// </summary>
        /// <param name="key"></param>
        /// <param name="keyValueString"></param>
        /// <returns></returns>
        public DictionaryLogEventKeyField KeyFieldEntryBuilder(LogEventKeyField key, object keyValueString)
        {
            // Duplicate keys and null values are ignored, so the first value given for a key is
            // the one kept.
            LogEventKeyFieldsToString.AddLogEventKeyField( key, keyValueString );
            return this;
        }

        bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// MSDN - Detailed: http://msdn.microsoft.com/en-us/library/b1yfkh5e%28v=vs.100%29.aspx
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose( bool disposing )
        {
            // Repeated Dispose calls do nothing after the first; reading LogEventKeyFieldsToString
            // afterwards creates a new empty dictionary.
            if (_disposed)
                return;

            if (disposing)
            {
                if( _logEventKeyFieldsToString != null )
                {
                    _logEventKeyFieldsToString.Clear();
                }

                _logEventKeyFieldsToString = null;
            }

            _disposed = true;
        }

    }
}
