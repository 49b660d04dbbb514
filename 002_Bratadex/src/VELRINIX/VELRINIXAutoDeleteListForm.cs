/*
 * Shows a paged list of items scheduled for automatic deletion, split into four tabs whose
 * selection is kept as the chars '0' to '3' in m_chAutoDeleteType. Load builds 200 reusable row
 * panels, and each control of a row is kept in a parallel ArrayList at the same index. Every
 * change of tab, page or drilled-into folder updates the fields first and then calls
 * asyncGetAutoDeleteList, which shows a processing screen and starts bwGetAutoDeleteList unless it
 * is already busy. On completion the screen is hidden, and on error a code-based dialog is shown
 * and the form is closed. Two export buttons either save a zip through a save dialog or open a
 * modal folder selection form that shares this form's settings objects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VELRINIXCmd;
using VELRINIX.GUI;
namespace VELRINIX
{
	public partial class VELRINIXAutoDeleteListForm : VELRINIXExForm
	{
		/// <summary>
		/// Selected tab, '0' to '3'. It starts at '0', which matches btnAutoDeleteType1 being the
		/// only tab given a Default cursor at design time.
		/// </summary>
		private char m_chAutoDeleteType;

		/// <summary>
		/// One-based page number. The prev and next buttons move it by one, and every tab, folder
		/// or back change resets it to 1.
		/// </summary>
		private int m_iPage;

		/// <summary>
		/// Native list owned by this form. releaseResources clears it with _Clear0FileList, frees
		/// it with delete and then nulls the pointer.
		/// </summary>
		private unsafe FileList* m_p_cFileList;

		private long m_llResultAllCount;

		/// <summary>
		/// Id of the folder being viewed; null means the top-level list of the current tab.
		/// btnCancel_Click uses it to choose between going back and closing.
		/// </summary>
		private string m_p_sFileId;

		/// <summary>
		/// Set to true when the form closes.
		/// </summary>
		private bool m_bGetThumbCancellationPending;

		/// <summary>
		/// Row panels built in Load, 200 of them. Each ArrayList declared below holds one control
		/// per row, and index i in every list belongs to the row at index i here.
		/// </summary>
		private ArrayList m_p_cRowList;

		private ArrayList m_p_cFileNameList;

		private ArrayList m_p_cFileNameIconList;

		private ArrayList m_p_cFileAttachmentBadgeList;

		private ArrayList m_p_cFileNameBadgeList;

		private ArrayList m_p_cFileNameTextList;

		private ArrayList m_p_cFilePathList;

		private ArrayList m_p_cFilePathTextList;

		private ArrayList m_p_cSaveTimeList;

		private ArrayList m_p_cSaveTimeTextList;

		private ArrayList m_p_cCountStartDateList;

		private ArrayList m_p_cCountStartDateTextList;

		private ArrayList m_p_cAutoDeleteDateList;

		private ArrayList m_p_cAutoDeleteDateTextList;

		private ArrayList m_p_cAutoDeleteDateText2List;

		/// <summary>
		/// At most one folder selection form exists at a time. closedFolderSelectionScreen disposes
		/// it and clears this field so that the next request builds a new one.
		/// </summary>
		private VELRINIXOfficeFolderSelectionForm m_p_cFolderSelectionScreen;

		private VELRINIXImageButton btnListPrev;

		private VELRINIXImageButton btnListNext;

		private VELRINIXImageButton btnCancel;

		private Button btnAutoDeleteType4;

		private Button btnAutoDeleteType3;

		private Button btnAutoDeleteType2;

		private Button btnAutoDeleteType1;

		private Label lblHeaderCountStartDate;

		private Label lblHeaderSaveTime;

		private Label lblHeaderFilePath;

		private Label lblHeaderFileName;

		private Panel pnlHistoryList;

		private Label lblMessage1;

		private VELRINIXLabel lblMessage2;

		private Label lblHeaderAutoDeleteDate;

		/// <summary>
		/// Its DoWork, ProgressChanged and RunWorkerCompleted handlers are wired in
		/// InitializeComponent. It takes no argument, so the request is described only by the
		/// form's fields.
		/// </summary>
		private BackgroundWorker bwGetAutoDeleteList;

		private VELRINIXLabel lblPage;

		private VELRINIX.GUI.MouseOverButton btnPcCsv;

		private VELRINIX.GUI.MouseOverButton btnStorageCsv;

		private IContainer components;

		public unsafe VELRINIXAutoDeleteListForm()
		{
			// If any step below throws, for example while loading an image resource, the finally
			// block disposes the base form so that a half-built form is not left undisposed.
			bool bConstructed = false;
			try
			{
				InitializeComponent();
				m_chAutoDeleteType = '0';
				m_iPage = 1;
				m_p_cFileList = null;
				m_llResultAllCount = 0L;
				m_p_sFileId = null;
				m_bGetThumbCancellationPending = false;
				m_p_cRowList = null;
				m_p_cFileNameList = null;
				m_p_cFileNameIconList = null;
				m_p_cFileAttachmentBadgeList = null;
				m_p_cFileNameBadgeList = null;
				m_p_cFileNameTextList = null;
				m_p_cFilePathList = null;
				m_p_cFilePathTextList = null;
				m_p_cSaveTimeList = null;
				m_p_cSaveTimeTextList = null;
				m_p_cCountStartDateList = null;
				m_p_cCountStartDateTextList = null;
				m_p_cAutoDeleteDateList = null;
				m_p_cAutoDeleteDateTextList = null;
				m_p_cAutoDeleteDateText2List = null;
				m_p_cFolderSelectionScreen = null;
				m_iFormGroup = 1;
				// These assignments must come after InitializeComponent, which sets ImageNormal,
				// ImageHover and ImageInvalid to null on these three buttons.
				btnCancel.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancel.png"));
				btnCancel.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("btnCancelOver.png"));
				btnListPrev.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListPrev.png"));
				btnListPrev.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListPrevOver.png"));
				btnListPrev.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListPrev2.png"));
				btnListNext.ImageNormal = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListNext.png"));
				btnListNext.ImageHover = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListNextOver.png"));
				btnListNext.ImageInvalid = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgButtonListNext2.png"));
				bConstructed = true;
			}
			finally
			{
				if (!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// With true, releaseResources runs first, and the base disposal still runs in the finally
		/// block if the release throws. With false, only the base disposal runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
					releaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

		private unsafe void releaseResources()
		{
			// The native list is passed to _Clear0FileList before delete frees it. The pointer is then cleared
			// so that a second Dispose does not free it twice.
			FileList* ptr = m_p_cFileList;
			if (null != ptr)
			{
				FileList* p_cFileList = ptr;
				Module1._Clear0FileList(p_cFileList);
				Module1.delete((void*)p_cFileList);
				m_p_cFileList = null;
			}
			// The folder id is dropped so that a disposed form keeps no drilled-into folder.
			if (null != m_p_sFileId)
			{
				m_p_sFileId = null;
			}
			// Only the list references are released here. The row controls stay children of
			// pnlHistoryList and are disposed with the form's control tree when base.Dispose runs
			// after this method.
			ArrayList p_cRowList = m_p_cRowList;
			if (null != p_cRowList)
			{
				ArrayList p_cRowList2 = p_cRowList;
				if (p_cRowList2 is IDisposable disposable)
				{
					disposable.Dispose();
				}
				m_p_cRowList = null;
			}
			ArrayList p_cFileNameList = m_p_cFileNameList;
			if (null != p_cFileNameList)
			{
				ArrayList p_cFileNameList2 = p_cFileNameList;
				if (p_cFileNameList2 is IDisposable disposable2)
				{
					disposable2.Dispose();
				}
				m_p_cFileNameList = null;
			}
			ArrayList p_cFileNameIconList = m_p_cFileNameIconList;
			if (null != p_cFileNameIconList)
			{
				ArrayList p_cFileNameIconList2 = p_cFileNameIconList;
				if (p_cFileNameIconList2 is IDisposable disposable3)
				{
					disposable3.Dispose();
				}
				m_p_cFileNameIconList = null;
			}
			ArrayList p_cFileAttachmentBadgeList = m_p_cFileAttachmentBadgeList;
			if (null != p_cFileAttachmentBadgeList)
			{
				ArrayList p_cFileAttachmentBadgeList2 = p_cFileAttachmentBadgeList;
				if (p_cFileAttachmentBadgeList2 is IDisposable disposable4)
				{
					disposable4.Dispose();
				}
				m_p_cFileAttachmentBadgeList = null;
			}
			ArrayList p_cFileNameBadgeList = m_p_cFileNameBadgeList;
			if (null != p_cFileNameBadgeList)
			{
				ArrayList p_cFileNameBadgeList2 = p_cFileNameBadgeList;
				if (p_cFileNameBadgeList2 is IDisposable disposable5)
				{
					disposable5.Dispose();
				}
				m_p_cFileNameBadgeList = null;
			}
			ArrayList p_cFileNameTextList = m_p_cFileNameTextList;
			if (null != p_cFileNameTextList)
			{
				ArrayList p_cFileNameTextList2 = p_cFileNameTextList;
				if (p_cFileNameTextList2 is IDisposable disposable6)
				{
					disposable6.Dispose();
				}
				m_p_cFileNameTextList = null;
			}
			ArrayList p_cFilePathList = m_p_cFilePathList;
			if (null != p_cFilePathList)
			{
				ArrayList p_cFilePathList2 = p_cFilePathList;
				if (p_cFilePathList2 is IDisposable disposable7)
				{
					disposable7.Dispose();
				}
				m_p_cFilePathList = null;
			}
			ArrayList p_cFilePathTextList = m_p_cFilePathTextList;
			if (null != p_cFilePathTextList)
			{
				ArrayList p_cFilePathTextList2 = p_cFilePathTextList;
				if (p_cFilePathTextList2 is IDisposable disposable8)
				{
					disposable8.Dispose();
				}
				m_p_cFilePathTextList = null;
			}
			ArrayList p_cSaveTimeList = m_p_cSaveTimeList;
			if (null != p_cSaveTimeList)
			{
				ArrayList p_cSaveTimeList2 = p_cSaveTimeList;
				if (p_cSaveTimeList2 is IDisposable disposable9)
				{
					disposable9.Dispose();
				}
				m_p_cSaveTimeList = null;
			}
			ArrayList p_cSaveTimeTextList = m_p_cSaveTimeTextList;
			if (null != p_cSaveTimeTextList)
			{
				ArrayList p_cSaveTimeTextList2 = p_cSaveTimeTextList;
				if (p_cSaveTimeTextList2 is IDisposable disposable10)
				{
					disposable10.Dispose();
				}
				m_p_cSaveTimeTextList = null;
			}
			ArrayList p_cCountStartDateList = m_p_cCountStartDateList;
			if (null != p_cCountStartDateList)
			{
				ArrayList p_cCountStartDateList2 = p_cCountStartDateList;
				if (p_cCountStartDateList2 is IDisposable disposable11)
				{
					disposable11.Dispose();
				}
				m_p_cCountStartDateList = null;
			}
			ArrayList p_cCountStartDateTextList = m_p_cCountStartDateTextList;
			if (null != p_cCountStartDateTextList)
			{
				ArrayList p_cCountStartDateTextList2 = p_cCountStartDateTextList;
				if (p_cCountStartDateTextList2 is IDisposable disposable12)
				{
					disposable12.Dispose();
				}
				m_p_cCountStartDateTextList = null;
			}
			ArrayList p_cAutoDeleteDateList = m_p_cAutoDeleteDateList;
			if (null != p_cAutoDeleteDateList)
			{
				ArrayList p_cAutoDeleteDateList2 = p_cAutoDeleteDateList;
				if (p_cAutoDeleteDateList2 is IDisposable disposable13)
				{
					disposable13.Dispose();
				}
				m_p_cAutoDeleteDateList = null;
			}
			ArrayList p_cAutoDeleteDateTextList = m_p_cAutoDeleteDateTextList;
			if (null != p_cAutoDeleteDateTextList)
			{
				ArrayList p_cAutoDeleteDateTextList2 = p_cAutoDeleteDateTextList;
				if (p_cAutoDeleteDateTextList2 is IDisposable disposable14)
				{
					disposable14.Dispose();
				}
				m_p_cAutoDeleteDateTextList = null;
			}
			ArrayList p_cAutoDeleteDateText2List = m_p_cAutoDeleteDateText2List;
			if (null != p_cAutoDeleteDateText2List)
			{
				ArrayList p_cAutoDeleteDateText2List2 = p_cAutoDeleteDateText2List;
				if (p_cAutoDeleteDateText2List2 is IDisposable disposable15)
				{
					disposable15.Dispose();
				}
				m_p_cAutoDeleteDateText2List = null;
			}
			// A folder selection form that is still open is disposed together with this form.
			VELRINIXOfficeFolderSelectionForm p_cFolderSelectionScreen = m_p_cFolderSelectionScreen;
			if (null != p_cFolderSelectionScreen)
			{
				p_cFolderSelectionScreen.Dispose();
				m_p_cFolderSelectionScreen = null;
			}
			IContainer p_cComponents = components;
			if (p_cComponents != null)
			{
				p_cComponents.Dispose();
			}
		}

		/// <summary>
		/// Lays out four 170-pixel tabs across the top at x 0, 170, 340 and 510, column headers at
		/// y 90, the scrollable list panel beneath them, and the paging and cancel buttons at the
		/// bottom. It also wires every event. The prev and next buttons start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(VELRINIXAutoDeleteListForm));
			btnListPrev = new VELRINIXImageButton();
			btnListNext = new VELRINIXImageButton();
			btnCancel = new VELRINIXImageButton();
			btnAutoDeleteType4 = new Button();
			btnAutoDeleteType3 = new Button();
			btnAutoDeleteType2 = new Button();
			btnAutoDeleteType1 = new Button();
			lblHeaderCountStartDate = new Label();
			lblHeaderSaveTime = new Label();
			lblHeaderFilePath = new Label();
			lblHeaderFileName = new Label();
			pnlHistoryList = new Panel();
			lblMessage1 = new Label();
			lblMessage2 = new VELRINIXLabel();
			lblHeaderAutoDeleteDate = new Label();
			bwGetAutoDeleteList = new BackgroundWorker();
			lblPage = new VELRINIXLabel();
			btnPcCsv = new VELRINIX.GUI.MouseOverButton(components);
			btnStorageCsv = new VELRINIX.GUI.MouseOverButton(components);
			SuspendLayout();
			((ButtonBase)btnListPrev).AutoSize = true;
			btnListPrev.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			((ButtonBase)btnListPrev).BackColor = Color.Transparent;
			btnListPrev.BackgroundImageLayout = ImageLayout.None;
			btnListPrev.Cursor = Cursors.Hand;
			btnListPrev.Enabled = false;
			btnListPrev.FlatAppearance.BorderSize = 0;
			btnListPrev.FlatStyle = FlatStyle.Flat;
			btnListPrev.Image = (Image)resources.GetObject("btnListPrev.Image");
			btnListPrev.ImageHover = null;
			btnListPrev.ImageInvalid = null;
			btnListPrev.ImageNormal = null;
			btnListPrev.Location = new Point(543, 373);
			btnListPrev.Margin = new Padding(0);
			btnListPrev.Name = "btnListPrev";
			btnListPrev.Size = new Size(63, 33);
			btnListPrev.TabIndex = 49;
			btnListPrev.UseVisualStyleBackColor = false;
			btnListPrev.Click += new EventHandler(btnListPrev_Click);
			((ButtonBase)btnListNext).AutoSize = true;
			btnListNext.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			((ButtonBase)btnListNext).BackColor = Color.Transparent;
			btnListNext.BackgroundImageLayout = ImageLayout.None;
			btnListNext.Cursor = Cursors.Hand;
			btnListNext.Enabled = false;
			btnListNext.FlatAppearance.BorderSize = 0;
			btnListNext.FlatStyle = FlatStyle.Flat;
			btnListNext.Image = (Image)resources.GetObject("btnListNext.Image");
			btnListNext.ImageHover = null;
			btnListNext.ImageInvalid = null;
			btnListNext.ImageNormal = null;
			btnListNext.Location = new Point(606, 373);
			btnListNext.Margin = new Padding(0);
			btnListNext.Name = "btnListNext";
			btnListNext.Size = new Size(63, 33);
			btnListNext.TabIndex = 50;
			btnListNext.UseVisualStyleBackColor = false;
			btnListNext.Click += new EventHandler(btnListNext_Click);
			((ButtonBase)btnCancel).AutoSize = true;
			btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			((ButtonBase)btnCancel).BackColor = Color.Transparent;
			btnCancel.BackgroundImageLayout = ImageLayout.None;
			btnCancel.Cursor = Cursors.Hand;
			btnCancel.FlatAppearance.BorderSize = 0;
			btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnCancel.FlatStyle = FlatStyle.Flat;
			btnCancel.Image = (Image)resources.GetObject("btnCancel.Image");
			btnCancel.ImageHover = null;
			btnCancel.ImageInvalid = null;
			btnCancel.ImageNormal = null;
			btnCancel.Location = new Point(9, 368);
			btnCancel.Margin = new Padding(0);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(138, 43);
			btnCancel.TabIndex = 48;
			btnCancel.UseVisualStyleBackColor = false;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			((ButtonBase)btnAutoDeleteType4).BackColor = Color.Transparent;
			btnAutoDeleteType4.BackgroundImage = (Image)resources.GetObject("btnAutoDeleteType4.BackgroundImage");
			btnAutoDeleteType4.BackgroundImageLayout = ImageLayout.None;
			btnAutoDeleteType4.Cursor = Cursors.Hand;
			btnAutoDeleteType4.FlatAppearance.BorderSize = 0;
			btnAutoDeleteType4.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnAutoDeleteType4.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnAutoDeleteType4.FlatStyle = FlatStyle.Flat;
			btnAutoDeleteType4.Font = new Font("MS UI Gothic", 13f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
			btnAutoDeleteType4.ForeColor = Color.White;
			btnAutoDeleteType4.Location = new Point(510, 0);
			btnAutoDeleteType4.Margin = new Padding(0);
			btnAutoDeleteType4.Name = "btnAutoDeleteType4";
			btnAutoDeleteType4.Size = new Size(170, 39);
			btnAutoDeleteType4.TabIndex = 47;
			btnAutoDeleteType4.TabStop = false;
			((ButtonBase)btnAutoDeleteType4).Text = "カウント開始日が\r\n保存日以外のファイル";
			btnAutoDeleteType4.UseVisualStyleBackColor = false;
			btnAutoDeleteType4.Click += new EventHandler(btnAutoDeleteType4_Click);
			((ButtonBase)btnAutoDeleteType3).BackColor = Color.Transparent;
			btnAutoDeleteType3.BackgroundImage = (Image)resources.GetObject("btnAutoDeleteType3.BackgroundImage");
			btnAutoDeleteType3.BackgroundImageLayout = ImageLayout.None;
			btnAutoDeleteType3.Cursor = Cursors.Hand;
			btnAutoDeleteType3.FlatAppearance.BorderSize = 0;
			btnAutoDeleteType3.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnAutoDeleteType3.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnAutoDeleteType3.FlatStyle = FlatStyle.Flat;
			btnAutoDeleteType3.Font = new Font("MS UI Gothic", 13f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
			btnAutoDeleteType3.ForeColor = Color.White;
			btnAutoDeleteType3.Location = new Point(340, 0);
			btnAutoDeleteType3.Margin = new Padding(0);
			btnAutoDeleteType3.Name = "btnAutoDeleteType3";
			btnAutoDeleteType3.Size = new Size(170, 39);
			btnAutoDeleteType3.TabIndex = 46;
			btnAutoDeleteType3.TabStop = false;
			((ButtonBase)btnAutoDeleteType3).Text = "カウント開始日が\r\n保存日のファイル";
			btnAutoDeleteType3.UseVisualStyleBackColor = false;
			btnAutoDeleteType3.Click += new EventHandler(btnAutoDeleteType3_Click);
			((ButtonBase)btnAutoDeleteType2).BackColor = Color.Transparent;
			btnAutoDeleteType2.BackgroundImage = (Image)resources.GetObject("btnAutoDeleteType2.BackgroundImage");
			btnAutoDeleteType2.BackgroundImageLayout = ImageLayout.None;
			btnAutoDeleteType2.Cursor = Cursors.Hand;
			btnAutoDeleteType2.FlatAppearance.BorderSize = 0;
			btnAutoDeleteType2.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnAutoDeleteType2.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnAutoDeleteType2.FlatStyle = FlatStyle.Flat;
			btnAutoDeleteType2.Font = new Font("MS UI Gothic", 13f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
			btnAutoDeleteType2.ForeColor = Color.White;
			btnAutoDeleteType2.Location = new Point(170, 0);
			btnAutoDeleteType2.Margin = new Padding(0);
			btnAutoDeleteType2.Name = "btnAutoDeleteType2";
			btnAutoDeleteType2.Size = new Size(170, 39);
			btnAutoDeleteType2.TabIndex = 45;
			btnAutoDeleteType2.TabStop = false;
			((ButtonBase)btnAutoDeleteType2).Text = "カウント開始日を\r\n一律で設定しているフォルダ";
			btnAutoDeleteType2.UseVisualStyleBackColor = false;
			btnAutoDeleteType2.Click += new EventHandler(btnAutoDeleteType2_Click);
			((ButtonBase)btnAutoDeleteType1).BackColor = Color.Transparent;
			btnAutoDeleteType1.BackgroundImage = (Image)resources.GetObject("btnAutoDeleteType1.BackgroundImage");
			btnAutoDeleteType1.BackgroundImageLayout = ImageLayout.None;
			btnAutoDeleteType1.Cursor = Cursors.Default;
			btnAutoDeleteType1.FlatAppearance.BorderSize = 0;
			btnAutoDeleteType1.FlatAppearance.MouseDownBackColor = Color.Transparent;
			btnAutoDeleteType1.FlatAppearance.MouseOverBackColor = Color.Transparent;
			btnAutoDeleteType1.FlatStyle = FlatStyle.Flat;
			btnAutoDeleteType1.Font = new Font("MS UI Gothic", 13f, FontStyle.Bold, GraphicsUnit.Pixel, (byte)128);
			btnAutoDeleteType1.ForeColor = Color.White;
			btnAutoDeleteType1.Location = new Point(0, 0);
			btnAutoDeleteType1.Margin = new Padding(0);
			btnAutoDeleteType1.Name = "btnAutoDeleteType1";
			btnAutoDeleteType1.Size = new Size(170, 39);
			btnAutoDeleteType1.TabIndex = 44;
			btnAutoDeleteType1.TabStop = false;
			((ButtonBase)btnAutoDeleteType1).Text = "カウント開始日が\r\nファイルの保存日のフォルダ";
			btnAutoDeleteType1.UseVisualStyleBackColor = false;
			btnAutoDeleteType1.Click += new EventHandler(btnAutoDeleteType1_Click);
			lblHeaderCountStartDate.BackColor = Color.FromArgb(217, 217, 217);
			lblHeaderCountStartDate.BorderStyle = BorderStyle.FixedSingle;
			lblHeaderCountStartDate.FlatStyle = FlatStyle.Flat;
			lblHeaderCountStartDate.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
			lblHeaderCountStartDate.Location = new Point(399, 90);
			lblHeaderCountStartDate.Name = "lblHeaderCountStartDate";
			lblHeaderCountStartDate.Size = new Size(100, 20);
			lblHeaderCountStartDate.TabIndex = 55;
			lblHeaderCountStartDate.Text = "カウント開始日";
			lblHeaderCountStartDate.TextAlign = ContentAlignment.MiddleCenter;
			lblHeaderSaveTime.BackColor = Color.FromArgb(217, 217, 217);
			lblHeaderSaveTime.BorderStyle = BorderStyle.FixedSingle;
			lblHeaderSaveTime.FlatStyle = FlatStyle.Flat;
			lblHeaderSaveTime.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
			lblHeaderSaveTime.Location = new Point(310, 90);
			lblHeaderSaveTime.Name = "lblHeaderSaveTime";
			lblHeaderSaveTime.Size = new Size(90, 20);
			lblHeaderSaveTime.TabIndex = 54;
			lblHeaderSaveTime.Text = "最終保存日時";
			lblHeaderSaveTime.TextAlign = ContentAlignment.MiddleCenter;
			lblHeaderFilePath.BackColor = Color.FromArgb(217, 217, 217);
			lblHeaderFilePath.BorderStyle = BorderStyle.FixedSingle;
			lblHeaderFilePath.FlatStyle = FlatStyle.Flat;
			lblHeaderFilePath.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
			lblHeaderFilePath.Location = new Point(171, 90);
			lblHeaderFilePath.Name = "lblHeaderFilePath";
			lblHeaderFilePath.Size = new Size(140, 20);
			lblHeaderFilePath.TabIndex = 53;
			lblHeaderFilePath.Text = "場所";
			lblHeaderFilePath.TextAlign = ContentAlignment.MiddleCenter;
			lblHeaderFileName.BackColor = Color.FromArgb(217, 217, 217);
			lblHeaderFileName.BorderStyle = BorderStyle.FixedSingle;
			lblHeaderFileName.FlatStyle = FlatStyle.Flat;
			lblHeaderFileName.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
			lblHeaderFileName.Location = new Point(12, 90);
			lblHeaderFileName.Name = "lblHeaderFileName";
			lblHeaderFileName.Size = new Size(160, 20);
			lblHeaderFileName.TabIndex = 52;
			lblHeaderFileName.Text = "フォルダ名";
			lblHeaderFileName.TextAlign = ContentAlignment.MiddleCenter;
			pnlHistoryList.AutoScroll = true;
			pnlHistoryList.Location = new Point(12, 109);
			pnlHistoryList.Name = "pnlHistoryList";
			pnlHistoryList.Size = new Size(654, 256);
			pnlHistoryList.TabIndex = 51;
			lblMessage1.AutoSize = true;
			lblMessage1.ForeColor = Color.Red;
			lblMessage1.Location = new Point(20, 50);
			lblMessage1.Name = "lblMessage1";
			lblMessage1.Size = new Size(320, 12);
			lblMessage1.TabIndex = 58;
			lblMessage1.Text = "※表示は自動削除予定日が一年以内かつ1000件までとなります。";
			((TextBoxBase)lblMessage2).BackColor = Color.Transparent;
			lblMessage2.BorderStyle = BorderStyle.None;
			((TextBoxBase)lblMessage2).ForeColor = Color.Red;
			lblMessage2.Location = new Point(22, 67);
			lblMessage2.Name = "lblMessage2";
			lblMessage2.ReadOnly = true;
			lblMessage2.Size = new Size(320, 12);
			lblMessage2.TabIndex = 59;
			lblMessage2.TabStop = false;
			((TextBox)lblMessage2).Text = "※フォルダ選択でフォルダ内の自動削除設定状況一覧を開きます。";
			lblHeaderAutoDeleteDate.BackColor = Color.FromArgb(217, 217, 217);
			lblHeaderAutoDeleteDate.BorderStyle = BorderStyle.FixedSingle;
			lblHeaderAutoDeleteDate.FlatStyle = FlatStyle.Flat;
			lblHeaderAutoDeleteDate.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
			lblHeaderAutoDeleteDate.Location = new Point(498, 90);
			lblHeaderAutoDeleteDate.Name = "lblHeaderAutoDeleteDate";
			lblHeaderAutoDeleteDate.Size = new Size(168, 20);
			lblHeaderAutoDeleteDate.TabIndex = 60;
			lblHeaderAutoDeleteDate.Text = "自動削除予定日";
			lblHeaderAutoDeleteDate.TextAlign = ContentAlignment.MiddleLeft;
			bwGetAutoDeleteList.WorkerReportsProgress = true;
			bwGetAutoDeleteList.WorkerSupportsCancellation = true;
			bwGetAutoDeleteList.DoWork += new DoWorkEventHandler(bwGetAutoDeleteList_DoWork);
			bwGetAutoDeleteList.ProgressChanged += new ProgressChangedEventHandler(bwGetAutoDeleteList_ProgressChanged);
			bwGetAutoDeleteList.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetAutoDeleteList_RunWorkerCompleted);
			((TextBoxBase)lblPage).BackColor = Color.Transparent;
			lblPage.BorderStyle = BorderStyle.None;
			lblPage.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)128);
			lblPage.Location = new Point(208, 383);
			lblPage.Name = "lblPage";
			lblPage.ReadOnly = true;
			lblPage.Size = new Size(332, 12);
			lblPage.TabIndex = 61;
			lblPage.TabStop = false;
			lblPage.TextAlign = HorizontalAlignment.Right;
			((ButtonBase)btnPcCsv).AutoSize = true;
			((Button)btnPcCsv).AutoSizeMode = AutoSizeMode.GrowAndShrink;
			((Control)btnPcCsv).Cursor = Cursors.Hand;
			((ButtonBase)btnPcCsv).FlatAppearance.BorderSize = 0;
			((ButtonBase)btnPcCsv).FlatAppearance.MouseDownBackColor = Color.White;
			((ButtonBase)btnPcCsv).FlatAppearance.MouseOverBackColor = Color.White;
			((ButtonBase)btnPcCsv).FlatStyle = FlatStyle.Flat;
			((ButtonBase)btnPcCsv).Image = (Image)resources.GetObject("btnPcCsv.Image");
			btnPcCsv.ImageHover = (Image)resources.GetObject("btnPcCsv.ImageHover");
			btnPcCsv.ImageNormal = (Image)resources.GetObject("btnPcCsv.ImageNormal");
			((Control)btnPcCsv).Location = new Point(547, 45);
			((Control)btnPcCsv).Margin = new Padding(0);
			((Control)btnPcCsv).Name = "btnPcCsv";
			((Control)btnPcCsv).Size = new Size(120, 36);
			((Control)btnPcCsv).TabIndex = 64;
			((ButtonBase)btnPcCsv).UseVisualStyleBackColor = true;
			((Control)btnPcCsv).Click += new EventHandler(btnPcCsv_Click);
			((ButtonBase)btnStorageCsv).AutoSize = true;
			((Button)btnStorageCsv).AutoSizeMode = AutoSizeMode.GrowAndShrink;
			((Control)btnStorageCsv).Cursor = Cursors.Hand;
			((ButtonBase)btnStorageCsv).FlatAppearance.BorderSize = 0;
			((ButtonBase)btnStorageCsv).FlatAppearance.MouseDownBackColor = Color.White;
			((ButtonBase)btnStorageCsv).FlatAppearance.MouseOverBackColor = Color.White;
			((ButtonBase)btnStorageCsv).FlatStyle = FlatStyle.Flat;
			((ButtonBase)btnStorageCsv).Image = (Image)resources.GetObject("btnStorageCsv.Image");
			btnStorageCsv.ImageHover = (Image)resources.GetObject("btnStorageCsv.ImageHover");
			btnStorageCsv.ImageNormal = (Image)resources.GetObject("btnStorageCsv.ImageNormal");
			((Control)btnStorageCsv).Location = new Point(420, 45);
			((Control)btnStorageCsv).Margin = new Padding(0);
			((Control)btnStorageCsv).Name = "btnStorageCsv";
			((Control)btnStorageCsv).Size = new Size(120, 36);
			((Control)btnStorageCsv).TabIndex = 65;
			((ButtonBase)btnStorageCsv).UseVisualStyleBackColor = true;
			((Control)btnStorageCsv).Click += new EventHandler(btnStorageCsv_Click);
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(678, 420);
			Controls.Add(btnStorageCsv);
			Controls.Add(btnPcCsv);
			Controls.Add(lblPage);
			Controls.Add(lblHeaderAutoDeleteDate);
			Controls.Add(lblMessage2);
			Controls.Add(lblMessage1);
			Controls.Add(lblHeaderCountStartDate);
			Controls.Add(lblHeaderSaveTime);
			Controls.Add(lblHeaderFilePath);
			Controls.Add(lblHeaderFileName);
			Controls.Add(pnlHistoryList);
			Controls.Add(btnListPrev);
			Controls.Add(btnListNext);
			Controls.Add(btnCancel);
			Controls.Add(btnAutoDeleteType4);
			Controls.Add(btnAutoDeleteType3);
			Controls.Add(btnAutoDeleteType2);
			Controls.Add(btnAutoDeleteType1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "VELRINIXAutoDeleteListForm";
			ShowIcon = true;
			((Form)this).Text = "自動バックアップ　専用ツール";
			FormClosed += new FormClosedEventHandler(VELRINIXAutoDeleteListForm_FormClosed);
			Load += new EventHandler(VELRINIXAutoDeleteListForm_Load);
			Shown += new EventHandler(VELRINIXAutoDeleteListForm_Shown);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// CancelAsync only asks the running list worker to stop, and its DoWork must check for
		/// that request. Thumbnail workers are created locally in asyncGetThumb and are not kept,
		/// so they cannot be cancelled here; the flag is set for them instead.
		/// </summary>
		private void VELRINIXAutoDeleteListForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			BackgroundWorker bwWorker = bwGetAutoDeleteList;
			if (null != bwWorker && bwWorker.IsBusy)
			{
				bwGetAutoDeleteList.CancelAsync();
			}
			m_bGetThumbCancellationPending = true;
		}

		private void VELRINIXAutoDeleteListForm_Load(object sender, EventArgs e)
		{
			// The lists are created here and not in the constructor. releaseResources checks each
			// one for null because the form can be disposed before it has loaded.
			m_p_cRowList = new ArrayList();
			m_p_cFileNameList = new ArrayList();
			m_p_cFileNameIconList = new ArrayList();
			m_p_cFileAttachmentBadgeList = new ArrayList();
			m_p_cFileNameBadgeList = new ArrayList();
			m_p_cFileNameTextList = new ArrayList();
			m_p_cFilePathList = new ArrayList();
			m_p_cFilePathTextList = new ArrayList();
			m_p_cSaveTimeList = new ArrayList();
			m_p_cSaveTimeTextList = new ArrayList();
			m_p_cCountStartDateList = new ArrayList();
			m_p_cCountStartDateTextList = new ArrayList();
			m_p_cAutoDeleteDateList = new ArrayList();
			m_p_cAutoDeleteDateTextList = new ArrayList();
			m_p_cAutoDeleteDateText2List = new ArrayList();
			// The loop runs exactly 200 times: the counter starts at 200, drops after each row,
			// and the loop exits when it reaches 0.
			uint uiRowCount = 200u;
			while (true)
			{
				Panel pnlRow = new Panel();
				m_p_cRowList.Add(pnlRow);
				Label lblFileName = new Label();
				m_p_cFileNameList.Add(lblFileName);
				VELRINIXImageButton btnFileNameIcon = new VELRINIXImageButton();
				PictureBox picFileAttachmentBadge = new PictureBox();
				PictureBox picFileNameBadge = new PictureBox();
				VELRINIXLabel lblFileNameText = new VELRINIXLabel();
				Label lblFilePath = new Label();
				VELRINIXLabel lblFilePathText = new VELRINIXLabel();
				Label lblSaveTime = new Label();
				Label lblSaveTimeText = new Label();
				Label lblCountStartDate = new Label();
				Label lblCountStartDateText = new Label();
				Label lblAutoDeleteDate = new Label();
				Label lblAutoDeleteDateText = new Label();
				Label lblAutoDeleteDateText2 = new Label();
				m_p_cFileNameIconList.Add(btnFileNameIcon);
				m_p_cFileAttachmentBadgeList.Add(picFileAttachmentBadge);
				m_p_cFileNameBadgeList.Add(picFileNameBadge);
				m_p_cFileNameTextList.Add(lblFileNameText);
				m_p_cFilePathList.Add(lblFilePath);
				m_p_cFilePathTextList.Add(lblFilePathText);
				m_p_cSaveTimeList.Add(lblSaveTime);
				m_p_cSaveTimeTextList.Add(lblSaveTimeText);
				m_p_cCountStartDateList.Add(lblCountStartDate);
				m_p_cCountStartDateTextList.Add(lblCountStartDateText);
				m_p_cAutoDeleteDateList.Add(lblAutoDeleteDate);
				m_p_cAutoDeleteDateTextList.Add(lblAutoDeleteDateText);
				m_p_cAutoDeleteDateText2List.Add(lblAutoDeleteDateText2);
				// Each column cell is a label that holds its text control. The name cell also
				// holds the icon button and two badge pictures, and the auto-delete date cell
				// holds two text labels. No position or size is set here.
				lblFileName.Controls.Add(btnFileNameIcon);
				lblFileName.Controls.Add(picFileAttachmentBadge);
				lblFileName.Controls.Add(picFileNameBadge);
				lblFileName.Controls.Add(lblFileNameText);
				lblFilePath.Controls.Add(lblFilePathText);
				lblSaveTime.Controls.Add(lblSaveTimeText);
				lblCountStartDate.Controls.Add(lblCountStartDateText);
				lblAutoDeleteDate.Controls.Add(lblAutoDeleteDateText);
				lblAutoDeleteDate.Controls.Add(lblAutoDeleteDateText2);
				pnlRow.Controls.Add(lblFileName);
				pnlRow.Controls.Add(lblFilePath);
				pnlRow.Controls.Add(lblSaveTime);
				pnlRow.Controls.Add(lblCountStartDate);
				pnlRow.Controls.Add(lblAutoDeleteDate);
				// Rows go into pnlHistoryList, which has AutoScroll set, so rows beyond its
				// 256-pixel height can be scrolled into view.
				pnlHistoryList.Controls.Add(pnlRow);
				uiRowCount--;
				if (uiRowCount == 0)
				{
					break;
				}
			}
			// In Win32 GetSystemMetrics, index 2 is the vertical scroll bar width. The last header
			// is narrowed by that width to stay aligned with the scrolling rows; with a 17-pixel
			// bar, 168 becomes 151.
			lblHeaderAutoDeleteDate.Width = lblHeaderAutoDeleteDate.Width - Module1.GetSystemMetrics(2);
		}

		/// <summary>
		/// The first load starts once the form is visible, not in Load.
		/// </summary>
		private void VELRINIXAutoDeleteListForm_Shown(object sender, EventArgs e)
		{
			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// A click on the current tab does nothing. The old type is read before m_chAutoDeleteType
		/// is overwritten because changeAutoDeleteTypeButton needs it. changeMessage reads both the
		/// new type and the cleared folder id, so both must be set before it runs.
		/// </summary>
		private void btnAutoDeleteType1_Click(object sender, EventArgs e)
		{
			char chCheckAutoDeleteType = m_chAutoDeleteType;
			if ('0' != chCheckAutoDeleteType)
			{
				changeAutoDeleteTypeButton(chCheckAutoDeleteType, '0');
				m_chAutoDeleteType = '0';
				if (null != m_p_sFileId)
				{
					m_p_sFileId = null;
				}
				m_iPage = 1;
				changeMessage();
				asyncGetAutoDeleteList();
			}
		}

		/// <summary>
		/// Same steps as btnAutoDeleteType1_Click, for type '1'.
		/// </summary>
		private void btnAutoDeleteType2_Click(object sender, EventArgs e)
		{
			char chCheckAutoDeleteType = m_chAutoDeleteType;
			if ('1' != chCheckAutoDeleteType)
			{
				changeAutoDeleteTypeButton(chCheckAutoDeleteType, '1');
				m_chAutoDeleteType = '1';
				if (null != m_p_sFileId)
				{
					m_p_sFileId = null;
				}
				m_iPage = 1;
				changeMessage();
				asyncGetAutoDeleteList();
			}
		}

		/// <summary>
		/// Same steps as btnAutoDeleteType1_Click, for type '2'.
		/// </summary>
		private void btnAutoDeleteType3_Click(object sender, EventArgs e)
		{
			char chCheckAutoDeleteType = m_chAutoDeleteType;
			if ('2' != chCheckAutoDeleteType)
			{
				changeAutoDeleteTypeButton(chCheckAutoDeleteType, '2');
				m_chAutoDeleteType = '2';
				if (null != m_p_sFileId)
				{
					m_p_sFileId = null;
				}
				m_iPage = 1;
				changeMessage();
				asyncGetAutoDeleteList();
			}
		}

		/// <summary>
		/// Same steps as btnAutoDeleteType1_Click, for type '3'.
		/// </summary>
		private void btnAutoDeleteType4_Click(object sender, EventArgs e)
		{
			char chCheckAutoDeleteType = m_chAutoDeleteType;
			if ('3' != chCheckAutoDeleteType)
			{
				changeAutoDeleteTypeButton(chCheckAutoDeleteType, '3');
				m_chAutoDeleteType = '3';
				if (null != m_p_sFileId)
				{
					m_p_sFileId = null;
				}
				m_iPage = 1;
				changeMessage();
				asyncGetAutoDeleteList();
			}
		}

		/// <summary>
		/// Works as a back button: inside a folder it returns to page 1 of the tab's top list, and
		/// at the top level it closes the form.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (null == m_p_sFileId)
			{
				closeSelf(false);
				return;
			}
			if (null != m_p_sFileId)
			{
				m_p_sFileId = null;
			}
			m_iPage = 1;
			changeMessage();
			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// The reload takes no argument, so the new page reaches it only through m_iPage. If a load
		/// is already running, asyncGetAutoDeleteList starts nothing, yet m_iPage keeps the new
		/// value.
		/// </summary>
		private void btnListPrev_Click(object sender, EventArgs e)
		{
			m_iPage--;
			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// Same as btnListPrev_Click, one page forward.
		/// </summary>
		private void btnListNext_Click(object sender, EventArgs e)
		{
			m_iPage++;
			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// Param1 of the icon button becomes the folder id. Params 4 and 5 are the two texts that
		/// changeMessage joins as "設定対象フォルダ：" + p4 + ":" + p5.
		/// </summary>
		private void btnFileNameIcon_Click(object sender, EventArgs e)
		{
			m_p_sFileId = (string)((VELRINIXImageButton)sender).getParam1();
			m_iPage = 1;
			changeMessage((string)((VELRINIXImageButton)sender).getParam4(), (string)((VELRINIXImageButton)sender).getParam5());
			asyncGetAutoDeleteList();
		}

		/// <summary>
		/// The default name is "autodelinfo_" plus the local time as yyyyMMddHHmm, so a save made
		/// at 14:05 gives a name ending in 1405. Only zip is offered as a type, and a cancelled
		/// dialog does nothing.
		/// </summary>
		private void btnPcCsv_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.Title = "名前を付けて保存";
			DateTime dtNow = DateTime.Now;
			dlgSave.FileName = "autodelinfo_" + dtNow.ToString("yyyyMMddHHmm");
			dlgSave.Filter = "zipファイル|*.zip";
			dlgSave.OverwritePrompt = true;
			dlgSave.CheckPathExists = true;
			dlgSave.RestoreDirectory = true;
			if (dlgSave.ShowDialog() == DialogResult.OK)
			{
				autoDelListCSVCmdExecution(dlgSave);
			}
		}

		/// <summary>
		/// A null unique id is passed to the folder selection form.
		/// </summary>
		private void btnStorageCsv_Click(object sender, EventArgs e)
		{
			openFolderSelectionScreen(null);
		}

		/// <summary>
		/// If the form was disposed while the worker ran, nothing is touched, not even the
		/// processing screen.
		/// </summary>
		private unsafe void bwGetAutoDeleteList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			if (null != e.Error)
			{
				// The worker reports failures as an exception whose Message is a decimal error
				// code; any other text (a reply that is not the list's XML) gives its HResult.
				int num = VELRINIXCommon.getErrorCode(e.Error);
				// The dialog is skipped only for 9006 when the byte behind m_p_bForceLogout is 1.
				// Code 9006 still closes the form either way. For example, 1132 shows its dialog
				// and then calls closeSelf(true, 5), while 42 calls closeSelf(false).
				if (9006 != num || 1 != *(byte*)m_p_bForceLogout)
				{
					VELRINIXCommon.displayError(num);
				}
				if (9006 == num)
				{
					closeSelf(true, 5);
				}
				else if (1132 == num)
				{
					closeSelf(true, 5);
				}
				else if (1133 == num)
				{
					closeSelf(true, 5);
				}
				else
				{
					closeSelf(false);
				}
			}
			// Reached after a success as well as after closeSelf, so the screen shown by
			// asyncGetAutoDeleteList is always hidden while the form lives.
			hideProcessingScreen();
		}

		/// <summary>
		/// The error code is computed but nothing more is done with it, so a thumbnail failure
		/// shows no dialog.
		/// </summary>
		private void bwGetThumb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!IsDisposed)
			{
				if (null != e.Error)
				{
					VELRINIXCommon.getErrorCode(e.Error);
				}
			}
		}

		/// <summary>
		/// While the worker is busy the call is ignored, so repeated clicks do not queue loads, and
		/// the processing screen appears only when a load actually starts.
		/// </summary>
		private void asyncGetAutoDeleteList()
		{
			if (!bwGetAutoDeleteList.IsBusy)
			{
				dispProcessingScreen("処理中", true);
				bwGetAutoDeleteList.RunWorkerAsync();
			}
		}

		/// <summary>
		/// The tab, folder id, page and target button as they are when requested travel with the
		/// job in a four-item object array. A new worker is made for each call and is not stored.
		/// </summary>
		private void asyncGetThumb([MarshalAs(UnmanagedType.U2)] char chCheckAutoDeleteType, string p_sCheckFileId, int iCheckPage, VELRINIXImageButton btnFileNameIcon)
		{
			object[] argument = new object[4]
			{
				chCheckAutoDeleteType,
				p_sCheckFileId,
				iCheckPage,
				btnFileNameIcon
			};
			BackgroundWorker bwGetThumb = new BackgroundWorker();
			bwGetThumb.WorkerReportsProgress = true;
			bwGetThumb.WorkerSupportsCancellation = true;
			bwGetThumb.DoWork += new DoWorkEventHandler(bwGetThumb_DoWork);
			bwGetThumb.ProgressChanged += new ProgressChangedEventHandler(bwGetThumb_ProgressChanged);
			bwGetThumb.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwGetThumb_RunWorkerCompleted);
			bwGetThumb.RunWorkerAsync(argument);
		}

		/// <summary>
		/// The old tab goes back to imgTab5.png with a hand cursor, and the new tab gets
		/// imgTab5A.png with a Default cursor. A value outside '0' to '3' changes no tab. Each call
		/// loads a new Bitmap from the assembly resources.
		/// </summary>
		private void changeAutoDeleteTypeButton([MarshalAs(UnmanagedType.U2)] char chOldAutoDeleteType, [MarshalAs(UnmanagedType.U2)] char chNewAutoDeleteType)
		{
			if ('0' == chOldAutoDeleteType)
			{
				btnAutoDeleteType1.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType1.Cursor = Cursors.Hand;
			}
			else if ('1' == chOldAutoDeleteType)
			{
				btnAutoDeleteType2.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType2.Cursor = Cursors.Hand;
			}
			else if ('2' == chOldAutoDeleteType)
			{
				btnAutoDeleteType3.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType3.Cursor = Cursors.Hand;
			}
			else if ('3' == chOldAutoDeleteType)
			{
				btnAutoDeleteType4.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5.png"));
				btnAutoDeleteType4.Cursor = Cursors.Hand;
			}
			if ('0' == chNewAutoDeleteType)
			{
				btnAutoDeleteType1.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType1.Cursor = Cursors.Default;
			}
			else if ('1' == chNewAutoDeleteType)
			{
				btnAutoDeleteType2.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType2.Cursor = Cursors.Default;
			}
			else if ('2' == chNewAutoDeleteType)
			{
				btnAutoDeleteType3.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType3.Cursor = Cursors.Default;
			}
			else if ('3' == chNewAutoDeleteType)
			{
				btnAutoDeleteType4.BackgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("imgTab5A.png"));
				btnAutoDeleteType4.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Tabs '0' and '1' show the red hint when no folder is selected and the black folder line
		/// when one is. Tabs '2' and '3' clear the line. The two texts are used only when
		/// m_p_sFileId is set, so with "A" and "B" the line reads "設定対象フォルダ：A:B".
		/// </summary>
		private void changeMessage(string p_sAddText1, string p_sAddText2)
		{
			char chCheckAutoDeleteType = m_chAutoDeleteType;
			if ('0' == chCheckAutoDeleteType)
			{
				if (null == m_p_sFileId)
				{
					((TextBoxBase)lblMessage2).ForeColor = Color.Red;
					((TextBox)lblMessage2).Text = "※フォルダ選択でフォルダ内の自動削除設定状況一覧を開きます。";
				}
				else
				{
					((TextBoxBase)lblMessage2).ForeColor = Color.Black;
					((TextBox)lblMessage2).Text = "設定対象フォルダ：" + p_sAddText1 + ":" + p_sAddText2;
				}
			}
			else if ('1' == chCheckAutoDeleteType)
			{
				if (null == m_p_sFileId)
				{
					((TextBoxBase)lblMessage2).ForeColor = Color.Red;
					((TextBox)lblMessage2).Text = "※フォルダ選択でフォルダ内の自動削除設定状況一覧を開きます。";
				}
				else
				{
					((TextBoxBase)lblMessage2).ForeColor = Color.Black;
					((TextBox)lblMessage2).Text = "設定対象フォルダ：" + p_sAddText1 + ":" + p_sAddText2;
				}
			}
			else if ('2' == chCheckAutoDeleteType)
			{
				((TextBoxBase)lblMessage2).ForeColor = Color.Black;
				((TextBox)lblMessage2).Text = "";
			}
			else if ('3' == chCheckAutoDeleteType)
			{
				((TextBoxBase)lblMessage2).ForeColor = Color.Black;
				((TextBox)lblMessage2).Text = "";
			}
		}

		/// <summary>
		/// Every caller of this overload clears m_p_sFileId first, so the null texts are never
		/// joined into the folder line.
		/// </summary>
		private void changeMessage()
		{
			changeMessage(null, null);
		}

		/// <summary>
		/// Shows message 61 and always returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool OnAPIProgress(ICommand command, object oUserObj, double perc)
		{
			Messages.show((MID)61, null);
			return true;
		}

		/// <summary>
		/// Shows message 27 and always returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private static bool OnAPIError(ICommand command, object oUserObj, Exception ex)
		{
			Messages.show((MID)27, null);
			return true;
		}

		/// <summary>
		/// If a dialog is already open it is only activated. When m_pointLocation is (0,0) the
		/// dialog is centred on this form: a 700x460 form at (100,50) with a 400x300 dialog gives
		/// (250,130). The shared settings objects are handed over, and ShowDialog then blocks until
		/// the dialog closes.
		/// </summary>
		private unsafe void openFolderSelectionScreen(string p_sUniqueId)
		{
			if (null == m_p_cFolderSelectionScreen)
			{
				m_p_cFolderSelectionScreen = new VELRINIXOfficeFolderSelectionForm();
				m_p_cFolderSelectionScreen.FormClosed += new FormClosedEventHandler(closedFolderSelectionScreen);
				if (0 == m_pointLocation.X && 0 == m_pointLocation.Y)
				{
					int num = (Size.Height - m_p_cFolderSelectionScreen.Size.Height) / 2;
					int num2 = (Size.Width - m_p_cFolderSelectionScreen.Size.Width) / 2;
					Point point = new Point(Location.X + num2, Location.Y + num);
					m_p_cFolderSelectionScreen.setLocation(point);
				}
				else
				{
					m_p_cFolderSelectionScreen.setLocation(m_pointLocation);
				}
				m_p_cFolderSelectionScreen.setLoginData(m_p_cLoginData);
				m_p_cFolderSelectionScreen.setLoginSettings(m_p_cLoginSettings);
				m_p_cFolderSelectionScreen.setBackupSettings(m_p_cBackupSettings);
				m_p_cFolderSelectionScreen.setWidgetSettings(m_p_cWidgetSettings);
				m_p_cFolderSelectionScreen.setNoticeSettings(m_p_cNoticeSettings);
				m_p_cFolderSelectionScreen.setConnectSettings(m_p_cConnectSettings);
				m_p_cFolderSelectionScreen.setActiveTime(m_p_cActiveTime);
				m_p_cFolderSelectionScreen.setClientData(m_p_cClientData);
				m_p_cFolderSelectionScreen.setForceLogout(m_p_bForceLogout);
				m_p_cFolderSelectionScreen.setBackupHistoryList(m_p_cBackupHistoryList);
				m_p_cFolderSelectionScreen.setRestoreHistoryList(m_p_cRestoreHistoryList);
				m_p_cFolderSelectionScreen.setDeleteHistoryList(m_p_cDeleteHistoryList);
				m_p_cFolderSelectionScreen.setBackupManagement(m_p_cBackupManagement);
				m_p_cFolderSelectionScreen.setRestoreManagement(m_p_cRestoreManagement);
				m_p_cFolderSelectionScreen.setTmrBackup(tmrBackup);
				m_p_cFolderSelectionScreen.setMyfolderData(m_p_cMyfolderData);
				m_p_cFolderSelectionScreen.setGroupfolderData(m_p_cGroupfolderData);
				m_p_cFolderSelectionScreen.setAutobackupfolderData(m_p_cAutobackupfolderData);
				m_p_cFolderSelectionScreen.setManualbackupfolderData(m_p_cManualbackupfolderData);
				m_p_cFolderSelectionScreen.setAutobackupfolderList(m_p_cAutobackupfolderList);
				m_p_cFolderSelectionScreen.setManualbackupfolderList(m_p_cManualbackupfolderList);
				m_p_cFolderSelectionScreen.setSyncfolderData(m_p_cSyncfolderData);
				m_p_cFolderSelectionScreen.setUniqueId(p_sUniqueId);
				m_p_cFolderSelectionScreen.ShowDialog();
			}
			else
			{
				m_p_cFolderSelectionScreen.activateSelf();
			}
		}

		/// <summary>
		/// Runs when the dialog closes. It disposes the dialog and nulls the field so that
		/// openFolderSelectionScreen creates a fresh one next time.
		/// </summary>
		private void closedFolderSelectionScreen(object sender, FormClosedEventArgs e)
		{
			VELRINIXOfficeFolderSelectionForm p_cFolderSelectionScreen = m_p_cFolderSelectionScreen;
			if (null != p_cFolderSelectionScreen)
			{
				p_cFolderSelectionScreen.Dispose();
				m_p_cFolderSelectionScreen = null;
			}
		}
	}
}
