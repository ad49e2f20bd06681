// Stand-in for the Android native plug-in: GooglePlayConnection, the Google Play games sign-in. Not connected
// until a test sets SignInAllowed: without it, Connect fails as a device with no signed-in account does. The
// result events fire at once, inside the call.
using System;

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
    /// <summary>Test hook: the player signs in when the game connects.</summary>
    public static bool SignInAllowed;

    static GPConnectionState _State;

    public static event Action ActionPlayerConnected;
    public static event Action ActionPlayerDisconnected;
    public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

    public static GPConnectionState State { get { return _State; } }
    public static GPConnectionState state { get { return _State; } }

    public void connect() { Connect(); }

    public void Connect() { Connect(null); }

    public void Connect(string accountName)
    {
        if (_State == GPConnectionState.STATE_CONNECTED || _State == GPConnectionState.STATE_CONNECTING) return;
        _State = GPConnectionState.STATE_CONNECTING;
        GooglePlayConnectionResult result = new GooglePlayConnectionResult(SignInAllowed
            ? GooglePlayConnectionResult.SUCCESS : GooglePlayConnectionResult.SIGN_IN_REQUIRED);
        if (result.IsSuccess)
        {
            _State = GPConnectionState.STATE_CONNECTED;
            if (ActionPlayerConnected != null) ActionPlayerConnected();
        }
        else _State = GPConnectionState.STATE_DISCONNECTED;
        if (ActionConnectionResultReceived != null) ActionConnectionResultReceived(result);
    }

    public void Disconnect()
    {
        if (_State != GPConnectionState.STATE_CONNECTED) return;
        _State = GPConnectionState.STATE_DISCONNECTED;
        if (ActionPlayerDisconnected != null) ActionPlayerDisconnected();
    }
}

public class GooglePlayConnectionResult
{
    /// <summary>Google Play services' ConnectionResult codes used here.</summary>
    public const int SUCCESS = 0, SIGN_IN_REQUIRED = 4;

    public GooglePlayConnectionResult(int code) { this.code = code; }

    public int code { get; private set; }
    public bool IsSuccess { get { return code == SUCCESS; } }
}
