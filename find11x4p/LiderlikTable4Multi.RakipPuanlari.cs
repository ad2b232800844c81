using SQLite;

namespace find11x4p
{
    /// <summary>
    /// The three computer players' scores of a stored game.
    /// </summary>
    public partial class LiderlikTable4Multi
    {
		public int P1RakipPuan { get; set; }
		public int P2RakipPuan { get; set; }
		public int P3RakipPuan { get; set; }
	}
}
