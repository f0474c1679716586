// Stand-in for the Redemption library (the MAPI session and Outlook's PST store provider), which
// can't be had here. It is written from MapiSessionHost's calls only and holds no MAPI: its "PST"
// is a text file whose first line is !BDN (the bytes every PST begins with; anything else is
// refused), followed by one line per item, tab-separated: folder path (subfolders joined by \),
// message class, subject, sender name, sender address, recipients, categories, email 1, email 2.
// A line holding only a folder path is an empty folder. Copying an item into a store, or adding a
// folder to it, appends the line to that store's file.
using System.Collections.Generic;
using System.IO;

namespace Redemption
{
	public interface RDOSession
	{
		void Logon();

		RDOPstStore OpenPstStore(string path);

		RDOPstStore CreatePstStore(string path);
	}

	public class RDOSessionClass : RDOSession
	{
		/// <summary>
		/// There is no MAPI profile here, so the stand-in session is ready at once.
		/// </summary>
		public void Logon()
		{
		}

		/// <summary>
		/// Opens an existing store; a missing file, or one that does not begin with !BDN, throws.
		/// </summary>
		public RDOPstStore OpenPstStore(string path)
		{
			return new RDOPstStore(path);
		}

		/// <summary>
		/// Opens the store, creating an empty one first when the file is missing.
		/// </summary>
		public RDOPstStore CreatePstStore(string path)
		{
			if (!File.Exists(path))
			{
				File.WriteAllText(path, RDOPstStore.Signature + "\n");
			}
			return new RDOPstStore(path);
		}
	}

	public class RDOPstStore
	{
		internal const string Signature = "!BDN";

		private readonly string filePath;

		private bool loading = true;

		public RDOFolder IPMRootFolder;

		internal RDOPstStore(string path)
		{
			string[] lines = File.ReadAllLines(path);
			if (lines.Length == 0 || lines[0] != Signature)
			{
				throw new IOException("Not a PST file: " + path);
			}
			filePath = path;
			IPMRootFolder = new RDOFolder(this, null, string.Empty);
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i].Length == 0)
				{
					continue;
				}
				string[] fields = lines[i].Split('\t');
				RDOFolder folder = IPMRootFolder;
				foreach (string name in fields[0].Split('\\'))
				{
					RDOFolder child = folder.Folders.Find(f => f.Name == name);
					folder = child ?? folder.AddFolder(name);
				}
				if (fields.Length > 1)
				{
					folder.Items.Add(new RDOMail(fields));
				}
			}
			loading = false;
		}

		/// <summary>
		/// Appends one line to the store's file; lines read while the file loads are not written back.
		/// </summary>
		internal void Write(string line)
		{
			if (!loading)
			{
				File.AppendAllText(filePath, line + "\n");
			}
		}
	}

	public class RDOFolder
	{
		private readonly RDOPstStore store;

		private readonly RDOFolder parent;

		public string Name;

		public List<RDOFolder> Folders = new List<RDOFolder>();

		public List<RDOMail> Items = new List<RDOMail>();

		internal RDOFolder(RDOPstStore owner, RDOFolder parentFolder, string name)
		{
			store = owner;
			parent = parentFolder;
			Name = name;
		}

		/// <summary>
		/// The folder's path below the store's root, subfolders joined by \.
		/// </summary>
		internal string FolderPath
		{
			get { return parent.parent == null ? Name : parent.FolderPath + "\\" + Name; }
		}

		public RDOFolder AddFolder(string name)
		{
			RDOFolder folder = new RDOFolder(store, this, name);
			Folders.Add(folder);
			store.Write(folder.FolderPath);
			return folder;
		}

		internal void AddItem(RDOMail item)
		{
			Items.Add(item);
			store.Write(FolderPath + "\t" + string.Join("\t", item.Fields));
		}
	}

	public class RDOMail
	{
		/// <summary>
		/// The item's eight fields, in the order of the file's columns after the folder path.
		/// </summary>
		internal readonly string[] Fields = new string[8];

		internal RDOMail(string[] line)
		{
			for (int i = 0; i < Fields.Length; i++)
			{
				Fields[i] = i + 1 < line.Length ? line[i + 1] : string.Empty;
			}
		}

		public string MessageClass { get { return Fields[0]; } }

		public string Subject { get { return Fields[1]; } }

		public string SenderName { get { return Fields[2]; } }

		public string SenderEmailAddress { get { return Fields[3]; } }

		public string To { get { return Fields[4]; } }

		public string Categories { get { return Fields[5]; } }

		public string Email1Address { get { return Fields[6]; } }

		public string Email2Address { get { return Fields[7]; } }

		/// <summary>
		/// Copies the item into the folder, which writes it to that folder's store file.
		/// </summary>
		public void CopyTo(RDOFolder target)
		{
			target.AddItem(this);
		}
	}
}
