/*
 * Reads the file list that a shell copy or cut puts on the Windows clipboard, and whether that
 * list was copied or cut. Every method catches all exceptions and answers false, so a busy or
 * locked clipboard looks the same as one without files.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace VELRINIX
{
	/// <summary>
	/// クリップボード共通処理 (エクスプローラでコピー／切り取りされたファイル一覧)
	/// </summary>
	public static class VELRINIXCommonLib
	{
		/// <summary>エクスプローラがコピー／切り取りの区別を置く形式</summary>
		private const string CF_PREFERREDDROPEFFECT = "Preferred DropEffect";

		/// <summary>クリップボードにファイル一覧があるか</summary>
		public static bool JSCPB_FileExistOnClipboard()
		{
			try
			{
				return Clipboard.ContainsFileDropList();
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>クリップボードのファイル一覧を取得する (取得できない場合は false)</summary>
		public static bool JSCPB_GetFileDropListFromClipboard(ref StringCollection scwList)
		{
			try
			{
				StringCollection sc = Clipboard.GetFileDropList();
				// An empty list counts as nothing to paste, and scwList is left unchanged whenever
				// false is returned.
				if (null == sc || 0 >= sc.Count)
				{
					return false;
				}
				scwList = sc;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// クリップボードのファイル一覧がコピーか切り取りかを取得する (DragDropEffects)。
		/// 形式が無い場合はコピーとする。ファイル一覧が無い場合は false。
		/// </summary>
		public static bool JSCPB_GetDataOnClipboard(ref Enum ddeEffect)
		{
			try
			{
				if (!Clipboard.ContainsFileDropList())
				{
					return false;
				}
				DragDropEffects dde = DragDropEffects.Copy;
				MemoryStream ms = Clipboard.GetData(CF_PREFERREDDROPEFFECT) as MemoryStream;
				// This format holds a 32-bit DragDropEffects value. If the format is missing or
				// its stream is shorter than four bytes, the Copy default is kept.
				if (null != ms && 4 <= ms.Length)
				{
					byte[] aryEffect = new byte[4];
					ms.Read(aryEffect, 0, 4);
					dde = (DragDropEffects)BitConverter.ToInt32(aryEffect, 0);
				}
				ddeEffect = dde;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
