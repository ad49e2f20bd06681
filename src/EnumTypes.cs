/// <summary>
/// Values match Android's PackageManager constants: granted is 0, denied is -1.
/// </summary>
public enum AN_PermissionState {
    PERMISSION_GRANTED = 0x00000000,
    PERMISSION_DENIED = -1
}

/// <summary>
/// Yes is 0 and No is 1, the reverse of bool-to-int, so casting from a 0/1 flag flips the meaning.
/// </summary>
public enum AN_Bool {
    Yes = 0,
    No = 1
}

public enum GPAchievementType : int {
    TYPE_STANDARD = 0,
    TYPE_INCREMENTAL = 1
}


public enum GPAchievementState : int {
    STATE_UNLOCKED = 0,
    STATE_REVEALED = 1,
    STATE_HIDDEN = 2
}

/// <summary>
/// Starts at 1, so the default value 0 is not a named member.
/// </summary>
public enum GPGameRequestType : int {
    TYPE_GIFT = 1,
    TYPE_WISH = 2
}

public enum GPCollectionType : int {
    GLOBAL = 0,
    FRIENDS = 1
}

public enum GPBoardTimeSpan : int {
    TODAY = 0,
    WEEK = 1,
    ALL_TIME = 2
}

public enum GPConnectionState : int {
    STATE_UNCONFIGURED = 0, //Gamecenter connection state, if API is not configured 
    STATE_DISCONNECTED = 1, //Gamecenter is disconnected
    STATE_CONNECTING = 2, //Gamecenter is connecting
    STATE_CONNECTED = 3, //Gamecenter is connected
}

public enum GPLogLevel : int {
    VERBOSE = 0,
    INFO = 1,
    WARNING = 2,
    ERROR = 3
}

public enum FB_RequestActionType
{
    Send = 0,
    AskFor = 1,
    Turn = 2,
    Undefined = 3
}
 
/// <summary>
/// Starts at 1; an unset field holds 0, which is neither member.
/// </summary>
public enum FB_Gender
{
    Male = 1,
    Female = 2
}
 
public enum FB_ProfileImageSize
{
    large = 0,
    normal = 1,
    small = 2,
    square = 3
}
 
public enum FB_HttpMethod
{
    GET = 0,
    POST = 1,
    DELETE = 2
}
 
public enum FB_AppRequestState
{
    Pending = 0,
    Deleted = 1
}

public enum FB_PermissionStatus
{
    Granted = 0,
    Declined = 1
}
 
 
/// <summary>
/// Implicit values run 0 to 11, so JANUARY is 0 as in java.util.Calendar; a 1-based month needs 1
/// subtracted.
/// </summary>
public enum AndroidMonth {
    JANUARY, 
    FEBRUARY,
    MARCH,
    APRIL,
    MAY,
    JUNE,
    JULY,
    AUGUST,
    SEPTEMBER,
    OCTOBER,
    NOVEMBER,
    DECEMBER
} 



public enum AN_SoomlaEventType {
    SOOMLA_EVENT_STARTED = 1,
    SOOMLA_EVENT_FINISHED = 2,
    SOOMLA_EVENT_CNACELED = 3,
    SOOMLA_EVENT_FAILED = 4,
}

public enum AN_SoomlaSocialProvider {
    FACEBOOK = 1,
    TWITTER = 2,
    GOOGLE = 3,
    INSTAGRAM = 4
}

public enum AN_InAppType {
    Consumable = 0,
    NonConsumable = 1,
    Subscription = 2
}
 
public enum AndroidDialogResult {
        YES,
        NO,
        RATED,
        REMIND,
        DECLINED,
        CLOSED
}


/// <summary>
/// RESULT_OK is -1 and RESULT_CANCELED 0, matching Android's Activity constants.
/// </summary>
public enum AdroidActivityResultCodes {
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1
}

public enum AndroidCameraImageFormat {
    JPG,
    PNG
}

public enum AN_CameraCaptureType {
    Thumbnail,
    FullSizePhoto
}

public enum AN_PushNotificationService {
    Google,
    OneSignal,
    Parse
}

