/*
 * Status codes returned by Append. They are numbered from zero in declaration order, so reordering
 * them changes the values COM callers see.
 */
using System.Runtime.InteropServices;

namespace ComLib
{
    [ComVisible(true)]
    public enum HostToolResults
    {
        HostCancel,         // ホスト追記処理キャンセル
        HostUACCancel,      // ホスト追記UACキャンセル
        HostOk,             // 成功
        HostErrReadOpen,    // ホスト読み込みエラー
        HostErrWriteOpen,   // ホスト書き込みエラー
        HostErrReadFile,    // ホスト読み込みファイルエラー
        HostErrWriteFile,   // ホスト書き込みファイルエラー
    };
}
