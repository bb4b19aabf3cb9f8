/*
 * Enums shared by the protocol views and frames. Members carry implicit values 0, 1, 2 and so on
 * in declaration order, and those integers are what get serialized, so new members belong at the
 * end.
 */
namespace Vanguard.Shared.Protocol;

public enum GamePhase
{
    Mulligan,
    Stand,
    Draw,
    Ride,
    Main,
    Battle,
    End
}

public enum GameStep
{
    None,
    Guard,
    Drive,
    Trigger,
    Ability,
    Choice
}

public enum TriggerKind
{
    None,
    Critical,
    Draw,
    Stand,
    Heal
}

public enum TriggerContextKind
{
    DriveCheck,
    DamageCheck
}

public enum AbilityTriggerKind
{
    OnRideOver,
    OnPlace,
    OnBoost,
    OnPhaseStart,
    OnAttackDeclared,
    OnAttackHit,
    OnBoosted,
    OnBoostedHit,
    OnDriveCheck,
    OnGuard,
    OnRetireFromRC,
    OnOpponentRetire,
    OnLeaveGuardian,
    OnDamageTaken
}

public enum IntentRejectCode
{
    None,
    Illegal,
    NotYourTurn,
    MatchFinished,
    NotSupported,
    RateLimited,
    Malformed,
    Stale
}

/// <summary>
/// UnsupportedVersion is 0, so a ServerError whose Code was never set reads as UnsupportedVersion.
/// </summary>
public enum ProtocolErrorCode
{
    UnsupportedVersion,
    InvalidTicket,
    TicketExpired,
    MatchNotFound,
    MalformedFrame,
    RateLimited,
    MatchFinished,
    Internal,
    Forbidden
}
