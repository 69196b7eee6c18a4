using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share Application.OpenForms and the console, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
	public static T Get<T>(object owner, string field)
	{
		return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
	}

	// Shows the form as Main creates it, on the given page of its tabControl1.
	public static T Open<T>(string tab) where T : Form, new()
	{
		var form = new T();
		form.Show();
		if (tab != null)
			Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, tab);
		return form;
	}

	public static void Click(object owner, string button)
	{
		Get<Button>(owner, button).PerformClick();
	}

	// Runs act while a WinForms timer watches for forms it opens: a message box is closed and its
	// caption and text are returned; any other form is handed to answer once the tick is over.
	public static List<string> Modal(Action act, Action<Form> answer = null)
	{
		var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
		var messages = new List<string>();
		var timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!form.Visible || !seen.Add(form))
					continue;
				FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				if (text != null)
				{
					messages.Add(form.Text + ": " + text.GetValue(form));
					form.Close();
				}
				else
				{
					Form dialog = form;
					form.BeginInvoke((MethodInvoker)delegate { if (answer != null) answer(dialog); else dialog.Close(); });
				}
			}
		};
		timer.Start();
		try { act(); }
		finally { timer.Stop(); }
		return messages;
	}
}