/// <summary>
/// Declared order differs from values: NOT_LICENSED is 2 and RETRY 1, so match by value, not
/// position.
/// </summary>
public enum AN_LicenseRequestResult{
    /** Response indicating the server says the app is licensed. */
    RESULT_LICENSED = 0x00, 
    /** Response indicating the server says the app is not licensed. */
    RESULT_NOT_LICENSED = 0x02, 
    /** Response indicating the server could not validate the app has a valid license. */
    RESULT_RETRY = 0x01, 
    /** Response indicating the verification is queued. Another verification will be sent at a later date. */
    ERROR_CHECK_IN_PROGRESS = 0x03, 
    /** Response indicating the the app is not signed with the proper key throwing an invalid package error. */
    ERROR_INVALID_PACKAGE_NAME = 0x04, 
    /** Response indicating the that the public key hasn't been set in the manifest. */
    ERROR_INVALID_PUBLIC_KEY  = 0x05, 
    /** Response indicating the the app is missing the internet permission. */
    ERROR_MISSING_PERMISSION = 0x06,  
    /** Response indicating that the response failed client validation. */
    ERROR_NON_MATCHING_UID = 0x07,  
    /** Response indicating that this app is not managed by the Google Play Store. */
    ERROR_NOT_MARKET_MANAGED = 0x08, 
    /** Response indicating there was an unknown error performing verification */
    ERROR_UNKNOWN  = 0x09    
}

/// <summary>
/// Implicit values 0 to 3 follow declaration order.
/// </summary>
public enum AN_PlusBtnSize {
	/** Icon Only, 14 x 14 px. */
	SIZE_SMALL,
	
	/** Icon Only, 20 x 20 px. */
	SIZE_MEDIUM,    
	
	/** Icon Only, 24px height, width varies. */
	SIZE_TALL,
	
	/** Icon and label, 24px height, width varies. */
	SIZE_STANDARD       

}

public enum AN_PlusBtnAnnotation {
	/** Share count is not displayed. */
	ANNOTATION_NONE,
	
	/** Share count is displayed in a bubble next to the button. */
	ANNOTATION_BUBBLE,
	
	/** Share count displayed inline to the right of the button, representing the total number of times the URL has been shared. */
	ANNOTATION_INLINE        

}

public enum GPGameRequestRecipients:int{
	All = 0,
	AllowAutomatch = 1
}

public enum GPGameRequestOptions:int{
	PREFER_AUTOMATCH_OPTIONS = 0,
	PREFER_PLAY_POPUPS = 1
}

/// <summary>
/// Sizes start at 1; 0 is not a named size.
/// </summary>
public enum GADBannerSize {
	BANNER = 1,
	SMART_BANNER = 2,
	FULL_BANNER = 3,
	LEADERBOARD = 4,
	MEDIUM_RECTANGLE = 5
}

public enum GADInAppResolution {
	RESOLUTION_SUCCESS,
	RESOLUTION_FAILURE,
	RESOLUTION_INVALID_PRODUCT,
	RESOLUTION_CANCELLED
}

/// <summary>
/// The first eight run 0 to 7, then jump to 14, 15 and 2000; the last three continue as 2001, 2002
/// and 2003.
/// </summary>
public enum GP_AppStateStatusCodes {
	STATUS_OK,
	STATUS_INTERNAL_ERROR,
	STATUS_CLIENT_RECONNECT_REQUIRED,
	STATUS_NETWORK_ERROR_STALE_DATA,
	STATUS_NETWORK_ERROR_NO_DATA,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED,
	STATUS_NETWORK_ERROR_OPERATION_FAILED,
	STATUS_DEVELOPER_ERROR,
	STATUS_INTERRUPTED=14,
	STATUS_TIMEOUT=15,
	STATUS_WRITE_OUT_OF_DATE_VERSION=2000,
	STATUS_WRITE_SIZE_EXCEEDED,
	STATUS_STATE_KEY_NOT_FOUND,
	STATUS_STATE_KEY_LIMIT_EXCEEDED
}
