/*
 * Builds a frmMyBona the way the program does, shows it, and reaches its non-public methods and
 * fields by name through reflection. A WinForms timer closes each open form whose type name is
 * MessageBoxForm and records its caption, so a dialog never blocks a test; the timer ticks only
 * while messages are pumped. Tests run one at a time because all forms share one settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyBona.Tests {
	// frmMyBona を Program と同じように作り、非公開のハンドラとフィールドを名前で呼ぶ
	public class Form : IDisposable {
		public readonly frmMyBona F;
		// 開いたメッセージボックスの見出し(テストを止めないよう、開いたら閉じる)
		public readonly List<string> Messages = new List<string>();
		readonly Timer boxes = new Timer { Interval = 50 };

		public Form() {
			// Deleting the settings file next to the executable makes each form start from
			// defaults, not from what an earlier form left.
			File.Delete(Path.Combine(Application.StartupPath, "MyBona.ini"));
			boxes.Tick += (s, e) => {
				foreach (System.Windows.Forms.Form d in Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(d => d.GetType().Name == "MessageBoxForm").ToArray()) {
					Messages.Add(d.Text);
					d.Close();
				}
			};
			boxes.Start();
			F = new frmMyBona();
			F.Show();
		}

		public object Call(string name, params object[] args) {
			// Both visibilities are searched by exact name. An overloaded name makes GetMethod
			// throw, a wrong name leads to a null reference on Invoke, and exceptions raised by
			// the method come back wrapped in TargetInvocationException.
			MethodInfo m = typeof(frmMyBona).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return m.Invoke(F, args);
		}

		public void Click(string handler, object sender) {
			Call(handler, sender, EventArgs.Empty);
		}

		public T Get<T>(string name) {
			// Only non-public instance fields are found. Arrays come back as the form's own
			// objects, so tests can change them in place.
			return (T)typeof(frmMyBona).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(F);
		}

		public void Set(string name, object value) {
			typeof(frmMyBona).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(F, value);
		}

		public void Dispose() {
			boxes.Dispose();
			F.Close();
			F.Dispose();
		}
	}
}
