namespace Bratadex.Http
{
    /// <summary>
    /// <para>リクエストメソッド (Default = 未設定)</para>
    /// </summary>
    public enum RequestMethod
    {
        Default,
        GET,
        POST,
        PUT,
        DELETE_,
    }

    /// <summary>
    /// <para>リクエスト用ボディ モード</para>
    /// </summary>
    public enum RequestBodyMode
    {
        SendParam,
        UploadString,
        UploadData,
        UploadFile,
    }

    /// <summary>
    /// <para>レスポンス用ボディ モード</para>
    /// </summary>
    public enum ResponseBodyMode
    {
        XmlData,
        BinaryData,
    }

    /// <summary>
    /// <para>リクエストステータス (Success = レスポンスを受信した)</para>
    /// </summary>
    public enum RequestStatus
    {
        Default,
        Success,
        InvalidArgment,
        ExtraException,
    }
}
