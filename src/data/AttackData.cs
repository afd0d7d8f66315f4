/*
 * The hit box of an attack (data/attack.tsv).
 */
namespace data
{
	public class AttackData
	{
		public int id_;
		/** [0] x offset, [1] y offset, [2] width, [3] height */
		public int[] atk_range_;
	}
}
