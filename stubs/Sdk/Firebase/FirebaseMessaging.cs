// Stand-in for Firebase Cloud Messaging (Firebase, Firebase.Messaging): no Google services are on this device, so handlers can be added but no token or message ever arrives.
using System;

namespace Firebase.Messaging
{
    public class TokenReceivedEventArgs : EventArgs
    {
        public string Token { get; private set; }

        public TokenReceivedEventArgs(string token)
        {
            Token = token;
        }
    }

    public class MessageReceivedEventArgs : EventArgs
    {
    }

    public static class FirebaseMessaging
    {
        public static event EventHandler<TokenReceivedEventArgs> TokenReceived;
        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;
    }
}
