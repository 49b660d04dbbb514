namespace Bratadex.Http.Thread
{
    /// <summary>
    /// <para>リクエスト結果取得イベントのハンドラ</para>
    /// </summary>
    public delegate void RequestResultRetrievedHandler(object sender, CRequestResultRetrievedEventArgs e);
}
