using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The forms and QuickEnvelope's settings are shared state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Drives the windows that a call opens, so that no test waits for a person.
	/// </summary>
	internal static class Dialogs
	{
		/// <summary>
		/// Runs the call and hands each window that it opens to the handler, which closes it. A
		/// failing handler closes the window too, and its failure is thrown after the call.
		/// </summary>
		public static void Run(Action call, Action<Form> handler)
		{
			ExceptionDispatchInfo failure = null;
			HashSet<Form> handled = new HashSet<Form>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form window = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && !handled.Contains(form));
				if (window == null)
					return;
				handled.Add(window);
				try { handler(window); }
				catch (Exception ex) { failure = failure ?? ExceptionDispatchInfo.Capture(ex); window.Close(); }
			};
			timer.Start();
			try { call(); }
			finally { timer.Dispose(); }
			if (failure != null)
				failure.Throw();
		}

		public static T Find<T>(Control window, string name) where T : Control
		{
			return (T)window.Controls.Find(name, true).Single();
		}

		/// <summary>Raises a control's event as a person's action does, e.g. "OnScroll".</summary>
		public static void Raise(Control control, string method, EventArgs args)
		{
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
		}

		/// <summary>The text of a message box, as the framework under Mono holds it.</summary>
		public static string MessageText(Form box)
		{
			return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}
	}
}
