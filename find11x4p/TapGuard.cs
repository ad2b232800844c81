namespace find11x4p
{
    /// <summary>
    /// Tap guard of the game page: Kart_Clicked ignores taps while AllowTap is false and lets them
    /// through again with ResumeTap once its card is laid.
    /// </summary>
    public static class TapGuard
    {
        public static bool AllowTap { get; set; } = true;

        public static void ResumeTap()
        {
            AllowTap = true;
        }
    }
}
