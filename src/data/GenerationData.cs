/*
 * An age group of guests (data/generation.tsv, six rows).
 */
namespace data
{
	public class GenerationData
	{
		/** Generation bonus events: {store popularity gained, rise of the fee per play} */
		public static int[][] EVENTOCCUR_DATA = new int[][] {
			new int[] { 5, 10 },
			new int[] { 10, 20 },
			new int[] { 20, 30 },
		};

		public int id_;
		public string name_;
	}
}
