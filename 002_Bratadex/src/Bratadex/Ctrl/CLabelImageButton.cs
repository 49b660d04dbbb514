/*
 * Makes a Label behave like an image button. The constructor styles it as a transparent,
 * borderless, text-free target with a hand cursor and hooks its own MouseEnter and MouseLeave
 * events. Those handlers swap the displayed Image between the hover image and the normal image
 * held in the two fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using SHDocVw; // ダウンロード機能をコールするために利用


namespace Bratadex.Ctrl
{
    #region クラス:CLabelImageButton

    /// <summary>
    /// 画像でボタンの動作を疑似再現したラベルコントロール
    /// </summary>
    public class CLabelImageButton : Label
    {
        #region プロパティ

        /// <summary>
        /// 通常表示イメージ
        /// </summary>
        /// 
        public Image ImageNormal
        {
            get
            {
                return m_imgNormal;
            }
            // Only stores the image: the label keeps showing its current Image until the next
            // MouseLeave copies this one in.
            set
            {
                m_imgNormal = value;
            }
        }
        /// <summary>
        /// ホバリング表示イメージ
        /// </summary>
        /// 
        public Image ImageHover
        {
            get
            {
                return m_imgHover;
            }
            set
            {
                m_imgHover = value;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLabelImageButton()
        {
            // Stays false unless every setup step completes, so the finally block disposes the
            // half-built control when any step throws, and the exception still propagates.
            bool bContinue = false;

            try
            {
                this.BackColor = Color.Transparent;
                this.Cursor = Cursors.Hand;
                this.FlatStyle = FlatStyle.Flat;

                Padding pad = new Padding(0);
                this.Margin = pad;

                this.Text = "";

                // The handlers sit on the control's own events, so the hover swap needs no wiring
                // by the form that hosts the button.
                this.MouseEnter += new System.EventHandler(OnMouseEnter);
                this.MouseLeave += new System.EventHandler(OnMouseLeave);

                m_imgNormal = null;
                m_imgHover = null;
                bContinue = true;
            }
            finally
            {
                if (bContinue == false) base.Dispose(true);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// マウスが中に入ったときの処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnMouseEnter(object sender, System.EventArgs e)
        {
            // Both image fields start null, so entering before ImageHover is assigned clears
            // whatever image was showing.
            this.Image = m_imgHover;
        }

        /// <summary>
        /// マウスが外に出たときの処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void OnMouseLeave(object sender, System.EventArgs e)
        {
            this.Image = m_imgNormal;
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 通常表示イメージ
        /// </summary>
        private Image m_imgNormal;
        /// <summary>
        /// ホバリング表示イメージ
        /// </summary>
        private Image m_imgHover;

        #endregion
    }
    
    #endregion
}
