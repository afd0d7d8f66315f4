/*
 * UserData: what the weeks bring on the model's side: the season event that was last opened.
 */

namespace game
{
	public partial class UserData
	{
		/** Year * 12 + month (SAVEI_YEAR, SAVEI_MONTH) of the season event last opened; 0 none (January of year 1 starts no season) */
		public int seasonMonth_;
	}
}
