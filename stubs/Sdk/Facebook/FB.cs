// Stand-in for the Facebook SDK for Unity (Facebook.Unity.FB): initialising only marks the SDK ready; sign-in goes through the game's SDK login.
namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static void Init()
        {
            IsInitialized = true;
        }
    }
}
