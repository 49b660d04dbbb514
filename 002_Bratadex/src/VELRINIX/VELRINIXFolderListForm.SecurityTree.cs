/*
 * Handles the folder list form's events for the security-space tree, the page-number box, the five
 * breadcrumb links, several BackgroundWorker completions and the settings context menu. Clicking
 * or expanding a tree node that has no FileData yet starts a one-level folder load. The node at
 * index 0 goes to bwGetManualSecuritySpace with mode "1". Other nodes go to bwGetAutoSecuritySpace
 * with mode "2", or straight to asyncSecuritySpaceFolderList when the connect user type is not
 * '0'. DragEnter sets m_bSecuritySpaceTreeNoProcessing so clicks are ignored until DragDrop or
 * DragLeave clears it, and either worker being busy blocks a new load. Nonzero result codes show
 * an error unless the code is 9006 with the forced-logout byte at 1, then close the form for 9006,
 * 1132 or 1133.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;


namespace VELRINIX
{
    public partial class VELRINIXFolderListForm : VELRINIXFolderListInvoke, IAsyncExecState
    {
        /// <summary>
        /// Menu item whose Visible flag cmsSettingsMenu_Opening sets each time the settings menu
        /// opens, so a value set anywhere else is overwritten at that point.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tmiMyNumberInfoManager;

        #region クランパが持つ関数たち


        #region 列変換先のクラスでイベントハンドラを持つ場合
        /// <summary>
        /// セキュリティ領域ツリー上のクリッカブルな場所がクリックされたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void trvSecuritySpace_NodeMouseClick(System.Object sender ,System.Windows.Forms.TreeNodeMouseClickEventArgs e )
        {
            //処理前絞込み
            if(m_bSecuritySpaceTreeNoProcessing ||
               this.bwGetManualSecuritySpace.IsBusy || this.bwGetAutoSecuritySpace.IsBusy ||
               null==e ||
               null==e.Node ||
               typeof(VELRINIXTreeNode) != e.Node.GetType()) return;

            //fileData指定済みの場合はクリックされても非処理
            VELRINIXTreeNode velrinixTreeNode_Click = e.Node as VELRINIXTreeNode;
            // A node that already has FileData returns here; the automatic branch below sets
            // FileData on the node, so a second click on that node does nothing.
            if(null==velrinixTreeNode_Click ||
               null!=velrinixTreeNode_Click.getFileData()) return;

            // The node whose text equals the root label is skipped entirely; the match is an exact
            // string comparison, so a change to that label must be mirrored here and in
            // trvSecuritySpace_BeforeExpand.
            if(velrinixTreeNode_Click.Text != String.Format("セキュリティ領域（フォルダ）")) {
                // Index is the position among siblings, so the first child takes the manual path
                // and every later sibling takes the automatic path; reordering the children
                // changes which path a node uses.
                if(0==velrinixTreeNode_Click.Index) {
                    //手動バックアップ

                    //ツリーのクリックされたところにローディングアイコン表示
                    dispLoadingTreeIcon(velrinixTreeNode_Click, new EventHandler(tmrDispLoadingTreeIcon_Tick));

                    //非同期処理に渡すデータを詰める
                    //---フォルダの元データ
                    FileData* pFileData_Element = (FileData*)Marshal.AllocHGlobal(sizeof(FileData)).ToPointer();
                    // Each of the four inputs is built the same way: reserve an unmanaged block
                    // the size of the struct, call clone() on it to get the working pointer, then
                    // fill that pointer from the form's current data, so the worker is handed
                    // pointers that come from these new blocks.
                    FileData* pFileData = pFileData_Element->clone();
                    // Both the manual and the automatic paths seed the folder data from
                    // m_p_cAutobackupfolderData.
                    pFileData->copy(m_p_cAutobackupfolderData);
                    // The raw pointer is wrapped in an IntPtr because pointer types cannot be
                    // boxed into the object[] argument.
                    IntPtr elementIntptr0 = new IntPtr(pFileData);
                    //---ログイン情報の元データ
                    LoginData* pLoginData_Element = (LoginData*)Marshal.AllocHGlobal(sizeof(LoginData)).ToPointer();
                    LoginData* pLoginData = pLoginData_Element->clone();
                    pLoginData->copy(m_p_cLoginData);
                    IntPtr elementIntptr1 = new IntPtr(pLoginData);
                    //---ｺﾈｸｼｮﾝ設定情報の元データ
                    ConnectSettings* pConnectSettings_Element = (ConnectSettings*)Marshal.AllocHGlobal(sizeof(ConnectSettings)).ToPointer();
                    ConnectSettings* pConnectSettings = pConnectSettings_Element->clone();
                    // ConnectSettings is filled through setters, not copy(): these eight values
                    // (agent host, port, user id, password, then proxy host, port, user id,
                    // password) are carried over, so a new connection field needs its own setter
                    // call here and in the three other copies of this block.
                    pConnectSettings->setAgentHostName((*m_p_cConnectSettings).getAgentHostName());
                    pConnectSettings->setAgentPort((*m_p_cConnectSettings).getAgentPort());
                    pConnectSettings->setAgentUserId((*m_p_cConnectSettings).getAgentUserId());
                    pConnectSettings->setAgentPassword((*m_p_cConnectSettings).getAgentPassword());
                    pConnectSettings->setProxyHostName((*m_p_cConnectSettings).getProxyHostName());
                    pConnectSettings->setProxyPort((*m_p_cConnectSettings).getProxyPort());
                    pConnectSettings->setProxyUserId((*m_p_cConnectSettings).getProxyUserId());
                    pConnectSettings->setProxyPassword((*m_p_cConnectSettings).getProxyPassword());
                    IntPtr elementIntptr2 = new IntPtr(pConnectSettings);
                    //---ClientDataの元データ
                    ClientData* pClientData_Element = (ClientData*)Marshal.AllocHGlobal(sizeof(ClientData)).ToPointer();
                    ClientData* pClientData = pClientData_Element->clone();
                    pClientData->copy(m_p_cClientData);
                    IntPtr elementIntptr3 = new IntPtr(pClientData);

                    // The array reaches the worker as DoWorkEventArgs.Argument, so positions
                    // matter: index 0 the mode string, 1 the flag, 2 the node to fill, 3 to 6 the
                    // folder, login, connection and client pointers.
                    object[] argument = {"1",
                        true,
                        velrinixTreeNode_Click, //引数3：クリックされたフォルダのFBSTreeNode、※セキュリティ領域ツリーのみ対象
                        elementIntptr0,    //引数4：フォルダのFileData
                        elementIntptr1,    //引数5：ログイン情報
                        elementIntptr2,    //引数6：ｺﾈｸｼｮﾝ情報
                        elementIntptr3     //引数7：ClientData
                    };

                    //クリックされたフォルダの配下、１階層分のフォルダデータを取得する
                    this.bwGetManualSecuritySpace.RunWorkerAsync(argument);
                } else {
                    //自動バックアップ

                    //ツリーのクリックされたところにローディングアイコン表示
                    dispLoadingTreeIcon(velrinixTreeNode_Click, new EventHandler(tmrDispLoadingTreeIcon_Tick));

                    // When the connect user type is anything other than '0', no copies are made
                    // and no worker runs; the node gets the form's own folder-data pointer, so
                    // node and form share one FileData.
                    if( '0' != m_p_cLoginData->getConnectUserType() ) {
                        // Set before the call below, because the node is the only argument
                        // asyncSecuritySpaceFolderList receives; the FileData now on the node also
                        // makes later clicks return at the early check.
                        velrinixTreeNode_Click.setFileData((FileData*)m_p_cAutobackupfolderData);
                        asyncSecuritySpaceFolderList(velrinixTreeNode_Click);
                    } else {
                        //非同期処理に渡すデータを詰める
                        //---フォルダの元データ
                        FileData* pFileData_Element = (FileData*)Marshal.AllocHGlobal(sizeof(FileData)).ToPointer();
                        // Same packing as the manual path above; the two differ only in the mode
                        // string at index 0 and the worker that receives the array.
                        FileData* pFileData = pFileData_Element->clone();
                        pFileData->copy(m_p_cAutobackupfolderData);
                        IntPtr elementIntptr0 = new IntPtr(pFileData);
                        //---ログイン情報の元データ
                        LoginData* pLoginData_Element = (LoginData*)Marshal.AllocHGlobal(sizeof(LoginData)).ToPointer();
                        LoginData* pLoginData = pLoginData_Element->clone();
                        pLoginData->copy(m_p_cLoginData);
                        IntPtr elementIntptr1 = new IntPtr(pLoginData);
                        //---ｺﾈｸｼｮﾝ設定情報の元データ
                        ConnectSettings* pConnectSettings_Element = (ConnectSettings*)Marshal.AllocHGlobal(sizeof(ConnectSettings)).ToPointer();
                        ConnectSettings* pConnectSettings = pConnectSettings_Element->clone();
                        pConnectSettings->setAgentHostName((*m_p_cConnectSettings).getAgentHostName());
                        pConnectSettings->setAgentPort((*m_p_cConnectSettings).getAgentPort());
                        pConnectSettings->setAgentUserId((*m_p_cConnectSettings).getAgentUserId());
                        pConnectSettings->setAgentPassword((*m_p_cConnectSettings).getAgentPassword());
                        pConnectSettings->setProxyHostName((*m_p_cConnectSettings).getProxyHostName());
                        pConnectSettings->setProxyPort((*m_p_cConnectSettings).getProxyPort());
                        pConnectSettings->setProxyUserId((*m_p_cConnectSettings).getProxyUserId());
                        pConnectSettings->setProxyPassword((*m_p_cConnectSettings).getProxyPassword());
                        IntPtr elementIntptr2 = new IntPtr(pConnectSettings);
                        //---ClientDataの元データ
                        ClientData* pClientData_Element = (ClientData*)Marshal.AllocHGlobal(sizeof(ClientData)).ToPointer();
                        ClientData* pClientData = pClientData_Element->clone();
                        pClientData->copy(m_p_cClientData);
                        IntPtr elementIntptr3 = new IntPtr(pClientData);

                        // Layout identical to the manual array except index 0;
                        // bwGetAutoSecuritySpace's IsBusy was checked on entry, so RunWorkerAsync
                        // does not throw InvalidOperationException for a running worker here.
                        object[] argument = {"2",
                            true,
                            velrinixTreeNode_Click, //引数3：クリックされたフォルダのFBSTreeNode、※セキュリティ領域ツリーのみ対象
                            elementIntptr0,    //引数4：フォルダのFileData
                            elementIntptr1,    //引数5：ログイン情報
                            elementIntptr2,    //引数6：ｺﾈｸｼｮﾝ情報
                            elementIntptr3     //引数7：ClientData
                        };

                        //クリックされたフォルダの配下、１階層分のフォルダデータを取得する
                        this.bwGetAutoSecuritySpace.RunWorkerAsync(argument);
                    }
                }
            }  //('セキュリティ領域（フォルダ）' == velrinixTreeNode_Click.Text)は無処理
            return;
        }

        /// <summary>
        ///    BackColorプロパティが変更された場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_BackColorChanged(System.Object sender ,System.EventArgs e )
        {
        }

        /// <summary>
        ///    ドラッグ＆ドロップ処理中にマウスボタンが放された場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void trvSecuritySpace_DragDrop(System.Object sender ,System.Windows.Forms.DragEventArgs e )
        {
            int iRetValue;
            // The sender is cast directly, so this handler only works when attached to a
            // VELRINIXTreeView; any other sender throws InvalidCastException.
            VELRINIXTreeView treeview = (VELRINIXTreeView)sender;
            // Clears the flag DragEnter set, before any upload, dialog or early return, so clicks
            // on the tree are accepted again once the drop is handled.
            m_bSecuritySpaceTreeNoProcessing = false;
            // Paths dropped in the FileDrop format take the upload branch; otherwise a non-empty
            // m_dropItems takes the move branch.
            if(e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
                // With autoConvert false, the FileDrop value comes back as stored, an array of
                // paths, one per dropped item.
                String[] astrName = (String[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
                // The tag input screen opens only when the pop-up setting is '1' and the drop
                // target's list type is not '5'. Otherwise the files are uploaded right away.
                // SelectedNode is assumed to be a VELRINIXTreeNode that holds FileData.
                if( '1' == m_p_cWidgetSettings->getIsPopUp() &&
                    '5' != ((FileData*)((VELRINIXTreeNode)treeview.SelectedNode).getFileData())->getListType() ) {
                    //タグ付け入力のポップアップ有効で、種別が5以外の場合

                    openTagInputScreen(astrName, (FileData*)((VELRINIXTreeNode)treeview.SelectedNode).getFileData(), 2);
                } else {
                    // The destination is the node selected at drop time; this handler never reads
                    // e.X or e.Y. The string argument is null and the last argument is 2, as in
                    // the openTagInputScreen call above.
                    iRetValue = asyncUpload(astrName, (FileData*)((VELRINIXTreeNode)treeview.SelectedNode).getFileData(), (String)null, 2);
                    // Example: 9006 with the forced-logout byte at 1 closes silently; 9006 with
                    // the byte at 0 shows the dialog, reactivates the form, then closes; 1132 or
                    // 1133 show the dialog then close; any other nonzero code shows the dialog and
                    // leaves the form open.
                    if(0 != iRetValue) {
                        // activateSelf runs only together with the dialog, bringing the form
                        // forward again; in the silent forced-logout case neither runs.
                        if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                            VELRINIXCommon.displayError(iRetValue);
                            this.activateSelf();
                        }
                        // The close codes are tested after the dialog, so the message appears
                        // before the form closes; all three close with the same arguments.
                        if(9006 == iRetValue) {
                            closeSelf(true, 5);
                        } else if(1132 == iRetValue) {
                            closeSelf(true, 5);
                        } else if(1133 == iRetValue) {
                            closeSelf(true, 5);
                        }
                    }
                }
            }
            else if(m_dropItems != null &&
                   m_dropItems.Length > 0)
            {
                // The conflict check runs before any move; a nonzero result ends the drop after
                // the shared error handling, so neither the delayed move nor the move screen
                // starts.
                iRetValue = this.CheckConflictionOnUpload();

                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                        this.activateSelf();
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
                // The confirm flag comes from the application-wide move settings: '0' skips the
                // dialog and starts the move through m_DragDropMove with a delay, and any other
                // value opens the move screen with the same settings and mover.
                if( '0' == VELRINIXApp.getFileMoveSettings()->getIsConfirmDialogFlag() ) {
                    m_DragDropMove.DelayStart(this, 2);
                } else {
                    openDragDropMoveScreen(this, 2, VELRINIXApp.getFileMoveSettings(), m_DragDropMove);
                }
            }
        }

        /// <summary>
        ///    ドラッグ＆ドロップ処理中にオブジェクトがコントロールの境界内にドラッグされた場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_DragEnter(System.Object sender ,System.Windows.Forms.DragEventArgs e )
        {
            // While this flag is set, trvSecuritySpace_NodeMouseClick returns at once, so passing
            // over nodes during a drag cannot start folder loads.
            m_bSecuritySpaceTreeNoProcessing = true;
            VELRINIXTreeView treeview = (VELRINIXTreeView)sender;
            // The tree takes focus as soon as a drag enters it, so it is the active control when
            // the drop arrives.
            treeview.Focus();
        }

        /// <summary>
        ///    ドラッグ＆ドロップ処理中にオブジェクトがコントロールの境界外にドラッグアウトした場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_DragLeave(System.Object sender ,System.EventArgs e )
        {
            // A drag that leaves without dropping never reaches DragDrop, so the flag has to be
            // cleared here as well.
            m_bSecuritySpaceTreeNoProcessing = false;
        }

        /// <summary>
        ///    ドラッグ＆ドロップ処理をサポートするコントロールで、ドラッグ中にマウスボタンが放された後に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_GiveFeedback(System.Object sender ,System.Windows.Forms.GiveFeedbackEventArgs e )
        {
        }

        /// <summary>
        ///    ドラッグキー (ESC、Shift、Ctrl、Alt のいずれか) の押下状態が変わったときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_QueryContinueDrag(System.Object sender ,System.Windows.Forms.QueryContinueDragEventArgs e )
        {
        }

        /// <summary>
        ///    ツリーノードが展開される直前に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void trvSecuritySpace_BeforeExpand(System.Object sender ,System.Windows.Forms.TreeViewCancelEventArgs e )
        {
			//オブジェクトがnullでないか調べる
			if( null!=e 			   &&   //null処理
				null!=e.Node		   &&   //null処理
				 typeof(VELRINIXTreeNode) == e.Node.GetType())
			{
				// The exact-type check above means this as-cast succeeds whenever it is reached;
				// the null test is a second guard only.
				VELRINIXTreeNode velrinixTreeNode_expand = e.Node as VELRINIXTreeNode;
                if(null!=velrinixTreeNode_expand) {
                    //セキュリティ領域（フォルダ）配下のフォルダを展開しようとした場合に、先にﾌｫﾙﾀﾞﾃﾞｰﾀを取りに行く処理

                    System.Diagnostics.Debug.WriteLine(String.Format("parent node text: {0}, getChildDummyFlg() == {1}, getFileData() is null == {2}", velrinixTreeNode_expand.Text, velrinixTreeNode_expand.getChildDummyFlg(), null==velrinixTreeNode_expand.getFileData()));
                    // Nodes[0] is read without a count check, so the node being expanded is
                    // expected to have at least one child; for a folder not yet loaded, that child
                    // is the dummy placeholder.
                    if(null!=velrinixTreeNode_expand.Nodes) {
                        VELRINIXTreeNode dummy_node = velrinixTreeNode_expand.Nodes[0] as VELRINIXTreeNode;
                        if(null!=dummy_node) {
                            System.Diagnostics.Debug.WriteLine(String.Format("child node text: {0}, getChildDummyFlg() == {1}, getFileData() is null == {2}", dummy_node.Text, dummy_node.getChildDummyFlg(), null==dummy_node.getFileData()));

                            // A node without FileData whose first child is the dummy has never
                            // been loaded; cancelling keeps it collapsed with its plus sign
                            // unchanged. The cancel does not return, so the code below can still
                            // start that node's load while it stays collapsed.
                            if(null==velrinixTreeNode_expand.getFileData() && dummy_node.getChildDummyFlg()) {
                                //親ノードのFileDataがnull、かつ子ノードのChildDummyFlgがtrue、ノード横のステートイメージが切り替わらないようにする
                                e.Cancel = true;
                            }
                        }
                    }
                    // No fetch starts while either worker runs. Otherwise a loaded node flagged
                    // for reload is fetched again; failing that, the first expansion only sets
                    // bStartFlg and opens without a fetch, and every later one falls through to
                    // the load for never-loaded nodes.
                    if(!this.bwGetManualSecuritySpace.IsBusy && !this.bwGetAutoSecuritySpace.IsBusy) {
                        // The test reads the expanding node's own ChildDummyFlg, whereas the
                        // cancel test above reads the flag of its first child.
                        if(null != velrinixTreeNode_expand.getFileData() && velrinixTreeNode_expand.getChildDummyFlg()) {
                            //展開先が配下にダミーノードを持つフォルダの場合にフォルダデータを再取得する

                            // A load already running for this node is left to finish; no second one starts.
                            if(velrinixTreeNode_expand.isLoading()) return;
                            dispLoadingTreeIcon(velrinixTreeNode_expand, new EventHandler(tmrDispLoadingTreeIcon_Tick));
                            this.asyncSecuritySpaceFolderList(velrinixTreeNode_expand);
                        } else if(false == bStartFlg) {
                            //展開先の配下にダミーノードを持たないフォルダの場合にフォルダデータを再取得しない
                            //※[+|-]の再描画がされないため、阻止する

                            //初期展開時は通過させて、１度だけ展開を行うようにする
                            bStartFlg = true;
                        } else
                        {
                            // Reached only once bStartFlg is already set; a node that has FileData
                            // stops here, so only never-loaded nodes continue.
                            if(null != velrinixTreeNode_expand.getFileData() || this.bwGetManualSecuritySpace.IsBusy || this.bwGetAutoSecuritySpace.IsBusy) return;
                            
                            // From here the body matches the click handler: the same root-label
                            // skip, the same index-0 split between manual and automatic, and the
                            // same packing of four copies into the argument array.
                            if(velrinixTreeNode_expand.Text != String.Format("セキュリティ領域（フォルダ）")) {
                                if(0==velrinixTreeNode_expand.Index) {
                                    //手動バックアップ

                                    //ツリーのクリックされたところにﾛｰﾃﾞｨﾝｸﾞアイコン表示
                                    dispLoadingTreeIcon(velrinixTreeNode_expand, new EventHandler(tmrDispLoadingTreeIcon_Tick));

                                    //非同期処理に渡すデータを詰める
                                    //---フォルダの元データ
                                    FileData* pFileData_Element = (FileData*)Marshal.AllocHGlobal(sizeof(FileData)).ToPointer();
                                    FileData* pFileData = pFileData_Element->clone();
                                    pFileData->copy(m_p_cAutobackupfolderData);
                                    IntPtr elementIntptr0 = new IntPtr(pFileData);
                                    //---ログイン情報の元データ
                                    LoginData* pLoginData_Element = (LoginData*)Marshal.AllocHGlobal(sizeof(LoginData)).ToPointer();
                                    LoginData* pLoginData = pLoginData_Element->clone();
                                    pLoginData->copy(m_p_cLoginData);
                                    IntPtr elementIntptr1 = new IntPtr(pLoginData);
                                    //---ｺﾈｸｼｮﾝ設定情報の元データ
                                    ConnectSettings* pConnectSettings_Element = (ConnectSettings*)Marshal.AllocHGlobal(sizeof(ConnectSettings)).ToPointer();
                                    ConnectSettings* pConnectSettings = pConnectSettings_Element->clone();
                                    pConnectSettings->setAgentHostName((*m_p_cConnectSettings).getAgentHostName());
                                    pConnectSettings->setAgentPort((*m_p_cConnectSettings).getAgentPort());
                                    pConnectSettings->setAgentUserId((*m_p_cConnectSettings).getAgentUserId());
                                    pConnectSettings->setAgentPassword((*m_p_cConnectSettings).getAgentPassword());
                                    pConnectSettings->setProxyHostName((*m_p_cConnectSettings).getProxyHostName());
                                    pConnectSettings->setProxyPort((*m_p_cConnectSettings).getProxyPort());
                                    pConnectSettings->setProxyUserId((*m_p_cConnectSettings).getProxyUserId());
                                    pConnectSettings->setProxyPassword((*m_p_cConnectSettings).getProxyPassword());
                                    IntPtr elementIntptr2 = new IntPtr(pConnectSettings);
                                    //---ClientDataの元データ
                                    ClientData* pClientData_Element = (ClientData*)Marshal.AllocHGlobal(sizeof(ClientData)).ToPointer();
                                    ClientData* pClientData = pClientData_Element->clone();
                                    pClientData->copy(m_p_cClientData);
                                    IntPtr elementIntptr3 = new IntPtr(pClientData);

                                    // Index 2 carries the node being expanded rather than a
                                    // clicked one; otherwise the layout matches the click
                                    // handler's array.
                                    object[] argument = {"1",
                                        true,
                                        velrinixTreeNode_expand, //引数3：展開されたフォルダのFBSTreeNode、※セキュリティ領域ツリーのみ対象
                                        elementIntptr0,    //引数4：フォルダのFileData
                                        elementIntptr1,    //引数5：ログイン情報
                                        elementIntptr2,    //引数6：ｺﾈｸｼｮﾝ情報
                                        elementIntptr3     //引数7：ClientData
                                    };

                                    //展開されたフォルダの配下、１階層分のフォルダデータを取得する
                                    this.bwGetManualSecuritySpace.RunWorkerAsync(argument);
                                } else {
                                    //自動バックアップ

                                    //ツリーのクリックされたところにローディングアイコン表示
                                    dispLoadingTreeIcon(velrinixTreeNode_expand, new EventHandler(tmrDispLoadingTreeIcon_Tick));

                                    if( '0' != m_p_cLoginData->getConnectUserType() ) {
                                        // As in the click handler, the node receives the form's
                                        // own folder-data pointer rather than a copy, and the
                                        // listing goes through asyncSecuritySpaceFolderList
                                        // without a worker.
                                        velrinixTreeNode_expand.setFileData((FileData*)m_p_cAutobackupfolderData);
                                        asyncSecuritySpaceFolderList(velrinixTreeNode_expand);
                                    } else {
                                        //非同期処理に渡すデータを詰める
                                        //---フォルダの元データ
                                        FileData* pFileData_Element = (FileData*)Marshal.AllocHGlobal(sizeof(FileData)).ToPointer();
                                        FileData* pFileData = pFileData_Element->clone();
                                        pFileData->copy(m_p_cAutobackupfolderData);
                                        IntPtr elementIntptr0 = new IntPtr(pFileData);
                                        //---ログイン情報の元データ
                                        LoginData* pLoginData_Element = (LoginData*)Marshal.AllocHGlobal(sizeof(LoginData)).ToPointer();
                                        LoginData* pLoginData = pLoginData_Element->clone();
                                        pLoginData->copy(m_p_cLoginData);
                                        IntPtr elementIntptr1 = new IntPtr(pLoginData);
                                        //---ｺﾈｸｼｮﾝ設定情報の元データ
                                        ConnectSettings* pConnectSettings_Element = (ConnectSettings*)Marshal.AllocHGlobal(sizeof(ConnectSettings)).ToPointer();
                                        ConnectSettings* pConnectSettings = pConnectSettings_Element->clone();
                                        pConnectSettings->setAgentHostName((*m_p_cConnectSettings).getAgentHostName());
                                        pConnectSettings->setAgentPort((*m_p_cConnectSettings).getAgentPort());
                                        pConnectSettings->setAgentUserId((*m_p_cConnectSettings).getAgentUserId());
                                        pConnectSettings->setAgentPassword((*m_p_cConnectSettings).getAgentPassword());
                                        pConnectSettings->setProxyHostName((*m_p_cConnectSettings).getProxyHostName());
                                        pConnectSettings->setProxyPort((*m_p_cConnectSettings).getProxyPort());
                                        pConnectSettings->setProxyUserId((*m_p_cConnectSettings).getProxyUserId());
                                        pConnectSettings->setProxyPassword((*m_p_cConnectSettings).getProxyPassword());
                                        IntPtr elementIntptr2 = new IntPtr(pConnectSettings);
                                        //---ClientDataの元データ
                                        ClientData* pClientData_Element = (ClientData*)Marshal.AllocHGlobal(sizeof(ClientData)).ToPointer();
                                        ClientData* pClientData = pClientData_Element->clone();
                                        pClientData->copy(m_p_cClientData);
                                        IntPtr elementIntptr3 = new IntPtr(pClientData);

                                        object[] argument = {"2",
                                            true,
                                            velrinixTreeNode_expand, //引数3：展開されたフォルダのFBSTreeNode、※セキュリティ領域ツリーのみ対象
                                            elementIntptr0,    //引数4：フォルダのFileData
                                            elementIntptr1,    //引数5：ログイン情報
                                            elementIntptr2,    //引数6：ｺﾈｸｼｮﾝ情報
                                            elementIntptr3     //引数7：ClientData
                                        };

                                        //展開されたフォルダの配下、１階層分のフォルダデータを取得する
                                        this.bwGetAutoSecuritySpace.RunWorkerAsync(argument);
                                    }
                                }
                            }
                        }
                    }
                }
			    return;
            }
        }

        /// <summary>
        ///    ツリーで別のノードが選択される前に発生するイベント
        ///    ※ノードクリック時のチラつき対応のイベント実装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_BeforeSelect(System.Object sender ,System.Windows.Forms.TreeViewCancelEventArgs e )
        {
            //ルートノードの選択を禁止
            // 選択解除（SelectedNode = null）は Mono ではノード無しで届く
            if( null != e.Node && null == e.Node.Parent ) e.Cancel = true;
        }

        /// <summary>
        ///    コントロールがフォーカスを受け取った場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_Enter(System.Object sender ,System.EventArgs e )
        {
        }

        /// <summary>
        ///    コントロールがフォーカスを失った場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void trvSecuritySpace_Leave(System.Object sender ,System.EventArgs e )
        {
            // The cast is the handler's only action; it throws if the sender is not a
            // VELRINIXTreeView and has no other effect.
            VELRINIXTreeView treeview = (VELRINIXTreeView)sender;
        }

        /// <summary>
        ///    ユーザーがマウスのボタンをクリックした場合に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void trvSecuritySpace_MouseClick(System.Object sender ,System.Windows.Forms.MouseEventArgs e )
        {
            // Clicks while a folder load runs are ignored, so the current selection stays as it
            // is.
            if(this.bwGetManualSecuritySpace.IsBusy || this.bwGetAutoSecuritySpace.IsBusy ||
               null == sender) return;

            VELRINIXTreeView treeview = (VELRINIXTreeView)sender;
            if(null != treeview &&
               null != treeview.SelectedNode as VELRINIXTreeNode) {
                VELRINIXTreeNode velrinixTreeNode_selectedNode = treeview.SelectedNode as VELRINIXTreeNode;
                // Only nodes carrying FileData are checked; a selected node without FileData keeps
                // its selection, because the clearing below sits inside this test.
                if(null != velrinixTreeNode_selectedNode &&
                   null != velrinixTreeNode_selectedNode.getFileData()) {
                    //ファイル一覧を表示しているフォルダのパスと、選択されたノードのパスを先頭から比較して、
                    //終端まで一致した場合は選択を残し、それ以外は選択を解除する
                    char* pchPath_QueryPath = m_p_cFileListFileData->getFilepath();
                    // Both paths are walked as zero-terminated 16-bit character strings through
                    // raw pointers.
                    char* pchPath_SelectedTreenode = velrinixTreeNode_selectedNode.getFileData()->getFilepath();

                    // Characters are read as short, so values from U+8000 upward compare as
                    // negative; only equality lets the loop go on, so the sign does not change the
                    // result.
                    short sChar_SelectedTreenode = *(short*)pchPath_SelectedTreenode;
                    short sChar_QueryPath        = *(short*)pchPath_QueryPath;

                    if(sChar_SelectedTreenode >= sChar_QueryPath) {

                        // Subtracting two char pointers gives the distance in characters, not
                        // bytes; adding it to the advancing query pointer reads the same position
                        // in the selected path, so one pointer walks both strings.
                        long lDistance = pchPath_SelectedTreenode - pchPath_QueryPath;

                        // The net rule is an exact match of both whole paths. Query "A\B" with
                        // selected "A\B" reaches 0 together and returns; selected "A\BC" meets 'C'
                        // against 0 and the loop ends; selected "A" meets 0 against '\' and
                        // breaks; both of those clear.
                        while(sChar_SelectedTreenode <= sChar_QueryPath) {
                            // Tested before advancing, so reaching the terminator while both
                            // characters are still equal is the only way to return with the
                            // selection intact.
                            if(0 == sChar_SelectedTreenode) return;  //双方パスの終端まで一致した時は選択を残す

                            pchPath_QueryPath += 1;
                            sChar_SelectedTreenode = *(short*)(pchPath_QueryPath + lDistance);
                            sChar_QueryPath = *(short*)pchPath_QueryPath;

                            if(sChar_SelectedTreenode < sChar_QueryPath) break; //違うパスの時は離脱
                        }
                    }


                    // Any mismatch, whether the selected path is shorter, longer or different,
                    // ends here with no node selected.
                    treeview.SelectedNode = null;

                }
            }
        }
        #endregion

        #region 入力先のクラスでイベントハンドラを持つ場合
        /// <summary>
        ///    テキストボックス上のキーが押されたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void txtCurrentPage_KeyDown(System.Object sender ,System.Windows.Forms.KeyEventArgs e )
        {
            // Enter on an empty box does nothing; pageJump receives the text box itself, not a
            // parsed page number.
            if(Keys.Return == e.KeyCode && 0<this.txtCurrentPage.Text.Length) {
                //ｷｰ=ｴﾝﾀｰ、かつ、入力文字１文字以上

                int iRetValue = pageJump(this.txtCurrentPage);
                // Same handling as the drop handler, except that activateSelf is not called after
                // the dialog.
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
            }
        }

        /// <summary>
        ///    テキストボックスがフォーカスを失ったときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void txtCurrentPage_Leave(System.Object sender ,System.EventArgs e )
        {
            // Leaving the box with text in it also jumps, so a page entered with Enter is jumped
            // to again when focus later leaves while the text remains.
            if(0<this.txtCurrentPage.Text.Length) {
                //入力文字１文字以上

                int iRetValue = this.pageJump(this.txtCurrentPage);
                // Same nonzero handling as the Enter key path.
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
            }
        }
        #endregion

        #region 二重定義(複数種別で１つのイベントを持つ)場合
        /// <summary>
        ///    パス１のリンクがクリックされたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void lblBreadcrumb1_LinkClicked(System.Object sender ,System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            // The label that raised the event carries both the target file id and whether its link
            // is active; all five breadcrumb handlers pass true as gotoFileId's second argument.
            VELRINIXLinkLabel lbl_Itemtype = (VELRINIXLinkLabel)sender;
            // A label whose getLinkEnabled() is false ignores the click without any message.
            if(true == lbl_Itemtype.getLinkEnabled()) {
                //リンク有効

                int iRetValue = this.gotoFileId(lbl_Itemtype.getFileId(), true);
                // Nonzero results follow the shared pattern without activateSelf.
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }

            }
        }

        /// <summary>
        ///    パス２のリンクがクリックされたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void lblBreadcrumb2_LinkClicked(System.Object sender ,System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            // Same as lblBreadcrumb1_LinkClicked; only the label that raises the event differs.
            VELRINIXLinkLabel lbl_Itemtype = (VELRINIXLinkLabel)sender;
            if(true == lbl_Itemtype.getLinkEnabled()) {
                //リンク有効

                int iRetValue = this.gotoFileId(lbl_Itemtype.getFileId(), true);
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
            }
        }

        /// <summary>
        ///    パス３のリンクがクリックされたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void lblBreadcrumb3_LinkClicked(System.Object sender ,System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            // Same as lblBreadcrumb1_LinkClicked; only the label that raises the event differs.
            VELRINIXLinkLabel lbl_Itemtype = (VELRINIXLinkLabel)sender;
            if(true == lbl_Itemtype.getLinkEnabled()) {
                //リンク有効

                int iRetValue = this.gotoFileId(lbl_Itemtype.getFileId(), true);
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
            }
        }

        /// <summary>
        ///    パス４のリンクがクリックされたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void lblBreadcrumb4_LinkClicked(System.Object sender ,System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            // Same as lblBreadcrumb1_LinkClicked; only the label that raises the event differs.
            VELRINIXLinkLabel lbl_Itemtype = (VELRINIXLinkLabel)sender;
            if(true == lbl_Itemtype.getLinkEnabled()) {
                //リンク有効

                int iRetValue = this.gotoFileId(lbl_Itemtype.getFileId(), true);
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
            }
        }

        /// <summary>
        ///    パス５のリンクがクリックされたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public unsafe void lblBreadcrumb5_LinkClicked(System.Object sender ,System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
        {
            // Same as lblBreadcrumb1_LinkClicked; only the label that raises the event differs.
            VELRINIXLinkLabel lbl_Itemtype = (VELRINIXLinkLabel)sender;
            if(true == lbl_Itemtype.getLinkEnabled()) {
                //リンク有効

                int iRetValue = this.gotoFileId(lbl_Itemtype.getFileId(), true);
                if(0 != iRetValue) {
                    if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
                        VELRINIXCommon.displayError(iRetValue);
                    }
                    if(9006 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1132 == iRetValue) {
                        closeSelf(true, 5);
                    } else if(1133 == iRetValue) {
                        closeSelf(true, 5);
                    }
                    return;
                }
            }
        }
        #endregion

        #region BackgroundWorkerの完了処理
        /// <summary>
        /// アップロードの進捗通知時の処理（子アップロードの開始）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void bwUpload_ProgressChanged(System.Object sender ,System.ComponentModel.ProgressChangedEventArgs e )
        {
            // The form can be disposed while workers still report; every progress and completion
            // handler in this region checks IsDisposed first and does nothing once the form is
            // gone.
            if(!this.IsDisposed) {
                // UserState must be an object[] whose element 0 is a boxed int, since unboxing
                // with (int) throws InvalidCastException for any other type; only -1 does
                // anything, and every other value is ignored.
                switch((int)((Object[])e.UserState)[0]) {
                case -1:
                    {
                        //子アップロード開始

                        Object[] argument = {((Object[])e.UserState)[1],
                                             ((Object[])e.UserState)[2],
                                             ((Object[])e.UserState)[3],
                                             ((Object[])e.UserState)[4],
                                             ((Object[])e.UserState)[5]};
                        // A fresh worker per child upload takes elements 1 to 5 of the report as
                        // its argument; it is kept in no field, so its end is seen only through
                        // bwEachUpload_RunWorkerCompleted.
                        BackgroundWorker worker = new BackgroundWorker();
                        worker.WorkerReportsProgress = true;
                        worker.WorkerSupportsCancellation = true;
                        worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwEachUpload_DoWork);
                        worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwEachUpload_ProgressChanged);
                        worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwEachUpload_RunWorkerCompleted);

                        // BackgroundWorker raises ProgressChanged on the synchronization context
                        // that started the parent, so when that was the UI thread, this child is
                        // started there and its completion handler also runs there.
                        worker.RunWorkerAsync(argument);
                    }
                    break;
                default:
                    break;
                }
            }
        }

		/// <summary>
		/// Completion of one child upload started in bwUpload_ProgressChanged; finished children
		/// are tallied in m_iEachUploadCompletedCount.
		/// </summary>
		public void bwEachUpload_RunWorkerCompleted(System.Object sender ,System.ComponentModel.RunWorkerCompletedEventArgs e )
		{
			if(!this.IsDisposed) {
				if(null!=e.Error) {
					// Errors are passed back as a numeric string in the exception message; any
					// other message (a file another program holds open) is read without throwing.
					Int32 iRetValue= VELRINIXCommon.getErrorCode(e.Error);
				}
				// Counted on every completion, failed or not, so while the form exists the count
				// reaches the number of children started even if some fail.
				this.m_iEachUploadCompletedCount++;
			}
		}

		/// <summary>
		/// フォルダ複数ドラッグ＆ドロップ移動完了時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public unsafe void bwCopy_RunWorkerCompleted(System.Object sender , System.ComponentModel.RunWorkerCompletedEventArgs e )
		{
			if(!this.IsDisposed) {
				if(null!=e.Error) {
					// Failure arrives as an exception whose message is the numeric code;
					// Convert.ToInt32 throws FormatException for any other message text.
					Int32 iRetValue= Convert.ToInt32(e.Error.Message);
					if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
						// A code of 0 is ignored, 1210 only sets m_bCopyDuplicatedFlag without a
						// message, and every other code except the silent forced-logout case goes
						// to CopyErrorHandling instead of the generic dialog.
						if(0 == iRetValue) {
						} else if(1210 == iRetValue) {
							//同名ファイルが存在する場合
							m_bCopyDuplicatedFlag = true;
						} else {
							this.CopyErrorHandling(iRetValue);
						}
					}
					// The close codes are tested after CopyErrorHandling has run, so for 1132 and
					// 1133 that handling happens first and then the form closes.
					if(9006 == iRetValue) {
						closeSelf(true, 5);
					} else if(1132 == iRetValue) {
						closeSelf(true, 5);
					} else if(1133 == iRetValue) {
						closeSelf(true, 5);
					}
				}
			}
		}

		public void bwCheckFileCountSumAndFileSizeSum_RunWorkerCompleted(System.Object sender,System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if(!this.IsDisposed) {
				if(null!=e.Error) {
					Int32 iRetValue= Convert.ToInt32(e.Error.Message);
				}
				// Cleared after the error check on success and failure alike, as long as the form
				// still exists.
				CheckFileCountSumAndFileSizeSumBwFlg = false;
			}
		}

		public void bwLowerFolderGetFileList_RunWorkerCompleted(System.Object sender,System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if(!this.IsDisposed) {
				if(null!=e.Error) {
					Int32 iRetValue= Convert.ToInt32(e.Error.Message);
				}

				// LowerFolderGetFileListFlg is reset the same way: whenever the worker ends and
				// the form is not disposed, whatever the result.
				LowerFolderGetFileListFlg = false;
			}
		}

		/// <summary>
		/// ローカル削除完了時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public unsafe void bwDelete_RunWorkerCompleted(System.Object sender , System.ComponentModel.RunWorkerCompletedEventArgs e )
		{
			if(!this.IsDisposed) {
				if(null!=e.Error) {
					// Local delete failures use the generic dialog and close codes, with no flag
					// to reset afterwards.
					Int32 iRetValue= Convert.ToInt32(e.Error.Message);
					if(9006 != iRetValue || 1 != *(Byte*)m_p_bForceLogout) {
						VELRINIXCommon.displayError(iRetValue);
					}
					if(9006 == iRetValue) {
						closeSelf(true, 5);
					} else if(1132 == iRetValue) {
						closeSelf(true, 5);
					} else if(1133 == iRetValue) {
						closeSelf(true, 5);
					}
				}
			}
		}
		#endregion

		#region 右クリックメニュー開く時のイベント
		/// <summary>
		/// ﾌｧｲﾙ・ｺﾒﾝﾄ検索ﾌｫｰﾙﾀﾞ画面の右クリック設定画面開く前の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public unsafe void cmsSettingsMenu_Opening(System.Object sender , System.ComponentModel.CancelEventArgs e )
		{
			//-----------------------------------------------------------------------------------
			//サブメニュー2個目の「管理(A)」「管理機能（A）」は、管理者のみに表示させる
			//自動バックアップ削除リストの配下に隠れていたとしても、一般ユーザーには表示しない
			//-----------------------------------------------------------------------------------
			bool isMyNumberFunctionEnabled = FunctionGroup.IsMyNumberFunctionEnabled();
			// Set on both branches below and kept in a local so the parent menu's rule at the end
			// does not depend on reading Visible back from the items.
			bool isMyNumberAuthManagerVisible;
			// The user-type and number-handling flags are single character bytes compared with '0'
			// and '1', not the numbers 0 and 1.
			Byte cAdminKenGenFlg = m_p_cLoginData->getConnectUserType();
			// Only '0' shows the admin items; any other value, not just '1', hides them.
			if('0' == cAdminKenGenFlg )  //0:管理者、1:一般
            {
				//管理者の場合は表示
				this.tmiAdminSettings.Visible = true;
				// tmiAdminSettings, tmiAutoDeleteList and tmiAutoDeleteMailSet are always switched
				// together, so all three are shown or hidden as one.
				this.tmiAutoDeleteList.Visible = true;
				this.tmiAutoDeleteMailSet.Visible = true;
				//マイナンバー操作者設定も管理者のみ表示
				isMyNumberAuthManagerVisible = isMyNumberFunctionEnabled;
				// The auth-manager item needs both the '0' user type and the enabled function
				// group.
				this.tmiMyNumberAuthManager.Visible = isMyNumberFunctionEnabled;
            }
			else
			{
				//一般ユーザーの場合は非表示
				this.tmiAdminSettings.Visible = false;
				this.tmiAutoDeleteList.Visible = false;
				this.tmiAutoDeleteMailSet.Visible = false;
				// For any user type other than '0', the auth-manager item stays hidden even when
				// the function group is enabled.
				isMyNumberAuthManagerVisible = false;
				this.tmiMyNumberAuthManager.Visible = false;
			}

			// Example: user type '1' with handle flag '1' and the group enabled hides the auth
			// item and shows the info item, so the parent menu appears with one entry; user type
			// '0' with the group disabled hides both children and the parent.
			Byte cMyNumberKengenFlg = m_p_cLoginData->getCanMyNumberHandle();
			//1:マイナンバー取扱者の場合に、且つ、マイナンバー機能グループが有効の場合
			bool isMyNumberInfoManagerVisible = ( '1' == cMyNumberKengenFlg && isMyNumberFunctionEnabled);
			// Independent of user type: shown only when the handle flag is '1' and the function
			// group is enabled.
			this.tmiMyNumberInfoManager.Visible = isMyNumberInfoManagerVisible;

            //すべてのサブメニューを開くことができなかった場合はメニューごと非表示
			this.tmiMyNumberManager.Visible = isMyNumberAuthManagerVisible || isMyNumberInfoManagerVisible;
		}
		#endregion


        #endregion

    }//VELRINIXFolderListForm
}//VELRINIX
