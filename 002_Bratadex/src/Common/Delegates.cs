// 画面共通のイベントハンドラ デリゲート
namespace Bratadex
{
    public delegate void GridRowCommandedHandler(object sender, CGridRowCommandedEventArgs e);
    public delegate void GridRowLayoutedHandler(object sender, CGridRowLayoutedEventArgs e);
}

namespace Bratadex.Delegate
{
    using Bratadex.EventArgs;

    /// <summary>
    /// Each handler returns nothing and takes the sender plus one args type from
    /// Bratadex.EventArgs.
    /// </summary>
    public delegate void ButtonCommandHandler(object sender, CButtonCommandEventArgs e);
    /// <summary>
    /// Current-page and last-page changes share CPageChangedEventArgs, so one method can handle
    /// both.
    /// </summary>
    public delegate void CurrPageChangedHandler(object sender, CPageChangedEventArgs e);
    public delegate void LastPageChangedHandler(object sender, CPageChangedEventArgs e);
    public delegate void PreviewFileHandler(object sender, CPreviewFileEventArgs e);
    public delegate void SearchEmployeeHandler(object sender, CSearchEmployeeEventArgs e);
    public delegate void MenuButtonCommandHandler(object sender, CMenuButtonCommandEventArgs e);
    public delegate void ThumbnailSelectedHandler(object sender, CThumbnailSelectedEventArgs e);
    /// <summary>
    /// The error and file-link handlers take the CFBS-named args types.
    /// </summary>
    public delegate void VELRINIXErrorHandler(object sender, CFBSErrorEventArgs e);
    public delegate void VELRINIXFileLinkClickedHandler(object sender, CFBSFileLinkClickedEventArgs e);
}

namespace Bratadex.Message
{
    public delegate void VELRINIXMessageHandler(object sender, CFBSMessageEventArgs e);
}

namespace Bratadex.VELRINIXEventHandler
{
    using Bratadex.VELRINIXEventArgs;

    /// <summary>
    /// These two take their args from Bratadex.VELRINIXEventArgs, brought in by the using above.
    /// </summary>
    public delegate void QuestionListComposedHandler(object sender, CQuestionListComposedEventArgs e);
    public delegate void RegistrationCompletedHandler(object sender, CRegistrationCompletedEventArgs e);
}
