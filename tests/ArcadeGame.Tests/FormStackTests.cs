/*
 * Checks the form stack's ordering rules with Recorder forms, which log Init, Finish and Resume
 * into one shared list and can push other forms from Init or Update. The first two tests drive the
 * singleton FormManager directly and clear it before and after, because its stack is shared by
 * every test in the process. The third plays the console host instead, to check a menu's NEW mark.
 */
using System.Collections.Generic;
using form;
using main;
using Xunit;

namespace ArcadeGame.Tests
{
	public class FormStackTests
	{
		/// <summary>A form that writes down what the stack does to it, and pushes forms when it updates.</summary>
		private class Recorder : MyFormBase
		{
			/// <summary>
			/// Prefix for every log entry, so one shared log can tell the forms apart.
			/// </summary>
			private readonly string name_;
			private readonly List<string> log_;
			/// <summary>
			/// Empty by default, so Update pushes nothing unless a test fills it.
			/// </summary>
			public MyFormBase[] pushOnUpdate_ = new MyFormBase[0];
			public MyFormBase pushOnInit_;
			/// <summary>
			/// The form whose result_ Resume copies into childResult_.
			/// </summary>
			public MyFormBase child_;
			/// <summary>
			/// -99 stays here when Resume runs with no child set, so it differs from the -1 a new
			/// form's result_ starts at.
			/// </summary>
			public int childResult_ = -99;

			public Recorder(string name, List<string> log) : base(AppData.FORMID_SUB) { name_ = name; log_ = log; }

			public override bool Init() { log_.Add(name_ + " init"); if (pushOnInit_ != null) Push(pushOnInit_); return true; }

			public override bool Update() { foreach (MyFormBase f in pushOnUpdate_) Push(f); return true; }

			public override bool Finish() { log_.Add(name_ + " finish"); return true; }

			/// <summary>
			/// Logs the resume and reads the child's result at that moment; a result set after the
			/// child has finished still reaches the parent.
			/// </summary>
			public override bool Resume() { log_.Add(name_ + " resume"); childResult_ = child_ == null ? -99 : child_.result_; return true; }
		}

		[Fact]
		public void PopAnywhereResumeAndTheChildsResultReachTheParent()
		{
			FormManager fm = FormManager.GetInstance();
			fm.RemoveAllForms();
			var log = new List<string>();
			var parent = new Recorder("parent", log);
			var child = new Recorder("child", log);
			var top = new Recorder("top", log);
			parent.child_ = child;
			fm.Push(parent);
			parent.Push(child);
			// A freshly pushed form's result_ is -1 until something sets it.
			Assert.Equal(-1, child.result_);
			fm.Push(top);
			log.Clear();

			// A form under the top leaves without disturbing the top.
			child.result_ = 2;
			// child sits under top, so its Pop removes it from the middle. Only its Finish runs;
			// top stays on top and parent is not resumed.
			Assert.True(child.Pop());
			Assert.Same(top, fm.GetTopForm());
			Assert.False(child.IsAlive());
			Assert.Equal(new[] { "child finish" }, log);

			// Popping top finishes it and resumes parent, now uncovered, which reads the 2 the
			// child left in result_.
			Assert.True(fm.Pop());
			Assert.Equal(new[] { "child finish", "top finish", "parent resume" }, log);
			Assert.Equal(2, parent.childResult_);
			fm.RemoveAllForms();
		}

		[Fact]
		public void FormsPushedByOneUpdateShowInPushOrderAndAFormsInitPushesAboveIt()
		{
			FormManager fm = FormManager.GetInstance();
			fm.RemoveAllForms();
			var log = new List<string>();
			var screen = new Recorder("screen", log);
			var talk = new Recorder("talk", log);
			var store = new Recorder("store", log);
			var hint = new Recorder("hint", log);
			var next = new Recorder("next", log) { pushOnInit_ = hint };
			// All three are pushed from screen's one Update, in the order talk, next, store.
			screen.pushOnUpdate_ = new MyFormBase[] { talk, next, store };
			fm.Push(screen);
			fm.Update();

			// After that Update, talk, the first one pushed, is on top, and store, the last, sits
			// directly above screen. hint, pushed from next's Init, lands directly above next
			// rather than on top.
			Assert.Same(screen, fm.GetForm(0));
			Assert.Same(store, fm.GetForm(1));
			Assert.Same(next, fm.GetForm(2));
			Assert.Same(hint, fm.GetForm(3));
			Assert.Same(talk, fm.GetTopForm());
			fm.RemoveAllForms();
		}

		[Fact]
		public void AMenuIsMarkedNewUntilItIsFirstChosen()
		{
			string output = Host.Run(Host.NEW_GAME + "softl\nwait 1\ntouch 131076\ntouch 131076\nok\nok\nok\nok\nsoftr\nsoftl");
			Assert.Contains("(165, 100) NEW", Host.Frame(output, "wait 1"));
			string again = Host.Last(output);
			Assert.Contains("(165, 18) 购物", again);
			Assert.DoesNotContain("(165, 100) NEW", again);
			Assert.Contains("(96, 100) NEW", again);
		}
	}
}
