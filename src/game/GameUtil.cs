/*
 * Small helpers shared by the screens and the model: one random source for the whole game,
 * a linear map between ranges, the jump curve and a weighted pick.
 */

namespace game
{
	public static class GameUtil
	{
		/** The game's one random source */
		private static readonly System.Random random_ = new System.Random();

		/// <summary>Uniform int in 0..n-1; 0 when n is 1 or less.</summary>
		public static int Random(int n)
		{
			if (n <= 1) {
				return 0;
			}
			return random_.Next(n);
		}

		/// <summary>
		/// Maps v from inMin..inMax onto outMin..outMax in a straight line; with clamp the result
		/// stays between outMin and outMax. An empty input range gives outMin below it and outMax
		/// from it on.
		/// </summary>
		public static int RateConvert(int v, int inMin, int inMax, int outMin, int outMax, bool clamp)
		{
			if (inMax == inMin) {
				return v < inMin ? outMin : outMax;
			}
			long scaled = (long)(v - inMin) * (outMax - outMin);
			int result = outMin + (int)(scaled / (inMax - inMin));
			if (clamp) {
				int lo = System.Math.Min(outMin, outMax);
				int hi = System.Math.Max(outMin, outMax);
				if (result < lo) result = lo;
				if (result > hi) result = hi;
			}
			return result;
		}

		/// <summary>Height at frame t of a jump of peak h lasting total frames: 0 at t = 0 and t = total, h halfway.</summary>
		public static float GetParabolaValue(float h, int total, int t)
		{
			if (total <= 0 || t <= 0 || t >= total) {
				return 0f;
			}
			float p = (float)t / total;
			return 4f * h * p * (1f - p);
		}

		/// <summary>The same jump curve as GetParabolaValue.</summary>
		public static float GetParabolaPos(float h, int total, int t)
		{
			return GetParabolaValue(h, total, t);
		}

		/// <summary>Index i picked with the chance rates[i] / sum of rates; any index alike when no rate is above 0.</summary>
		public static int GetAryRateIndex(int[] rates)
		{
			int sum = 0;
			for (int i = 0; i < rates.Length; i++) {
				if (rates[i] > 0) {
					sum += rates[i];
				}
			}
			if (sum <= 0) {
				return Random(rates.Length);
			}
			int r = Random(sum);
			for (int i = 0; i < rates.Length; i++) {
				if (rates[i] <= 0) {
					continue;
				}
				if (r < rates[i]) {
					return i;
				}
				r -= rates[i];
			}
			return rates.Length - 1;
		}
	}
}
