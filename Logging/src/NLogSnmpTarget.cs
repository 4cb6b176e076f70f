/*
 * Sends each NLog event, rendered through the target's layout, as an SNMP trap or inform to every
 * receiver parsed from SnmpServerList. The first Write runs InitializeSnmpSettings, which fills
 * defaults, resolves the version, and builds either the community string or the v3 user, engine id
 * and privacy provider, plus the root OID. Write then passes the rendered text and the event's
 * LogEventCode to SendSnmpMessage, which loops over receivers under a static lock and calls
 * SendTrap or SendInform. Both build their single variable binding through GetVariablesForMessage.
 * Send failures are written to the console and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;

using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Security;
using Lextm.SharpSnmpLib.Messaging;

namespace Logging
{
    /// <summary>
    /// NLog finds this target under the name "NLogSnmpTarget" and sets the public properties from
    /// its configuration.
    /// </summary>
    [Target("NLogSnmpTarget")]
    public sealed class NLogSnmpTarget : TargetWithLayout
    {
        /// <summary>
        /// SNMP server address and port, comma delimited
        /// </summary>
        [RequiredParameter]
        public string SnmpServerList { get; set; }

        /// <summary>
        /// NotificationType:
        /// "Trap" == SendTrapNotification, 
        /// "Inform" == require ack
        /// </summary>
        [RequiredParameter]
        public string SnmpNotificationType { get; set; }

        /// <summary>
        /// SNMP version
        /// </summary>
        [RequiredParameter]
        public string SnmpVersion { get; set; }

        /// <summary>
        /// SNMP community
        /// </summary>
        [RequiredParameter]
        public string SnmpCommunity { get; set; }

        /// <summary>
        /// Root of OID, string of "char" identifiers starting "char.char.char"
        /// </summary>
        [RequiredParameter]
        public string SnmpRootObjectId { get; set; }

        /// <summary>
        /// SnmpUser, SnmpEngineId, SnmpPrivacy and SnmpAuth are read only when the version resolves
        /// to V3; otherwise SnmpCommunity is used.
        /// </summary>
        [RequiredParameter]
        public string SnmpUser { get; set; }

        [RequiredParameter]
        public string SnmpEngineId { get; set; }

        [RequiredParameter]
        public string SnmpPrivacy { get; set; }

        [RequiredParameter]
        public string SnmpAuth { get; set; }

        /// <summary>
        /// The list of IPEndPoints that should receive our traps.
        /// </summary>
        private List<IPEndPoint> SnmpReceivers = new List<IPEndPoint>();
        /// <summary>
        /// Set from SnmpNotificationType during initialization: true sends traps, false sends
        /// informs.
        /// </summary>
        private bool SendTrapNotification = true;
        /// <summary>
        /// Static, so sends are serialized across every instance of this target in the process.
        /// </summary>
        private static object _senderSync = new object();

        /// <summary>
        /// Stays V2 when SnmpVersion is a string other than V1, V2c or V3, because the switch has
        /// no default case.
        /// </summary>
        private VersionCode SnmpVersionCode = VersionCode.V2;
        private OctetString SnmpCommunityOctet = null;
        private ObjectIdentifier SnmpRootOID = null;
        /// <summary>
        /// Static and shared by all instances; it supplies the request id of each trap and inform,
        /// within 0 to Int32.MaxValue.
        /// </summary>
        private static readonly NumberGenerator MessageCounter = new NumberGenerator(0, Int32.MaxValue);
        private bool IsVersion3 { get { return SnmpVersionCode == VersionCode.V3; } }
        /// <summary>
        /// Built only on the v3 path; SendTrap and SendInform read it without a null check when the
        /// version is V3.
        /// </summary>
        private SnmpV3AppSettings _SnmpV3AppSettings { get; set; }

        //These parms are used to reseed the config if they have changed since last init
        private bool IsSnmpInitialized = false;
        /// <summary>
        /// The Old fields hold the last applied values and are compared case-insensitively, so a
        /// change only in letter case does not rebuild anything.
        /// </summary>
        private string SnmpServerListOld = null;
        private string SnmpCommunityOld = null;
        private string SnmpRootObjectIdOld = null;


        //SNMP v3 parms used to detect change, reseed with same old technique
        private string SnmpUserOld = null;
        private string SnmpEngineIdOld = null;
        private string SnmpPrivacyOld = null;
        private string SnmpAuthOld = null;

        /// <summary>
        /// Holds the v3 user, the engine id and the privacy provider, all built from the string
        /// properties.
        /// </summary>
        private class SnmpV3AppSettings
        {
            public OctetString SnmpUser;
            public OctetString SnmpEngineId;

            public IPrivacyProvider PrivacyProvider = DefaultPrivacyProvider.DefaultPair;

            public SnmpV3AppSettings(string snmpUser, string snmpEngineId, string snmpPrivacy, string snmpAuth)
            {
                SnmpUser = new OctetString(snmpUser);
                // The engine id string is turned into bytes by ByteTool.Convert rather than used
                // as text.
                SnmpEngineId = new OctetString(ByteTool.Convert(snmpEngineId));

                // Auth plus privacy gives AES with MD5 auth, and auth alone gives MD5 without
                // encryption. A blank auth falls back to the default pair even when privacy is
                // set.
                if (!String.IsNullOrWhiteSpace(snmpAuth))
                {
                    if (!String.IsNullOrWhiteSpace(snmpPrivacy))
                    {
                        PrivacyProvider = new AESPrivacyProvider(new OctetString(snmpPrivacy), new MD5AuthenticationProvider(new OctetString(snmpAuth)));
                    }
                    else
                    {
                        PrivacyProvider = new DefaultPrivacyProvider(new MD5AuthenticationProvider(new OctetString(snmpAuth)));
                    }
                }
                else
                {
                    PrivacyProvider = DefaultPrivacyProvider.DefaultPair;
                }
            }

        }



        /// <summary>
        /// Called if check to change/reseed Snmp config params is needed
        /// </summary>
        private void InitializeSnmpSettings()
        {

            // On the first call the old value is null, so any non-null list loads; later calls
            // reload only on a change.
            if (String.Compare(SnmpServerListOld, SnmpServerList, true) != 0)
            {
                LoadSnmpReceivers();
                SnmpServerListOld = SnmpServerList;

            }

            //Version as a string
            if (string.IsNullOrWhiteSpace(SnmpVersion))
            {
                // Writing the default back into the property means later reads see "V2c".
                SnmpVersion = "V2c";
            }

            // Matching goes through ToUpper, so "v2c" and "V2C" both select V2.
            switch (SnmpVersion.ToUpper())
            {
                case "V3":
                    SnmpVersionCode = VersionCode.V3;
                    break;
                case "V2C":
                    SnmpVersionCode = VersionCode.V2;
                    break;
                case "V1":
                    SnmpVersionCode = VersionCode.V1;
                    break;

            }

            //SNMP v3 
            if (IsVersion3)
            {
                // Rebuilt when any of the four inputs changed, or when no v3 settings exist yet.
                if (String.Compare(SnmpUserOld, SnmpUser, true) != 0 ||
                    String.Compare(SnmpEngineIdOld, SnmpEngineId, true) != 0 ||
                    String.Compare(SnmpPrivacyOld, SnmpPrivacy, true) != 0 ||
                    String.Compare(SnmpAuthOld, SnmpAuth, true) != 0 ||
                    _SnmpV3AppSettings == null)
                {
                    _SnmpV3AppSettings = new SnmpV3AppSettings(SnmpUser, SnmpEngineId, SnmpPrivacy, SnmpAuth);
                    SnmpUserOld = SnmpUser;
                    SnmpEngineIdOld = SnmpEngineId;
                    SnmpPrivacyOld = SnmpPrivacy;
                    SnmpAuthOld = SnmpAuth;
                }
            }
            else
            {
                if (String.Compare(SnmpCommunityOld, SnmpCommunity, true) != 0 || SnmpCommunityOctet == null)
                {
                    SnmpCommunityOctet = new OctetString(SnmpCommunity);
                    SnmpCommunityOld = SnmpCommunity;
                }
            }

            if (string.IsNullOrWhiteSpace(SnmpNotificationType))
            {
                SnmpNotificationType = "Trap";
            }
            // Any value other than "trap" in any letter case, for example "Inform", selects
            // informs.
            SendTrapNotification = SnmpNotificationType.ToUpper().Equals("TRAP");

            if (string.IsNullOrWhiteSpace(SnmpRootObjectId))
            {
                SnmpRootObjectId = "1.3.6.1.4.1.39504.1.1";
            }

            // Because of the default above, the string is never blank here, and it is parsed once
            // for each distinct value.
            if (String.Compare(SnmpRootObjectIdOld, SnmpRootObjectId, true) != 0 || SnmpRootOID == null)
            {
                SnmpRootOID = new ObjectIdentifier(SnmpRootObjectId);
                SnmpRootObjectIdOld = SnmpRootObjectId;
            }


            // Nothing in this class resets this flag, so initialization runs on the first write
            // only, and later property changes are not compared.
            IsSnmpInitialized = true;

        }
        /// <summary>
        /// Write a log event with the SNMP logger.
        /// </summary>
        /// <param name="logEvent">The logging event.</param>
        protected override void Write(LogEventInfo logEvent)
        {

            if (!IsSnmpInitialized)
            {
                InitializeSnmpSettings();

            }

            object logEventCodeObject = null;
            logEvent.Properties.TryGetValue("LogEventCode", out logEventCodeObject);
            // A missing or blank LogEventCode becomes an empty string, so the variable uses the
            // root OID alone.
            if (logEventCodeObject == null || string.IsNullOrWhiteSpace(logEventCodeObject.ToString()))
            {
                logEventCodeObject = string.Empty;
            }

            // format message to standard NLog Layout (adds timestamp, level, logger name, etc.)
            var logMessage = Layout.Render(logEvent);

            // Dashes become OID separators, so with the default root a code of "12-3" yields the
            // variable OID 1.3.6.1.4.1.39504.1.1.12.3.
            SendSnmpMessage(logMessage, logEventCodeObject.ToString().Replace('-', '.'));

        }

        /// <summary>
        /// Send SNMP message(s) to all our configured receivers.
        /// </summary>
        /// <param name="message">The message value.</param>
        private void SendSnmpMessage(string message, string logEventCode)
        {
            // The lock covers building and starting each send; an inform's reply is handled later
            // in a callback outside the lock.
            lock (_senderSync)
            {

                // Send messages to all of our receivers
                foreach (var receiver in SnmpReceivers)
                {
                    // A failure for one receiver is caught inside SendTrap or SendInform, so the
                    // loop still reaches the rest.
                    if (SendTrapNotification)
                        SendTrap(receiver, message, logEventCode);
                    else
                        SendInform(receiver, message, logEventCode);
                }

            }

        }

        /// <summary>
        /// Send an SNMP message containing a value.
        /// </summary>
        /// <param name="endpoint">The endpoint to send the message to.</param>
        /// <param name="message">The SNMP message.</param>
        private void SendTrap(IPEndPoint endpoint, string message, string logEventCode)
        {
            ISnmpMessage trap = null;

            try
            {
                // V3 and V2 both send a TrapV2Message, with V3 adding the user, privacy provider
                // and engine id; V1 sends a TrapV1Message.
                switch (SnmpVersionCode)
                {
                    case VersionCode.V3:
                        trap = new TrapV2Message(SnmpVersionCode, Messenger.NextMessageId, MessageCounter.NextId, _SnmpV3AppSettings.SnmpUser,
                                                SnmpRootOID, 0,
                                                        GetVariablesForMessage(message, logEventCode), _SnmpV3AppSettings.PrivacyProvider, Messenger.MaxMessageSize, _SnmpV3AppSettings.SnmpEngineId, 0, 0);
                        break;
                    case VersionCode.V2:
                        trap = new TrapV2Message(MessageCounter.NextId, SnmpVersionCode, SnmpCommunityOctet,
                                                SnmpRootOID, 0, GetVariablesForMessage(message, logEventCode));
                        break;
                    case VersionCode.V1:
                        // A V1 trap names the loopback address as the agent and uses the
                        // enterprise-specific generic code, with zero as the specific code and
                        // timestamp.
                        trap = new TrapV1Message(SnmpVersionCode, IPAddress.Loopback, SnmpCommunityOctet,
                                                SnmpRootOID, GenericCode.EnterpriseSpecific, 0, 0, GetVariablesForMessage(message, logEventCode));
                        break;
                }

                trap.Send(endpoint);
            }
            catch (Exception e)
            {
                // Any error, including an event code that does not form a valid OID, is only
                // printed.
                Console.WriteLine(e.ToString());
            }

        }

        /// <summary>
        /// Send inform
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="message"></param>
        private void SendInform(IPEndPoint endpoint, string message, string logEventCode)
        {
            Discovery discovery;
            ReportMessage report;
            Socket socket = null;

            try
            {

                // Step 1: discover remote endpoint using discovery procedure (v3 only; community
                // informs need none)
                discovery = Messenger.GetNextDiscovery(SnmpType.InformRequestPdu);
                // Only v3 runs discovery, waiting 100 ms for the report it needs; community
                // informs pass no report.
                report = IsVersion3 ? discovery.GetResponse(100, endpoint) : null;

                // The user goes into the registry only for v3, so the reply can be read with the
                // same privacy provider; for V1 and V2 the registry stays empty.
                UserRegistry registry = new UserRegistry();
                InformRequestMessage reqMsg = null;
                if (IsVersion3)
                {
                    reqMsg = new InformRequestMessage(SnmpVersionCode, Messenger.NextMessageId, MessageCounter.NextId, _SnmpV3AppSettings.SnmpUser,
                                                            SnmpRootOID, 0,
                                                            GetVariablesForMessage(message, logEventCode), _SnmpV3AppSettings.PrivacyProvider, Messenger.MaxMessageSize, report);
                    registry.Add(_SnmpV3AppSettings.SnmpUser, _SnmpV3AppSettings.PrivacyProvider);
                }
                else
                {
                    reqMsg = new InformRequestMessage(MessageCounter.NextId, SnmpVersionCode, SnmpCommunityOctet,
                                                            SnmpRootOID, 0, GetVariablesForMessage(message, logEventCode));
                }

                // Each inform gets its own UDP socket, which is closed in the callback or in the
                // outer catch.
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Waits at most 2000 ms for the acknowledgement.
                socket.ReceiveTimeout = 2000;

                reqMsg.BeginGetResponse(endpoint, registry, socket,
                    delegate(IAsyncResult result)
                    {
                        try
                        {
                            ISnmpMessage response = reqMsg.EndGetResponse(result);
                            // A reply with a non-zero error status is printed; exceptions thrown
                            // by EndGetResponse go to the catch below.
                            if (response.Pdu().ErrorStatus.ToInt32() != 0) // != ErrorCode.NoError
                            {
                                Console.WriteLine("{0}", "Error is response: " + endpoint.Address + " " + response);
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("Response callback: " + e.ToString());
                        }
                        finally
                        {
                            socket.Close();
                        }
                    }, null);

            }
            catch (Exception e)
            {
                // Covers failures before or while the request is started, and closes the socket if
                // it was created.
                Console.WriteLine(e.ToString());
                if (socket != null)
                    socket.Close();
            }

        }

        private List<Variable> GetVariablesForMessage(string message, string logEventCode)
        {

            // Each message carries one variable: the root OID, extended by the event code when
            // that code is non-empty, bound to the rendered text as an octet string.
            return new List<Variable>(new Variable[] {
                new Variable(new ObjectIdentifier(SnmpRootOID + (logEventCode.Length >= 1 ? "." + logEventCode : "")), new OctetString(message))
            });
        }

        /// <summary>
        ///This is called and the list reloaded when needed
        /// </summary>
        private void LoadSnmpReceivers()
        {

            // A blank list leaves the previously loaded receivers in place, because the clear runs
            // only inside this branch.
            if (!String.IsNullOrWhiteSpace(SnmpServerList))
            {
                SnmpReceivers.Clear();

                string[] servers = SnmpServerList.Split(',');
                if (servers != null && servers.Length > 0)
                {
                    foreach (var server in servers)
                    {
                        if (!String.IsNullOrWhiteSpace(server))
                        {
                            try
                            {
                                // Each comma-separated entry is trimmed and read as "address" or
                                // "address:port".
                                var serverParts = server.Trim().Split(':');
                                if (serverParts.Length > 0)
                                {
                                    // parse out optional port number
                                    var port = 162;
                                    // The port is 162 when no port follows the colon or it is not
                                    // an integer. An address that IPAddress.Parse rejects throws,
                                    // and the empty catch drops only that entry.
                                    var address = IPAddress.Parse(serverParts[0]);
                                    int parsedPort;
                                    if (serverParts.Length > 1 && int.TryParse(serverParts[1], out parsedPort))
                                    {
                                        port = parsedPort;
                                    }
                                    // Duplicates are not merged, so an endpoint listed twice
                                    // receives every message twice.
                                    SnmpReceivers.Add(new IPEndPoint(address, port));
                                }

                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

    }
}
