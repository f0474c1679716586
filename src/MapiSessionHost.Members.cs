using System;
using System.Collections;
using System.IO;
using System.Text;
using Redemption;

internal sealed partial class MapiSessionHost
{
	/// <summary>
	/// The report's header row; each item merged adds one row with these columns.
	/// </summary>
	private const string ReportHeader = "Source PST,Output PST,Folder,Message Class,Subject,Sender Name,Sender Address,Recipients,Categories,Email 1,Email 2,Copied";

	/// <summary>
	/// Message classes that choose the results grid, in the order of the switches in the populate.
	/// </summary>
	private static readonly string[] GridClasses = { "IPM.Contact", "IPM.DistList", "IPM.Note", "IPM.Activity", "IPM.StickyNote" };

	private string reportFile = string.Empty;

	/// <summary>
	/// The output PST of the run, beside the report; set for each source that is merged.
	/// </summary>
	private string outputFile = string.Empty;

	#region Session and merge

	/// <summary>
	/// Called once logging has been configured; writes the host's line to the log.
	/// </summary>
	public void LogStart()
	{
		logger.Debug("MAPI session host started, interactive: " + IsInteractive);
	}

	/// <summary>
	/// Checks a source file by opening it as a PST store. Returns true when it can't be opened
	/// (not a PST, missing, unreadable), else the flag it was given.
	/// </summary>
	public bool IsInvalidPst(string file, bool rejected)
	{
		try
		{
			Session.OpenPstStore(file);
			return rejected;
		}
		catch (Exception ex)
		{
			logger.Error("The PST file " + file + " can't be opened: " + ex.Message);
			return true;
		}
	}

	/// <summary>
	/// Keeps the report path for the run and starts the report file with its header row.
	/// </summary>
	public void StartReport(string reportPath)
	{
		reportFile = reportPath;
		File.WriteAllText(reportFile, ReportHeader + Environment.NewLine);
	}

	/// <summary>
	/// Merges one source into the output PST beside the report: under a top folder named after the
	/// source file, or with hideSource straight under the output's root, where folders of the same
	/// name are merged. Without subFolders only the top-level folders are copied.
	/// </summary>
	public void MergePst(string file, int position, bool hideSource, bool subFolders)
	{
		try
		{
			outputFile = Path.ChangeExtension(reportFile, ".pst");
			RDOFolder source = Session.OpenPstStore(file).IPMRootFolder;
			RDOFolder target = Session.CreatePstStore(outputFile).IPMRootFolder;
			string rootText = Path.GetFileName(file);
			if (hideSource == false)
			{
				target = FindOrAddFolder(target, rootText);
			}

			currentStore = file;
			IsRecursive = subFolders;
			ItemCount = 0;
			ProcessedCount = 0;
			foreach (RDOFolder folder in source.Folders)
			{
				ItemCount += CountItems(folder);
			}

			treeNodeHandler(rootText, true, new ArrayList(), 0, string.Empty);
			foreach (RDOFolder folder in source.Folders)
			{
				MergeFolder(folder, target, rootText);
			}

			statusHandler(position, file, outputFile);
			controller.ShowInfoPanelAsync();
		}
		catch (Exception ex)
		{
			logger.Error("The merge of " + file + " failed due to: " + ex.Message);
		}
	}

	/// <summary>
	/// Items of the folder, and of its subfolders when they are merged too.
	/// </summary>
	private int CountItems(RDOFolder folder)
	{
		int count = folder.Items.Count;
		if (IsRecursive)
		{
			foreach (RDOFolder child in folder.Folders)
			{
				count += CountItems(child);
			}
		}
		return count;
	}

