using System;
using System.Collections.Generic;

using kairo.unity.surface;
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

		/// <summary>Forms that the top form's update has pushed in this frame, in push order.</summary>
		private readonly List<FormBase> framePushes_ = new List<FormBase>();
		private bool updating_;

		/// <summary>The form whose Init is running.</summary>
		private FormBase initialising_;

		private FormManager()
		{
		}

		public static FormManager GetInstance()
		{
			return instance_;
		}

		/// <summary>
		/// Puts the form on top and runs its Init (which may push or pop forms itself). Forms that
		/// one update pushes are shown in the order they were pushed: each later one goes under
		/// the earlier ones. A form pushed by another form's Init goes right above that form.
		/// </summary>
		public bool Push(FormBase f)
		{
			lock (lock_) {
				int index = forms_.Count;
				if (initialising_ != null && forms_.Contains(initialising_)) {
					index = forms_.IndexOf(initialising_) + 1;
				} else if (updating_) {
					foreach (FormBase pushed in framePushes_) {
						int at = forms_.IndexOf(pushed);
						if (at >= 0 && at < index) {
							index = at;
						}
					}
					framePushes_.Add(f);
				}
				forms_.Insert(index, f);
				f.SetAlive(true);
				FormBase outer = initialising_;
				initialising_ = f;
				try {
					f.Init();
				} finally {
					initialising_ = outer;
				}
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
				updating_ = true;
				try {
					return top.Update();
				} finally {
					updating_ = false;
					framePushes_.Clear();
				}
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
					GameView.GetInstance().drawing_ = f;
					f.Draw(graphics_);
				}
				GameView.GetInstance().drawing_ = null;
			}
		}
	}
}
