/*
 * Loads the account's root folders from the server into the form's FileData slots on a background
 * worker. getFolders fetches the online folder list first and then the security backup list, and
 * setFolderData copies each wanted element into its slot. Both requests need the session and
 * terminal IDs already held in the connect settings.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;

namespace VELRINIX
{
	public partial class VELRINIXFoldersForm
	{
		/// <summary>
		/// The root folders of the account: my folder (file type 1), group folder (2), sync root (d)
		/// and manual-backup folder (3) of the online list, and the security folder of the auto-backup
		/// (the backup list). A refusal is thrown as its code.
		/// </summary>
		private unsafe void bwFolders_DoWork(object sender, DoWorkEventArgs e)
		{
			if (((BackgroundWorker)sender).CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			// A failure here throws before any slot is written, while a failure of the second
			// request leaves the slots from this list already filled.
			XElement x = getFolders("folder/list");
			foreach (XElement f in x.Descendants("folder"))
			{
				switch (CInterfaceAccount.Value(f, "file_type"))
				{
					// Other types are skipped, and a repeated type overwrites the earlier one
					// because setFolderData clears the slot first.
					case "1": setFolderData(this.m_p_cMyfolderData, f); break;
					case "2": setFolderData(this.m_p_cGroupfolderData, f); break;
					case "d": setFolderData(this.m_p_cSyncfolderData, f); break;
					case "3": setFolderData(this.m_p_cManualbackupfolderData, f); break;
				}
			}
			x = getFolders("securitybackup/folder/list");
			foreach (XElement f in x.Descendants("folder"))
			{
				// Only the logged-in account's own folder is taken from the backup list.
				if (CInterfaceAccount.Value(f, "account_id") == Module1.str(Module1.getAccountId_LoginData(this.m_p_cLoginData)))
				{
					setFolderData(this.m_p_cAutobackupfolderData, f);
				}
			}
		}

		private unsafe XElement getFolders(string sUri)
		{
			CInterfaceAccount cList = new CInterfaceAccount(sUri, RequestMethod.GET);
			cList.SessionId = Module1.str(Module1.getjsessionid(this.m_p_cConnectSettings));
			cList.TerminalAuthId = Module1.str(Module1.getsequeceid(this.m_p_cConnectSettings));
			XElement x;
			int rc = cList.Call(out x);
			if (0 != rc)
			{
				throw new Exception(rc.ToString());
			}
			return x;
		}

		private static unsafe void setFolderData(FileData* p, XElement f)
		{
			if (null == p)
			{
				return;
			}
			Module1.clear_FileData(p);
			Module1.set(ref p->fileId, CInterfaceAccount.Value(f, "file_id"));
			Module1.set(ref p->m_sAccountId, CInterfaceAccount.Value(f, "account_id"));
			Module1.set(ref p->m_sFilePath, CInterfaceAccount.Value(f, "file_path"));
			Module1.set(ref p->m_sFileIdPath, CInterfaceAccount.Value(f, "file_id_path"));
			Module1.set(ref p->m_sName, CInterfaceAccount.Value(f, "folder_name"));
			Module1.set(ref p->m_sSaveTime, CInterfaceAccount.Value(f, "save_time"));
			Module1.set(ref p->m_sNickname, CInterfaceAccount.Value(f, "nickname"));
			Module1.set(ref p->m_sLoginId, CInterfaceAccount.Value(f, "login_id"));
			string s = CInterfaceAccount.Value(f, "file_type");
			p->m_chFileType = '1';
			// The server's type goes to m_chKind while m_chFileType is always '1', and an empty
			// value gives '\0'.
			p->m_chKind = s.Length > 0 ? s[0] : '\0';
			s = CInterfaceAccount.Value(f, "storage_folder");
			p->m_chStorageFolder = s.Length > 0 ? s[0] : '\0';
			// Only an exact "3" counts here, so "3" gives '3' and true, while "30" gives '3' but
			// false.
			p->m_bSecuritySpace = "3" == CInterfaceAccount.Value(f, "storage_folder");
		}
	}
}