	private static RDOFolder FindOrAddFolder(RDOFolder parent, string name)
	{
		foreach (RDOFolder existing in parent.Folders)
		{
			if (existing.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
			{
				return existing;
			}
		}
		return parent.AddFolder(name);
	}

	/// <summary>
	/// Copies the folder's items into its namesake under parent, one report row each, then adds
	/// the folder to the tree under holder, its subfolders under it, and last its record count.
	/// </summary>
	private void MergeFolder(RDOFolder folder, RDOFolder parent, string holder)
	{
		RDOFolder copy = FindOrAddFolder(parent, folder.Name);
		ArrayList messageClasses = new ArrayList();
		foreach (RDOMail item in folder.Items)
		{
			bool copied = true;
			try
			{
				item.CopyTo(copy);
			}
			catch (Exception ex)
			{
				copied = false;
				logger.Error("The copy of an item of " + folder.Name + " failed due to: " + ex.Message);
			}
			if (!messageClasses.Contains(item.MessageClass))
			{
				messageClasses.Add(item.MessageClass);
			}
			File.AppendAllText(reportFile, CsvRow(currentStore, outputFile, folder.Name,
				item.MessageClass, item.Subject, item.SenderName, item.SenderEmailAddress, item.To, item.Categories,
				item.Email1Address, item.Email2Address, copied.ToString()) + Environment.NewLine);
			ProcessedCount++;
			stepHandler(ProcessedCount * 100 / ItemCount);
			itemCountHandler(ProcessedCount);
		}

		treeNodeHandler(folder.Name, false, messageClasses, folder.Items.Count, holder);
		if (IsRecursive)
		{
			foreach (RDOFolder child in folder.Folders)
			{
				MergeFolder(child, copy, folder.Name);
			}
		}
		folderCountHandler(folder.Items.Count, folder.Name);
	}

	#endregion

	#region Report

	/// <summary>
	/// Hands the report's location to the host for the results window.
	/// </summary>
	public void SetReport(string report, bool open)
	{
		reportFile = report;
	}

	/// <summary>
	/// Reads the report back and fills the results grid: the summary gives one row per source;
	/// else the rows of the folder whose message class starts with the filter (a trailing * is
	/// dropped), in the grid that the filter's message class chooses.
	/// </summary>
	public void PopulateResults(string report, string folder, string filter, bool summary)
	{
		try
		{
			ArrayList rows = new ArrayList();
			foreach (string line in File.ReadAllLines(report))
			{
				rows.Add(SplitCsv(line));
			}
			rows.RemoveAt(0);
			int row = 0;

			if (summary)
			{
				summaryGridHandler();
				ArrayList sources = new ArrayList();
				foreach (string[] fields in rows)
				{
					if (!sources.Contains(fields[0]))
					{
						sources.Add(fields[0]);
					}
				}
				foreach (string source in sources)
				{
					int copied = 0;
					int extracted = 0;
					string output = string.Empty;
					foreach (string[] fields in rows)
					{
						if (fields[0] == source)
						{
							extracted++;
							output = fields[1];
							if (fields[11] == bool.TrueString)
							{
								copied++;
							}
						}
					}
					summaryRowHandler(source, copied.ToString(), extracted.ToString(), output, row++);
				}
				return;
			}

			string prefix = filter.TrimEnd('*');
			int grid = Array.FindIndex(GridClasses, c => prefix.StartsWith(c, StringComparison.OrdinalIgnoreCase));
			switch (grid)
			{
				case 0: contactGridHandler(); break;
				case 1: distListGridHandler(); break;
				case 2: mailGridHandler(); break;
				case 3:
				case 4: journalGridHandler(); break;
				default: headerGridHandler(); break;
			}

			foreach (string[] f in rows)
			{
				if (f[2].Equals(folder, StringComparison.OrdinalIgnoreCase) && f[3].StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
				{
					switch (grid)
					{
						case 0: contactRowHandler(f[2], f[6], f[9], f[10], row++); break;
						case 1: distListRowHandler(f[2], f[6], f[9], row++); break;
						case 2: mailRowHandler(f[2], f[4], f[5], f[6], row++); break;
						case 3:
						case 4: journalRowHandler(f[2], f[4], row++); break;
						default: headerRowHandler(f[2], f[5], f[6], f[7], f[8], row++); break;
					}
				}
			}
		}
		catch (Exception ex)
		{
			logger.Error("The report " + report + " can't be shown: " + ex.Message);
		}
	}

	/// <summary>
	/// One CSV line; a field holding a comma or a quote is quoted, its quotes doubled.
	/// </summary>
	private static string CsvRow(params string[] fields)
	{
		for (int i = 0; i < fields.Length; i++)
		{
			if (fields[i].IndexOf(',') >= 0 || fields[i].IndexOf('"') >= 0)
			{
				fields[i] = "\"" + fields[i].Replace("\"", "\"\"") + "\"";
			}
		}
		return string.Join(",", fields);
	}

	private static string[] SplitCsv(string line)
	{
		ArrayList fields = new ArrayList();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			if (line[i] == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
			{
				field.Append('"');
				i++;
			}
			else if (line[i] == '"')
			{
				quoted = !quoted;
			}
			else if (line[i] == ',' && !quoted)
			{
				fields.Add(field.ToString());
				field.Length = 0;
			}
			else
			{
				field.Append(line[i]);
			}
		}
		fields.Add(field.ToString());
		return (string[])fields.ToArray(typeof(string));
	}

	#endregion

	#region Callback handlers: each forwards to ImportController

	private void OnNotify(int position, string source, string output)
	{
		controller.UpdateStatus(position, source, output);
	}

	private void OnNotify(int step)
	{
		controller.SetFileProgressAsync(step);
	}

	private void OnNotify(string folder, bool isRoot, ArrayList messageClasses, long itemCount, string holder)
	{
		controller.AddNodeToTree(folder, isRoot, messageClasses, itemCount, holder);
	}

	private void OnNotify(long count, string folder)
	{
		controller.UpdateNodeCount(count, folder);
	}

	private void OnItemNotify(int count)
	{
		controller.SetCounterTextAsync(count);
	}

	private void OnNotify(string first, string second, string third, string fourth, int value)
	{
		controller.AddSummaryRow(first, second, third, fourth, value);
	}

	private void OnItemNotify(string first, string second, string third, string fourth, int value)
	{
		controller.AddContactRow(first, second, third, fourth, value);
	}

	private void OnNotify(string first, string second, string third, int value)
	{
		controller.AddDistListRow(first, second, third, value);
	}

	private void OnMailNotify(string first, string second, string third, string fourth, int value)
	{
		controller.AddMailRow(first, second, third, fourth, value);
	}

	private void OnNotify(string first, string second, int value)
	{
		controller.AddJournalRow(first, second, value);
	}

	private void OnNotify(string first, string second, string third, string fourth, string fifth, int value)
	{
		controller.AddHeaderRow(first, second, third, fourth, fifth, value);
	}

	private void OnSummaryGrid()
	{
		controller.ConfigureSummaryGrid();
	}

	private void OnContactGrid()
	{
		controller.ConfigureContactGrid();
	}

	private void OnDistListGrid()
	{
		controller.ConfigureDistListGrid();
	}

	private void OnMailGrid()
	{
		controller.ConfigureMailGrid();
	}

	private void OnJournalGrid()
	{
		controller.ConfigureJournalGrid();
	}

	private void OnHeaderGrid()
	{
		controller.ConfigureHeaderGrid();
	}

	#endregion
}
