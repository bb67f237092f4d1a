using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PostinoWM.Tests
{
	/// <summary>
	/// Plays the user: answers each message box and dialog as it opens, from inside its modal loop.
	/// </summary>
	public sealed class Ui : IDisposable
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private readonly HashSet<Form> handled = new HashSet<Form>();
		private readonly Queue<string> answers = new Queue<string>();
		private Exception failure;
		/// <summary>"caption: text" of every message box shown.</summary>
		public readonly List<string> Messages = new List<string>();

		public Ui()
		{
			timer.Interval = 20;
			timer.Tick += delegate { Tick(); };
			timer.Start();
		}

		/// <summary>The button the next message box gets; with none queued it gets its first button.</summary>
		public void Answer(params string[] buttons)
		{
			foreach (string button in buttons)
				answers.Enqueue(button);
		}

		/// <summary>Runs the action once, on the next form that the test matches.</summary>
		public void When(Func<Form, bool> match, Action<Form> action)
		{
			handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, action));
		}

		public void When<T>(Action<T> action) where T : Form
		{
			When(f => f is T, f => action((T)f));
		}

		/// <summary>Picks the file in the file dialog that opens next.</summary>
		public void PickFile(string path)
		{
			// Mono's file dialog hangs when it is answered before it has read its folder.
			DateTime? seen = null;
			When(f => f.GetType().Name == "DialogForm" && (seen ?? (seen = DateTime.Now)) < DateTime.Now.AddSeconds(-0.5), f =>
			{
				f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
			});
		}

		public void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("Messages so far: " + string.Join(" | ", Messages));
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		private void Tick()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !handled.Contains(f)).ToList())
			{
				if (form.GetType().Name == "MessageBoxForm")
				{
					handled.Add(form);
					Messages.Add(form.Text + ": " + Get<string>(form, "msgbox_text"));
					List<Button> buttons = form.Controls.OfType<Button>().ToList();
					string answer = answers.Count > 0 ? answers.Dequeue() : buttons[0].Text;
					buttons.First(b => b.Text == answer).PerformClick();
					continue;
				}
				int i = handlers.FindIndex(h => h.Key(form));
				if (i >= 0)
				{
					handled.Add(form);
					Action<Form> action = handlers[i].Value;
					handlers.RemoveAt(i);
					// Mono fires no timer inside its own Tick: the action runs outside it, so that
					// the dialogs it opens are answered too.
					form.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							action(form);
						}
						catch (Exception exc)
						{
							failure = failure ?? exc;
							form.Close();
						}
					});
				}
			}
		}

		/// <summary>Stops answering, and fails the test where an action failed.</summary>
		public void Dispose()
		{
			timer.Dispose();
			if (failure != null)
				throw new Exception("A form's action failed", failure);
		}

		public static T Get<T>(object target, string field)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, Any);
				if (info != null)
					return (T)info.GetValue(target);
			}
			throw new MissingFieldException(field);
		}

		/// <summary>Calls a protected or private method, as the window system or a designer event would.</summary>
		public static object Call(object target, string method, params object[] args)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo info = type.GetMethod(method, Any);
				if (info != null)
					return info.Invoke(target, args);
			}
			throw new MissingMethodException(method);
		}

		public static void Click(Control control)
		{
			Call(control, "OnClick", EventArgs.Empty);
		}

		/// <summary>Clicks the form's menu item with this text.</summary>
		public static void Menu(Form form, string text)
		{
			Find(form.Menu.MenuItems, text).PerformClick();
		}

		public static MenuItem Find(System.Windows.Forms.Menu.MenuItemCollection items, string text)
		{
			foreach (MenuItem item in items)
			{
				MenuItem found = item.Text == text ? item : Find(item.MenuItems, text);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
