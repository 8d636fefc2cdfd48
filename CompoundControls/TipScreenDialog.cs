/*
 * Shows a dialog with one tip at a time from a language-specific text file in the application
 * root, and keeps across runs which tip was shown and whether tips appear on startup. The language
 * and the TipFlag setting come from the COMMON_ITEMS table of an Access database opened through
 * Jet OLE DB. The tip index and a second copy of the startup flag live in a small binary file. The
 * constructor localizes the captions, picks the tips file, reads it, then reads the saved index.
 * Next moves through the tips in a cycle, and closing the dialog writes the index back.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Data.OleDb;

namespace EvmeNia.CompoundControls
{
	public partial class TipScreenDialog : Form
	{
		/// <summary>
		/// Binary file in the application root holding an Int32 tip index followed by a Boolean
		/// show-on-startup flag, in that order; every reader and writer here follows that layout.
		/// </summary>
		private const string _tipCountFile = "\\tipcount.bin";
		private string Ok;
		private string Caption;
		private string Trouble_CreatingTipDialog;
		private string Couldnotopentipsfile;

		/// <summary>
		/// Each get or set opens a fresh connection. The getter returns the previous static value
		/// when no TipFlag row exists, and the setter only updates an existing row, so it stores
		/// nothing if that row is absent.
		/// </summary>
		public string TipFlag
		{
			get
			{
				lock (m_TipFlag)
				{
					GetStartUpPath1();
					cn = new OleDbConnection(cstr.ToString());
					if (cn.State == ConnectionState.Closed)
					{
						cn.Open();
					}
					OleDbCommand _Commond = new OleDbCommand("SELECT ITEM_VALUE FROM COMMON_ITEMS WHERE NAME='TipFlag'", cn);
					OleDbDataReader dr = _Commond.ExecuteReader();
					if (dr.Read())
					{
						m_TipFlag = dr[0].ToString();
					}
					dr.Close();
					cn.Close();
					return m_TipFlag;
				}
			}
			set
			{
				lock (m_TipFlag)
				{
					m_TipFlag = value;
					GetStartUpPath1();
					cn = new OleDbConnection(cstr.ToString());
					if (cn.State == ConnectionState.Closed)
					{
						cn.Open();
					}
					OleDbCommand _Commond = new OleDbCommand("UPDATE COMMON_ITEMS SET ITEM_VALUE=? WHERE NAME='TipFlag'", cn);
					// A null value is stored as an empty string.
					_Commond.Parameters.AddWithValue("@ItemValue", m_TipFlag ?? string.Empty);
					_Commond.ExecuteNonQuery();
					cn.Close();
				}
			}
		}

		// Local Resources
		private void UpdateUI()
		{
			// GetString looks up the current UI culture, so the constructor and Load set that
			// culture before calling here.
			try
			{
				btnClose.Text = this.m_ResourceManager.GetString("btnClose");
				btnNextTip.Text = this.m_ResourceManager.GetString("btnNextTip");
				chkShowTipsOnStartup.Text = this.m_ResourceManager.GetString("chkShowTipsOnStartup");
				lblTip.Text = this.m_ResourceManager.GetString("lblTip");
				Ok = this.m_ResourceManager.GetString("Ok");
				Caption = this.m_ResourceManager.GetString("Caption");
				Trouble_CreatingTipDialog = this.m_ResourceManager.GetString("Trouble_CreatingTipDialog");
				Couldnotopentipsfile = this.m_ResourceManager.GetString("Couldnotopentipsfile");
			}
			catch (Exception ex)
			{
				MessageBoxManager.OK = Ok;
				MessageBoxManager.Register();
				MessageBox.Show(ex.Message);
				MessageBoxManager.Unregister();
			}
		}
		// Local Resources

		ResourceManager m_ResourceManager = new ResourceManager("EvmeNia.Forms.TipScreenDialog", Assembly.GetEntryAssembly());
		/// <summary>
		/// Captured at field initialization, before the constructor replaces the thread's UI
		/// culture, so it holds the culture that was in effect before the dialog was built.
		/// </summary>
		System.Globalization.CultureInfo Lang = System.Threading.Thread.CurrentThread.CurrentUICulture;

		private string _tipFile;
		private string _currentTip = "";
		private string[] _tips;
		private int _tipCount;
		private string SReports;
		private static string _appPath;
		FileStream f;
		public string cstr;
		OleDbConnection cn;
		public static string m_TipFlag = string.Empty;

		public TipScreenDialog()
		{
			InitializeComponent();
			try
			{
				// Local Resources
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());
				UpdateUI();
				this.Text = Caption;
				// Local Resources

				switch (Get_Language())
				{
					case "en-US":
						SReports = "Tips.txt";
						break;
					case "fr-FR":
						SReports = "Tips_FR.txt";
						break;
					case "de-DE":
						SReports = "Tips_DE.txt";
						break;
					// Any language not listed falls back to the English tips file.
					default:
						SReports = "Tips.txt";
						break;
				}

				_tipFile = "\\" + SReports;

				_appPath = GetStartUpPath();
				// ReadTipsFile must run before ReadTipIndex, because reading an existing count
				// file advances the index modulo the tip count. If the tips file could not be
				// read, _tips stays null, and the modulo below then throws into the catch at the
				// end.
				ReadTipsFile();
				ReadTipIndex();
				// Example: stored index 3 with 5 tips is advanced to 4 by the read and stays 4
				// here, so each opening shows the tip after the last one seen.
				_tipCount %= _tips.Length;
				UpdateTip();

				// The database flag overrides the value just read from the count file, and any
				// other value leaves the checkbox as it is. Changing Checked raises
				// CheckedChanged, which writes TipFlag back to the database.
				if (TipFlag == "False")
				{
					chkShowTipsOnStartup.Checked = false;
				}
				else if (TipFlag == "True")
				{
					chkShowTipsOnStartup.Checked = true;
				}
			}
			catch (Exception ex)
			{
				MessageBoxManager.OK = Ok;
				MessageBoxManager.Register();
				MessageBox.Show(String.Format(Trouble_CreatingTipDialog, ex.ToString()));
				MessageBoxManager.Unregister();
			}
		}

		private static string GetStartUpPath()
		{
			string _db;
			_db = Application.StartupPath;
			// Keeps the text before the first "\bin", so "C:\App\bin\Debug" becomes "C:\App"; a
			// path without "\bin" comes back whole.
			_db = _db.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];
			return _db;
		}

		private void btnNextTip_Click(object sender, System.EventArgs e)
		{
			IncrementTipCount();
			UpdateTip();
		}

		/// <summary>
		/// Static, so it can be called without building the dialog. It returns the flag stored
		/// after the index, or true when no count file exists yet.
		/// </summary>
		public static bool IsShowTipsOnStartUp()
		{
			_appPath = GetStartUpPath();
			if (File.Exists(_appPath + _tipCountFile))
			{
				FileStream tfs = new FileStream(_appPath + _tipCountFile, FileMode.Open, FileAccess.Read);
				BinaryReader fr = new BinaryReader(tfs);
				fr.ReadInt32();	// discard tip count
				bool tip = fr.ReadBoolean();
				fr.Close();
				tfs.Close();
				return tip;
			}
			else
			{
				return true;
			}
		}

		public int ReadTipIndex()
		{
			// check if the file exists
			if (!File.Exists(_appPath + _tipCountFile))
			{
				// A fresh file holds the current index (still 0 here) and true.
				CreateInitialTipCountFile();
			}
			else
			{
				ReadTipCountFile();
			}
			return _tipCount;
		}
		private void CreateInitialTipCountFile()
		{

			// write the index to the file
			FileStream fs =
				new FileStream(_appPath + _tipCountFile, FileMode.Create, FileAccess.Write);
			BinaryWriter fw = new BinaryWriter(fs);
			fw.Write(_tipCount);
			fw.Write(true);
			fw.Close();
			fs.Close();
		}
		private void WriteCurrentTipCount()
		{
			// no need to check if it exists, since it has to
			FileStream fs =
				new FileStream(_appPath + _tipCountFile, FileMode.Truncate, FileAccess.Write);
			BinaryWriter fw = new BinaryWriter(fs);
			// write the tip count
			fw.Write(_tipCount);
			// Saves the index of the tip last shown; the next ReadTipCountFile advances past it.
			fw.Write(chkShowTipsOnStartup.Checked);
			fw.Close();
			fs.Close();
		}
		private void ReadTipCountFile()
		{
			// no need to check if it exists, since it does
			FileStream fs =
				new FileStream(_appPath + _tipCountFile, FileMode.Open, FileAccess.Read);
			BinaryReader fr = new BinaryReader(fs);

			// read the index
			_tipCount = fr.ReadInt32();
			// Assigning Checked can raise CheckedChanged, which also updates TipFlag in the
			// database.
			chkShowTipsOnStartup.Checked = fr.ReadBoolean();
			IncrementTipCount();

			fr.Close();
			fs.Close();
		}
		/// <summary>
		/// Unlike the other paths, this uses the startup folder without trimming "\bin". Any
		/// existing file of that name is deleted, and the new one is kept open in f.
		/// </summary>
		public void Tipfile()
		{
			string S = Application.StartupPath;
			FileInfo f1 = new FileInfo(S + "\\" + SReports);
			if (f1.Exists)
			{
				f1.Delete();
			}
			f = new FileStream(S + "\\" + SReports, FileMode.CreateNew);
		}

		private void ReadTipsFile()
		{
			try
			{
				StreamReader sr = new StreamReader(_appPath + _tipFile);
				string rawTips = sr.ReadToEnd();
				sr.Close();
				// Each newline-separated line is one tip. An empty file still yields one empty
				// tip, so the array length is not zero.
				_tips = rawTips.Split(new Char[] { '\n' });
			}
			catch (Exception e)
			{
				MessageBoxManager.OK = Ok;
				MessageBoxManager.Register();
				MessageBox.Show(String.Format(Couldnotopentipsfile, e.Message.ToString()));
				MessageBoxManager.Unregister();
				btnNextTip.Enabled = false;
			}
		}

		private string GetTip()
		{
			return _tips[_tipCount];
		}

		private void UpdateTip()
		{
			_currentTip = GetTip();
			lblTip.Text = _currentTip;
		}

		private void IncrementTipCount()
		{
			// Wraps around: with 5 tips, index 4 goes to 0.
			_tipCount = (_tipCount + 1) % _tips.Length;
		}

		/// <summary>
		/// Load runs after the constructor has read the tips, so this refreshes the captions and
		/// SReports, then puts the current tip back over the caption UpdateUI gave the tip label.
		/// </summary>
		private void TipScreenDialog_Load(object sender, EventArgs e)
		{
			// Local Resources
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Get_Language());
			UpdateUI();
			this.Text = Caption;
			// Local Resources

			switch (Get_Language())
			{
				case "en-US":
					SReports = "Tips.txt";
					break;
				case "fr-FR":
					SReports = "Tips_FR.txt";
					break;
				case "de-DE":
					SReports = "Tips_DE.txt";
					break;
				default:
					SReports = "Tips.txt";
					break;
			}
			_tipFile = "\\" + SReports;			lblTip.Text = _currentTip;
		}
		string Language_Query = string.Empty;

		/// <summary>
		/// When no row matches, this returns the value from the previous call rather than an empty
		/// string.
		/// </summary>
		public string Get_Language()
		{
			GetStartUpPath1();
			cn = new OleDbConnection(cstr.ToString());
			if (cn.State == ConnectionState.Closed)
			{
				cn.Open();
			}
			OleDbCommand _Command = new OleDbCommand("SELECT ITEM_VALUE FROM COMMON_ITEMS WHERE NAME='Default Language'", cn);
			OleDbDataReader dr;
			dr = _Command.ExecuteReader();
			if (dr.Read())
			{
				Language_Query = dr[0].ToString();
			}
			dr.Close();
			cn.Close();
			return Language_Query;
		}//End Function

		public string GetStartUpPath1()
		{
			string tmpServer;
			tmpServer = Application.StartupPath;
			tmpServer = tmpServer.Split(new string[] { @"\bin" }, StringSplitOptions.None)[0];

			string dbPath = tmpServer + "\\evmenia.mdb";
			// Builds a Jet OLE DB connection string for evmenia.mdb in the application root, found
			// the same way as GetStartUpPath. It also stores the string in cstr, which TipFlag and
			// Get_Language read right after calling this.
			cstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
			return cstr;
		}//End Function

		private void btnClose_Click(object sender, EventArgs e)
		{
		}

		private void TipScreenDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close and depends on the count file that the constructor created or
			// read.
			WriteCurrentTipCount();
		}

		private void chkShowTipsOnStartup_CheckedChanged(object sender, EventArgs e)
		{
			if (chkShowTipsOnStartup.Checked)
			{
				TipFlag = "True";
			}
			else
			{
				TipFlag = "False";
			}
		}

	}
}
