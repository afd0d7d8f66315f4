namespace form
{
	public partial class SubForm
	{
		/// <summary>
		/// A touched list row (0x20000 | row, the values the screens give their rows) becomes the
		/// selection; touching the row that is already selected chooses it.
		/// </summary>
		public override bool OnTouch(int value)
		{
			int row = value & 0xFFFF;
			if (select_ == row) {
				return true;
			}
			select_ = row;
			return false;
		}
	}
}
