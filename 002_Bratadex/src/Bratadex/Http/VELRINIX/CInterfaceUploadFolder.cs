/*
 * Sends a GET to /service/velrinix/defaultfolder and expects the reply parsed as CUploadFolder.
 * Like the other interfaces, it overrides only the OnRequest hook. After the base setup it rejects
 * a missing session id, then adds the optional model_number and target_folder query values and the
 * session headers, which the base SyncRequest loop sends. Its result hook does nothing extra.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Bratadex.Http.ResponseData;
using Bratadex.Http.Thread;

namespace Bratadex.Http.VELRINIX
{
    public class CInterfaceUploadFolder : CInterface
    {
        private string m_strSessionId;
        private string m_strTerminalAuthId;
        private string m_strModelNumber;
        private FolderType m_enumTargetFolder;

        public CInterfaceUploadFolder()
        {
            this.m_strSessionId = null;
            this.m_strTerminalAuthId = null;
            this.m_strModelNumber = null;
            // My is the default, so target_folder=my is sent unless TargetFolder is changed.
            this.m_enumTargetFolder = FolderType.My;
        }

        public string SessionId
        {
            get
            {
                return this.m_strSessionId;
            }
            set
            {
                this.m_strSessionId = value;
            }
        }

        public string TerminalAuthId
        {
            get
            {
                return this.m_strTerminalAuthId;
            }
            set
            {
                this.m_strTerminalAuthId = value;
            }
        }

        public string ModelNumber
        {
            get
            {
                return this.m_strModelNumber;
            }
            set
            {
                this.m_strModelNumber = value;
            }
        }

        public FolderType TargetFolder
        {
            get
            {
                return this.m_enumTargetFolder;
            }
            set
            {
                this.m_enumTargetFolder = value;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequest()
        {
            if (!base.OnRequest())
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.m_strSessionId))
            {
                this.m_RequestResult.RequestStatus = RequestStatus.InvalidArgment;
                // The status lands on this attempt's fresh result, and the false return ends
                // SyncRequest without sending or retrying.
                return false;
            }
            this.m_RequestParam.InterfaceUri = "/service/velrinix/defaultfolder";
            this.m_RequestParam.RequestMethod = RequestMethod.GET;
            this.m_RequestParam.ResponseDataType = typeof(CUploadFolder);
            // model_number is added only when ModelNumber is non-empty; a null or empty value
            // leaves the parameter out.
            if (!string.IsNullOrEmpty(this.m_strModelNumber))
            {
                this.m_RequestParam.AddQuery("model_number", this.m_strModelNumber);
            }
            string name = null;
            // Maps the enum to the query value: My to my, Group to group, Backup to backup. Any
            // other FolderType value leaves name null, and target_folder is then left out.
            // Example: TargetFolder Group with an empty ModelNumber yields only
            // target_folder=group.
            switch (this.m_enumTargetFolder)
            {
                case FolderType.My:
                    name = "my";
                    break;

                case FolderType.Group:
                    name = "group";
                    break;

                case FolderType.Backup:
                    name = "backup";
                    break;
            }
            if (!string.IsNullOrEmpty(name))
            {
                this.m_RequestParam.AddQuery("target_folder", name);
            }
            this.m_RequestParam.AddRequestHeader("X-VELRINIX-Session-id", this.m_strSessionId);
            // As in the other interfaces, the terminal auth header is sent only when Protocol is
            // '1'.
            if (('1' == Protocol) && !string.IsNullOrEmpty(this.m_strTerminalAuthId))
            {
                this.m_RequestParam.AddRequestHeader("X-VELRINIX-Terminal-auth-id", this.m_strTerminalAuthId);
            }
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected override bool OnRequestResultRetrieved(CRequestResult rr)
        {
            // Nothing is checked here, and SyncRequest ignores the return value, so only the base
            // loop decides on a retry.
            return true;
        }
    }
}
