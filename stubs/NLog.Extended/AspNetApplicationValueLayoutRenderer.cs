// Stand-in for NLog.Extended's ASP.NET application-state renderer. There is no ASP.NET host
// here, so there is no application state to read and it renders nothing.
using System.Text;

namespace NLog.LayoutRenderers
{
    [LayoutRenderer("aspnet-application")]
    public class AspNetApplicationValueLayoutRenderer : LayoutRenderer
    {
        /// <summary>Name of the application variable.</summary>
        public string Variable { get; set; }

        protected override void Append(StringBuilder builder, LogEventInfo logEvent)
        {
        }
    }
}
