// Stand-in for the Heyzap ads SDK: HeyzapAds, the SDK start; records the publisher id and options.
namespace Heyzap
{
    public static class HeyzapAds
    {
        public static string PublisherId { get; private set; }
        public static int Options { get; private set; }

        public static void Start(string publisherId, int options)
        {
            PublisherId = publisherId;
            Options = options;
        }
    }
}
