/*
 * Downloads one file by ID over GET. With no file path set, the whole body goes into a byte list
 * in one request. With a path set, the body goes into that file in consecutive parts, and the part
 * count comes from FileSize and FileSizePerRequest. SyncRequest drives each attempt: it prepares
 * the response target, calls OnRequest to check settings and fill the shared m_RequestParam, sends
 * with Module1.DoThread, and hands the result to OnRequestResultRetrieved. Attempts repeat up to
 * m_nRetryRequest times with m_nRetryWait between them, and a part-split attempt that ends without
 * status 200 deletes its file. The DEBUG define keeps the Debug.WriteLine calls in this file
 * compiled.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Threading;
using Bratadex.Http;
using System.IO;
using Bratadex.Http.ResponseData;

namespace Bratadex.Http.VELRINIX {
	// ファイルデータダウンロード
	public class CInterfaceDownloadFile : CInterface {
		// ファイルパス
		private string m_strFilePath;
		// ファイルサイズ
		private long m_nFileSize;
		// ファイルID
		private string m_strFileId;
		// 世代番号
		private int m_nGenerationNumber;
		// 画像サイズ
		private ImageSize m_enumImageSize;
		// セッションID
		private string m_strSessionId;
		// ターミナル認証ID
		private string m_strTerminalAuthId;

		// コンストラクタ
		public CInterfaceDownloadFile() : base() {
			// With these defaults there is no path, so a download runs as a single request, and no
			// generation_number or image_size query is sent until the caller sets them.
			m_strFilePath = null;
			m_nFileSize = 0;
			m_strFileId = null;
			m_nGenerationNumber = 0;
			m_enumImageSize = ImageSize.Large;
			m_strSessionId = null;
			m_strTerminalAuthId = null;
		}

		// ファイルパスを取得・設定
		public string FilePath {
			get { return m_strFilePath; }
			set { m_strFilePath = value; }
		}

		// ファイルサイズを取得・設定
		public long FileSize {
			get { return m_nFileSize; }
			set { m_nFileSize = value; }
		}

		// ファイルIDを取得・設定
		public string FileId {
			get { return m_strFileId; }
			set { m_strFileId = value; }
		}

		// 世代番号を取得・設定
		public int GenerationNumber {
			get { return m_nGenerationNumber; }
			set { m_nGenerationNumber = value; }
		}

		// 画像サイズを取得・設定
		public ImageSize ImageSize {
			get { return m_enumImageSize; }
			set { m_enumImageSize = value; }
		}

		// セッションIDを取得・設定
		public string SessionId {
			get { return m_strSessionId; }
			set { m_strSessionId = value; }
		}

		// ターミナル認証IDを取得・設定
		public string TerminalAuthId {
			get { return m_strTerminalAuthId; }
			set { m_strTerminalAuthId = value; }
		}

		// 同期リクエスト
		public override CRequestResult SyncRequest() {
			// Counts finished attempts. When m_nRetryRequest is 0 or less the loop is skipped, and
			// whatever m_RequestResult already holds is returned without sending anything.
			int nappCount = 0;
			if (m_nRetryRequest > 0) {
				do {
					// Each attempt gets a fresh result, so a status that OnRequest records is
					// never mixed with an earlier attempt's outcome.
					m_RequestResult = new CRequestResult();
					// A non-empty path selects part-split download into that file. A new
					// FileStream is opened on every attempt, so a retry writes the file again from
					// the start.
					if (!string.IsNullOrEmpty(m_strFilePath)) {
						// パート分割ダウンロードの場合
						// ファイルストリーム設定
						m_RequestParam.ResponseBodyFileStream = new FileStream(m_strFilePath, FileMode.Create);
						// ファイルオフセットを先頭に設定する
						m_RequestParam.ResponseBodyFileStream.Position = 0;
						// ファイルサイズが設定されていない場合、エラー
						if (m_nFileSize <= 0) {
							// Create empties any existing content, and writing starts at
							// offset 0. A size of 0 or less ends here without a retry.
							m_RequestParam.ResponseBodyFileStream.Close();
							m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
							return m_RequestResult;
						}
						// The part count is the ceiling of size over part size. For example, 2500
						// bytes at 1000 per request gives 2 here, and the remainder of 500 adds a
						// third part.
						int nRequest = (int)(m_nFileSize / m_RequestParam.FileSizePerRequest);
						if (m_nFileSize % m_RequestParam.FileSizePerRequest != 0) {
							// 端数がある場合、要求回数加算
							nRequest++;
						}
						// Each part's X-VELRINIX-File-Offset is read from the stream Position in
						// OnRequest, and this loop never moves it itself. A failed part stops
						// the loop, and its result is kept for the retry check.
						int nIdx = 0;
						// 分割ダウンロード回数分ループ
						while (nIdx < nRequest) {
							// リクエスト処理
							if (!OnRequest()) {
								// リクエスト結果にエラーコードが設定されFalseを返したら終了
								m_RequestParam.ResponseBodyFileStream.Close();
								// Returning here skips the retry check and the wait, so an
								// OnRequest failure during a part download is never retried.
								return m_RequestResult;
							}
							// リクエスト送信
							CRequestResult rr = Module1.DoThread(m_RequestParam);
							// Each part's result replaces m_RequestResult, so after the loop it
							// holds the last part that was sent.
							m_RequestResult = rr;
							// リクエスト結果取得
							OnRequestResultRetrieved(rr);
							// A transport failure or a non-200 part stops the remaining parts, and
							// the retry check below then sees this part's status.
							if (rr.RequestStatus != RequestStatus.Success || rr.ResponseStatusCode != 200) {
								break;
							}
							nIdx++;
						}
						// ストリーム閉じる
						 m_RequestParam.ResponseBodyFileStream.Close();
					} else {
						// パート分割ダウンロードでない場合
						// バイトリスト初期化
						m_RequestParam.ResponseBodyByteList = new List<byte>();
						// リクエスト処理
						if (!OnRequest()) {
							// リクエスト結果にエラーコードが設定されFalseを返したら終了
							break;
						}
						// リクエスト送信
						CRequestResult rr = Module1.DoThread(m_RequestParam);
						// When OnRequest fails, the break above ends all attempts without any
						// wait. Otherwise the sent result becomes the one checked below.
						m_RequestResult = rr;
						// リクエスト結果取得
						OnRequestResultRetrieved(rr);
					}
					// リクエスト成功かつタイムアウト以外の場合、終了
					if (m_RequestResult.RequestStatus == RequestStatus.Success
						&& (m_RequestResult.ResponseStatusCode == 200
							|| m_RequestResult.ResponseStatusCode != 408)) {
						// Retrying stops when the request status is Success with any HTTP code but
						// 408. For example, a Success result with 404 ends the loop, while 408 or
						// any non-Success status goes on to the next attempt.
						break;
					}
					// ダウンロード失敗の場合、ファイル削除
					if (!string.IsNullOrEmpty(m_strFilePath)
						&& m_RequestResult.ResponseStatusCode != 200) {
						// Only part-split mode has a file to remove. The file is deleted before
						// the wait, and the next attempt creates it again.
						File.Delete(m_strFilePath);
					}
					// リトライ間待機
					System.Threading.Thread.Sleep(m_nRetryWait);
					// The wait runs after every attempt that does not stop the loop, including the
					// last one, before the count is checked.
					nappCount++;
				} while (nappCount < m_nRetryRequest);
			}
			// リクエスト結果返却
			return m_RequestResult;
		}


		// リクエスト処理
		protected override bool OnRequest() {
			// 基本リクエスト処理
			if (!base.OnRequest()) {
				return false;
			}
			// セッションIDが設定されていない場合、エラー
			if (string.IsNullOrEmpty(m_strSessionId)) {
				// The session ID is the only value checked here. The file ID, generation and image
				// size are used as set.
				m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
				return false;
			}
			// リクエストパラメータ設定
			m_RequestParam.InterfaceUri = string.Format("/service/velrinix/file/{0}/download", m_strFileId);
			m_RequestParam.RequestMethod = RequestMethod.GET;
			m_RequestParam.ResponseDataType = null;
			m_RequestParam.ResponseBodyMode = ResponseBodyMode.BinaryData;
			// A generation of 0 sends no generation_number query. Any other value, such as 3, is
			// sent as the text 3.
			if (m_nGenerationNumber != 0) {
				string work_generation_number = Convert.ToString(m_nGenerationNumber);
				m_RequestParam.AddQuery("generation_number", work_generation_number);
			}
			// Large is the default and sends no image_size. Small, Medium, Thumb and Preview send
			// their lowercase names.
			string type_image_size = null;
			switch (m_enumImageSize) {
			case ImageSize.Small:
				type_image_size = "small";
                    break;
                case ImageSize.Medium:
				type_image_size = "medium";
				break;
			case ImageSize.Large:
				break;
			case ImageSize.Thumb:
				type_image_size = "thumb";
				break;
			case ImageSize.Preview:
				type_image_size = "preview";
				break;
			}
			if (type_image_size != null) {
				m_RequestParam.AddQuery("image_size", type_image_size);
			}

			// X-VELRINIX-Session-idにセッションIDを入力
			m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", m_strSessionId);
			// プロトコルバージョンが0.1の場合
			if (CInterface.Protocol == '1'
			// ターミナル認証IDが設定されている場合
				&& !string.IsNullOrEmpty(m_strTerminalAuthId)) {
				// Terminal-auth-id にターミナル識別IDを入力する。
				m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", m_strTerminalAuthId);
			}
			// ダウンロードファイル受信用ストリームが格納されている場合
			if (m_RequestParam.ResponseBodyFileStream != null) {
				// X-VELRINIX-File-Offset にファイルストリームのオフセット値を格納
				string work_file_offset = Convert.ToString(m_RequestParam.ResponseBodyFileStream.Position);
				// The offset is read from the stream's Position each time a part is prepared, so
				// the first part sends 0.
				m_RequestParam.AddRequestHeader("X-VELRINIX-File-Offset", work_file_offset);
				// X-VELRINIX-Filepart-Size にファイル分割サイズを格納
				string work_file_size = Convert.ToString(m_RequestParam.FileSizePerRequest);
				// Every part asks for the same size. In the 2500-byte example, the third part
				// still sends 1000.
				m_RequestParam.AddRequestHeader("X-VELRINIX-Filepart-Size", work_file_size);
			}
			// 出力されるレスポンスヘッダのキーを入力
			m_RequestParam.AddResponseHeaderKey("content-type");
			// These keys are requested so that OnRequestResultRetrieved can print both headers
			// after a 200 response.
			m_RequestParam.AddResponseHeaderKey("X-VELRINIX-File-Size");

			return true;
		}

		// リクエスト結果取得後
		protected override bool OnRequestResultRetrieved(CRequestResult rr) {
			// リクエストステータス取得失敗、終了
			if (RequestStatus.Success != rr.RequestStatus) {
				// SyncRequest ignores this return value and reads the status from the result
				// itself.
				return false;
			}
			// 成功している場合
			if (rr.ResponseStatusCode == 200) {
				// レスポンスヘッダ content-type を取得
				System.Diagnostics.Debug.WriteLine("content-type: {0}", rr.ResponseHeader["content-type"]);
				// レスポンスヘッダ X-VELRINIX-File-Size を取得
				System.Diagnostics.Debug.WriteLine("X-VELRINIX-File-Size: {0}", rr.ResponseHeader["X-VELRINIX-File-Size"]);
			}
			// A Success result with a status other than 200 returns true without logging.
			return true;
		}
	}
}
