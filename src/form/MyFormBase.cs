using System;
using System.Collections.Generic;

using kairo.unity.ui;
using kairo.unity.form;

using game;
using main;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------ゲーム共通フォーム
	/// <summary>
	/// Base of the game's forms: the shared objects, the result handed back to the opener, and
	/// push/pop on the form stack.
	/// </summary>
	public class MyFormBase
		: FormBase
	{
		/// <summary>Font size in use while drawing, and the sizes saved by PushFontSize.</summary>
		private static int fontSize_ = Font.HEIGHT;
		private static readonly Stack<int> fontSizes_ = new Stack<int>();

		protected AppData		apdat_;
		protected UserData		udat_;
		protected FormManager	formMan_;

		/// <summary>How the form closed, read by its opener: -1 = closed with back.</summary>
		public int				result_ = -1;

		/// <param name="formId">AppData.FORMID_*</param>
		public MyFormBase(int formId)
			: base(formId)
		{
			apdat_		= AppData.GetInstance();
			udat_		= UserData.GetInstance();
			formMan_	= FormManager.GetInstance();
		}

		public override bool Init()
		{
			apdat_		= AppData.GetInstance();
			udat_		= UserData.GetInstance();
			formMan_	= FormManager.GetInstance();
			result_		= -1;
			return true;
		}

		/// <summary>Puts a form on top of the stack.</summary>
		public bool Push(FormBase f)
		{
			formMan_.Push(f);
			return true;
		}

		/// <summary>Removes this form from the stack, wherever it is.</summary>
		public bool Pop()
		{
			formMan_.Remove(this);
			return true;
		}

		/// <summary>Saves the current font size and draws with the new one.</summary>
		public static void PushFontSize(Graphics g, int size)
		{
			fontSizes_.Push(fontSize_);
			fontSize_ = size;
		}

		/// <summary>Draws with the font size saved by the last PushFontSize.</summary>
		public static void BackFontSize(Graphics g)
		{
			if (fontSizes_.Count > 0) {
				fontSize_ = fontSizes_.Pop();
			}
		}

		/// <summary>The text in the player's language.</summary>
		public static string LT(string s)
		{
			return system.KairoText.Translate(s);
		}
	}
}
