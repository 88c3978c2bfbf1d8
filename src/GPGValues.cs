/// <summary>
/// Const strings are copied into callers at compile time, so every assembly that uses them must be
/// rebuilt after an edit.
/// </summary>
public static class GPGValues {
    // IDs of your game's Achievements on Google Play Console
    // You can find them at Development -> Game Services -> Achievements
    public const string achievement_30_points = "YOUR_ACHIEVEMENT_30_POINTS_ID";
    public const string achievement_5_points = "YOUR_ACHIEVEMENT_5_POINTS_ID";
    public const string achievement_50_points = "YOUR_ACHIEVEMENT_50_POINTS_ID";
    public const string achievement_20_points = "YOUR_ACHIEVEMENT_20_POINTS_ID";
    public const string achievement_10_points = "YOUR_ACHIEVEMENT_10_POINTS_ID";

    // ID of your game's Leaderboard on Google Play Console
    // You can find it at Development -> Game Services -> Leaderboards
    public const string leaderboard_ranking = "YOUR_LEADERBOARD_RANKING_ID";
}
