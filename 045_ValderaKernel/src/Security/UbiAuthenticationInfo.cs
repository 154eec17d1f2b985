/*
 * Builds a serializable login proof holding the login, a millisecond timestamp, a counter value
 * and a SHA-256 hash over these and the password, but not the password itself. The receiving side
 * calls Verify with the expected password and an allowed clock difference.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Security
{
    [Serializable]
    public class UbiAuthenticationInfo
    {
        private readonly string _login;
        private readonly long _gmtMillis;
        private readonly int _seed;
        private readonly string _hash;
        private static int _lastSeed;

        public UbiAuthenticationInfo(string login, string password)
        {
            _login = login;
            // Milliseconds are computed from local DateTime.Now ticks minus a fixed offset, at
            // 10,000 ticks per millisecond. Verify computes them the same way, so both sides'
            // clocks and time zones must agree.
            _gmtMillis = (System.DateTime.Now.Ticks- 621355968000000000)/10000;
            _seed = ++_lastSeed;
            _hash = ComputeHash(login, password, _gmtMillis, _seed);
        }

        public string Login
        {
            get { return _login;}
        }

        public void Verify(string password, int slackMillis)
        {
            // With slackMillis 30000, a proof issued 45000 ms earlier or later fails here before
            // the hash is checked.
            long delta = Math.Abs(_gmtMillis - (System.DateTime.Now.Ticks-621355968000000000)/10000);
            if (delta > slackMillis)
            {
                throw new UbiException("time verification failed: check time and timezone");
            }            
            string remoteHash = ComputeHash(_login, password, _gmtMillis, _seed);
            if (!remoteHash.Equals(_hash))
            {
                throw new UbiException("authentication failed");
            }
        }

        private static string ComputeHash(string login, string password, long gmtMillis, int seed)
        {   
            // The hash input joins the four values with '/', and the digest is rendered as 64
            // lowercase hex characters.
            string tmp = login+"/"+password+"/"+gmtMillis.ToString()+"/"+seed.ToString(); 
            using (SHA256 sha = SHA256.Create())
            {
                byte[] digest = sha.ComputeHash(Encoding.UTF8.GetBytes(tmp));
                return BitConverter.ToString(digest).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
