using System;
using System.Collections.Generic;

using kairo.unity.ui;
using kairo.unity.form;

namespace form
{
	//----------------------------------------------------------------
	//------------------------------------------------フォーム管理
	/// <summary>
	/// The form stack. The top form is updated each frame; every form is drawn, bottom to top.
	/// A form is initialised when pushed, finished when removed, and resumed when it becomes the
	/// top again. The service's start-up thread may push a dialog, so the stack is locked.
	/// </summary>
	public class FormManager
	{
		private static readonly FormManager instance_ = new FormManager();

		private readonly object lock_ = new object();
		private readonly List<FormBase> forms_ = new List<FormBase>();

		/// <summary>The graphics of the frame being drawn (DrawAllForms draws into it).</summary>
		private Graphics graphics_;

		private FormManager()
		{
		}

		public static FormManager GetInstance()
		{
			return instance_;
		}

		/// <summary>Puts the form on top and runs its Init (which may push or pop forms itself).</summary>
		public bool Push(FormBase f)
		{
			lock (lock_) {
				forms_.Add(f);
				f.SetAlive(true);
				f.Init();
			}
			return true;
		}

		/// <summary>Removes the top form.</summary>
		public bool Pop()
		{
			lock (lock_) {
				if (forms_.Count == 0) {
					return false;
				}
				return Remove(forms_[forms_.Count - 1]);
			}
		}

		/// <summary>Removes the form wherever it is; the form under it is resumed when it was the top.</summary>
		public bool Remove(FormBase f)
		{
			lock (lock_) {
				int index = forms_.IndexOf(f);
				if (index < 0) {
					return false;
				}
				bool top = index == forms_.Count - 1;
				forms_.RemoveAt(index);
				f.SetAlive(false);
				f.Finish();
				if (top && forms_.Count > 0) {
					forms_[forms_.Count - 1].Resume();
				}
				return true;
			}
		}

		public FormBase GetTopForm()
		{
			lock (lock_) {
				return forms_.Count == 0 ? null : forms_[forms_.Count - 1];
			}
		}

		/// <summary>The form at the index, 0 being the bottom; null when there is none.</summary>
		public FormBase GetForm(int index)
		{
			lock (lock_) {
				return index < 0 || index >= forms_.Count ? null : forms_[index];
			}
		}

		/// <summary>Finishes every form, top first, and empties the stack.</summary>
		public bool RemoveAllForms()
		{
			lock (lock_) {
				while (forms_.Count > 0) {
					FormBase f = forms_[forms_.Count - 1];
					forms_.RemoveAt(forms_.Count - 1);
					f.SetAlive(false);
					f.Finish();
				}
			}
			return true;
		}

		/// <summary>
		/// Makes the form the top: the forms above it are removed and it is resumed. A form that
		/// is not on the stack replaces the whole stack.
		/// </summary>
		public void ChangeCurrentForm(FormBase f)
		{
			lock (lock_) {
				if (!forms_.Contains(f)) {
					RemoveAllForms();
					Push(f);
					return;
				}
				if (forms_[forms_.Count - 1] == f) {
					return;
				}
				while (forms_[forms_.Count - 1] != f) {
					FormBase top = forms_[forms_.Count - 1];
					forms_.RemoveAt(forms_.Count - 1);
					top.SetAlive(false);
					top.Finish();
				}
				f.Resume();
			}
		}

		/// <summary>One frame of the top form; false when there is no form.</summary>
		public bool Update()
		{
			FormBase top = GetTopForm();
			if (top == null) {
				return false;
			}
			lock (lock_) {
				return top.Update();
			}
		}

		/// <summary>Draws every form into the frame's graphics, bottom to top.</summary>
		public void Draw(Graphics g)
		{
			graphics_ = g;
			DrawAllForms();
		}

		/// <summary>Draws every form, bottom to top, into the graphics of the current frame.</summary>
		public void DrawAllForms()
		{
			if (graphics_ == null) {
				return;
			}
			lock (lock_) {
				foreach (FormBase f in forms_.ToArray()) {
					f.Draw(graphics_);
				}
			}
		}
	}
}
