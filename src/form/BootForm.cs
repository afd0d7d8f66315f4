using System;

using main;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------起動
	/// <summary>The first form: loads the resources, the data tables and the system save, then opens the title.</summary>
	public class BootForm
		: MyFormBase
	{
		public BootForm()
			: base(AppData.FORMID_BOOT)
		{
		}

		/// <summary>Loads everything before any other form can draw.</summary>
		public override bool Init()
		{
			base.Init();
			apdat_.frmBoot_ = this;
			apdat_.LoadResources();
			apdat_.LoadData();
			apdat_.LoadSystem();
			return true;
		}

		public override bool Update()
		{
			apdat_.frmTitle_ = new TitleForm();
			Push(apdat_.frmTitle_);
			return Pop();
		}
	}
}
