/*
 * A Windows Forms control that shows a horizontal strip of thumbnails drawn into an off-screen
 * buffer held by m_memDC, with a left and right button for scrolling. Callers fill the strip
 * through InitImageList and AddImageListItem, then RebuildMemImage sizes the buffer to the canvas,
 * draws the contents and sets which buttons are usable; canvas resizes call it again. Scrolling,
 * whether from the buttons or from SlideImageToFirst and SlideImageToLast, moves the image
 * manager's start position in eight steps, redrawing and repainting the canvas after each. The
 * canvas Paint handler copies the buffer to the screen, and a click on a thumbnail selects it and
 * raises ThumbnailSelected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Bratadex;
using Bratadex.Ctrl;
using Bratadex.Delegate;
using Bratadex.EventArgs;

namespace VELRINIX
{
    /// <summary>
    /// FBSPROP0290_ThumbnailView の概要の説明です。
    /// </summary>
    public class FBSPROP0290_ThumbnailView : System.Windows.Forms.UserControl
    {
        public CLabelImageButton btnL;
        public CLabelImageButton btnR;
        public PictureBox picCanvas;
        /// <summary>
        /// Shared state for every method here: the off-screen buffer, its image contents and the
        /// image manager's start position and selection; it is disposed last in Dispose(true).
        /// </summary>
        public readonly CBratadexMemDC m_memDC = new CBratadexMemDC();
        private System.ComponentModel.Container components = null;

        public CLabelImageButton GetButtonL()
        {
            return btnL;
        }
        public CLabelImageButton GetButtonR()
        {
            return btnR;
        }
        public PictureBox GetCanvas()
        {
            return picCanvas;
        }
        public CBratadexImageManager GetImageManager()
        {
            return m_memDC.GetImageManger();
        }
        /// <summary>
        /// Returns 0 and moves nothing when the client area is narrower than the two 17-pixel
        /// buttons or lower than a button. For a 810x95 client: n = (95-25)/2 = 35, btnL at (0,35),
        /// canvas at x 27 with width 810-54 = 756, btnR at 27+756+10 = 793, which matches the
        /// designer positions.
        /// </summary>
        public int LayoutComponents()
        {
	        int n;

	        if (this.ClientSize.Width < 34) {
		        return 0;
	        }
	        if (this.ClientSize.Height < 25) {
		        return 0;
	        }
 
	        n = (this.ClientSize.Height-25)/2;
	        btnL.SetBounds(0, n, 17, 25);
           picCanvas.SetBounds(btnL.Right+10, 0, this.ClientRectangle.Right - 54, this.ClientRectangle.Height);
	        btnR.SetBounds(picCanvas.Right+10, n, 17, 25);
 
	        return 1;
        }

        /// <summary>
        /// Drops any existing contents before creating new ones, so images added earlier are gone;
        /// returns 1 when creation succeeds, and images are expected to be added afterwards.
        /// </summary>
        public int InitImageList()
        {
	        if(m_memDC.ContentsIsCreated()!=0){
		        m_memDC.DestroyContents();
	        }
 
	        if(m_memDC.CreateContents()!=0){
		        return 1;
	        } else {
		        return 0;
	        }
        }
        public int AddImageListItem(Image imgData)
        {
	        return m_memDC.AddImage(imgData);
        }
        public unsafe int AddImageListItem(Byte *pData, int nDataSize)
        {
	        return m_memDC.AddImage(pData, nDataSize);
        }
        /// <summary>
        /// Creates the buffer if none exists, or recreates it when its size differs from
        /// sizeClient, creates contents if missing, sets the button states and draws; returns 0 as
        /// soon as any creation or the draw fails.
        /// </summary>
        public int RebuildMemImage(Size sizeClient)
        {
	        if(m_memDC.DcIsCreated()==0) {
		        if(m_memDC.CreateDCW(sizeClient)==0) {
			        return 0;
		        }
	        } else {
		        // A call with the same size reuses the existing buffer instead of destroying it.
		        if(m_memDC.GetSize()!=sizeClient) {
			        m_memDC.DestroyDC();
			        if(m_memDC.CreateDCW(sizeClient)==0) {
				        return 0;
			        }
		        }
	        }
 
	        if(m_memDC.ContentsIsCreated()==0) {
             if (m_memDC.CreateContents() == 0)
             {
                 return 0;
             }
	        }
            // Both buttons follow IsSlidable: when the strip cannot scroll neither button is
            // usable.
            bool tcp = (byte)((m_memDC.IsSlidable() != 0) ? 1 : 0) != 0;
            btnL.Enabled = tcp;
            btnR.Enabled = tcp;
	        // A strip that no longer needs scrolling is reset to start at 0 so it is not left
	        // shifted.
	        if(tcp==false) {
		        Point	ptStart = new Point(0, 0);/* 開始位置 */                
		        m_memDC.GetImageManger().SetStartPosition(ptStart);
	        }
	        Point	ptStart1 = m_memDC.GetImageManger().GetStartPosition();/* 開始位置 */
	        // Start X of 0 means nothing lies further left, so only the left button is turned off.
	        if(ptStart1.X==0) {
		        btnL.Enabled = false;
	        }

            if (m_memDC.DrawContents() != 0)
            {
                return 1;
            } else {
                return 0;
            }
        }
        /// <summary>
        /// Sizes the buffer to the canvas's current client area.
        /// </summary>
        public int RebuildMemImage()
        {
	        Size sizeClient = picCanvas.ClientSize;
	        return RebuildMemImage(sizeClient);
        }
        /// <summary>
        /// Returns 0 when no contents exist, otherwise the image manager's result; nothing is
        /// redrawn here.
        /// </summary>
        public int SelectImage(int nImage)
        {
	        if(m_memDC.ContentsIsCreated()==0) {
		        return 0;
	        }
 
 
	        return m_memDC.GetImageManger().SelectImage(nImage);
        }
        /// <summary>
        /// Scrolls so image nImage comes into view from the left; returns 0 without moving if the
        /// buffer or contents are missing, the index gives no image, or the image is already fully
        /// inside the buffer's area.
        /// </summary>
        public int SlideImageToFirst(int nImage)
        {
	        if(m_memDC.DcIsCreated()==0) {
		        return 0;
	        }
	        if(m_memDC.ContentsIsCreated()==0) {
		        return 0;
	        }
 
	        CBratadexImage pimg = m_memDC.GetImageManger().GetImage(nImage);
	        if(pimg==null) {
		        return 0;
	        }
	        Rectangle	rectClient = new Rectangle(0, 0, m_memDC.GetSize().Width, m_memDC.GetSize().Height);
	        if(pimg.IsVisibleFully(rectClient)!=0) {   /* 表示されているか */
		        return 0;
	        }
 
	        int i;
 
	        // Kept off while the animation runs, since Application.DoEvents lets other clicks be
	        // handled mid-slide; its final state is set after the loop.
	        btnL.Enabled = false;
 
	        // This method and SlideImageToLast redraw the contents and repaint the canvas on each
	        // step, as the click handlers do.
	        int slidecx = m_memDC.CalcSlideCXToFirst(nImage);

	        Point			ptStart = m_memDC.GetImageManger().GetStartPosition();/* 開始位置 */
 
	        if(slidecx!=0) {
		        // Integer division truncates, so the last step adds the remainder: with slidecx
		        // 100 the first seven steps add 12 each (84) and step eight sets start_x_org +
		        // 100.
		        int	slidecx8 = slidecx/8;
		        int start_x_org = ptStart.X;
		        for(i=0; i<8; i++) {

			        ptStart.X += slidecx8;
			        if(i==7) {
				        ptStart.X = start_x_org + slidecx;
			        }
			        // Start X is capped at 0 so the first image never moves right of the canvas
			        // edge.
			        if(ptStart.X>0) {
				        ptStart.X = 0;
			        }
			        m_memDC.GetImageManger().SetStartPosition(ptStart);/* 開始位置 */
			        if(m_memDC.DrawContents()!=0){
				        picCanvas.Refresh();
			        }
			 
			        Application.DoEvents();
		        }
	        }
	        if(ptStart.X==0) {
		        btnL.Enabled = false;
	        } else {
		        btnL.Enabled = true;
	        }
	        // The right button is only ever turned on here, when there is still room to scroll
	        // right.
	        if(m_memDC.CalcRSlideCX()!=0){
		        btnR.Enabled = true;
	        }
	        return 1;
        }
        /// <summary>
        /// Mirror of SlideImageToFirst for bringing nImage into view from the right, with min_x as
        /// the lower bound of the start position instead of 0.
        /// </summary>
        public int SlideImageToLast(int nImage)
        {
	        if(m_memDC.DcIsCreated()==0) {
		        return 0;
	        }
	        if(m_memDC.ContentsIsCreated()==0) {
		        return 0;
	        }
 
	        int min_x, i;
	        int slidecx;
	        CBratadexImage pimg = m_memDC.GetImageManger().GetImage(nImage);
	        if(pimg==null) {
		        return 0;
	        }
	        Rectangle	rectClient = new Rectangle(0, 0, m_memDC.GetSize().Width, m_memDC.GetSize().Height);
	        if(pimg.IsVisibleFully(rectClient)!=0) {   /* 表示されているか */
		        return 0;
	        }
	        btnR.Enabled = false;
 
	        slidecx = m_memDC.CalcSlideCXToLast(nImage);
	        min_x = m_memDC.CalcFirstImageMinHPosition();
 
	        Point	ptStart = m_memDC.GetImageManger().GetStartPosition();/* 開始位置 */
 
	        if(slidecx!=0) {
		        int	slidecx8 = slidecx/8;
		        int start_x_org = ptStart.X;
		        for(i=0; i<8; i++) {

			        ptStart.X += slidecx8;
			        if(i==7) {
				        ptStart.X = start_x_org + slidecx;
			        }
			        // Start X is kept at or above min_x so the strip never scrolls past its last
			        // position.
			        if(ptStart.X<min_x) {
				        ptStart.X = min_x;
			        }
			        m_memDC.GetImageManger().SetStartPosition(ptStart);/* 開始位置 */
			        if(m_memDC.DrawContents()!=0){
				        picCanvas.Refresh();
			        }


			        Application.DoEvents();
		        }
	        }
	        // Reaching min_x means no further right scroll, so the right button stays off.
	        if(ptStart.X==min_x) {
		        btnR.Enabled = false;
	        } else {
		        btnR.Enabled = true;
	        }
	        if(m_memDC.CalcLSlideCX()!=0){
		        btnL.Enabled = true;
	        }
			
	        return 1;
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0290_ThumbnailView));
            this.btnL = new CLabelImageButton();
            this.btnR = new CLabelImageButton();
            this.picCanvas = new PictureBox();
            this.SuspendLayout();
            // 
            // btnL
            // 
            this.btnL.BackColor = Color.Transparent;
            this.btnL.Cursor = Cursors.Hand;
            this.btnL.FlatStyle = FlatStyle.Flat;
            this.btnL.Image = ((Image)(resources.GetObject("btnL.Image")));
            this.btnL.ImageHover = ((Image)(resources.GetObject("btnL.ImageHover")));
            this.btnL.ImageNormal = ((Image)(resources.GetObject("btnL.ImageNormal")));
            this.btnL.Location = new Point(0, 35);
            this.btnL.Margin = new Padding(0);
            this.btnL.Name = "btnL";
            this.btnL.Size = new Size(17, 25);
            this.btnL.TabIndex = 0;
            this.btnL.Click += new System.EventHandler(this.OnLButtonClick);
            // 
            // btnR
            // 
            this.btnR.BackColor = Color.Transparent;
            this.btnR.Cursor = Cursors.Hand;
            this.btnR.FlatStyle = FlatStyle.Popup;
            this.btnR.Image = ((Image)(resources.GetObject("btnR.Image")));
            this.btnR.ImageHover = ((Image)(resources.GetObject("btnR.ImageHover")));
            this.btnR.ImageNormal = ((Image)(resources.GetObject("btnR.ImageNormal")));
            this.btnR.Location = new Point(793, 35);
            this.btnR.Margin = new Padding(0);
            this.btnR.Name = "btnR";
            this.btnR.Size = new Size(17, 25);
            this.btnR.TabIndex = 1;
            this.btnR.Click += new System.EventHandler(this.OnRButtonClick);
            // 
            // picCanvas
            // 
            this.picCanvas.Location = new Point(27, 0);
            this.picCanvas.Name = this.Name + "_Canvas";
            this.picCanvas.Size = new Size(400, 150);
            this.picCanvas.TabStop = false;
            this.picCanvas.Resize += new System.EventHandler(this.OnCanvasResize);
            this.picCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnCanvasPaint);
            this.picCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDown);
            // 
            // FBSPROP0290_ThumbnailView
            // 
            this.BackColor = Color.Black;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnR);
            this.Controls.Add(this.btnL);
            this.Controls.Add(this.picCanvas);
            this.Name = "FBSPROP0290_ThumbnailView";
            this.Size = new Size(810, 95);
            this.Resize += new System.EventHandler(this.OnResize);
            this.ResumeLayout(false);
        }
        #endregion

        //パブリックイベント
        #region パブリックイベント
        public event ThumbnailSelectedHandler ThumbnailSelected;
        /// <summary>
        /// Handlers are called only when at least one is attached.
        /// </summary>
        protected void raise_ThumbnailSelected(object value0, CThumbnailSelectedEventArgs value1) { if (ThumbnailSelected != null) ThumbnailSelected(value0, value1); }
        #endregion

        //デリゲート
        #region デリゲート
        private void OnEnableChanged(Object sender, System.EventArgs e)
        {
             Control pthis= (Control)sender;

	        btnL.Enabled = pthis.Enabled;
	        btnR.Enabled = pthis.Enabled;
	        picCanvas.Enabled = pthis.Enabled;
        }
        private void OnResize(object sender, System.EventArgs e)
        {
	        LayoutComponents();
        }
        /// <summary>
        /// Each canvas resize rebuilds the buffer at the new size and repaints only if the rebuild
        /// succeeded.
        /// </summary>
        private void OnCanvasResize(Object sender, System.EventArgs e)
        {
             Control pthis= (Control)sender;
	        Size	sizeClient = pthis.ClientSize;
 
	        if(RebuildMemImage(sizeClient)!=0) {
		        pthis.Refresh();
	        }
        }
        /// <summary>
        /// Nothing is drawn until a buffer exists, so an empty canvas is left as is.
        /// </summary>
        private void OnCanvasPaint(Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (m_memDC.DcIsCreated() != 0)
            {
                e.Graphics.DrawImage(m_memDC.CreateImage(), 0, 0);
            }
        }
        /// <summary>
        /// SelectAtPoint returns -1 when the click hits no thumbnail; then nothing is redrawn and
        /// no event is raised.
        /// </summary>
        private void OnCanvasMouseDown(object sender, MouseEventArgs e)
        {
            int nPrev = m_memDC.GetImageManger().GetSelectedImage();	/* 選択位置 */
            int nSelected;

            nSelected = m_memDC.GetImageManger().SelectAtPoint(e.Location);
 
	        if(nSelected != -1) {
		        if(m_memDC.DrawContents()!=0){
			        picCanvas.Refresh();
		        }
		        // Lets the repaint showing the new selection be processed before ThumbnailSelected
		        // handlers run.
		        Application.DoEvents();

                raise_ThumbnailSelected(this, new CThumbnailSelectedEventArgs(nSelected));
	        }
        }
        /// <summary>
        /// Scrolls by CalcLSlideCX in eight steps with the same remainder handling and cap at 0 as
        /// SlideImageToFirst; with a zero distance the start position is unchanged and only the
        /// button states are recomputed.
        /// </summary>
        private void OnLButtonClick(Object sender, System.EventArgs e)
        {
	        btnL.Enabled = false;
	        int i;
	        int slidecx = m_memDC.CalcLSlideCX();
	        Point	ptStart = m_memDC.GetImageManger().GetStartPosition();/* 開始位置 */
	        if(slidecx!=0) {
		        int	slidecx8 = slidecx/8;
		        int start_x_org = ptStart.X;
		        for(i=0; i<8; i++) {

			        ptStart.X += slidecx8;
			        if(i==7) {
				        ptStart.X = start_x_org + slidecx;
			        }
			        if(ptStart.X>0) {
				        ptStart.X = 0;
			        }
			        m_memDC.GetImageManger().SetStartPosition(ptStart);/* 開始位置 */
			        if(m_memDC.DrawContents()!=0){
				        picCanvas.Refresh();
			        }

			        Application.DoEvents();
		        }
	        }
	        if(ptStart.X==0) {
		        btnL.Enabled = false;
	        } else {
		        btnL.Enabled = true;
	        }
	        if(m_memDC.CalcRSlideCX()!=0){
		        btnR.Enabled = true;
	        }
        }
        /// <summary>
        /// Scrolls by CalcRSlideCX in eight steps, never below CalcFirstImageMinHPosition;
        /// afterwards the left button is turned on whenever a left scroll is again possible.
        /// </summary>
        private void OnRButtonClick(Object sender, System.EventArgs e)
        {
	        btnR.Enabled = false;
	        int i;
	        int slidecx = m_memDC.CalcRSlideCX();
	        int	min_x = m_memDC.CalcFirstImageMinHPosition();
	        Point	ptStart = m_memDC.GetImageManger().GetStartPosition();/* 開始位置 */
	        if(slidecx!=0) {
		        int	slidecx8 = slidecx/8;
		        int start_x_org = ptStart.X;
		        for(i=0; i<8; i++) {

			        ptStart.X += slidecx8;
			        if(i==7) {
				        ptStart.X = start_x_org + slidecx;
			        }
			        if(ptStart.X<min_x) {
				        ptStart.X = min_x;
			        }
			        m_memDC.GetImageManger().SetStartPosition(ptStart);/* 開始位置 */

			        if(m_memDC.DrawContents()!=0){
				        picCanvas.Refresh();
			        }
			        Application.DoEvents();
		        }
	        }
	        if(ptStart.X==min_x) {
		        btnR.Enabled = false;
	        } else {
		        btnR.Enabled = true;
	        }
	        if(m_memDC.CalcLSlideCX()!=0){
		        btnL.Enabled = true;
	        }
        }
        #endregion

        //コンストラクタ・デストラクタ
        #region コンストラクタ・デストラクタ
        public FBSPROP0290_ThumbnailView()
        {
            //この呼び出しは Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
        }
        /// <summary>
        /// With A_0 true, owned components, the base control and m_memDC are disposed in that
        /// order.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    // The nested finally blocks make m_memDC.Dispose run even when disposing
                    // components or the base control throws.
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_memDC.Dispose();
                    }
                }
            }
            else
            {
                // On this path only the base class is disposed; m_memDC is left untouched.
                base.Dispose(false);
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        #endregion
    }
}
