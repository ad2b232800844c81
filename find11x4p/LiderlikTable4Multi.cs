using SQLite;

namespace find11x4p
{
    /// <summary>
    /// One stored row per game result: the local player's score and three opponents' scores.
    /// </summary>
    public partial class LiderlikTable4Multi
    {
		public int P1RakipPuan { get; set; }
		public int P2RakipPuan { get; set; }
		public int P3RakipPuan { get; set; }
	}
}
