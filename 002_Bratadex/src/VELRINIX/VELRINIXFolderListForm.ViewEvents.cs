using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VELRINIX
{
	public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
	{
		/// <summary>
		///  ファイル一覧のサブアイテム描画のイベント。
		///  サムネイル付ファイル一覧の描画処理を実行する。
		///  
		/// @param   [in]   object  オブジェクト。
		/// @param	[in]	DrawListViewSubItemEventArgs	描画要求時のイベント引数。
		/// </summary>
		public unsafe void lvFileList_DrawSubItem(object sender,
		                                          System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			//------------------------------------------
			//
			// View.Details 描画
			//
			//------------------------------------------

			int	i_iFileIconsWidth ;
			// Only Details and LargeIcon are handled; in any other view the method returns without
			// touching DrawDefault.
			if (View.Details == lvFileList.View)
			{
				//------------------
				// ファイル名の列は規定描画
				//------------------
				if (e.Header == clhFileName)
				{
					// The file name column keeps the list's own drawing, including its text and
					// selection look.
					e.DrawDefault = true ;
					return ;
				}

				//------------------
				// 設定情報の列を描画
				//------------------
				else if (e.Header == clhSettingsInfo)
				{
				
					// From here the settings column is painted by hand: background first, then
					// each badge that applies.
					e.DrawDefault = false ;										// 規定描画を行わない
					
					//==========================
					//	矩形を得る。
					//==========================
					Rectangle	bnd = e.SubItem.Bounds ;

					//==========================
					//	背景描画
					//==========================
					Color	col ;
					// The highlight is used only when the item is selected and the list has focus,
					// so a selected item in an unfocused list keeps its normal back colour.
					if (e.Item.Selected && lvFileList.Focused)
					{
						col = SystemColors.MenuHighlight ;
					}
					else
					{
						// A disabled list paints SystemColors.Control instead of the subitem's
						// back colour.
						col = lvFileList.Enabled  ?  e.SubItem.BackColor
                                                  :  SystemColors.Control ;			// BackColor = Control to Enabled = false
					}
					// The whole subitem bounds are filled before any badge is drawn, so no badge
					// from an earlier paint is left showing.
					e.Graphics.FillRectangle( new SolidBrush( col ), bnd ) ;

					//==========================
					//	描画
					//==========================
					i_iFileIconsWidth = 0 ;
					// The item must be a VELRINIXListViewItem; its FileData pointer feeds every
					// Module1 check below. i_iFileIconsWidth is the running x offset, so badges
					// sit side by side from the left edge with no gap for the ones that are
					// skipped.
					FileData* pFileListItemData = ((VELRINIXListViewItem)e.Item).getFileData() ;
					// The share status is a single character, and only '1' draws the badge.
					if ('1' == Module1.getShareStatus_FileData( pFileListItemData ))
					{
						// 共有マーク描画
						Image image = new System.Drawing.Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "icnShareBadge.png" ) ) ;
						// The first badge goes at the left edge of the subitem with no offset.
						e.Graphics.DrawImage( image, e.SubItem.Bounds.Location.X, e.SubItem.Bounds.Location.Y ) ;
						// The width is read before Dispose so the next badge starts right after
						// this one.
						i_iFileIconsWidth += image.Width ;
						if( null != image )
							image.Dispose();
					}
					// Worked case: if the share badge is 16 pixels wide and is drawn, the clip
					// badge goes at X+16, and if both are 16 wide the auto-delete badge goes at
					// X+32.
					if (Module1.isClip_FileData( pFileListItemData ))
					{
						// クリップマーク描画
						Image image = new System.Drawing.Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "imgClipBadge.png" ) ) ;
						e.Graphics.DrawImage( image, e.SubItem.Bounds.Location.X + i_iFileIconsWidth, e.SubItem.Bounds.Location.Y ) ;
						i_iFileIconsWidth += image.Width ;
						if( null != image )
							image.Dispose();
					}
					// Same pattern as above: drawn at the current offset, which then grows by its
					// width.
					if (Module1.isAutoDelete_FileData( pFileListItemData ))
					{
						// 自動削除マーク描画
						Image image = new System.Drawing.Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "icnAutoDeleteBadge.png" ) ) ;
						e.Graphics.DrawImage( image, e.SubItem.Bounds.Location.X + i_iFileIconsWidth, e.SubItem.Bounds.Location.Y ) ;
						i_iFileIconsWidth += image.Width ;
						if( null != image )
							image.Dispose();
					}
					// The view-only badge follows whichever of the earlier badges were drawn.
					if (Module1.isViewOnly_FileData( pFileListItemData ))
					{
						// 閲覧制限マーク描画
						Image image = new System.Drawing.Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "icnViewOnlyBadge.png" ) ) ;
						e.Graphics.DrawImage( image, e.SubItem.Bounds.Location.X + i_iFileIconsWidth, e.SubItem.Bounds.Location.Y ) ;
						i_iFileIconsWidth += image.Width ;
						if( null != image )
							image.Dispose();
					}
					// The update badge uses the list's own update record, looked up by the id from
					// Module1.getFileId_FileData.
					if ( lvFileList.hasUpdated( new string(Module1.getFileId_FileData( pFileListItemData ))) )
					{
						// 更新マーク描画
						Image image = new System.Drawing.Bitmap( System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream( "icnUpdateBadge.png" ) ) ;
						e.Graphics.DrawImage( image, e.SubItem.Bounds.Location.X + i_iFileIconsWidth, e.SubItem.Bounds.Location.Y ) ;
						i_iFileIconsWidth = i_iFileIconsWidth + image.Width ;
						if( null != image )
							image.Dispose();
					}
				}

				
				//------------------
				// サムネイル列の描画
				//------------------
				else if (e.Header == clhThumbNail)
				{
					//==========================
					//	サムネイル描画用の文字列を構成
					//==========================
					StringFormat	sf = new StringFormat( StringFormatFlags.NoWrap ) ;
					// The text is kept on one line, starting at the left and centred vertically in
					// ir.
					sf.Alignment     = StringAlignment.Near ;
					sf.LineAlignment = StringAlignment.Center ;
					string	sText = "" ;

					// サブアイテム描画 サブアイテムの矩形
					Size	itemSize =  e.SubItem.Bounds.Size ;
					Size	subItemSize =  e.SubItem.Bounds.Size ;
					Point	ptSubItemLT =  e.SubItem.Bounds.Location ;
					Point	ptItemLT    =  e.SubItem.Bounds.Location ;
					// Subitem width minus five column widths. Worked case: a 600-pixel subitem
					// with those columns summing to 520 gives 80, and sr's width is then 80 minus
					// clhFileName2.Width.
					int	i_iSubItemsBefore = subItemSize.Width - clhFileName.Width - clhSettingsInfo.Width -
					                            clhFileSize.Width - clhSaveTime.Width - clhThumbNail.Width ;
					// sr starts at the subitem's top-left corner and is one pixel shorter than the
					// subitem; only this area gets the background fill.
					Rectangle	sr = new Rectangle( ptItemLT.X,
					                                ptSubItemLT.Y,
					                                ( i_iSubItemsBefore ) - clhFileName2.Width,
					                                itemSize.Height - 1 ) ;

					Size	imageSize =  e.SubItem.Bounds.Size ;
					Size	subItemSize2 =  e.SubItem.Bounds.Size ;
					Point	ptSubItemLT2 =  e.SubItem.Bounds.Location ;
					Point	ptItemLT2    =  e.SubItem.Bounds.Location ;
					// This needs the item to have an ImageList that holds its ImageKey, because
					// the image width is read from it here and again below.
					int	i_iSubItemsBefore2 = subItemSize2.Width - e.Item.ImageList.Images[e.Item.ImageKey].Width -
					                             clhFileName.Width - clhSettingsInfo.Width - clhFileSize.Width -
					                             clhSaveTime.Width - clhThumbNail.Width ;
					// ir is moved right by the image width and made narrower by the same amount,
					// so the string area starts after the item image.
					Rectangle	ir = new Rectangle( e.Item.ImageList.Images[e.Item.ImageKey].Width + ptSubItemLT2.X,
					                                                     ptItemLT2.Y,
					                                ( i_iSubItemsBefore2 ) - clhFileName2.Width,
					                                imageSize.Height - 1 ) ;

					//===============
					// 描画
					//===============
					e.DrawDefault = false ;

					//==========================
					//	背景描画
					//==========================
					Color	col ;
					if (e.Item.Selected && lvFileList.Focused)
					{
						col = SystemColors.MenuHighlight ;
					}
					else
					{
						col = lvFileList.Enabled  ?  e.SubItem.BackColor
                                                  :  SystemColors.Control ;			// BackColor = Control to Enabled = false
					}
					// Only sr is filled here, not the full subitem bounds used for the settings
					// column.
					e.Graphics.FillRectangle( new SolidBrush( col ), sr ) ;
	
					Point	pt = e.SubItem.Bounds.Location ;
					// The item image is drawn at its own size at the subitem's top-left corner, on
					// top of the background just filled.
					e.Graphics.DrawImage( e.Item.ImageList.Images[e.Item.ImageKey], pt ) ;

					//==========================
					//	文字列描画
					//==========================
					RectangleF	brc = ir ;
					// The text colour follows the same selected-and-focused rule as the
					// background, so highlighted rows get HighlightText.
					if (e.Item.Selected && lvFileList.Focused)
					{
						col = SystemColors.HighlightText ;
					}
					else
					{
						col = e.SubItem.ForeColor ;
					}
					e.Graphics.DrawString( sText,
					                       e.SubItem.Font,
					                       new SolidBrush( col ),
					                       brc,
					                       sf ) ;
				}
				else
				{
					// Columns other than the three handled above are drawn by the list itself.
					e.DrawDefault = true ;
					return ;
				}
			}
			//------------------------------------------
			//
			// View.LargeIcon 描画
			//
			//------------------------------------------
			else if (View.LargeIcon == lvFileList.View)
			{
				// In LargeIcon view every subitem is drawn by the list itself.
				e.DrawDefault = true ;
				return ;
			}



		}
		

		/// <summary>
		///	ファイル一覧のオンマウスイベント。
		///	
		/// @param	[in]	object							オブジェクト。
		/// @param	[in]	ListViewItemMouseHoverEventArgs	マウスポインター位置を含むイベント引数。
		/// </summary>
		public void lvFileList_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
		{
		}


		/// <summary>
		/// ファイルコントロールのドラッグ＆ドロップ イベント。
		/// 
		/// @param sender 対象機能（ファイルコントロール）
		/// @param e      引数
		/// </summary>
		public unsafe void lvFileList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e){
        	int				ret ;
        	FileData*				pFileData ;
        	// The sender must be a VELRINIXListView. The drop target is the first selected item if
        	// any item is selected, and otherwise the folder now listed (m_p_cFileListFileData).
        	VELRINIXListView		lvFileList1	= (VELRINIXListView)sender ;
        	object[]			aDropItems ;

			// ファイルコントロールが選択されていれば
			if (0 < lvFileList1.SelectedItems.Count){
				// 選択されているファイル
				pFileData	= ((VELRINIXListViewItem)lvFileList1.SelectedItems[0]).getFileData() ;
			}else{
				// 表示しているフォルダ
				pFileData	= m_p_cFileListFileData ;
			}

        	// A FileDrop payload means files from outside the program. Anything else is treated as
        	// a drag inside the program, whose items were stored earlier in m_dropItems.
        	if (e.Data.GetDataPresent(DataFormats.FileDrop))
        	{
				string[]	aDropFilePaths	= (string[])e.Data.GetData(DataFormats.FileDrop, false) ;

				// ビューワーを使用する設定であれば
				if( '1' == Module1.getIsPopUp_WidgetSettings( m_p_cWidgetSettings ) && '5' != Module1.getListType_FileData( pFileData ) )
				{
					// 表示画面（タグ付け画面）を開く
				    openTagInputScreen( aDropFilePaths , pFileData , 3 ) ;
				    // When pop-ups are on ('1') and the target's list type is not '5', the tag
				    // input screen gets the paths and this handler uploads nothing. This handler
				    // passes 3 here and to every later call; the tree drop handler passes 1
				    // instead.
				    return ;
				}

                // ファイルコントロールが [ドラッグ＆ドロップ] であれば
                ret = asyncUpload( aDropFilePaths, pFileData, null, 3 ) ;
                // Only a return of 0 ends the handler here; any other value goes to the shared
                // error handling at the bottom.
                if ( 0 == ret )
                {
                    return ;
                }
        	}else{
				// ファイル入力では無くファイルコントロール内部ドラッグ＆ドロップであれば
				aDropItems = m_dropItems ;
				// A null or empty m_dropItems ends the drop silently, with no message.
				if (null == aDropItems || 0 >= aDropItems.Length)
				{
					return ;
				}

				// フォルダーでの競合チェック
				ret = CheckConflictionOnUpload() ;
				// A nonzero result from the conflict check goes to the shared error handling with
				// that code.
				if (0 == ret)
				{
					// When the confirm flag is '0' the move starts at once. Otherwise the confirm
					// screen gets the same m_DragDropMove, so both paths use one move object.
					if ('0' == Module1.getIsConfirmDialogFlag_FileMoveSettings(VELRINIXApp.getFileMoveSettings())){
						// ファイル移動を開始する
						m_DragDropMove.DelayStart(this, 3) ;
					}else{
						// 移動(コピー)の確認画面を開く
						openDragDropMoveScreen(this, 3, VELRINIXApp.getFileMoveSettings(), m_DragDropMove) ;
					}
					// Once the move or its confirm screen is started, the error handling below is
					// skipped.
					return ;
				}
        	}

			// 非同期通信エラー
			if( 9006 != ret || 1 != *(byte*)m_p_bForceLogout )
			{
				// activateSelf is called only when a message was actually shown. With 9006 and a
				// force-logout byte of 1, the message is skipped but the form still closes below.
				VELRINIXCommon.displayError( ret ) ;

				// アクティベート
				activateSelf() ;
			}

			// 強制ログアウトチェック
			if( 9006 == ret )
			{
				// Codes 9006, 1132 and 1133 all close the form the same way; any other error
				// leaves it open after the message.
				closeSelf(true, 5) ;		// 強制的に戻る
			}
			else if( 1132 == ret )
			{
				closeSelf(true, 5) ;		// 強制的に戻る
			}
			else if( 1133 == ret )
			{
				closeSelf(true, 5) ;		// 強制的に戻る
			}
		}



		/// <summary>
		/// ファイルコントロールのドラッグエンター イベント。
		/// 
		/// @param sender 対象機能（ファイルコントロール）
		/// @param e      引数
		/// </summary>
		public void lvFileList_DragEnter(object sender, System.Windows.Forms.DragEventArgs e){
			// Move is offered for every drag that enters, whatever its data format, and the list
			// takes focus.
			e.Effect		= DragDropEffects.Move ;
			((VELRINIXListView)sender).Focus() ;						// フォーカス要求
		}



		/// <summary>
		/// ファイルコントロールのドラッグリーブ イベント。
		/// 
		/// @param sender 対象機能（ファイルコントロール）
		/// @param e      引数
		/// </summary>
		public void lvFileList_DragLeave(object sender, System.EventArgs e){
		}



		/// <summary>
		/// ファイルコントロールのGiveFeedback イベント。
		/// 
		/// @param sender 対象機能（ファイルコントロール）
		/// @param e      引数
		/// </summary>
		public void lvFileList_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
		}

		public void lvFileList_QueryContinueDrag( object sender, System.Windows.Forms.QueryContinueDragEventArgs e )
		{
		}

		/// <summary>
		/// ファイルコントロールのリーブ イベント。
		/// 
		/// @param sender 対象機能（ファイルコントロール）
		/// @param e      引数
		/// </summary>
		public void lvFileList_Leave(object sender, System.EventArgs e){
			// ファイルコントロールのインスタンスを得る
			VELRINIXListView		lvFileList1	= (VELRINIXListView)sender ;
		}


		/// <summary>
		/// 検索文字列テキストボックスのエンターイベント。
		/// 入力ヒント（薄い色）で表示されている場合文字色をデフォルトに変え、文字列を消去する。
		/// 
		/// @param   sender  対象機能（検索文字列テキストボックス）
		/// @param   e       引数
		/// </summary>
		public void txtSearch_Enter( object sender, EventArgs e )
		{
			//==========================
			// 入力ヒント状態なら
			//==========================
			if( 0 == string.Compare( "ファイル名またはフォルダ名で検索", txtSearch.Text ) )
			{
				//==========================
				// 文字を空にして
				//==========================
				txtSearch.Text = "" ;

				//==========================
				// 文字色を元に戻す
				//==========================
				Color	col = SystemColors.WindowText ;
				// The hint is detected by exact text match, so text typed by the user that equals
				// the hint string is also cleared on entry.
				txtSearch.ForeColor = col ;
			}
		}
		

		/// <summary>
		/// 検索文字列テキストボックスのキーダウンイベント。
		/// 検索文字列が入力され エンター キーが押されたら
		/// 検索文字列を一致条件としてファイル一覧を作成する。
		/// 非同期通信エラーはメッセージを出す。
		/// 
		/// @param   sender  対象機能（検索文字列テキストボックス）
		/// @param   e       引数
		/// </summary>
		public unsafe void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// エンター キー が押された且つ、
			// 1文字以上入力された且つ、
			// 入力ヒントでなかった
			if( Keys.Return == e.KeyCode
			 && !Regex.IsMatch( txtSearch.Text, @"^[ ]+$" )
			 && 0 < txtSearch.Text.Length
			 && 0 != string.Compare( "ファイル名またはフォルダ名で検索", txtSearch.Text ) )
			{
				// Rejected inputs: an empty box, the hint text, and text made only of ASCII spaces
				// such as "   ". The regex matches only the plain space, so text made of tabs or
				// full-width spaces still starts a search.
				int	ret ;

				//==========================
				//	ファイル一覧のモードとページを初期化する
				//==========================
				m_iFileListApiMode = 2 ;
				// Mode 2 and page 1 are set before the request, and asyncFileList is given the
				// folder now listed with false, where tree selection passes true.
				m_lCurrentPage     = 1 ;

				//==========================
				//	ファイル一覧 非同期通信
				//==========================
				ret = asyncFileList( m_p_cFileListFileData, false ) ;

				// Same error pattern as the drop handlers, but without activateSelf.
				if ( 0 != ret )
				{
					// 非同期通信エラー
					if( 9006 != ret || 1 != *(byte*)m_p_bForceLogout )
					{
						VELRINIXCommon.displayError( ret ) ;
					}

					// 強制ログアウトチェック
					if( 9006 == ret )
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1132 == ret)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1133 == ret)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
				}
			}
		}


		/// <summary>
		/// 検索文字列テキストボックスのリーブイベント。
		/// 文字列が入力されていなかったら入力ヒント 文字列で上書きし 薄い色になる。
		/// 
		/// @param   sender  対象機能（検索文字列テキストボックス）
		/// @param   e       引数
		/// </summary>
		public void txtSearch_Leave(object sender, EventArgs e)
		{
			//==========================
			// 対象機能の入力文字列を得る
			//==========================
			if( 1 > txtSearch.Text.Length )
			{
				//==========================
				// 文字色を薄くして
				//==========================
				Color	col = Color.Silver;
				// Only an empty box gets the hint; the colour turns silver before the text is
				// replaced.
				txtSearch.ForeColor = col ;

				//==========================
				//  文字列を置き換える
				//==========================
				txtSearch.Text = "ファイル名またはフォルダ名で検索" ;
			}
		}


		/// <summary>
		/// ログアウト 非同期通信のイベント。
		/// 
		/// @param   sender  対象機能（ログアウト 非同期通信）
		/// @param   e       引数
		/// </summary>
		public void bwLogout_ProgressChanged(
			object             sender ,
			ProgressChangedEventArgs  e )
		{
		}


		/// <summary>
		/// ログアウト 非同期通信の完了イベント。
		/// 
		/// @param   sender  対象機能（ログアウト 非同期通信）
		/// @param   e       引数
		/// </summary>
		public unsafe void bwLogout_RunWorkerCompleted(
			object                    sender ,
			RunWorkerCompletedEventArgs  e )
		{
			//==========================
			// 破棄済みでない
			//==========================
			if( !IsDisposed )
			{
				//==========================
				// エラー
				//==========================
				if( null != e.Error )
				{
					// エラー表示
					int	errCode = VELRINIXCommon.getErrorCode(e.Error);
					// The code here comes from VELRINIXCommon.getErrorCode, while the other
					// completion handlers parse e.Error.Message with Convert.ToInt32.
					if( 9006 != errCode || 1 != *(byte*)m_p_bForceLogout )
					{
						VELRINIXCommon.displayError( errCode ) ;
					}

					// 強制ログアウトチェック
					if( 9006 == errCode )
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1132 == errCode)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1133 == errCode)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					// The return keeps an error from also reaching the normal close. A logout that
					// ends without error or cancel closes with closeSelf(false, 5), and a
					// cancelled one leaves the form open.
					return ;
				}

				//==========================
				// 戻り値がキャンセルでない
				//==========================
				if( !e.Cancelled )
				{
					// 閉じる
					closeSelf(false, 5) ;
				}
			}
		}


		/// <summary>
		/// オンラインストレージツリービュー 非同期通信完了イベント。
		/// ツリーを展開する遅延ロード。
		/// 対象ノードにダミーフラグ（足りないツリーがある印）の場合、呼び出される。
		/// 
		/// @param   sender  対象機能（オンラインストレージ フォルダ一覧 非同期通信）
		/// @param   e       引数
		/// </summary>
		public unsafe void bwOnlineStorageFolderList_RunWorkerCompleted(
			object                                  sender ,
			RunWorkerCompletedEventArgs  e )
		{
			//===============
			// 他で破棄されていないとき
			//===============
			if( !IsDisposed )
			{
				//==========================
				// エラー
				//==========================
				if( null != e.Error )
				{
					// エラー表示
					int	errCode = Convert.ToInt32( e.Error.Message ) ;
					// e.Error.Message must be a numeric string, or Convert.ToInt32 throws a
					// FormatException here. On success this handler does nothing.
					if( 9006 != errCode || 1 != *(byte*)m_p_bForceLogout )
					{
						VELRINIXCommon.displayError( errCode ) ;
					}

					// 強制ログアウトチェック
					if( 9006 == errCode )
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1132 == errCode)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1133 == errCode)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
				}
			}
		}


		/// <summary>
		/// (WORKGROUP)会員セキュリティ保管スペース ツリービュー 非同期通信完了イベント。
		/// ツリーを展開する遅延ロード。
		/// 対象ノードにダミーフラグ（足りないツリーがある印）の場合、呼び出される。
		/// 
		/// @param   sender  対象機能（セキュリティ保管スペース フォルダ一覧 非同期通信）
		/// @param   e       引数
		/// </summary>
		public unsafe void bwSecuritySpaceFolderList_RunWorkerCompleted(
			object                                  sender ,
			RunWorkerCompletedEventArgs  e )
		{
			//===============
			// 他で破棄されているとき
			//===============
			if( IsDisposed )
			{
				// The thread id is cleared on every exit: disposed form, error, or success.
				Module1.g_dwSecuritySpaceFolderListThreadId = 0 ;
				return ;
			}

			//==========================
			// エラー
			//==========================
			if( null != e.Error )
			{
				// エラー表示
				int	errCode = Convert.ToInt32( e.Error.Message ) ;
				// Same error pattern; the clearing at the end still runs after closeSelf.
				if( 9006 != errCode || 1 != *(byte*)m_p_bForceLogout )
				{
					VELRINIXCommon.displayError( errCode ) ;
				}

				// 強制ログアウトチェック
				if( 9006 == errCode )
				{
					closeSelf(true, 5) ;		// 強制的に戻る
				}
				else if (1132 == errCode)
				{
					closeSelf(true, 5) ;		// 強制的に戻る
				}
				else if (1133 == errCode)
				{
					closeSelf(true, 5) ;		// 強制的に戻る
				}
			}

			//===============
			// スレッドIDをクリアする
			//===============
			Module1.g_dwSecuritySpaceFolderListThreadId = 0 ;
		}


		/// <summary>
		/// ファイル一覧作成 非同期通信完了イベント。
		/// 
		/// @param   sender  対象機能（ファイル一覧作成 非同期通信）
		/// @param   e       引数
		/// </summary>
		public unsafe void bwFileList_RunWorkerCompleted(
			object                                  sender ,
			RunWorkerCompletedEventArgs  e )
		{
			//===============
			// 他で破棄されていないとき
			//===============
			if( !IsDisposed )
			{
				//==========================
				// エラー
				//==========================
				if( null != e.Error )
				{
					// 取得中レイヤーを隠し、ツリーの選択を表示中のフォルダに戻す（一覧・パンくずは取得前のまま、再取得も表示中の一覧に戻す）
					hideRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeader, slcBody, slcFooter, pnlRetrieving) ;
					// mode, page and search text go back to the list still on screen, so a later
					// sort or refresh asks for that list and not for the failed one.
					backToShownFileList() ;
					// The first element of the converted paths is the path used to find the tree
					// node of the folder on screen.
					string	shownPath = VELRINIXCommon.convertFilePathToClientPath( m_p_cFileListFileData, m_p_cLoginData, m_p_cAutobackupfolderList, m_p_cManualbackupfolderList )[0] ;
					// Both flags are true while the code moves the tree selection back, so neither
					// AfterSelect handler starts a new list request; they are cleared right after.
					m_bOnlineStorageTreeNoProcessing = m_bSecuritySpaceTreeNoProcessing = true ;
					trvOnlineStorage.SelectedNode = VELRINIXTreeView.findNode( trvOnlineStorage.Nodes, shownPath ) ;
					trvSecuritySpace.SelectedNode = VELRINIXTreeView.findNode( trvSecuritySpace.Nodes, shownPath ) ;
					m_bOnlineStorageTreeNoProcessing = m_bSecuritySpaceTreeNoProcessing = false ;

					// エラー表示
					int	errCode = Convert.ToInt32( e.Error.Message ) ;
					if( 9006 != errCode || 1 != *(byte*)m_p_bForceLogout )
					{
						VELRINIXCommon.displayError( errCode ) ;
					}

					// 強制ログアウトチェック
					if( 9006 == errCode )
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1132 == errCode)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
					else if (1133 == errCode)
					{
						closeSelf(true, 5) ;		// 強制的に戻る
					}
				}
				// キャンセル（検索の中止）は一覧を取得前のまま見せ、再取得も表示中の一覧（モード・ページ・検索文字列）に戻す
				else if( e.Cancelled )
				{
					// A cancel restores mode, page and search text like an error does, but the
					// tree selection is not moved and no message is shown.
					hideRetrieving(trvOnlineStorage, trvSecuritySpace, lvFileList, txtSearch, pnlSearch, scHeader, slcBody, slcFooter, pnlRetrieving) ;
					backToShownFileList() ;
				}

				// The cancel-pending flag is cleared after every completion while the form exists,
				// whether it was a success, an error or a cancel.
				m_bSearchSyncOwnerMemberFolderCancellationPending = false ;											// 次の実行を阻害しない
			}
		}

		/// <summary>
		/// 再取得（並べ替え・更新）を表示中の一覧（モード・ページ・検索文字列）に戻す
		/// </summary>
		private void backToShownFileList()
		{
			// m_aShownFileList holds the boxed mode at index 0, the page at 1 and the search text
			// at 2; the text is restored only for search mode 2.
			m_iFileListApiMode = (int)m_aShownFileList[0] ;
			m_lCurrentPage     = (int)m_aShownFileList[1] ;
			if( 2 == m_iFileListApiMode ) txtSearch.Text = (string)m_aShownFileList[2] ;
		}


		/// <summary>
		/// オンラインストレージ(オリジナル)ツリービューの選択後処理
		/// 選択されたフォルダのファイル一覧を作成する
		/// 
		/// @param	[in]	sender	オブジェクト名
		/// @param	[in]	e		イベント引数
		/// @return なし
		/// </summary>
		public unsafe void trvOnlineStorage_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The node must be exactly a VELRINIXTreeNode. Subclasses and plain TreeNode instances
			// are skipped, and so is any selection made during a drag.
			if(	(!m_bOnlineStorageTreeNoProcessing)
			 &&	(null != e)
			 &&	(null != e.Node)
			 &&	(typeof(VELRINIXTreeNode) == e.Node.GetType()) )
			{
				// The exact-type check above means subclasses of VELRINIXTreeNode and plain
				// TreeNode instances never start a listing.
				int			ret ;
				VELRINIXTreeNode	nd	= (VELRINIXTreeNode)e.Node ;

				if ( null != nd )
				{
					// A node without file data clears m_oLastSelectedTreeFileID, so the next
					// folder selected always counts as new.
					if (null != nd.getFileData())
					{
						// new string(char*) reads the id up to its terminating zero.
						string	selectedNodeKey = new string( Module1.getFileId_FileData( nd.getFileData() ) ) ;

						// 同じフォルダが再選択されたら再読込の準備をする
						if (selectedNodeKey == m_oLastSelectedTreeFileID)
						{
							// Choosing the same folder again only prepares the list to reload, and
							// the request below still runs. This id is shared with the security
							// space tree.
							lvFileList.PrepareToReload();
						}
						else
						{
							m_oLastSelectedTreeFileID = selectedNodeKey;
						}

						//==================
						// ツリーを退避する
						//==================
						trvOnlineStorage.setEvacuationNode( nd ) ;

						//==========================
						//	ファイル一覧のモードとページを初期化する
						//==========================
						m_iFileListApiMode = 1 ;
						// A tree selection always starts at mode 1, page 1, whatever search or
						// page was showing.
						m_lCurrentPage     = 1 ;

						//==================
						// 非同期通信開始
						//==================
						ret = asyncFileList( nd.getFileData(), true ) ;

						// Same error pattern as the search box, with no activateSelf.
						if( 0 != ret ){
							//----------------
							// フォルダ一覧通信失敗
							//----------------
							if( 9006 != ret || 1 != *(byte*)m_p_bForceLogout ) {
								VELRINIXCommon.displayError( ret ) ;
							}

							// 強制ログアウトチェック
							if( 9006 == ret )
							{
								closeSelf(true, 5) ;		// 強制的に戻る
							}
							else if (1132 == ret)
							{
								closeSelf(true, 5) ;		// 強制的に戻る
							}
							else if (1133 == ret)
							{
								closeSelf(true, 5) ;		// 強制的に戻る
							}
						}
					}else{
						m_oLastSelectedTreeFileID = "";
					}
				}
			}
		}


		public void trvOnlineStorage_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		}


		public void trvOnlineStorage_BackColorChanged(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		///	オンラインストレージ(オリジナル)ツリービューのドラッグ＆ドロップシーケンス
		///	ツリー上のノードにファイルがドラッグ＆ドロップされると呼ばれる
		/// 
		/// @param	[in]	object			オブジェクト名
		/// @param	[in]	DragEventArgs	ドラッグイベント引数
		/// @return なし
		/// </summary>
		public unsafe void trvOnlineStorage_DragDrop(object sender, System.Windows.Forms.DragEventArgs e){
        	int				ret ;
        	VELRINIXTreeView		trv	= (VELRINIXTreeView)sender ;
        	object[]			loDropItems ;

			// The flag set by DragEnter is cleared first, because the drop ends the drag whatever
			// happens next.
			m_bOnlineStorageTreeNoProcessing	= false ;

        	// The target is always the tree's selected node, which must be a VELRINIXTreeNode.
        	// DragEnter only gives the tree focus, so a drop needs a node to be selected already.
        	if (e.Data.GetDataPresent(DataFormats.FileDrop))
        	{
				string[]	loDropFilePaths	= (string[])e.Data.GetData(DataFormats.FileDrop, false) ;

				// ビューワーを使用する設定であれば
				if( '1' == Module1.getIsPopUp_WidgetSettings( m_p_cWidgetSettings ) && '5' != Module1.getListType_FileData( ((VELRINIXTreeNode)trv.SelectedNode).getFileData() ) )
				{
					// 表示画面（タグ付け画面）を開く
				    openTagInputScreen( loDropFilePaths , ((VELRINIXTreeNode)trv.SelectedNode).getFileData() , 1 ) ;
				    // Same rule as the list drop: with pop-ups on and a list type other than '5',
				    // the tag input screen takes over.
				    return ;
				}

			    // ファイルコントロールが [ドラッグ＆ドロップ] であれば
			    ret = asyncUpload( loDropFilePaths, ((VELRINIXTreeNode)trv.SelectedNode).getFileData(), null, 1 ) ;
			    // A nonzero return falls through to the shared error handling, as in the list drop
			    // handler.
			    if (0 == ret) {
			        return ;
			    }
        	}else{
				// ファイル入力では無くファイルコントロール内部ドラッグ＆ドロップであれば
				loDropItems = m_dropItems ;
				if (null == loDropItems || 0 >= loDropItems.Length)
				{
					return ;
				}

				// フォルダーでの競合チェック
				ret = CheckConflictionOnUpload() ;
				if (0 == ret)
				{
					if ('0' == Module1.getIsConfirmDialogFlag_FileMoveSettings(VELRINIXApp.getFileMoveSettings())){
						// ファイル移動を開始する
						m_DragDropMove.DelayStart(this, 1) ;
					}else{
						// 移動(コピー)の確認画面を開く
						openDragDropMoveScreen(this, 1, VELRINIXApp.getFileMoveSettings(), m_DragDropMove);
					}
					// Apart from passing 1 instead of 3, the internal-drag path matches the file
					// list drop handler.
					return ;
				}
			}

			// 非同期通信エラー
			if( 9006 != ret || 1 != *(byte*)m_p_bForceLogout )
			{
				VELRINIXCommon.displayError( ret ) ;

				// アクティベート
				activateSelf() ;
			}

			// 強制ログアウトチェック
			if( 9006 == ret )
			{
				closeSelf(true, 5) ;		// 強制的に戻る
			}
			else if (1132 == ret)
			{
				closeSelf(true, 5) ;		// 強制的に戻る
			}
			else if (1133 == ret)
			{
				closeSelf(true, 5) ;		// 強制的に戻る
			}
		}

		
		/// <summary>
		///	オンラインストレージ(オリジナル)ツリービューのドラッグエンターシーケンス
		///	
		/// @param	[in]	sender	オブジェクト名
		/// @param	[in]	e		イベント引数
		/// @return なし
		/// </summary>
		public void trvOnlineStorage_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// While a drag is over the tree, AfterSelect ignores selection changes; DragLeave and
			// DragDrop clear the flag.
			m_bOnlineStorageTreeNoProcessing = true ;

			// ツリーのインスタンスを得る
			VELRINIXTreeView	trvOnlineStorage1 = (VELRINIXTreeView)sender ;
			trvOnlineStorage1.Focus() ;						// フォーカス要求
		}


		/// <summary>
		///	オンラインストレージ(オリジナル)ツリービューのドラッグリーブシーケンス
		///	
		/// @param	[in]	sender	オブジェクト名
		/// @param	[in]	e		イベント引数
		/// @return なし
		/// </summary>
		public void trvOnlineStorage_DragLeave(object sender, System.EventArgs e){
			m_bOnlineStorageTreeNoProcessing = false ;
		}

		public void trvOnlineStorage_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
		}
		public void trvOnlineStorage_QueryContinueDrag( object sender, System.Windows.Forms.QueryContinueDragEventArgs e )
		{
		}

		/// <summary>
		///	オンラインストレージ(オリジナル)ツリービューの展開時に、遅延ロードを行うシーケンス
		///	
		/// @param	[in]	sender	オブジェクト名
		/// @param	[in]	e		イベント引数
		/// @return なし
		/// </summary>
		public unsafe void trvOnlineStorage_BeforeExpand(object sender, TreeViewCancelEventArgs e){
			// ノードを取得する。
			VELRINIXTreeNode	loNode	= (VELRINIXTreeNode)e.Node ;
			if (null != loNode && null != loNode.getFileData())
			{
				// Only a node that still holds a dummy child, and whose load is not already
				// running, starts a load. The loading icon is shown before the asynchronous folder
				// request is made.
				if (true == loNode.getChildDummyFlg() && !loNode.isLoading())
				{	// ダミーノードを保有していれば、フォルダ一覧を読み込む
					dispLoadingTreeIcon( loNode, this.tmrDispLoadingTreeIcon_Tick ) ;
					asyncOnlineStorageFolderList( loNode ) ;
				}
			}
		}

		public void trvOnlineStorage_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// ルートノードを差している場合にキャンセル
			if( null != e && null != e.Node && null == e.Node.Parent )
			{
				// Top-level nodes (no Parent) can never become selected, so they never reach
				// AfterSelect.
				e.Cancel = true ;
			}
		}

		public void trvOnlineStorage_Enter(object sender, System.EventArgs e)
		{
		}


		public void trvOnlineStorage_Leave(object sender, System.EventArgs e)
		{
			// ツリーのインスタンスを得る
			VELRINIXTreeView	trvOnlineStorage = (VELRINIXTreeView)sender ;
		}
		
		public unsafe void trvOnlineStorage_MouseClick(object sender, MouseEventArgs e)
		{
			VELRINIXTreeView	trv    = (VELRINIXTreeView)sender ;

			if (   ( null != trv.SelectedNode )
			    && ( null != ((VELRINIXTreeNode)trv.SelectedNode).getFileData() ) )
			{
				// The two ids are compared one character at a time. If both reach zero together,
				// the folder on screen is the selected node and the selection stays. At the first
				// difference, for example "A12" against "A13" at the third character, or when one
				// id is a prefix of the other, the selection is cleared.
				char*	loTarget = Module1.getFileId_FileData( m_p_cFileListFileData ) ;
				char*	loSelectNode = Module1.getFileId_FileData( ((VELRINIXTreeNode)trv.SelectedNode).getFileData()  ) ;

				// 表示中のフォルダと同じIDであれば選択を維持する
				while ( *loSelectNode == *loTarget )
				{
					if( 0 == *loSelectNode )
					{
						return ;											// 末尾まで一致している
					}

					loTarget += 1 ;
					loSelectNode += 1 ;
				}
				// With the selection cleared, a later click on the same node is a new selection
				// and raises AfterSelect again.
				trv.SelectedNode        = null ;
			}

			return ;
		}


		public unsafe void trvSecuritySpace_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The whole event is ignored while either security space worker is running.
			if(!bwGetManualSecuritySpace.IsBusy && !bwGetAutoSecuritySpace.IsBusy)
			{
				if(	(null != e)
				 &&	(null != e.Node)
				 &&	(typeof(VELRINIXTreeNode) == e.Node.GetType()) )
				{
					VELRINIXTreeNode nd = (VELRINIXTreeNode)e.Node ;
					int			ret = 0;

					// 処理抑止中であれば通さない
					if(m_bSecuritySpaceTreeNoProcessing)
					{
						return ;
					}

					if (null != nd)
					{
						if (null != nd.getFileData())
						{
							string	selectedNodeKey = new string( Module1.getFileId_FileData( nd.getFileData() ) ) ;

							// 同じフォルダが再選択されたら再読込の準備をする
							if (selectedNodeKey == m_oLastSelectedTreeFileID)
							{
								lvFileList.PrepareToReload();
							}
							else
							{
								m_oLastSelectedTreeFileID = selectedNodeKey;
							}

							// Real folders are listed with asyncFileList after the node is saved,
							// while virtual or dummy nodes go through gotoFileId with their file
							// id.
							if ( !Module1.isVirtual_FileData( nd.getFileData() ) && !Module1.isDummyItem_FileData( nd.getFileData() ) )
							{
								// ツリーを退避する
								trvSecuritySpace.setEvacuationNode( nd ) ;

								//==========================
								//	ファイル一覧のモードとページを初期化する
								//==========================
								m_iFileListApiMode = 1 ;
								m_lCurrentPage     = 1 ;

								// Walks to the terminating zero of the id from Module1.getAccountId_FileData. If the
								// pointer never moves, the id is empty and no listing is started.
								char*	loFileId = Module1.getAccountId_FileData( nd.getFileData() ) ;
								char*	loTrailing = loFileId ;
								while(0 != *loTrailing)
								{
									loTrailing += 1;
								}

								if ( loTrailing == loFileId )
								{
									// ret is still 0 at this point, so displayError receives 0 and
									// no request is started.
									VELRINIXCommon.displayError( ret ) ;
									return ;
								}

								//==================
								// 非同期通信開始
								//==================
								ret = asyncFileList( nd.getFileData() , true ) ;
							}
							else
							{
								// gotoFileId's result goes through the same error check as
								// asyncFileList's.
								ret = gotoFileId( Module1.getFileId_FileData( nd.getFileData() ), true ) ;
							}

							if( 0 != ret ){
								//----------------
								// セキュリティ保管スペース一覧通信失敗
								//----------------
								if( 9006 != ret || 1 != *(byte*)m_p_bForceLogout )
								{
									VELRINIXCommon.displayError( ret ) ;
								}

								// 強制ログアウトチェック
								if( 9006 == ret )
								{
									closeSelf(true, 5) ;		// 強制的に戻る
								}
								else if (1132 == ret)
								{
									closeSelf(true, 5) ;		// 強制的に戻る
								}
								else if (1133 == ret)
								{
									closeSelf(true, 5) ;		// 強制的に戻る
								}
							}
						}else{
							// As in the online storage tree, a node without file data clears the
							// last selected id.
							m_oLastSelectedTreeFileID = "";
						}
					}
				}
			}
		}
	}
}
