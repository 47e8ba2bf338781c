// Stand-in for the Google Play Games plugin's BasicApi types: the enums, delegates and data types that the XLua wraps and delegate bridges name. No Play Games service runs here.
using System;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// These values are numbered from zero in declaration order here, so SuccessCached is 0 and
    /// Success is 1. In the plugin, SuccessCached is -1 and Success is 0.
    /// </summary>
    public enum CommonStatusCodes
    {
        SuccessCached, Success, ServiceMissing, ServiceVersionUpdateRequired, ServiceDisabled, SignInRequired,
        InvalidAccount, ResolutionRequired, NetworkError, InternalError, ServiceInvalid, DeveloperError,
        LicenseCheckFailed, Error, Interrupted, Timeout, Canceled, ApiNotConnected, AuthApiInvalidCredentials,
        AuthApiAccessForbidden, AuthApiClientError, AuthApiServerError, AuthTokenError, AuthUrlResolution,
    }

    public enum DataSource { ReadCacheOrNetwork, ReadNetworkOnly }

    public enum Gravity { TOP, BOTTOM, LEFT, RIGHT, CENTER_HORIZONTAL }

    public enum LeaderboardCollection { Public, Social }

    public enum LeaderboardStart { TopScores, PlayerCentered }

    public enum LeaderboardTimeSpan { Daily, Weekly, AllTime }

    /// <summary>
    /// These are numbered from zero here, unlike the plugin, where Success is 1 and the failure
    /// codes are negative.
    /// </summary>
    public enum ResponseStatus { Success, SuccessWithStale, LicenseCheckFailed, InternalError, NotAuthorized, VersionUpdateRequired, Timeout }

    public enum UIStatus { Valid, InternalError, NotAuthorized, VersionUpdateRequired, Timeout, UserClosedUI, UiBusy, LeftRoom }

    public enum VideoCaptureMode { Unknown, File, Stream }

    public enum VideoCaptureOverlayState { Unknown, Shown, Started, Stopped, Dismissed }

    public enum VideoQualityLevel { Unknown, SD, HD, XHD, FullHD }

    public class Achievement { }

    public class PlayerStats { }

    public class LeaderboardScoreData { }

    public delegate void InvitationReceivedDelegate(Multiplayer.Invitation invitation, bool shouldAutoAccept);
}

namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility { Hidden, Revealed }

    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }

    public class TurnBasedMatch { }

    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus { Success, VersionUpdateRequired, InternalError }

    public class AdvertisingResult { }

    public class ConnectionRequest { }

    public class ConnectionResponse { }

    public interface INearbyConnectionClient { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged, UseManual, UseLastKnownGood, UseMostRecentlySaved }

    public enum SavedGameRequestStatus { Success, TimeoutError, InternalError, AuthenticationError, BadInputError }

    public enum SelectUIStatus { SavedGameSelected, UserClosedUI, InternalError, TimeoutError, AuthenticationError, BadInputError }

    public interface ISavedGameMetadata { }

    public interface IConflictResolver { }

    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);
}

namespace GooglePlayGames.BasicApi.Video
{
    public class VideoCapabilities { }

    public class VideoCaptureState { }
}
