/*
 * Orders list items by where their Data string sits in the fixed ID array, so items follow that
 * array's order. Data that is not a string, or not in the array, gets -1 and sorts before every
 * listed ID.
 */
using System;
using System.Collections.Generic;

namespace VELRINIX {
	/// <summary>
	/// 管理カテゴリ-基本情報表示リスト
	/// </summary>
	public class FBSPROP0240_ListBoxComparer : IComparer<global::BratadexListItem> {
		private String[] m_aryDefaultDataId = new string[] {
			"control_number",
			"department",
			"name",
			"name_kana",
			"mynumber",
			"address",
			"birthday",
			"family_name",
			"family_name_kana",
			"family_mynumber",
			"family_birthday"
		};
		public FBSPROP0240_ListBoxComparer() {
		}
		public virtual int Compare(global::BratadexListItem x,global::BratadexListItem y) {
			int i1,i2;
			String item1 = (x.Data as String);
			String item2 = (y.Data as String);
			i1 = Array.IndexOf(m_aryDefaultDataId,item1);
			i2 = Array.IndexOf(m_aryDefaultDataId,item2);
			if(i1<i2) {
				return -1;
			}else if(i1>i2) {
				return 1;
			}
			return 0;
		}
	}
}
