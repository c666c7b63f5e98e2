/// <summary>
/// Achievement identifier strings that achievements.Start passes to Social.ReportProgress. That
/// method maps each saved flag, Achievement1 to Achievement10, to one of these constants in an
/// order that differs from the order here. Renaming or adding a constant therefore means updating
/// that mapping as well.
/// </summary>
public static class GPGSIds
{
    public const string achievement_fame_biker = "YOUR_ACHIEVEMENT_FAME_BIKER_ID";
    public const string achievement_impossible_biker = "YOUR_ACHIEVEMENT_IMPOSSIBLE_BIKER_ID";
    public const string achievement_biker_wings = "YOUR_ACHIEVEMENT_BIKER_WINGS_ID";
    public const string achievement_beginner = "YOUR_ACHIEVEMENT_BEGINNER_ID";
    public const string achievement_expert = "YOUR_ACHIEVEMENT_EXPERT_ID";
    public const string achievement_rush_biker = "YOUR_ACHIEVEMENT_RUSH_BIKER_ID";
    public const string achievement_cool_biker = "YOUR_ACHIEVEMENT_COOL_BIKER_ID";
    public const string achievement_night_rider = "YOUR_ACHIEVEMENT_NIGHT_RIDER_ID";
    public const string achievement_rider = "YOUR_ACHIEVEMENT_RIDER_ID";
    public const string achievement_legendary_rider = "YOUR_ACHIEVEMENT_LEGENDARY_RIDER_ID";
}
