/*
 * Holds a single file reference, either a local path or a server file id, and shows it in picFile
 * as an empty placeholder, a "file present" marker, a file-type icon or a decoded preview image,
 * with buttons to pick, remove, expand and show/hide. SetSource records the source and raises
 * FileChanged. Initialize then picks one of eight SetState methods from Mode and Type, and that
 * method sets every child control's visibility and enabled state. For server files, Download or
 * GetPreviewImage start an asynchronous request on one of four interface objects, and the matching
 * result handler puts the returned image into picFile and hides the processing overlay. Failures
 * are reported through the VELRINIXMessage event or through CErrorHelper.
 */
#pragma warning disable 1591

namespace VELRINIX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Bratadex;
    using Bratadex.Data;
    using Bratadex.EventArgs;
    using Bratadex.Http;
    using Bratadex.Http.VELRINIX;
    using Bratadex.Http.ResponseData;
    using Bratadex.Http.Thread;
    using Bratadex.Message;

    using Delegate = Bratadex.Delegate;

    public class FBSPROP0070_FileImageBox :
        UserControl
    {
        /// <summary>
        /// Opens the online picker through btnSelectFromOnline_OnCommand. Initialize shows it only
        /// in Edit mode, and the SetState methods enable it only while no file is set.
        /// </summary>
        private FBSPROP0050_ImageButton btnSelectFromOnline;
        /// <summary>
        /// Opens an OpenFileDialog through btnSelectFromPc_OnCommand. Like the online button, it is
        /// visible only in Edit mode and enabled only in the empty states.
        /// </summary>
        private FBSPROP0050_ImageButton btnSelectFromPc;
        /// <summary>
        /// Main display surface. It holds an ilFile image, an ilFileIcon icon or a decoded preview.
        /// It also hosts lblUsage as a child control and is the drag-and-drop target whenever a
        /// SetState method turns AllowDrop on.
        /// </summary>
        private System.Windows.Forms.PictureBox picFile;
        /// <summary>
        /// Frame drawn behind picFile. Nothing after InitializeComponent touches it.
        /// </summary>
        private System.Windows.Forms.PictureBox picBack;
        /// <summary>
        /// Remove button. A click raises X, wipes the source fields and re-runs Initialize, and
        /// hovering swaps between the two ilX images.
        /// </summary>
        private System.Windows.Forms.PictureBox picX;
        /// <summary>
        /// Show/hide toggle. Its image comes from ilDisp, chosen by m_enumDispType and hover state
        /// in SwitchDispButtonImage.
        /// </summary>
        private System.Windows.Forms.PictureBox picDisp;
        /// <summary>
        /// Two images for picX: index 0 is the normal image and index 1 is the hover image.
        /// </summary>
        private System.Windows.Forms.ImageList ilX;
        /// <summary>
        /// A click raises Expand and then PreviewFile. It becomes visible once content is actually
        /// shown, except in DeleteConfirmation mode.
        /// </summary>
        private System.Windows.Forms.PictureBox picExpand;
        /// <summary>
        /// Two images for picExpand: index 0 is the normal image and index 1 is the hover image.
        /// </summary>
        private System.Windows.Forms.ImageList ilExpand;
        /// <summary>
        /// Index 0 is assigned whenever no file is set. Index 1 is assigned when a file is set but
        /// its content is not shown, either in the marker states or after picDisp toggles back to
        /// Show.
        /// </summary>
        private System.Windows.Forms.ImageList ilFile;
        /// <summary>
        /// Overlay docked to fill the whole control. It is shown and brought to front just before a
        /// request starts, and hidden by the result handler or at once when the request could not
        /// start.
        /// </summary>
        private System.Windows.Forms.PictureBox picProcessing;
        /// <summary>
        /// Hint label inside picFile. Only the Edit-mode empty states make it visible.
        /// </summary>
        private System.Windows.Forms.Label lblUsage;
        /// <summary>
        /// File-type icons chosen by extension in LoadLocalFilePreview: 0 for .doc/.docx, 1 for
        /// .xls/.xlsx, 2 for .ppt/.pptx, 3 for .pdf and 4 for .txt.
        /// </summary>
        private System.Windows.Forms.ImageList ilFileIcon;
        /// <summary>
        /// Four images for picDisp: 0 and 1 while DispType is Show, 2 and 3 while it is Hide, with
        /// the odd index being the hover image.
        /// </summary>
        private System.Windows.Forms.ImageList ilDisp;

        /// <summary>
        /// Says which key is meaningful. Local uses m_strFilePath, and Online and MyNumber use
        /// m_strFileId. Default means nothing is set and is restored by Clear and by the X click.
        /// SetSource always nulls the key that does not belong to the chosen location.
        /// </summary>
        private SourceLocation m_enumSourceLocation;
        /// <summary>
        /// Path of the chosen local file. Local SetSource sets it, and server SetSource, Clear and
        /// X null it. Its extension decides between an icon and a decoded image in
        /// LoadLocalFilePreview.
        /// </summary>
        private string m_strFilePath;
        /// <summary>
        /// Server-side id of the file. Download and GetPreviewImage refuse to start while it is
        /// null or empty.
        /// </summary>
        private string m_strFileId;
        /// <summary>
        /// When true, the SetState methods call GetPreviewImage, which fetches the first preview
        /// page, instead of Download, which fetches the full bytes. SetSource, Clear and the X
        /// click write it.
        /// </summary>
        private bool m_bPreviewSupport;
        /// <summary>
        /// Sent with every request and passed to the online picker. Download and GetPreviewImage
        /// return false without a request while it is null or empty.
        /// </summary>
        private string m_strSessionId;
        /// <summary>
        /// Copied onto each request object and passed to the picker. Unlike the session id, it is
        /// not checked for emptiness here.
        /// </summary>
        private string m_strTerminalAuthId;
        /// <summary>
        /// Full-file request for Online sources. It is created once in the constructor with its
        /// result handler attached, so each Download overwrites its properties and starts again on
        /// the same object.
        /// </summary>
        private CInterfaceDownloadFile m_DownloadFile;
        /// <summary>
        /// Preview-page request for Online sources. Its XML result is read as CPreviewDownloadRoot.
        /// </summary>
        private CInterfacePreviewDownload m_PreviewDownload;
        /// <summary>
        /// Full-file request for MyNumber sources. It is reused in the same way as m_DownloadFile.
        /// </summary>
        private CInterfaceMyNumberDownload m_MyNumberDownload;
        /// <summary>
        /// Preview-page request for MyNumber sources. Its XML result is read as
        /// CMyNumberPreviewImageRoot.
        /// </summary>
        private CInterfaceMyNumberGetPreviewImage m_MyNumberGetPreviewImage;
        /// <summary>
        /// Raw bytes of a local file. In Edit mode LoadLocalFile fills it from disk, and in
        /// Confirmation and Detail modes SetSource takes the caller's list. LoadLocalFilePreview
        /// decodes it for extensions that have no icon. Server SetSource nulls it, but Clear and X
        /// leave it as it is.
        /// </summary>
        private List<byte> m_lstLocalFileData;
        /// <summary>
        /// Show means picDisp offers to reveal content, and Hide means content is on screen and
        /// picDisp offers to hide it.
        /// </summary>
        private DispType m_enumDispType;
        /// <summary>
        /// Chooses which group of SetState methods Initialize runs and, for a Local source, whether
        /// SetSource reads the file from disk. It defaults to Edit.
        /// </summary>
        private FileImageBoxMode m_enumMode;
        /// <summary>
        /// Chooses the MyNumberFile or IdentityFile variant of each SetState method. It defaults to
        /// MyNumberFile.
        /// </summary>
        private FileImageBoxType m_enumType;
        /// <summary>
        /// Set to true by the three pick paths (PC dialog, online picker, drag-drop) and reset by
        /// Clear and X. In Edit and Confirmation modes, true means the picked file's content is
        /// shown at once.
        /// </summary>
        private bool m_bDirty;

        /// <summary>
        /// Like the other plain setters here, assigning only stores the value. The display changes
        /// only when Initialize or a SetState method runs next.
        /// </summary>
        public SourceLocation SourceLocation
        {
            set
            {
                this.m_enumSourceLocation = value;
            }

            get
            {
                return this.m_enumSourceLocation;
            }
        }

        public string FilePath
        {
            set
            {
                this.m_strFilePath = value;
            }

            get
            {
                return this.m_strFilePath;
            }
        }

        public string FileId
        {
            set
            {
                this.m_strFileId = value;
            }

            get
            {
                return this.m_strFileId;
            }
        }

        /// <summary>
        /// Returns the flag last written by SetSource, Clear or the X click.
        /// </summary>
        public bool PreviewSupport
        {
            set
            {
            }

            get
            {
                return this.m_bPreviewSupport;
            }
        }

        /// <summary>
        /// Must be set before any server request. Download, GetPreviewImage and the online picker
        /// all read it.
        /// </summary>
        public string SessionId
        {
            set
            {
                this.m_strSessionId = value;
            }

            get
            {
                return this.m_strSessionId;
            }
        }

        public string TerminalAuthId
        {
            set
            {
                this.m_strTerminalAuthId = value;
            }

            get
            {
                return this.m_strTerminalAuthId;
            }
        }

        /// <summary>
        /// Wraps the child's Visible directly. In WinForms the getter also reads false while this
        /// control or a parent is hidden, so the value read back can differ from the value last
        /// set.
        /// </summary>
        public bool XVisible
        {
            set
            {
                this.picX.Visible = value;
            }

            get
            {
                return this.picX.Visible;
            }
        }

        public bool ExpandVisible
        {
            set
            {
                this.picExpand.Visible = value;
            }

            get
            {
                return this.picExpand.Visible;
            }
        }

        public bool DispVisible
        {
            set
            {
                this.picDisp.Visible = value;
            }

            get
            {
                return this.picDisp.Visible;
            }
        }

        /// <summary>
        /// The setter also redraws picDisp with the non-hover image for the new value. Because
        /// every SetState method assigns Show through this property, each Initialize resets picDisp
        /// to ilDisp index 0.
        /// </summary>
        public DispType DispType
        {
            set
            {
                this.m_enumDispType = value;
                this.SwitchDispButtonImage(false);
            }

            get
            {
                return this.m_enumDispType;
            }
        }

        /// <summary>
        /// Takes effect at the next Initialize. SetSource also reads it for a Local source to
        /// decide whether to load the file bytes from disk.
        /// </summary>
        public FileImageBoxMode Mode
        {
            set
            {
                this.m_enumMode = value;
            }

            get
            {
                return this.m_enumMode;
            }
        }

        public FileImageBoxType Type
        {
            set
            {
                this.m_enumType = value;
            }

            get
            {
                return this.m_enumType;
            }
        }

        /// <summary>
        /// Stores and returns the caller's list reference, so later changes to that list are seen
        /// by LoadLocalFilePreview.
        /// </summary>
        public List<byte> LocalFileData
        {
            set
            {
                this.m_lstLocalFileData = value;
            }

            get
            {
                return this.m_lstLocalFileData;
            }
        }

        /// <summary>
        /// Callers can set this before SetSource(CEmployeeFile) or Initialize to get the dirty
        /// branch of the Edit and Confirmation states.
        /// </summary>
        public bool Dirty
        {
            set
            {
                this.m_bDirty = value;
            }

            get
            {
                return this.m_bDirty;
            }
        }

        /// <summary>
        /// Checks the key that belongs to the current location. Default is never valid, Local needs
        /// a non-empty path, and Online and MyNumber need a non-empty id. Any location not named in
        /// the switch falls through to true.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool ValidData()
        {
            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Default:
                    return false;
                case SourceLocation.Local:
                    {
                        // Example: Local with FilePath "" returns false, while Local with
                        // "C:\a.png" returns true even if that file does not exist.
                        if (String.IsNullOrEmpty(this.m_strFilePath))
                        {
                            return false;
                        }
                    }

                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        if (String.IsNullOrEmpty(this.m_strFileId))
                        {
                            return false;
                        }
                    }

                    break;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when Edit mode fails to read a Local file. For Default or any
        /// unlisted location nothing changes, FileChanged is not raised, and the method still
        /// returns true. It does not touch Dirty or the display, so the caller runs Initialize
        /// afterwards.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool SetSource(string strSource, List<byte> lstLocalFileData, SourceLocation enumSourceLocation, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bPreviewSupport)
        {
            switch (enumSourceLocation)
            {
                case SourceLocation.Local:
                    {
                        // The id is cleared first so that only the path identifies a Local source.
                        this.m_strFileId = null;
                        this.m_strFilePath = strSource;
                        this.m_bPreviewSupport = bPreviewSupport;
                        this.m_enumSourceLocation = SourceLocation.Local;

                        // Edit mode reads the bytes from disk and ignores lstLocalFileData.
                        // Confirmation and Detail modes take the caller's list. DeleteConfirmation
                        // does neither and keeps whatever m_lstLocalFileData held before.
                        switch (this.m_enumMode)
                        {
                            case FileImageBoxMode.Edit:
                                // On failure the path, flag and location set above stay in place
                                // and FileChanged is not raised. m_lstLocalFileData is left as
                                // LoadLocalFile left it: unchanged if the open failed, or partly
                                // filled after OutOfMemoryException.
                                if (!this.LoadLocalFile(strSource))
                                {
                                    return false;
                                }

                                break;
                            case FileImageBoxMode.Confirmation:
                            case FileImageBoxMode.Detail:
                                {
                                    this.m_lstLocalFileData = lstLocalFileData;
                                }

                                break;
                        }

                        // Raised before any redraw, so handlers see the new fields but the old
                        // visuals.
                        this.raise_FileChanged(this, new EventArgs());
                    }

                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        this.m_strFileId = strSource;
                        this.m_strFilePath = null;
                        this.m_bPreviewSupport = bPreviewSupport;
                        this.m_enumSourceLocation = enumSourceLocation;
                        // Server sources drop any local bytes, so a later LoadLocalFilePreview
                        // cannot decode data from the earlier file.
                        this.m_lstLocalFileData = null;

                        this.raise_FileChanged(this, new EventArgs());
                    }

                    break;
            }

            return true;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool SetSource(CEmployeeFile EmployeeFile)
        {
            if (EmployeeFile == null)
            {
                return false;
            }

            switch (EmployeeFile.SourceLocation)
            {
                case SourceLocation.Local:
                    {
                        if (!this.SetSource(EmployeeFile.FilePath, EmployeeFile.LocalFileData, EmployeeFile.SourceLocation, false))
                        {
                            return false;
                        }
                        else
                        {
                            this.Initialize();
                            return true;
                        }
                    }

                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        if (!this.SetSource(EmployeeFile.FileId, EmployeeFile.LocalFileData, EmployeeFile.SourceLocation, EmployeeFile.PreviewSupportFile))
                        {
                            return false;
                        }
                        else
                        {
                            this.Initialize();
                            return true;
                        }
                    }
            }

            return false;
        }

        /// <summary>
        /// Edit state for the MyNumberFile type. When Dirty, a path shows the local preview at
        /// once, an id starts a server request, and neither gives the empty pick state. When not
        /// Dirty, a stored file appears only as the ilFile index 1 marker with picDisp visible, and
        /// its content loads when the user clicks picDisp. X stays visible whenever a file is set.
        /// </summary>
        public void SetStateEditMyNumberFile()
        {
            if (this.m_bDirty)
            {
                if (!String.IsNullOrEmpty(this.m_strFilePath))
                {
                    // DispType is assigned first because its setter also resets the picDisp image
                    // to the Show image.
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;

                    // The result is not checked. For an image extension with no bytes loaded,
                    // picFile keeps whatever image it already had.
                    this.LoadLocalFilePreview();

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!String.IsNullOrEmpty(this.m_strFileId))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    // The overlay is shown before the request so that the result handler, which
                    // hides it, always finds it up.
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();

                    // Example: an online file picked with preview flag "1" takes the
                    // GetPreviewImage path and receives XML page data. With "0" it takes Download
                    // and receives the raw file bytes.
                    if (this.m_bPreviewSupport)
                    {
                        if (!this.GetPreviewImage())
                        {
                            // The request could not start because the session id was empty or the
                            // location was not Online or MyNumber. No handler will run, so the
                            // overlay is hidden here.
                            this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 162, VELRINIXMessageCode.MEPCZ903, null));
                            this.picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        if (!this.Download())
                        {
                            CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 170, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, objArgs);
                            this.picProcessing.Visible = false;
                        }
                    }

                    // While a file is set, picking and dropping are disabled, so the user has to
                    // remove the file with X before choosing another.
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    // Empty state: placeholder image, hint label, drop target and pick buttons are
                    // all active.
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = true;
                    this.picFile.AllowDrop = true;
                    this.btnSelectFromPc.Enabled = true;
                    this.btnSelectFromOnline.Enabled = true;
                }
            }
            else
            {
                // When not Dirty the stored file is not fetched. The content is only loaded when
                // picDisp is clicked, which avoids a server request for every record shown.
                switch (this.m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        {
                            if (!String.IsNullOrEmpty(this.m_strFilePath))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = true;
                                this.XVisible = true;
                                this.picFile.Image = this.ilFile.Images[1];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = true;
                                this.picFile.AllowDrop = true;
                                this.btnSelectFromPc.Enabled = true;
                                this.btnSelectFromOnline.Enabled = true;
                            }
                        }

                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        {
                            if (!String.IsNullOrEmpty(this.m_strFileId))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = true;
                                this.XVisible = true;
                                this.picFile.Image = this.ilFile.Images[1];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = true;
                                this.picFile.AllowDrop = true;
                                this.btnSelectFromPc.Enabled = true;
                                this.btnSelectFromOnline.Enabled = true;
                            }
                        }

                        break;
                    // Default or any other location is treated as having no file.
                    default:
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = true;
                            this.picFile.AllowDrop = true;
                            this.btnSelectFromPc.Enabled = true;
                            this.btnSelectFromOnline.Enabled = true;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Edit state for the IdentityFile type. It matches the MyNumberFile variant except when
        /// not Dirty: a stored local or server file is loaded and shown at once, with Expand
        /// visible and picDisp hidden, instead of showing the marker.
        /// </summary>
        public void SetStateEditIdentityFile()
        {
            if (this.m_bDirty)
            {
                if (!String.IsNullOrEmpty(this.m_strFilePath))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    this.LoadLocalFilePreview();

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!String.IsNullOrEmpty(this.m_strFileId))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = true;
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    if (this.m_bPreviewSupport)
                    {
                        if (!this.GetPreviewImage())
                        {
                            this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 280, VELRINIXMessageCode.MEPCZ903, null));
                            this.picProcessing.Visible = false;
                        }
                    }
                    else if (!this.Download())
                    {
                        CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 288, VELRINIXMessageCode.MEPCZ903, null);
                        this.raise_VELRINIXMessage(this, objArgs);
                        this.picProcessing.Visible = false;
                    }

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = true;
                    this.picFile.AllowDrop = true;
                    this.btnSelectFromPc.Enabled = true;
                    this.btnSelectFromOnline.Enabled = true;
                }
            }
            else
            {
                // The not-Dirty branch repeats the Dirty branch's behaviour for the current
                // location, so identity files always display their content.
                switch (this.m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        {
                            if (!String.IsNullOrEmpty(this.m_strFilePath))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = true;
                                this.DispVisible = false;
                                this.XVisible = true;
                                this.LoadLocalFilePreview();
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = true;
                                this.picFile.AllowDrop = true;
                                this.btnSelectFromPc.Enabled = true;
                                this.btnSelectFromOnline.Enabled = true;
                            }
                        }

                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        {
                            // The request is made even when the source was set from a stored
                            // record, which starts a download every time this state is entered
                            // with an id.
                            if (!String.IsNullOrEmpty(this.m_strFileId))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = true;
                                this.DispVisible = false;
                                this.XVisible = true;
                                this.picProcessing.Visible = true;
                                this.picProcessing.BringToFront();
                                if (this.m_bPreviewSupport)
                                {
                                    if (!this.GetPreviewImage())
                                    {
                                        this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 346, VELRINIXMessageCode.MEPCZ903, null));
                                        this.picProcessing.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (!this.Download())
                                    {
                                        CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 354, VELRINIXMessageCode.MEPCZ903, null);
                                        this.raise_VELRINIXMessage(this, objArgs);
                                        this.picProcessing.Visible = false;
                                    }
                                }

                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = true;
                                this.picFile.AllowDrop = true;
                                this.btnSelectFromPc.Enabled = true;
                                this.btnSelectFromOnline.Enabled = true;
                            }
                        }

                        break;
                    default:
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = true;
                            this.picFile.AllowDrop = true;
                            this.btnSelectFromPc.Enabled = true;
                            this.btnSelectFromOnline.Enabled = true;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Confirmation counterpart of SetStateEditMyNumberFile. X is never shown, and in the empty
        /// states the hint, dropping and both pick buttons stay off, so the file cannot be changed
        /// from here.
        /// </summary>
        public void SetStateConfirmMyNumberFile()
        {
            if (this.m_bDirty)
            {
                if (!String.IsNullOrEmpty(this.m_strFilePath))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;

                    this.LoadLocalFilePreview();

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!String.IsNullOrEmpty(this.m_strFileId))
                {
                    // A freshly picked server file is still fetched and shown, exactly as in the
                    // Edit variant, just without X.
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    if (this.m_bPreviewSupport)
                    {
                        if (!this.GetPreviewImage())
                        {
                            this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 416, VELRINIXMessageCode.MEPCZ903, null));
                            this.picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        if (!this.Download())
                        {
                            CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 424, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, objArgs);
                            this.picProcessing.Visible = false;
                        }
                    }

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
            }
            else
            {
                switch (this.m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        {
                            if (!String.IsNullOrEmpty(this.m_strFilePath))
                            {
                                // When not Dirty, picDisp stays hidden as well, so a stored file
                                // shows only the marker and cannot be revealed in this mode.
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[1];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                        }

                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        {
                            if (!String.IsNullOrEmpty(this.m_strFileId))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[1];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                        }

                        break;
                    default:
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Confirmation counterpart of SetStateEditIdentityFile. Content is loaded for both Dirty
        /// and stored files, with X hidden and all picking disabled.
        /// </summary>
        public void SetStateConfirmIdentityFile()
        {
            if (this.m_bDirty)
            {
                if (!String.IsNullOrEmpty(this.m_strFilePath))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.LoadLocalFilePreview();

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else if (!String.IsNullOrEmpty(this.m_strFileId))
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = true;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picProcessing.Visible = true;
                    this.picProcessing.BringToFront();
                    if (this.m_bPreviewSupport)
                    {
                        if (!this.GetPreviewImage())
                        {
                            this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 534, VELRINIXMessageCode.MEPCZ903, null));
                            this.picProcessing.Visible = false;
                        }
                    }
                    else
                    {
                        if (!this.Download())
                        {
                            CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 542, VELRINIXMessageCode.MEPCZ903, null);
                            this.raise_VELRINIXMessage(this, objArgs);
                            this.picProcessing.Visible = false;
                        }
                    }

                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
                else
                {
                    this.DispType = DispType.Show;
                    this.ExpandVisible = false;
                    this.DispVisible = false;
                    this.XVisible = false;
                    this.picFile.Image = this.ilFile.Images[0];
                    this.lblUsage.Visible = false;
                    this.picFile.AllowDrop = false;
                    this.btnSelectFromPc.Enabled = false;
                    this.btnSelectFromOnline.Enabled = false;
                }
            }
            else
            {
                switch (this.m_enumSourceLocation)
                {
                    case SourceLocation.Local:
                        {
                            // A stored local identity file is previewed from m_lstLocalFileData,
                            // which SetSource takes from the caller in Confirmation mode.
                            if (!String.IsNullOrEmpty(this.m_strFilePath))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = true;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.LoadLocalFilePreview();
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                        }

                        break;
                    case SourceLocation.Online:
                    case SourceLocation.MyNumber:
                        {
                            if (!String.IsNullOrEmpty(this.m_strFileId))
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = true;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picProcessing.Visible = true;
                                this.picProcessing.BringToFront();
                                if (this.m_bPreviewSupport)
                                {
                                    if (!this.GetPreviewImage())
                                    {
                                        this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 600, VELRINIXMessageCode.MEPCZ903, null));
                                        this.picProcessing.Visible = false;
                                    }
                                }
                                else
                                {
                                    if (!this.Download())
                                    {
                                        CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 608, VELRINIXMessageCode.MEPCZ903, null);
                                        this.raise_VELRINIXMessage(this, objArgs);
                                        this.picProcessing.Visible = false;
                                    }
                                }

                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                            else
                            {
                                this.DispType = DispType.Show;
                                this.ExpandVisible = false;
                                this.DispVisible = false;
                                this.XVisible = false;
                                this.picFile.Image = this.ilFile.Images[0];
                                this.lblUsage.Visible = false;
                                this.picFile.AllowDrop = false;
                                this.btnSelectFromPc.Enabled = false;
                                this.btnSelectFromOnline.Enabled = false;
                            }
                        }

                        break;
                    default:
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Ignores Dirty. Only a server id produces the marker image, and a Local source falls to
        /// the default branch and shows the empty placeholder. No control here accepts input.
        /// </summary>
        public void SetStateDeleteConfirmMyNumberFile()
        {
            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                    }

                    break;
                default:
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Ignores Dirty. A server id starts the preview or full download so the file can be seen
        /// before deletion, and any Local source shows the placeholder.
        /// </summary>
        public void SetStateDeleteConfirmIdentityFile()
        {
            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFileId))
                        {
                            // Expand is hidden here, and the result handlers skip showing it in
                            // DeleteConfirmation mode, so it stays hidden after the content
                            // arrives.
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picProcessing.Visible = true;
                            this.picProcessing.BringToFront();
                            if (this.m_bPreviewSupport)
                            {
                                if (!this.GetPreviewImage())
                                {
                                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 705, VELRINIXMessageCode.MEPCZ903, null));
                                    this.picProcessing.Visible = false;
                                }
                            }
                            else
                            {
                                if (!this.Download())
                                {
                                    CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 713, VELRINIXMessageCode.MEPCZ903, null);
                                    this.raise_VELRINIXMessage(this, objArgs);
                                    this.picProcessing.Visible = false;
                                }
                            }

                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                    }

                    break;
                default:
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Read-only state that ignores Dirty. A set file shows the marker with picDisp visible, so
        /// the content appears only when the user clicks it. X and picking stay off.
        /// </summary>
        public void SetStateDetailMyNumberFile()
        {
            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Local:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFilePath))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = true;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                    }

                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = true;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[1];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                    }

                    break;
                default:
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Read-only state that ignores Dirty. A set local or server file is loaded at once with
        /// Expand available, and everything else shows the placeholder.
        /// </summary>
        public void SetStateDetailIdentityFile()
        {
            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Local:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFilePath))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = true;
                            this.DispVisible = false;
                            this.XVisible = false;
                            // In Detail mode the bytes come from the list the caller passed to
                            // SetSource, so an image file previews only if that list was supplied.
                            this.LoadLocalFilePreview();

                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                    }

                    break;
                case SourceLocation.Online:
                case SourceLocation.MyNumber:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = true;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picProcessing.Visible = true;
                            this.picProcessing.BringToFront();
                            if (this.m_bPreviewSupport)
                            {
                                if (!this.GetPreviewImage())
                                {
                                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 855, VELRINIXMessageCode.MEPCZ903, null));
                                    this.picProcessing.Visible = false;
                                }
                            }
                            else
                            {
                                if (!this.Download())
                                {
                                    CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 863, VELRINIXMessageCode.MEPCZ903, null);
                                    this.raise_VELRINIXMessage(this, objArgs);
                                    this.picProcessing.Visible = false;
                                }
                            }

                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                        else
                        {
                            this.DispType = DispType.Show;
                            this.ExpandVisible = false;
                            this.DispVisible = false;
                            this.XVisible = false;
                            this.picFile.Image = this.ilFile.Images[0];
                            this.lblUsage.Visible = false;
                            this.picFile.AllowDrop = false;
                            this.btnSelectFromPc.Enabled = false;
                            this.btnSelectFromOnline.Enabled = false;
                        }
                    }

                    break;
                default:
                    {
                        this.DispType = DispType.Show;
                        this.ExpandVisible = false;
                        this.DispVisible = false;
                        this.XVisible = false;
                        this.picFile.Image = this.ilFile.Images[0];
                        this.lblUsage.Visible = false;
                        this.picFile.AllowDrop = false;
                        this.btnSelectFromPc.Enabled = false;
                        this.btnSelectFromOnline.Enabled = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Dispatches on Mode and then Type. Example: Confirmation with IdentityFile runs
        /// SetStateConfirmIdentityFile and then hides both pick buttons. A Type other than the two
        /// listed skips the SetState call but still sets button visibility. A Mode not listed
        /// changes nothing.
        /// </summary>
        public void Initialize()
        {
            switch (this.m_enumMode)
            {
                case FileImageBoxMode.Edit:
                    {
                        switch (this.m_enumType)
                        {
                            case FileImageBoxType.MyNumberFile:
                                this.SetStateEditMyNumberFile();
                                break;
                            case FileImageBoxType.IdentityFile:
                                this.SetStateEditIdentityFile();
                                break;
                        }

                        // Visible is set here per mode, while Enabled is set by the SetState
                        // method. A pick button is usable only in Edit mode with no file set.
                        this.btnSelectFromPc.Visible = true;
                        this.btnSelectFromOnline.Visible = true;
                    }

                    break;
                case FileImageBoxMode.Confirmation:
                    {
                        switch (this.m_enumType)
                        {
                            case FileImageBoxType.MyNumberFile:
                                this.SetStateConfirmMyNumberFile();
                                break;
                            case FileImageBoxType.IdentityFile:
                                this.SetStateConfirmIdentityFile();
                                break;
                        }

                        this.btnSelectFromPc.Visible = false;
                        this.btnSelectFromOnline.Visible = false;
                    }

                    break;
                case FileImageBoxMode.DeleteConfirmation:
                    {
                        switch (this.m_enumType)
                        {
                            case FileImageBoxType.MyNumberFile:
                                this.SetStateDeleteConfirmMyNumberFile();
                                break;
                            case FileImageBoxType.IdentityFile:
                                this.SetStateDeleteConfirmIdentityFile();
                                break;
                        }

                        this.btnSelectFromPc.Visible = false;
                        this.btnSelectFromOnline.Visible = false;
                    }

                    break;
                case FileImageBoxMode.Detail:
                    {
                        switch (this.m_enumType)
                        {
                            case FileImageBoxType.MyNumberFile:
                                this.SetStateDetailMyNumberFile();
                                break;
                            case FileImageBoxType.IdentityFile:
                                this.SetStateDetailIdentityFile();
                                break;
                        }

                        this.btnSelectFromPc.Visible = false;
                        this.btnSelectFromOnline.Visible = false;
                    }

                    break;
            }
        }

        /// <summary>
        /// Returns true as soon as the request has started, not when it finishes. The bytes arrive
        /// later in DownloadFile_ or MyNumberDownload_OnAsyncRequestResultRetrieved. It returns
        /// false without a request for an empty session id, an empty file id, or any location other
        /// than Online or MyNumber.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool Download()
        {
            if (String.IsNullOrEmpty(this.m_strSessionId))
            {
                return false;
            }

            if (String.IsNullOrEmpty(this.m_strFileId))
            {
                return false;
            }

            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    {
                        this.m_DownloadFile.SessionId = this.m_strSessionId;
                        this.m_DownloadFile.TerminalAuthId = this.m_strTerminalAuthId;
                        this.m_DownloadFile.FileId = this.m_strFileId;
                        this.m_DownloadFile.FilePath = null;
                        // Returns at once. The wiring done in the constructor routes completion to
                        // DownloadFile_OnAsyncRequestResultRetrieved.
                        this.m_DownloadFile.AsyncRequest();
                    }

                    break;
                case SourceLocation.MyNumber:
                    {
                        this.m_MyNumberDownload.SessionId = this.m_strSessionId;
                        this.m_MyNumberDownload.TerminalAuthId = this.m_strTerminalAuthId;
                        this.m_MyNumberDownload.FileId = this.m_strFileId;
                        this.m_MyNumberDownload.FilePath = null;
                        this.m_MyNumberDownload.AsyncRequest();
                    }

                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same shape as Download, but it asks for preview pages instead of the full file. The XML
        /// result goes to PreviewDownload_ or
        /// MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved. A true result means only that the
        /// request was started.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetPreviewImage()
        {
            if (String.IsNullOrEmpty(this.m_strSessionId))
            {
                return false;
            }

            if (String.IsNullOrEmpty(this.m_strFileId))
            {
                return false;
            }

            switch (this.m_enumSourceLocation)
            {
                case SourceLocation.Online:
                    {
                        this.m_PreviewDownload.SessionId = this.m_strSessionId;
                        this.m_PreviewDownload.TerminalAuthId = this.m_strTerminalAuthId;
                        this.m_PreviewDownload.FileId = this.m_strFileId;
                        this.m_PreviewDownload.AsyncRequest();
                    }

                    break;
                case SourceLocation.MyNumber:
                    {
                        this.m_MyNumberGetPreviewImage.SessionId = this.m_strSessionId;
                        this.m_MyNumberGetPreviewImage.TerminalAuthId = this.m_strTerminalAuthId;
                        this.m_MyNumberGetPreviewImage.FileId = this.m_strFileId;
                        this.m_MyNumberGetPreviewImage.AsyncRequest();
                    }

                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Shows the first page of a MyNumber preview response. It returns false for a null
        /// response, which is also what the handler's as-cast gives for an unexpected type, or for
        /// an empty page list. Later pages are ignored.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool LoadFilePreview(CMyNumberPreviewImageRoot xmlResponse)
        {
            if (xmlResponse == null)
            {
                return false;
            }

            List<CMyNumberPreviewImagePage> lstPage = xmlResponse.Pages.Page;

            if (lstPage.Count <= 0)
            {
                return false;
            }

            Image imgReal;
            string strPreviewData = lstPage[0].Preview.Data;
            // The page data is base64 text. Malformed text makes Convert.FromBase64String throw
            // FormatException, which propagates to the caller.
            byte[] byteImage = Convert.FromBase64String(strPreviewData);
            ImageConverter imgcv = new ImageConverter();
            // ImageConverter turns the byte array into a GDI+ Image. Bytes that are not in a
            // readable image format make this call throw.
            imgReal = (Image)imgcv.ConvertFrom(byteImage);

            this.picFile.Image = imgReal;

            // Zoom fits the preview into picFile's 110×60 area while keeping its aspect ratio.
            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        /// <summary>
        /// Same decoding as the MyNumber overload, applied to the Online preview response type.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool LoadFilePreview(CPreviewDownloadRoot xmlResponse)
        {
            if (xmlResponse == null)
            {
                return false;
            }

            List<CPreviewDownloadPage> lstPage = xmlResponse.Pages.Page;
            if (lstPage.Count <= 0)
            {
                return false;
            }

            Image imgReal;
            string strPreviewData = lstPage[0].Preview.Data;
            byte[] byteImage = Convert.FromBase64String(strPreviewData);
            ImageConverter imgcv = new ImageConverter();
            imgReal = (Image)imgcv.ConvertFrom(byteImage);

            this.picFile.Image = imgReal;

            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        /// <summary>
        /// Decodes raw file bytes, from a full download or a local file, straight into picFile. A
        /// null or empty list returns false. Bytes that are not an image make ImageConverter throw
        /// rather than return false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool LoadFilePreview(List<byte> lstByte)
        {
            if (lstByte == null)
            {
                return false;
            }

            if (lstByte.Count == 0)
            {
                return false;
            }

            Image imgReal;
            byte[] byteImage = lstByte.ToArray();
            ImageConverter imgcv = new ImageConverter();
            imgReal = (Image)imgcv.ConvertFrom(byteImage);

            this.picFile.Image = imgReal;

            this.picFile.SizeMode = PictureBoxSizeMode.Zoom;

            return true;
        }

        /// <summary>
        /// Shows the local file. Document extensions get a fixed icon, and any other extension is
        /// decoded from m_lstLocalFileData. It returns false for an empty path, missing bytes or a
        /// failed decode, and true after an icon is set.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool LoadLocalFilePreview()
        {
            if (String.IsNullOrEmpty(this.m_strFilePath))
            {
                return false;
            }

            // GetExtension keeps the dot and returns "" for a name without an extension. Such a
            // name falls through to the byte-decoding branch.
            string strFileExt = Path.GetExtension(this.m_strFilePath);

            // Comparisons ignore case. Example: "Scan.PDF" gives ".PDF", which matches ".pdf" and
            // selects ilFileIcon index 3.
            if (String.Compare(strFileExt, ".doc", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[0];
                // CenterImage shows the icon at its own size. The decoding branch below switches
                // back to Zoom.
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".docx", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[0];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".xls", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[1];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".xlsx", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[1];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".ppt", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[2];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".pptx", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[2];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".pdf", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[3];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else if (String.Compare(strFileExt, ".txt", true) == 0)
            {
                this.picFile.Image = this.ilFileIcon.Images[4];
                this.picFile.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                // Image formats (.jpeg, .jpg, .gif and .png are the other extensions the pickers
                // accept) reach this branch and need bytes loaded by LoadLocalFile or passed
                // through SetSource.
                if (this.m_lstLocalFileData == null)
                {
                    return false;
                }

                if (!this.LoadFilePreview(this.m_lstLocalFileData))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the whole file into a new m_lstLocalFileData and returns true. A missing file
        /// reports MEPCZ217, other I/O errors report MEPCZ203, and running out of memory while
        /// reading reports MEPCZ904. Each of these returns false. Other exception types are not
        /// caught here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool LoadLocalFile(string strFilePath)
        {
            FileStream infile = null;
            try
            {
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                infile = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException derives from IOException, so this catch must come before
                // the IOException one or it would never be reached.
                this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 103, VELRINIXMessageCode.MEPCZ217, null));
                return false;
            }
            catch (IOException)
            {
                // Also catches DirectoryNotFoundException and sharing violations, which are
                // IOException subtypes.
                raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 109, VELRINIXMessageCode.MEPCZ203, null));
                return false;
            }

            infile.Position = 0;
            try
            {
                // Reads 1024-byte chunks until a read returns fewer bytes. Example: a 2500-byte
                // file reads 1024, 1024 and 452, and then stops. A 2048-byte file reads 1024, 1024
                // and 0, and the final pass appends an empty array.
                const int BUFFERSIZE = 1024;
                var byteBuffer = new byte[BUFFERSIZE];
                int readcount = 0;
                // A new list replaces the reference before reading, so a list previously passed in
                // by a caller is not modified.
                this.m_lstLocalFileData = new List<byte>();
                do
                {
                    readcount = infile.Read(byteBuffer, 0, byteBuffer.Length);
                    // Only the bytes actually read are copied, so the last short chunk does not
                    // carry leftover data from the previous chunk.
                    byte[] buffers = new byte[readcount];
                    Array.Copy(byteBuffer, buffers, readcount);
                    this.m_lstLocalFileData.AddRange(buffers);
                }
                while (readcount >= BUFFERSIZE);
            }
            catch (OutOfMemoryException)
            {
                raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 128, VELRINIXMessageCode.MEPCZ904, null));
                return false;
            }

            infile.Close();

            return true;
        }

        /// <summary>
        /// Picks the picDisp image from DispType and hover state. It returns early once the control
        /// is disposed, so a late call does not touch the image lists of a disposed control.
        /// </summary>
        public void SwitchDispButtonImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bMouseOver)
        {
            if (this.IsDisposed)
            {
                return;
            }

            switch (this.m_enumDispType)
            {
                case DispType.Show:
                    {
                        if (!bMouseOver)
                        {
                            this.picDisp.Image = this.ilDisp.Images[0];
                        }
                        else
                        {
                            // Example: Show with the mouse over selects ilDisp index 1, and Hide
                            // with the mouse over selects index 3.
                            this.picDisp.Image = this.ilDisp.Images[1];
                        }
                    }

                    break;
                case DispType.Hide:
                    {
                        if (!bMouseOver)
                        {
                            this.picDisp.Image = this.ilDisp.Images[2];
                        }
                        else
                        {
                            this.picDisp.Image = this.ilDisp.Images[3];
                        }
                    }

                    break;
                // Any other DispType value is drawn as Show.
                default:
                    {
                        if (!bMouseOver)
                        {
                            this.picDisp.Image = this.ilDisp.Images[0];
                        }
                        else
                        {
                            this.picDisp.Image = this.ilDisp.Images[1];
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Normal image at ilExpand index 0, hover image at index 1.
        /// </summary>
        public void SwitchExpandButtonImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bMouseOver)
        {
            if (!bMouseOver)
            {
                this.picExpand.Image = this.ilExpand.Images[0];
            }
            else
            {
                this.picExpand.Image = this.ilExpand.Images[1];
            }
        }

        /// <summary>
        /// Normal image at ilX index 0, hover image at index 1.
        /// </summary>
        public void SwitchXButtonImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bMouseOver)
        {
            if (!bMouseOver)
            {
                this.picX.Image = this.ilX.Images[0];
            }
            else
            {
                this.picX.Image = this.ilX.Images[1];
            }
        }

        /// <summary>
        /// Same reset as the X click, but without raising X. Mode, Type, session values and
        /// m_lstLocalFileData are kept. The result handlers call it after a non-200 response, so
        /// the control falls back to the empty state of the current mode.
        /// </summary>
        public void Clear()
        {
            this.m_enumSourceLocation = SourceLocation.Default;
            this.m_strFileId = null;
            this.m_strFilePath = null;
            this.m_bPreviewSupport = false;
            this.m_bDirty = false;
            this.Initialize();
        }

        /// <summary>
        /// Raised by the picX click before the source fields are cleared, so handlers can still
        /// read the old FilePath and FileId.
        /// </summary>
        public event Delegate.ButtonCommandHandler X;

        protected void raise_X(object sender, CButtonCommandEventArgs e)
        {
            // Each raise_ method checks for subscribers first, since invoking an event with no
            // handlers would throw NullReferenceException.
            if (this.X != null)
            {
                X(sender, e);
            }
        }

        /// <summary>
        /// Raised on a picExpand click, immediately before PreviewFile.
        /// </summary>
        public event Delegate.ButtonCommandHandler Expand;

        protected void raise_Expand(object sender, CButtonCommandEventArgs e)
        {
            if (this.Expand != null)
            {
                Expand(sender, e);
            }
        }

        /// <summary>
        /// Raised at the start of a picDisp click, so a handler reading DispType sees the value
        /// from before the toggle.
        /// </summary>
        public event Delegate.ButtonCommandHandler Show;

        protected void raise_Show(object sender, CButtonCommandEventArgs e)
        {
            if (this.Show != null)
            {
                Show(sender, e);
            }
        }

        /// <summary>
        /// Raised by SetSource for Local, Online and MyNumber sources only. Clear and the X click
        /// do not raise it.
        /// </summary>
        public event EventHandler FileChanged;

        protected void raise_FileChanged(object sender, EventArgs e)
        {
            if (this.FileChanged != null)
            {
                FileChanged(sender, e);
            }
        }

        /// <summary>
        /// Carries the message code for each failure found in this control. With no subscriber
        /// these reports are dropped.
        /// </summary>
        public event VELRINIXMessageHandler VELRINIXMessage;

        protected void raise_VELRINIXMessage(object sender, CFBSMessageEventArgs e)
        {
            if (this.VELRINIXMessage != null)
            {
                VELRINIXMessage(sender, e);
            }
        }

        /// <summary>
        /// Raised with picFile as the sender, not this control, and carries path, id, location and
        /// preview flag so a handler can open the full file.
        /// </summary>
        public event Delegate.PreviewFileHandler PreviewFile;

        protected void raise_PreviewFile(object sender, CPreviewFileEventArgs e)
        {
            if (this.PreviewFile != null)
            {
                PreviewFile(sender, e);
            }
        }

        /// <summary>
        /// Handles three outcomes of a full Online download. A transport failure reports a message
        /// and keeps the source. A non-200 status is reported through CErrorHelper and clears the
        /// source. Otherwise the bytes are decoded into picFile and the display switches to the
        /// Hide state.
        /// </summary>
        protected void DownloadFile_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            var objRequestResult = e.RequestResult;
            if (objRequestResult.RequestStatus != RequestStatus.Success)
            {
                // Only status 401 with the exact, case-sensitive description "Trust Failure" gets
                // MEPCZ126. Every other failed request gets MEPCZ903.
                if (objRequestResult.ResponseStatusCode == 401 && String.Compare(objRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1353, VELRINIXMessageCode.MEPCZ126, null));
                    this.picProcessing.Visible = false;
                }
                else
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1363, VELRINIXMessageCode.MEPCZ903, null));
                    this.picProcessing.Visible = false;
                }

                return;
            }

            if (objRequestResult.ResponseStatusCode != 200)
            {
                // The error code comes from the response header. When CheckApiErrorCode accepts
                // the status and code pair, SendApiErrorMessage reports it. Otherwise MEPCZ217 is
                // created and a log entry is written.
                int iErrorCode = CErrorHelper.GetXmlErrorCode(objRequestResult.ResponseHeader);
                if (CErrorHelper.CheckApiErrorCode(objRequestResult.ResponseStatusCode, iErrorCode))
                {
                    CErrorHelper.SendApiErrorMessage("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::DownloadFile_OnAsyncRequestResultRetrieved", 1376, objRequestResult.ResponseStatusCode, iErrorCode);
                }
                else
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ217, null);
                    CErrorHelper.WriteMessageLog("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::DownloadFile_OnAsyncRequestResultRetrieved", 1380, 1106);
                }

                this.picProcessing.Visible = false;
                // Clear re-runs Initialize, so after a server rejection the control shows the
                // empty state of its mode instead of the overlay.
                this.Clear();

                return;
            }

            var strContentType = objRequestResult.ResponseHeader["content-type"];

            var lstData = objRequestResult.ByteData;
            // A failed decode reports MEPCZ903, but the steps below still switch to Hide and show
            // Expand.
            if (!this.LoadFilePreview(lstData))
            {
                this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1401, VELRINIXMessageCode.MEPCZ903, null));
            }

            // Hide means content is on screen. Redrawing with the hover image (ilDisp index 3)
            // matches a pointer still over picDisp after a click.
            this.DispType = DispType.Hide;
            this.SwitchDispButtonImage(true);

            // DeleteConfirmation keeps Expand hidden, as SetStateDeleteConfirmIdentityFile set it.
            if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
            {
                this.ExpandVisible = true;
            }

            this.picProcessing.Visible = false;
        }

        /// <summary>
        /// Same three outcomes as the full-download handler, but a successful body is parsed XML
        /// handed to the CPreviewDownloadRoot overload of LoadFilePreview.
        /// </summary>
        protected void PreviewDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            var objRequestResult = e.RequestResult;
            if (objRequestResult.RequestStatus != RequestStatus.Success)
            {
                if (objRequestResult.ResponseStatusCode == 401 && String.Compare(objRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1432, VELRINIXMessageCode.MEPCZ126, null));
                    this.picProcessing.Visible = false;
                }
                else
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1442, VELRINIXMessageCode.MEPCZ903, null));
                    this.picProcessing.Visible = false;
                }

                return;
            }

            if (objRequestResult.ResponseStatusCode != 200)
            {
                int iErrorCode = CErrorHelper.GetXmlErrorCode(objRequestResult.ResponseHeader);
                if (CErrorHelper.CheckApiErrorCode(objRequestResult.ResponseStatusCode, iErrorCode))
                {
                    CErrorHelper.SendApiErrorMessage("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::PreviewDownload_OnAsyncRequestResultRetrieved", 1455, objRequestResult.ResponseStatusCode, iErrorCode);
                }
                else
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ217, null);
                    CErrorHelper.WriteMessageLog("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::PreviewDownload_OnAsyncRequestResultRetrieved", 1459, 1106);
                }

                this.picProcessing.Visible = false;
                this.Clear();

                return;
            }

            var objQueryResult = objRequestResult.XmlData;
            // When XmlData is null, only the raw XmlString is written to Debug output. DispType,
            // Expand and picProcessing are left unchanged.
            if (objQueryResult != null)
            {
                // If the parsed object is of another type, the as-cast gives null and
                // LoadFilePreview returns false, which reports MEPCZ903.
                var xmlResponse = objQueryResult as CPreviewDownloadRoot;
                if (!this.LoadFilePreview(xmlResponse))
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1483, VELRINIXMessageCode.MEPCZ903, null));
                }

                this.DispType = DispType.Hide;
                this.SwitchDispButtonImage(true);

                if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
                {
                    this.ExpandVisible = true;
                }

                this.picProcessing.Visible = false;
            }
            else
            {
                Debug.WriteLine(objRequestResult.XmlString);
            }
        }

        /// <summary>
        /// MyNumber counterpart of DownloadFile_OnAsyncRequestResultRetrieved, with the same status
        /// handling and the same decode of raw bytes into picFile.
        /// </summary>
        protected void MyNumberDownload_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            var objRequestResult = e.RequestResult;
            if (objRequestResult.RequestStatus != RequestStatus.Success)
            {
                if (objRequestResult.ResponseStatusCode == 401 && String.Compare(objRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1514, VELRINIXMessageCode.MEPCZ126, null));
                    this.picProcessing.Visible = false;
                }
                else
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1524, VELRINIXMessageCode.MEPCZ903, null));
                    this.picProcessing.Visible = false;
                }

                return;
            }

            if (objRequestResult.ResponseStatusCode != 200)
            {
                int iErrorCode = CErrorHelper.GetXmlErrorCode(objRequestResult.ResponseHeader);
                if (CErrorHelper.CheckApiErrorCode(objRequestResult.ResponseStatusCode, iErrorCode))
                {
                    CErrorHelper.SendApiErrorMessage("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::MyNumberDownload_OnAsyncRequestResultRetrieved", 1537, objRequestResult.ResponseStatusCode, iErrorCode);
                }
                else
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ217, null);
                    CErrorHelper.WriteMessageLog("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::MyNumberDownload_OnAsyncRequestResultRetrieved", 1541, 1106);
                }

                this.picProcessing.Visible = false;
                this.Clear();

                return;
            }

            var strContentType = objRequestResult.ResponseHeader["content-type"];

            var lstData = objRequestResult.ByteData;

            if (!this.LoadFilePreview(lstData))
            {
                this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1562, VELRINIXMessageCode.MEPCZ903, null));
            }

            this.DispType = DispType.Hide;
            this.SwitchDispButtonImage(true);

            if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
            {
                this.ExpandVisible = true;
            }

            this.picProcessing.Visible = false;
        }

        /// <summary>
        /// MyNumber counterpart of PreviewDownload_OnAsyncRequestResultRetrieved. It reads the XML
        /// as CMyNumberPreviewImageRoot and has the same null-XmlData behaviour.
        /// </summary>
        protected void MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved(object sender, CRequestResultRetrievedEventArgs e)
        {
            var objRequestResult = e.RequestResult;

            if (objRequestResult.RequestStatus != RequestStatus.Success)
            {
                if (objRequestResult.ResponseStatusCode == 401 && String.Compare(objRequestResult.ResponseStatusDescription, "Trust Failure", false) == 0)
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1593, VELRINIXMessageCode.MEPCZ126, null));
                    this.picProcessing.Visible = false;
                }
                else
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1603, VELRINIXMessageCode.MEPCZ903, null));
                    this.picProcessing.Visible = false;
                }

                return;
            }

            if (objRequestResult.ResponseStatusCode != 200)
            {
                int iErrorCode = CErrorHelper.GetXmlErrorCode(objRequestResult.ResponseHeader);
                if (CErrorHelper.CheckApiErrorCode(objRequestResult.ResponseStatusCode, iErrorCode))
                {
                    CErrorHelper.SendApiErrorMessage("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved", 1616, objRequestResult.ResponseStatusCode, iErrorCode);
                }
                else
                {
                    CErrorHelper.CreateMessage(VELRINIXMessageCode.MEPCZ217, null);
                    CErrorHelper.WriteMessageLog("FBSPROP0070_FileImageBox.cpp", "VELRINIX::FBSPROP0070_FileImageBox::MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved", 1620, 1106);
                }

                this.picProcessing.Visible = false;
                this.Clear();

                return;
            }

            var objQueryResult = objRequestResult.XmlData;
            if (objQueryResult != null)
            {
                var xmlResponse = objQueryResult as CMyNumberPreviewImageRoot;
                if (!this.LoadFilePreview(xmlResponse))
                {
                    this.raise_VELRINIXMessage(this, new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1644, VELRINIXMessageCode.MEPCZ903, null));
                }

                this.DispType = DispType.Hide;
                this.SwitchDispButtonImage(true);

                if (this.m_enumMode != FileImageBoxMode.DeleteConfirmation)
                {
                    this.ExpandVisible = true;
                }

                this.picProcessing.Visible = false;
            }
            else
            {
                Debug.WriteLine(objRequestResult.XmlString);
            }
        }

        protected void picX_OnMouseEnter(object sender, EventArgs e)
        {
            this.SwitchXButtonImage(true);
        }

        protected void picX_OnMouseLeave(object sender, EventArgs e)
        {
            this.SwitchXButtonImage(false);
        }

        /// <summary>
        /// X is raised before the reset so subscribers see the file being removed.
        /// m_lstLocalFileData is not cleared, but a later local pick in Edit mode replaces it.
        /// </summary>
        protected void picX_OnClick(object sender, EventArgs e)
        {
            this.raise_X(this, new CButtonCommandEventArgs());
            this.m_enumSourceLocation = SourceLocation.Default;
            this.m_strFileId = null;
            this.m_strFilePath = null;
            this.m_bPreviewSupport = false;
            this.m_bDirty = false;
            // Initialize redraws the control as empty for the current mode, which re-enables
            // picking in Edit mode.
            this.Initialize();
        }

        protected void picExpand_OnMouseEnter(object sender, EventArgs e)
        {
            this.SwitchExpandButtonImage(true);
        }

        protected void picExpand_OnMouseLeave(object sender, EventArgs e)
        {
            this.SwitchExpandButtonImage(false);
        }

        protected void picExpand_OnClick(object sender, EventArgs e)
        {
            this.raise_Expand(this, new CButtonCommandEventArgs());
            // The file to preview is described by the current fields, so for a Local source the
            // receiver gets the path and a null id.
            this.raise_PreviewFile(this.picFile, new CPreviewFileEventArgs(this.m_strFilePath, this.m_strFileId, this.m_enumSourceLocation, this.m_bPreviewSupport));
        }

        protected void picDisp_OnMouseEnter(object sender, EventArgs e)
        {
            this.SwitchDispButtonImage(true);
        }

        protected void picDisp_OnMouseLeave(object sender, EventArgs e)
        {
            this.SwitchDispButtonImage(false);
        }

        /// <summary>
        /// In Show state, a local path is previewed at once and the state flips to Hide. A server
        /// id always starts a full Download, even when preview support is set, and the flip to Hide
        /// happens in the result handler. In Hide state, the marker image comes back and Expand is
        /// hidden.
        /// </summary>
        protected void picDisp_OnClick(object sender, EventArgs e)
        {
            this.raise_Show(this, new CButtonCommandEventArgs());
            switch (this.m_enumDispType)
            {
                case DispType.Show:
                    {
                        if (!String.IsNullOrEmpty(this.m_strFilePath))
                        {
                            // The result is not checked. The state still flips to Hide even when
                            // nothing could be decoded.
                            this.LoadLocalFilePreview();

                            this.DispType = DispType.Hide;
                            this.SwitchDispButtonImage(true);
                            this.ExpandVisible = true;
                        }
                        else if (!String.IsNullOrEmpty(this.m_strFileId))
                        {
                            this.picProcessing.Visible = true;
                            this.picProcessing.BringToFront();
                            // If the request cannot start, the overlay is hidden and DispType
                            // stays Show, so another click tries again.
                            if (!this.Download())
                            {
                                CFBSMessageEventArgs objArgs = new CFBSMessageEventArgs("FBSPROP0070_FileImageBox.cpp", 1700, VELRINIXMessageCode.MEPCZ903, null);
                                this.raise_VELRINIXMessage(this, objArgs);
                                this.picProcessing.Visible = false;
                            }
                        }
                    }

                    break;
                case DispType.Hide:
                    {
                        // The field is set directly rather than through the property, so only the
                        // SwitchDispButtonImage call below redraws, using the hover image because
                        // the pointer is on picDisp.
                        this.m_enumDispType = DispType.Show;
                        this.SwitchDispButtonImage(true);
                        this.ExpandVisible = false;
                        this.picFile.Image = this.ilFile.Images[1];
                        // Zoom is restored because LoadLocalFilePreview may have left CenterImage
                        // set for a document icon.
                        this.picFile.SizeMode = PictureBoxSizeMode.Zoom;
                    }

                    break;
            }
        }

        /// <summary>
        /// The filter lists the same twelve extensions that picFile_OnDragDrop accepts. Only Cancel
        /// aborts. The chosen path becomes the Local source, and in Edit mode its bytes are read,
        /// before Dirty is set and Initialize shows the preview.
        /// </summary>
        protected void btnSelectFromPc_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "ファイルを選択してください";
            ofd.Filter = "すべての確認用ファイル" + "(*.jpeg;*.jpg;*.gif;*.png;*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.pdf;*.txt)" + "|*.jpeg;*.jpg;*.gif;*.png;*.doc;*.docx;*.ppt;*.pptx;*.xls;*.xlsx;*.pdf;*.txt";

            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            // Preview support is false for local files, since only server requests read that flag.
            // A failed file read leaves Dirty unchanged and skips Initialize.
            if (!this.SetSource(ofd.FileName, null, SourceLocation.Local, false))
            {
                return;
            }

            this.m_bDirty = true;
            this.Initialize();
        }

        /// <summary>
        /// Lets the user choose a server file in FBSPROP0230 and makes it the Online source,
        /// marking the control Dirty so the choice is fetched and shown.
        /// </summary>
        protected void btnSelectFromOnline_OnCommand(object sender, CButtonCommandEventArgs e)
        {
            // This assumes the hosting form is an VELRINIXExForm; any other form throws at the cast.
            // The form is hidden while the online picker is open.
            Form frm = this.FindForm();
            ((VELRINIXExForm)frm).Hide();

            // The picker opens at the hosting form's position. setLocation receives the same
            // point.
            FBSPROP0230 dlg = new FBSPROP0230();
            dlg.Location = ((VELRINIXExForm)frm).Location;
            dlg.setLocation(dlg.Location);

            // If the picker returns false, the hosting form is shown again before returning.
            if (!dlg.ShowDialog1(this.m_strSessionId, this.m_strTerminalAuthId))
            {
                ((VELRINIXExForm)frm).Show();
                ((VELRINIXExForm)frm).Activate();
                return;
            }

            ((VELRINIXExForm)frm).Show();
            ((VELRINIXExForm)frm).Activate();

            // After the form is shown again, a null or empty selection returns with nothing
            // changed. GetSelectDatas is called again for each check.
            if (dlg.GetSelectDatas() == null)
            {
                return;
            }

            if (dlg.GetSelectDatas().Length < 1)
            {
                return;
            }

            // Each selected row is a string array. Element 1 is taken as the file id and element 3
            // as a number whose non-zero value turns preview support on. Example: "1" gives true
            // and "0" gives false. Text that is not a number makes Convert.ToInt32 throw
            // FormatException.
            string[] strArray = dlg.GetSelectDatas()[0] as string[];

            string strOnlineFileId = strArray[1];

            bool bOnlineFilePreviewState = Convert.ToInt32(strArray[3]) != 0;

            // SetSource with an Online location always returns true, so Dirty and Initialize
            // always follow and start the server request.
            if (!this.SetSource(strOnlineFileId, null, SourceLocation.Online, bOnlineFilePreviewState))
            {
                return;
            }

            this.m_bDirty = true;
            this.Initialize();
        }

        /// <summary>
        /// Only file drops get the Copy effect. Any other data keeps the default None effect, so
        /// Windows refuses the drop. Dropping also needs picFile.AllowDrop, which only the empty
        /// Edit states turn on.
        /// </summary>
        protected void picFile_OnDragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Takes only the first dropped path, requires that file to exist, and accepts only the
        /// extensions offered by the PC dialog. Anything else is ignored without a message.
        /// </summary>
        protected void picFile_OnDragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            string[] strFilePathList = e.Data.GetData(DataFormats.FileDrop, false) as string[];

            if (strFilePathList.Length == 0)
            {
                return;
            }

            string strFilePath = strFilePathList[0];

            if (String.IsNullOrEmpty(strFilePath) || !System.IO.File.Exists(strFilePath))
            {
                return;
            }

            string strFileExt;

            strFileExt = Path.GetExtension(strFilePath);

            // Matching ignores case. Example: "photo.JPG" is accepted, while "notes.rtf" or a name
            // without an extension is skipped.
            if ((String.Compare(".jpeg", strFileExt, true)) == 0 || (String.Compare(".jpg", strFileExt, true)) == 0 || (String.Compare(".gif", strFileExt, true)) == 0 || (String.Compare(".png", strFileExt, true)) == 0 || (String.Compare(".doc", strFileExt, true)) == 0 || (String.Compare(".docx", strFileExt, true)) == 0 || (String.Compare(".ppt", strFileExt, true)) == 0 || (String.Compare(".pptx", strFileExt, true)) == 0 || (String.Compare(".xls", strFileExt, true)) == 0 || (String.Compare(".xlsx", strFileExt, true)) == 0 || (String.Compare(".pdf", strFileExt, true)) == 0 || (String.Compare(".txt", strFileExt, true)) == 0)
            {
                // Edit mode reads the file here. On a read failure, LoadLocalFile has already
                // raised its message and the control keeps its previous display.
                if (this.SetSource(strFilePath, null, SourceLocation.Local, false))
                {
                    this.m_bDirty = true;
                    this.Initialize();
                }
            }
        }

        /// <summary>
        /// Field defaults and the four request objects are created before InitializeComponent.
        /// Their result handlers are attached next, and the child-control events are wired last,
        /// because those controls exist only after InitializeComponent. Initialize is not called,
        /// so callers must set Mode, Type and a source and then call Initialize.
        /// </summary>
        public FBSPROP0070_FileImageBox()
        {
            bool bSucceeded = false;
            try
            {
                // SupportsTransparentBackColor must be on before InitializeComponent assigns
                // Color.Transparent to BackColor, since WinForms rejects a transparent back color
                // without that style.
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.ResizeRedraw, true);

                this.m_strFileId = null;
                this.m_strFilePath = null;
                this.m_strSessionId = null;
                this.m_strTerminalAuthId = null;
                this.m_bPreviewSupport = false;
                this.m_bDirty = false;
                this.m_enumSourceLocation = SourceLocation.Default;
                this.m_enumDispType = DispType.Show;
                // Edit with MyNumberFile is the default pair. Until Initialize runs, the control
                // shows the resource images and visibility set in InitializeComponent.
                this.m_enumMode = FileImageBoxMode.Edit;
                this.m_enumType = FileImageBoxType.MyNumberFile;
                this.m_DownloadFile = new CInterfaceDownloadFile();
                this.m_PreviewDownload = new CInterfacePreviewDownload();
                this.m_MyNumberDownload = new CInterfaceMyNumberDownload();
                this.m_MyNumberGetPreviewImage = new CInterfaceMyNumberGetPreviewImage();

                InitializeComponent();

                this.m_DownloadFile.OnAsyncRequestResultRetrieved += DownloadFile_OnAsyncRequestResultRetrieved;
                this.m_PreviewDownload.OnAsyncRequestResultRetrieved += PreviewDownload_OnAsyncRequestResultRetrieved;
                this.m_MyNumberDownload.OnAsyncRequestResultRetrieved += MyNumberDownload_OnAsyncRequestResultRetrieved;
                this.m_MyNumberGetPreviewImage.OnAsyncRequestResultRetrieved += MyNumberGetPreviewImage_OnAsyncRequestResultRetrieved;

                picX.Click += picX_OnClick;
                picX.MouseEnter += picX_OnMouseEnter;
                picX.MouseLeave += picX_OnMouseLeave;

                picExpand.Click += picExpand_OnClick;
                picExpand.MouseEnter += picExpand_OnMouseEnter;
                picExpand.MouseLeave += picExpand_OnMouseLeave;

                picDisp.Click += picDisp_OnClick;
                picDisp.MouseEnter += picDisp_OnMouseEnter;
                picDisp.MouseLeave += picDisp_OnMouseLeave;

                btnSelectFromPc.Command += btnSelectFromPc_OnCommand;
                btnSelectFromOnline.Command += btnSelectFromOnline_OnCommand;

                picFile.DragEnter += picFile_OnDragEnter;
                picFile.DragDrop += picFile_OnDragDrop;

                bSucceeded = true;
            }
            finally
            {
                if (!bSucceeded)
                {
                    // If construction throws, the partly built control is disposed through the
                    // base class and the exception still propagates to the caller.
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Owns the image lists created with it in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the child controls and image lists from the resource file, and the image-list
        /// order here fixes the indexes used throughout the class. Controls added earlier sit
        /// higher in z-order, so picExpand, picDisp and picX overlay picFile. picProcessing, added
        /// last, lies at the bottom, which is why the code calls BringToFront before showing it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBSPROP0070_FileImageBox));
            this.picFile = new System.Windows.Forms.PictureBox();
            this.lblUsage = new System.Windows.Forms.Label();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.picX = new System.Windows.Forms.PictureBox();
            this.picDisp = new System.Windows.Forms.PictureBox();
            this.ilX = new System.Windows.Forms.ImageList(this.components);
            this.ilDisp = new System.Windows.Forms.ImageList(this.components);
            this.picExpand = new System.Windows.Forms.PictureBox();
            this.ilExpand = new System.Windows.Forms.ImageList(this.components);
            this.ilFile = new System.Windows.Forms.ImageList(this.components);
            this.picProcessing = new System.Windows.Forms.PictureBox();
            this.btnSelectFromOnline = new FBSPROP0050_ImageButton();
            this.btnSelectFromPc = new FBSPROP0050_ImageButton();
            this.ilFileIcon = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            this.picFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExpand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessing)).BeginInit();
            this.SuspendLayout();
            // 
            // picFile
            // 
            this.picFile.AllowDrop = true;
            this.picFile.BackColor = System.Drawing.Color.Transparent;
            this.picFile.Controls.Add(this.lblUsage);
            this.picFile.Image = ((System.Drawing.Image)(resources.GetObject("picFile.Image")));
            this.picFile.Location = new System.Drawing.Point(37, 25);
            this.picFile.Name = "picFile";
            this.picFile.Size = new System.Drawing.Size(110, 60);
            this.picFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFile.TabIndex = 1;
            this.picFile.TabStop = false;
            // 
            // lblUsage
            // 
            this.lblUsage.AutoSize = true;
            this.lblUsage.BackColor = System.Drawing.Color.Transparent;
            this.lblUsage.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUsage.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblUsage.Location = new System.Drawing.Point(10, 11);
            this.lblUsage.Name = "lblUsage";
            this.lblUsage.Size = new System.Drawing.Size(102, 44);
            this.lblUsage.TabIndex = 2;
            this.lblUsage.Text = "ファイルを\r\nドラッグ＆ドロップまたは\r\n下記ボタンから\r\n選択可能です。";
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.Transparent;
            this.picBack.Image = ((System.Drawing.Image)(resources.GetObject("picBack.Image")));
            this.picBack.Location = new System.Drawing.Point(27, 7);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(130, 100);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBack.TabIndex = 0;
            this.picBack.TabStop = false;
            // 
            // picX
            // 
            this.picX.BackColor = System.Drawing.Color.Transparent;
            this.picX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picX.Image = ((System.Drawing.Image)(resources.GetObject("picX.Image")));
            this.picX.Location = new System.Drawing.Point(130, 16);
            this.picX.Margin = new System.Windows.Forms.Padding(0);
            this.picX.Name = "picX";
            this.picX.Size = new System.Drawing.Size(18, 18);
            this.picX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picX.TabIndex = 5;
            this.picX.TabStop = false;
            this.picX.Visible = false;
            // 
            // picDisp
            // 
            this.picDisp.BackColor = System.Drawing.Color.Transparent;
            this.picDisp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDisp.Image = ((System.Drawing.Image)(resources.GetObject("picDisp.Image")));
            this.picDisp.Location = new System.Drawing.Point(100, 80);
            this.picDisp.Margin = new System.Windows.Forms.Padding(0);
            this.picDisp.Name = "picDisp";
            this.picDisp.Size = new System.Drawing.Size(48, 18);
            this.picDisp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDisp.TabIndex = 3;
            this.picDisp.TabStop = false;
            this.picDisp.Visible = false;
            // 
            // ilX
            // 
            this.ilX.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilX.ImageStream")));
            this.ilX.TransparentColor = System.Drawing.Color.Transparent;
            this.ilX.Images.SetKeyName(0, "imgBtnCls.png");
            this.ilX.Images.SetKeyName(1, "imgBtnClsOv.png");
            // 
            // ilDisp
            // 
            this.ilDisp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDisp.ImageStream")));
            this.ilDisp.TransparentColor = System.Drawing.Color.Transparent;
            this.ilDisp.Images.SetKeyName(0, "imgBtnMyNoImgDisp.png");
            this.ilDisp.Images.SetKeyName(1, "imgBtnMyNoImgDispOv.png");
            this.ilDisp.Images.SetKeyName(2, "imgBtnMyNoImgHd.png");
            this.ilDisp.Images.SetKeyName(3, "imgBtnMyNoImgHdOv.png");
            // 
            // picExpand
            // 
            this.picExpand.BackColor = System.Drawing.Color.Transparent;
            this.picExpand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExpand.Image = ((System.Drawing.Image)(resources.GetObject("picExpand.Image")));
            this.picExpand.Location = new System.Drawing.Point(34, 15);
            this.picExpand.Margin = new System.Windows.Forms.Padding(0);
            this.picExpand.Name = "picExpand";
            this.picExpand.Size = new System.Drawing.Size(20, 20);
            this.picExpand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExpand.TabIndex = 4;
            this.picExpand.TabStop = false;
            this.picExpand.Visible = false;
            // 
            // ilExpand
            // 
            this.ilExpand.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilExpand.ImageStream")));
            this.ilExpand.TransparentColor = System.Drawing.Color.Transparent;
            this.ilExpand.Images.SetKeyName(0, "imgBtnExpImg.png");
            this.ilExpand.Images.SetKeyName(1, "imgBtnExpImgOv.png");
            // 
            // ilFile
            // 
            this.ilFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFile.ImageStream")));
            this.ilFile.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFile.Images.SetKeyName(0, "imgMyNoImgUnSel.png");
            this.ilFile.Images.SetKeyName(1, "imgMyNoImgRgt.png");
            // 
            // picProcessing
            // 
            this.picProcessing.BackColor = System.Drawing.Color.White;
            this.picProcessing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picProcessing.Image = ((System.Drawing.Image)(resources.GetObject("picProcessing.Image")));
            this.picProcessing.Location = new System.Drawing.Point(0, 0);
            this.picProcessing.Name = "picProcessing";
            this.picProcessing.Size = new System.Drawing.Size(225, 138);
            this.picProcessing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProcessing.TabIndex = 8;
            this.picProcessing.TabStop = false;
            this.picProcessing.Visible = false;
            // 
            // btnSelectFromOnline
            // 
            this.btnSelectFromOnline.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFromOnline.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFromOnline.Image")));
            this.btnSelectFromOnline.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnSelectFromOnline.ImageHover")));
            this.btnSelectFromOnline.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSelectFromOnline.ImageNormal")));
            this.btnSelectFromOnline.Location = new System.Drawing.Point(78, 111);
            this.btnSelectFromOnline.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFromOnline.Name = "btnSelectFromOnline";
            this.btnSelectFromOnline.Size = new System.Drawing.Size(138, 24);
            this.btnSelectFromOnline.TabIndex = 6;
            // 
            // btnSelectFromPc
            // 
            this.btnSelectFromPc.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectFromPc.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectFromPc.Image")));
            this.btnSelectFromPc.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnSelectFromPc.ImageHover")));
            this.btnSelectFromPc.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSelectFromPc.ImageNormal")));
            this.btnSelectFromPc.Location = new System.Drawing.Point(6, 111);
            this.btnSelectFromPc.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelectFromPc.Name = "btnSelectFromPc";
            this.btnSelectFromPc.Size = new System.Drawing.Size(72, 24);
            this.btnSelectFromPc.TabIndex = 7;
            // 
            // ilFileIcon
            // 
            this.ilFileIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFileIcon.ImageStream")));
            this.ilFileIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFileIcon.Images.SetKeyName(0, "icnWord.png");
            this.ilFileIcon.Images.SetKeyName(1, "icnExcel.png");
            this.ilFileIcon.Images.SetKeyName(2, "icnPowerpoint.png");
            this.ilFileIcon.Images.SetKeyName(3, "icnPdf.png");
            this.ilFileIcon.Images.SetKeyName(4, "icnFile.png");
            // 
            // FBSPROP0070_FileImageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picExpand);
            this.Controls.Add(this.picDisp);
            this.Controls.Add(this.picX);
            this.Controls.Add(this.btnSelectFromOnline);
            this.Controls.Add(this.btnSelectFromPc);
            this.Controls.Add(this.picFile);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.picProcessing);
            this.Name = "FBSPROP0070_FileImageBox";
            this.Size = new System.Drawing.Size(225, 138);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            this.picFile.ResumeLayout(false);
            this.picFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDisp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExpand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcessing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With disposing true, the component container is disposed first and base.Dispose runs in
        /// finally even if that throws. With false, only the base runs.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
#pragma warning restore 1591
