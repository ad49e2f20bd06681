// Stand-in for the Facebook SDK: FB, log-in and feed sharing. Nobody is logged in until a Login that the host (a test)
// lets succeed; each Feed call is recorded and answered as the host decided (by default not shared).
using System.Collections.Generic;
using Facebook;

namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate(FBResult result);
}

// The newer SDK's namespace, which the game names in a using line and takes nothing from.
namespace Facebook.Unity { }

public static class FB
{
    /// <summary>One Feed call's arguments.</summary>
    public class FeedPost
    {
        public string toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink,
            reference;
        public Dictionary<string, string[]> properties;
    }

    /// <summary>Set by the host: whether the player accepts the next log-ins (else they are cancelled).</summary>
    public static bool LoginSucceeds;
    /// <summary>Set by the host: whether the feed posts are shared (else they fail).</summary>
    public static bool FeedSucceeds;
    /// <summary>Each Feed call, in order.</summary>
    public static List<FeedPost> Feeds = new List<FeedPost>();

    public static bool IsLoggedIn { get; private set; }

    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
    {
        onInitComplete?.Invoke();
    }

    public static void Login(string scope, FacebookDelegate callback)
    {
        if (LoginSucceeds) IsLoggedIn = true;
        // A cancelled log-in has no error; the caller sees that it is still logged out.
        callback?.Invoke(new FBResult(null));
    }

    public static void Logout() { IsLoggedIn = false; }

    public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription,
        string picture, string mediaSource, string actionName, string actionLink, string reference,
        Dictionary<string, string[]> properties, FacebookDelegate callback)
    {
        Feeds.Add(new FeedPost
        {
            toId = toId, link = link, linkName = linkName, linkCaption = linkCaption, linkDescription = linkDescription,
            picture = picture, mediaSource = mediaSource, actionName = actionName, actionLink = actionLink,
            reference = reference, properties = properties
        });
        callback?.Invoke(new FBResult(FeedSucceeds ? null : "The post was not shared"));
    }
}
