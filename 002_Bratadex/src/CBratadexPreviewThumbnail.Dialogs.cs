/*
 * Builds the thumbnail panel. It records the resource form type and the left and right button
 * image-stream and image names, then creates the memory DC helper and runs the designer setup.
 */
using System;
using System.Windows.Forms;

partial class CBratadexPreviewThumbnail : Panel
{
  /// <summary>
  /// サムネイル表示パネルを生成します。左右ボタンの画像リストは指定したフォームのリソースから読みます。 <br />
  /// Creates the thumbnail panel; the arrow buttons' image lists are read from the given form's resources.
  /// </summary>
  public CBratadexPreviewThumbnail(System.Type typResourceManagerForm,
                                   string strResourceImageStreamL,
                                   string strImageNameLButtonDef,
                                   string strImageNameLButtonInvalid,
                                   string strImageNameLButtonOver,
                                   string strResourceImageStreamR,
                                   string strImageNameRButtonDef,
                                   string strImageNameRButtonInvalid,
                                   string strImageNameRButtonOver)
  {
    // Only names are kept here; for each side, one stream name and three image names cover the
    // default, invalid and hover looks.
    m_typResourceManagerForm = typResourceManagerForm;
    m_strResourceImageStreamL = strResourceImageStreamL;
    m_strImageNameLButtonDef = strImageNameLButtonDef;
    m_strImageNameLButtonInvalid = strImageNameLButtonInvalid;
    m_strImageNameLButtonOver = strImageNameLButtonOver;
    m_strResourceImageStreamR = strResourceImageStreamR;
    m_strImageNameRButtonDef = strImageNameRButtonDef;
    m_strImageNameRButtonInvalid = strImageNameRButtonInvalid;
    m_strImageNameRButtonOver = strImageNameRButtonOver;
    // The memory DC helper already exists when InitializeComponent runs.
    m_memDC = new CBratadexMemDC();

    InitializeComponent();
  }
}
