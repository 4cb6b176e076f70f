/*
 * Value type bundling a text description with an alert and a recorded call.
 */
using System;
using SmartRecordClient.UX;

namespace SmartRecordClient
{
    public struct AlertSummary
    {
        public String Description { get; set; }
        public AlertLog Alert { get; set; }				
        public RecordedCalls Call { get; set; }

        /// <summary>
        /// Displays only Description, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }       
    }
}
