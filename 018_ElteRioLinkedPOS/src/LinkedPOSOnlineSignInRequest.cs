/*
 * Sign-in request payload holding a data string and a version number that starts at 1.
 */
using System;

namespace ElteRio.LinkedPOS
{
    public class LinkedPOSOnlineSignInRequest
    {
        public int Version { get; set; }
        public string Data { get; set; }
        public LinkedPOSOnlineSignInRequest ()
        {
            this.Version = 1;
        }
    }
}
