/*
 * Holds the account fields of an XML login response: XmlSerializer maps a root element named
 * response, and one child element per property, onto private backing fields, and ToString writes
 * them back out as name: value lines.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Bratadex.Http.ResponseData {
  /// <summary>
  /// XmlSerializer expects exactly this root element name; a document with a different root fails
  /// to deserialize.
  /// </summary>
  [XmlRoot(ElementName="response")]
  public class CImageAuthLogin {
    //-------     
    private   string    m_strAccountId              = null;     // account_id
    /// <summary>
    /// String fields stay null and integer fields stay 0 when their element is absent, because the
    /// serializer only sets properties for elements it finds.
    /// </summary>
    private   string    m_strLoginId                = null;     // login_id
    private   string    m_strNickname               = null;     // nickname
    private   string    m_strEmail                  = null;     // email
    /// <summary>
    /// Integer elements are parsed as xs:int, so text that isn't a number, including an empty
    /// element, makes deserialization throw instead of leaving 0.
    /// </summary>
    private   int       m_nRegistration             = 0;        // registration
    private   int       m_nAuthority                = 0;        // authority
    private   int       m_nTwitter                  = 0;        // twitter
    private   int       m_nFacebook                 = 0;        // facebook
    private   int       m_nUserStatus               = 0;        // user_status
    private   int       m_nPlan                     = 0;        // plan
    private   int       m_nShare                    = 0;        // share
    private   int       m_nContest                  = 0;        // contest
    private   int       m_nProfile                  = 0;        // profile
    private   int       m_nOfficeLicense            = 0;        // office_license
    private   int       m_nSecurityFolderAccess     = 0;        // security_folder_access  

    /// <summary>
    /// Each ElementName has to match the response's child element exactly, since XML names are
    /// case-sensitive; elements with no matching property are skipped.
    /// </summary>
    [XmlElement(ElementName = "account_id")]
    public string          AccountId {
      get { return m_strAccountId;        }
      set { m_strAccountId              = value; }
    }
    [XmlElement(ElementName = "login_id")]
    public string          LoginId {
      get { return m_strLoginId;          }
      set { m_strLoginId                = value; }
    }
    [XmlElement(ElementName = "nickname")]
    public string          Nickname {
      get { return m_strNickname;         }
      set { m_strNickname               = value; }
    }
    [XmlElement(ElementName = "email")]
    public string          Email {
      get { return m_strEmail;            }
      set { m_strEmail                  = value; }
    }
    [XmlElement(ElementName = "registration")]
    public int             Registration {
      get { return m_nRegistration;       }
      set { m_nRegistration             = value; }
    }
    [XmlElement(ElementName = "authority")]
    public int             Authority {
      get { return m_nAuthority;          }
      set { m_nAuthority                = value; }
    }
    [XmlElement(ElementName = "twitter")]
    public int             Twitter {
      get { return m_nTwitter;            }
      set { m_nTwitter                  = value; }
    }
    [XmlElement(ElementName = "facebook")]
    public int             Facebook {
      get { return m_nFacebook;           }
      set { m_nFacebook                 = value; }
    }
    [XmlElement(ElementName = "user_status")]
    public int             UserStatus {
      get { return m_nUserStatus;         }
      set { m_nUserStatus               = value; }
    }
    [XmlElement(ElementName = "plan")]
    public int             Plan {
      get { return m_nPlan;               }
      set { m_nPlan                     = value; }
    }
    [XmlElement(ElementName = "share")]
    public int             Share {
      get { return m_nShare;              }
      set { m_nShare                    = value; }
    }
    [XmlElement(ElementName = "contest")]
    public int             Contest {
      get { return m_nContest;            }
      set { m_nContest                  = value; }
    }
    [XmlElement(ElementName = "profile")]
    public int             Profile {
      get { return m_nProfile;            }
      set { m_nProfile                  = value; }
    }
    [XmlElement(ElementName = "office_license")]
    public int             OfficeLicense {
      get { return m_nOfficeLicense;      }
      set { m_nOfficeLicense            = value; }
    }
    /// <summary>
    /// This is the last mapped element; a new field needs a backing field, a property with its
    /// ElementName, and a ToString line to keep the dump complete.
    /// </summary>
    [XmlElement(ElementName = "security_folder_access")]
    public int             SecurityFolderAccess {
      get { return m_nSecurityFolderAccess; }
      set { m_nSecurityFolderAccess     = value; }
    }
    /// <summary>
    /// Starts from null, which string += treats as empty, and appends one newline-terminated line
    /// per field in declaration order; null strings print as nothing after the colon.
    /// </summary>
    public  override  string    ToString()
    {
      string    str       = null;
      str                 += "response:\n";
      str                 += string.Format("account_id: {0}\n", m_strAccountId);
      str                 += string.Format("login_id: {0}\n", m_strLoginId);
      str                 += string.Format("nickname: {0}\n", m_strNickname);
      str                 += string.Format("email: {0}\n", m_strEmail);
      str                 += string.Format("registration: {0}\n", m_nRegistration);
      str                 += string.Format("authority: {0}\n", m_nAuthority);
      str                 += string.Format("twitter: {0}\n", m_nTwitter);
      str                 += string.Format("facebook: {0}\n", m_nFacebook);
      str                 += string.Format("user_status: {0}\n", m_nUserStatus);
      str                 += string.Format("plan: {0}\n", m_nPlan);
      str                 += string.Format("share: {0}\n", m_nShare);
      str                 += string.Format("contest: {0}\n", m_nContest);
      str                 += string.Format("profile: {0}\n", m_nProfile);
      str                 += string.Format("office_license: {0}\n", m_nOfficeLicense);
      str                 += string.Format("security_folder_access: {0}\n", m_nSecurityFolderAccess);
      return str;
    }
  }
}
