/*
 * Tag choice dialog. On load it splits the comma-separated tags it was given, then waits for the
 * account's tag list. It then adds a check box for each returned tag that was not already given.
 * OnResponseError handles a tag request that fails.
 */
namespace VELRINIX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FBSPROP0232
    {
        /// <summary>
        /// The tags already chosen are kept; every other tag of the account is offered as a check
        /// box, one a line.
        /// </summary>
        private void VELRINIXProp0232Form_Load(object sender, EventArgs e)
        {
            this.m_StrOutputTag = null;
            // A null or empty input gives an empty array, so every tag is offered. "a,b" gives two
            // entries, matched exactly with spaces kept.
            this.m_InputTagList = string.IsNullOrEmpty(this.m_StrInputTag) ? new string[0] : this.m_StrInputTag.Split(',');

            this.bReFreshFlg = true;
            this.dispProcessingScreen("取得中", true);
            this.m_GetTagList.SessionId = this.m_strSessionId;
            this.m_GetTagList.TerminalAuthId = this.m_strTerminalAuthId;
            this.m_GetTagList.AsyncRequest();
            // The wait means xmlTagList is read below only after the request has finished. The
            // flag check then hides the processing screen only if an error path has not already
            // done so.
            this.m_GetTagList.WaitForAsyncCompleted();
            if (this.bReFreshFlg)
            {
                this.hideProcessingScreen();
                this.bReFreshFlg = false;
            }

            List<CheckBox> lstCheck = new List<CheckBox>();
            if (null != this.xmlTagList && null != this.xmlTagList.Tags && null != this.xmlTagList.Tags.Tag)
            {
                foreach (Bratadex.Http.ResponseData.CTag tag in this.xmlTagList.Tags.Tag)
                {
                    // Null entries and tags already given are skipped. Only tags added as boxes
                    // advance the layout count.
                    if (null == tag || Array.IndexOf(this.m_InputTagList, tag.TagId) >= 0)
                    {
                        continue;
                    }
                    CheckBox chk = new CheckBox();
                    chk.AutoSize = true;
                    chk.BackColor = Color.Transparent;
                    chk.Text = tag.TagId;
                    // Boxes are stacked 22 pixels apart from y=6, so the third is at 6 + 2×22 =
                    // 50. The panel scrolls once they overflow.
                    chk.Location = new Point(10, 6 + lstCheck.Count * 22);
                    lstCheck.Add(chk);
                }
            }
            this.a_chkSelectTagList = lstCheck.ToArray();
            this.pnlTagList.AutoScroll = true;
            this.pnlTagList.Controls.AddRange(this.a_chkSelectTagList);
        }

        /// <summary>
        /// A refused or failed tag request: a transport failure shows MEPCZ903, a refusal the
        /// service's code (closing the dialog where the code requires it).
        /// </summary>
        private void OnResponseError(int nStatusCode, int lErrorCode)
        {
            // Only this branch hides the processing screen here. In the other branch, hiding is
            // left to Prop0232Error_Common1 or to the load method's flag check after its wait.
            if (0 == nStatusCode)
            {
                if (this.bReFreshFlg)
                {
                    this.hideProcessingScreen();
                    this.bReFreshFlg = false;
                }
                Module1.ShowMessage(Bratadex.VELRINIXMessageCode.MEPCZ903, null);
                return;
            }
            this.Prop0232Error_Common1(lErrorCode);
        }
    }
}
