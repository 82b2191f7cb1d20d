/*
 * Enumerations shared across the game: action and easing states, goalkeeper country, difficulty
 * levels, flick and scroll states, GUI alignment and item types, ad and build settings, and the
 * request codes passed to the external interface. Every member has an explicit integer value
 * counting up from 0. A value stored or cast as an int therefore keeps its meaning if members are
 * reordered, but a new member needs its own unused number.
 */
using System;

public enum ActionState
{
    ActionNotRunning = 0,
    ActionRun = 1,
    ActionPause = 2,
    ActionComplete = 3,
}

public enum BonousTargetmovemnt
{
    none = 0,
    horizontal = 1,
    zigzag = 2,
}

public enum CountryGoalkeeper
{
    argentina = 0,
    germany = 1,
    brazil = 2,
    italy = 3,
}

public enum EaseActionType
{
    EaseNone = 0,
    EaseNormal = 1,
    EaseCubic = 2,
    EaseExponential = 3,
    EaseElastic = 4,
}

public enum EaseType
{
    EaseIn = 0,
    EaseOut = 1,
    EaseInOut = 2,
}

public enum GameLevel
{
    veryEasyLevel = 0,
    Easylevel = 1,
    mediumLevel = 2,
    Hardlevel = 3,
    veryHardLevel = 4,
}

/// <summary>
/// Level starts at none, so its numbers line up with GameLevel only from 1 up: casting
/// GameLevel.mediumLevel (2) gives Level.mediumLevel, while GameLevel.veryEasyLevel (0) becomes
/// Level.none.
/// </summary>
public enum Level
{
    none = 0,
    easyLevel = 1,
    mediumLevel = 2,
    HardLevel = 3,
    veryHardLevel = 4,
}

public enum eADS_DISPLAY_INTERVAL_TYPE
{
    TimeDelay = 0,
    Counter = 1,
}

public enum eEXTERNAL_BackGround_FullAds
{
    Activate = 0,
    Deactivate = 1,
}

public enum eEXTERNAL_Build_Type
{
    Free = 0,
    Premium = 1,
    Custom = 2,
    Full = 3,
}

/// <summary>
/// Loading passes Show_Banner_Bottom_Ads (5) to ExternalInterfaceHandler.SendRequest together with
/// an empty string and null.
/// </summary>
public enum eEXTERNAL_REQ_TYPE
{
    Initialize = 0,
    GetInAppData = 1,
    InAppConsumable = 2,
    InAppNonConsumable = 3,
    Show_Banner_Top_Ads = 4,
    Show_Banner_Bottom_Ads = 5,
    Show_FullScreen_Ads = 6,
    Hide_FullScreen_Ads = 7,
    Hide_Banner_Ads = 8,
    Show_Video_Ads = 9,
    Send_Score = 10,
    Send_Achievement = 11,
    Send_Flurry = 12,
    Show_Score = 13,
    Show_Achievement = 14,
    RateApplication = 15,
    ShowPopup = 16,
    LikeOnFacebook = 17,
    ShareOnTwitter = 18,
    MoreGames = 19,
    ApplicationQuit = 20,
    ShareScreen = 21,
    StartLoadingScreen = 22,
    StopLoadingScreen = 23,
    GoogleAnalyticsScreen = 24,
    GoogleAnalyticsEvent = 25,
    ShareScore = 26,
    sendLiveTileNotify = 27,
}

public enum eFLICK_ITEM_STATE
{
    comingToFlickPos = 0,
    readyForFlick = 1,
    flicked = 2,
}

public enum eFLICK_STATUS
{
    Ildle = 0,
    CapturingInput = 1,
    CapturingSwing = 2,
    Flicked = 3,
    WaitingForFlickItem = 4,
}

[Serializable]
public enum eFLICK_TYPE
{
    Loop = 0,
    ShootInADirection = 1,
    Throw = 2,
}

public enum eFadeConditions
{
    NoFade = 0,
    FadeInOnly = 1,
    FadeOutOnly = 2,
    FadeInAndOut = 3,
}

public enum eGUIAlignment
{
    Align_None = 0,
    Align_Center = 1,
    Align_Up = 2,
    Align_Down = 3,
}

/// <summary>
/// OnPauseAndResume checks for Settled before handling a selection.
/// </summary>
public enum eGUI_ITEMS_MANAGER_STATE
{
    Enter = 0,
    Settled = 1,
    Exiting = 2,
    ExitComplete = 3,
}

public enum eGUI_ITEM_TYPE
{
    Item = 0,
    Image = 1,
    Text = 2,
    Button = 3,
    AnimatingImage = 4,
}

public enum eScrollState
{
    Scorll_Selected = 0,
    Scorll_Moved = 1,
    Scorll_Thrown = 2,
    Scorll_HitBound = 3,
    Scorll_Settled = 4,
}

public enum eScrollType
{
    ScorllNone = 0,
    ScorllVertical = 1,
    ScorllHorizontal = 2,
    ScorllAll = 3,
}
