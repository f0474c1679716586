using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows on the test's thread: opens MainForm as Program does, answers the
/// modal dialogs that a job shows, and writes stand-in PST files.
/// </summary>
internal static class Ui
{
	public static MainForm Open()
	{
		MainForm form = new MainForm();
		form.Show();
		Application.DoEvents();
		return form;
	}

	public static ImportController Controller(MainForm form)
	{
		return (ImportController)typeof(MainForm).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
	}

	/// <summary>
	/// Runs the action while a timer closes, with OK, every modal dialog that it opens; returns
	/// the dialogs' captions.
	/// </summary>
	public static List<string> Answer(Action action)
	{
		List<string> captions = new List<string>();
		Timer timer = new Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
			{
				if (open.Modal)
				{
					captions.Add(open.Text);
					open.DialogResult = DialogResult.OK;
				}
			}
		};
		timer.Start();
		try
		{
			action();
		}
		finally
		{
			timer.Stop();
		}
		return captions;
	}

	public static void WaitFor(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(30);
		while (!condition())
		{
			Assert.True(DateTime.Now < end, "timed out");
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
	}

	/// <summary>
	/// A stand-in PST: the !BDN line, then the given item lines.
	/// </summary>
	public static void Pst(string folder, string name, params string[] lines)
	{
		File.WriteAllText(Path.Combine(folder, name), "!BDN\n" + string.Join("\n", lines) + "\n");
	}

	public static string NewFolder()
	{
		string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", Path.GetRandomFileName());
		Directory.CreateDirectory(path);
		return path;
	}

	/// <summary>
	/// Two sources: a.pst with Inbox, its subfolder Sub, and Contacts; b.pst with Inbox, Notes and
	/// a distribution list.
	/// </summary>
	public static string Sources()
	{
		string folder = NewFolder();
		Pst(folder, "a.pst",
			"Inbox\tIPM.Note\tHello\tAnn\tann@x.org\tbob@x.org\tWork\t\t",
			"Inbox\\Sub\tIPM.Note\tDeep\tAnn\tann@x.org\tbob@x.org\t\t\t",
			"Contacts\tIPM.Contact\tBob\tBob\t/o=X/cn=bob\t\t\tbob@x.org\tbob@home.org");
		Pst(folder, "b.pst",
			"Inbox\tIPM.Note\tSee \"this\", please\tCy\tcy@x.org\tann@x.org\t\t\t",
			"Notes\tIPM.StickyNote\tRemember\t\t\t\t\t\t",
			"Notes\tIPM.DistList\tTeam\t\t/o=X/cn=team\t\t\tteam@x.org\t");
		return folder;
	}

	/// <summary>
	/// Lists the two sources through File > Add folder..., as MainForm does.
	/// </summary>
	public static MainForm Listed()
	{
		MainForm form = Open();
		form.FolderDialog.SelectedPath = Sources();
		Answer(() => form.AddFolderMenuItem.PerformClick());
		return form;
	}

	/// <summary>
	/// Lists the sources, picks a new destination and runs Merge as MainForm does, answering the
	/// completion message; returns the form once the details panel shows.
	/// </summary>
	public static MainForm Merged(bool mergeSameNames, bool subFolders)
	{
		MainForm form = Listed();
		form.FolderDialog.SelectedPath = NewFolder();
		Answer(() => form.DestinationButton.PerformClick());
		form.ModeMultiRadio.Checked = mergeSameNames;
		form.RecursiveCheck.Checked = subFolders;
		Answer(delegate
		{
			form.MergeButton.PerformClick();
			WaitFor(() => form.DetailsGroup.Visible);
		});
		return form;
	}

	/// <summary>
	/// Double-clicks a FolderTree node: raises the tree's NodeMouseDoubleClick as a mouse would.
	/// </summary>
	public static void DoubleClick(MainForm form, TreeNode node)
	{
		typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(form.FolderTree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
	}
}
