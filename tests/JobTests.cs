using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// One test a job of DESIGN.md, each through MainForm and the program's own actions, and the
/// cases that the jobs' rules and branches rest on.
/// </summary>
public class JobTests
{
	[Fact]
	public void Start_OpensTheMainWindowWithOnlyAddEnabled()
	{
		MainForm form = Ui.Open();
		Assert.True(form.Visible && form.BrowseButton.Enabled && form.ModeGroup.Visible);
		Assert.False(form.StartButton.Enabled || form.ConfirmButton.Enabled || form.CancelButton.Enabled || form.DetailsGroup.Visible);
		form.Close();
	}
}
