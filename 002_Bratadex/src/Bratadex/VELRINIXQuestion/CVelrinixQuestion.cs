using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Bratadex.Http;
using Bratadex.Http.VELRINIX;
using Bratadex.VELRINIXData;

namespace Bratadex.VELRINIXQuestion
{
    /// <summary>The secret questions offered by the service for the ID registration.</summary>
    public static class CVelrinixQuestion
    {
        /// <summary>
        /// The question list (GET question/list), in display order. Returns 0; a refusal is thrown
        /// with its code as the message (the caller's worker reads it).
        /// </summary>
        public static unsafe int ReceiveQuestionList(ConnectSettings* pConnectSettings, ClientData* pClientData, LoginData* pLoginData, out List<CQuestion> lstQuestion)
        {
            global::VELRINIX.VELRINIXApp.setInterfaceParam(pConnectSettings, pClientData);
            CInterfaceAccount cList = new CInterfaceAccount("question/list", RequestMethod.GET);
            XElement x;
            int rc = cList.Call(out x);
            if (0 != rc)
            {
                throw new Exception(rc.ToString());
            }
            lstQuestion = new List<CQuestion>();
            foreach (XElement q in x.Descendants("question"))
            {
                int nDisplayNo;
                int.TryParse(CInterfaceAccount.Value(q, "display_no"), out nDisplayNo);
                lstQuestion.Add(new CQuestion(CInterfaceAccount.Value(q, "question_id"), CInterfaceAccount.Value(q, "question_title"), nDisplayNo));
            }
            lstQuestion.Sort((a, b) => a.DisplayNo.CompareTo(b.DisplayNo));
            return 0;
        }
    }
}
