/*
 * Flat, borderless button that swaps between two images embedded in the assembly as the mouse
 * enters and leaves it. The constructor stores the two resource names first, because
 * InitializeComponent reads the normal name to build the starting Image. It then loads the two
 * bitmaps that the mouse handlers switch between. Dispose releases those two bitmaps and then
 * disposes the base button.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;

namespace Bratadex
{
    /// <summary>
    /// 画像付きのボタンを表示するコントロールの定義と実装を定義したクラス
    /// </summary>
    public class CImageButton : Button
    {
        private string m_strImageNormal;
        private string m_strImageHover;
        private Bitmap m_bmpImageNormal;
        private Bitmap m_bmpImageHover;

        /// <summary>
        /// 画像付きのボタンを表示するコントロールの定義と実装を定義したクラスのコンストラクタ
        /// </summary>
        public CImageButton(string strImageNormal, string strImageHover)
        {
            m_strImageNormal = strImageNormal;
            m_strImageHover = strImageHover;

            // Must run after the names are stored: it loads its own copy of the normal image from
            // m_strImageNormal, separate from the bitmap loaded below.
            InitializeComponent();           

            // 参照用のイメージをコントロールのフィールドに設定する。
            m_bmpImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strImageNormal));
            m_bmpImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strImageHover));
        }
              
        /// <summary>
        /// 画像付きのボタンを表示するコントロールの定義と実装を定義したクラスのデストラクタ
        /// </summary>
        private void releaseImages()
        {
            if (m_bmpImageNormal != null)
                m_bmpImageNormal.Dispose();

            if (m_bmpImageHover != null)
                m_bmpImageHover.Dispose();
        }        

        private void InitializeComponent()
        {
            //拡張ボタンの初期化
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.FlatAppearance.BorderSize = 0;                                     // すべての縁を線を描画しない
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;             // マウスダウン時の背景色
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;             // マウスオーバー時の背景色
            this.FlatStyle = FlatStyle.Flat;                                        // 表示スタイル
            this.Margin = new Padding(0);                                           // パディングなし
            this.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strImageNormal));
            this.AutoSize = true;                                                   // 自動サイズ調整
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;                         // イメージがなくなっても同じ大きさのボタンを生成           

            this.MouseEnter += new System.EventHandler(this.OnMouseEnter);          // マウスポインタがフォーラスに入ると発生
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);          // マウスポインタがフォーラスを離れると発生

            TabStop = false;                                                        // フォームのとき初期表示で最初のコントローラは次のコントローラに移れるフォーカスを持つ              
            this.UseVisualStyleBackColor = false;                                   // ボタンの画像の使用
        }

        #region イベントハンドラ

        /// <summary>
        /// マウスポインタがフォーラスに入るときの動作を定義します。
        /// </summary>
        protected void OnMouseEnter(object sender, System.EventArgs e)
        {                      
            // Assigns the bitmap loaded in the constructor instead of creating one, so hovering
            // allocates no images.
            Image = m_bmpImageHover;
        }

        /// <summary>
        /// マウスポインタがフォーラスをりぬけるときの動作を定義します。
        /// </summary>
        protected void OnMouseLeave(object sender, System.EventArgs e)
        {                      
            Image = m_bmpImageNormal;
        }

        #endregion

        /// <summary>
        /// 通常時の画像のパスを返すプロパティです。
        /// </summary>
        public string ImageNormal
        {
            get { return (m_strImageNormal); }
        }

        /// <summary>
        /// ホバー時の画像のパスを返すプロパティです。
        /// </summary>
        public string ImageHover
        {
            get { return (m_strImageHover); }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    this.releaseImages();
                    return;
                }
            }
            finally
            {
                // Runs after the early return as well, so the base button is disposed on every
                // path.
                base.Dispose(disposing);
            }
        }
    }
}
