// Plain stand-in for the SNMP library's v3 security classes: authentication and privacy would
// outgrow their one caller (NLogSnmpTarget), so these only keep what they are given and every v3
// message goes out noAuthNoPriv, with the user and engine id in its USM header.
using System.Collections.Generic;

namespace Lextm.SharpSnmpLib.Security
{
    public interface IAuthenticationProvider
    {
    }

    public interface IPrivacyProvider
    {
        IAuthenticationProvider AuthenticationProvider { get; }
    }

    public sealed class MD5AuthenticationProvider : IAuthenticationProvider
    {
        public MD5AuthenticationProvider(OctetString phrase) { }
    }

    public sealed class DefaultPrivacyProvider : IPrivacyProvider
    {
        public static readonly IPrivacyProvider DefaultPair = new DefaultPrivacyProvider(null);

        public DefaultPrivacyProvider(IAuthenticationProvider auth) { AuthenticationProvider = auth; }

        public IAuthenticationProvider AuthenticationProvider { get; private set; }
    }

    public sealed class AESPrivacyProvider : IPrivacyProvider
    {
        public AESPrivacyProvider(OctetString phrase, IAuthenticationProvider auth) { AuthenticationProvider = auth; }

        public IAuthenticationProvider AuthenticationProvider { get; private set; }
    }

    public sealed class UserRegistry
    {
        readonly Dictionary<string, IPrivacyProvider> _users = new Dictionary<string, IPrivacyProvider>();

        public void Add(OctetString userName, IPrivacyProvider privacy)
        {
            _users[userName.ToString()] = privacy;
        }
    }
}
