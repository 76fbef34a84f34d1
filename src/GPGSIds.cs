/// <summary>
/// Holds two leaderboard identifier strings as compile-time constants, each named after its
/// leaderboard.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_who_found_the_most_flubbers = "LEADERBOARD_ID_PLACEHOLDER_1"; // <- leaderboard_who_found_the_most_flubbers
    public const string leaderboard_best_level = "LEADERBOARD_ID_PLACEHOLDER_2"; // <- leaderboard_best_level
}
