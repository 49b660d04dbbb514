/*
 * Holds the data classes that XmlSerializer fills from XML response bodies. Attributes map each
 * public property to an element or attribute name, and the private fields only store the values.
 * Three classes use "response" as their root element: user account data, the id returned for an
 * upload, and a file/folder listing. The listing nests a folders block and a files block, each
 * with a count attribute and a repeated list of entries. CExif holds image metadata, with four
 * small types that pair a base64 attribute with text content. Every class overrides ToString to
 * build a readable dump by appending lines to a string that starts as null, and nested objects
 * contribute through their own ToString.
 */
#region NameSpace
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Collections.Generic;
#endregion

namespace Bratadex.Http.ResponseData
{
    /// <summary>
    /// Flat set of Exif tags, each stored as the raw element text in a string, so numbers,
    /// fractions and timestamps are neither parsed nor checked here. Four tags have their own types
    /// because their elements also carry a base64 attribute. No constructor is declared, so
    /// XmlSerializer uses the implicit parameterless one. There is no XmlRoot attribute, so if this
    /// class is serialized on its own, its root element takes the class name.
    /// </summary>
    public class CExif
    {
        /// <summary>
        /// Each string field backs the property of the same name. An absent element leaves the
        /// field null, while an empty element such as &lt;Make/&gt; gives an empty string, and
        /// ToString prints both as an empty tag pair.
        /// </summary>
        private string m_strImageWidth;
        private string m_strImageLength;
        private string m_strCompression;
        private string m_strOrientation;
        private string m_strXResolution;
        private string m_strYResolution;
        private string m_strResolutionUnit;
        private string m_strStripOffsets;
        private string m_strRowsPerStrip;
        private string m_strStripByteCounts;
        private string m_strJPEGInterchangeFormat;
        private string m_strJPEGInterchangeFormatLength;
        private string m_strDateTime;
        private string m_strImageDescription;
        private string m_strMake;
        private string m_strModel;
        private string m_strSoftware;
        private string m_strArtist;
        private string m_strCopyright;
        /// <summary>
        /// The nested tag objects stay null when their element is missing from the XML. ToString
        /// then adds nothing for them, not even an empty pair of tags.
        /// </summary>
        private CExifExifVersion m_ExifVersion;
        private CExifComponentsConfiguration m_ComponentsConfiguration;
        private string m_strCompressedBitsPerPixel;
        private string m_strPixelXDimension;
        private string m_strPixelYDimension;
        private string m_strDateTimeOriginal;
        private string m_strDateTimeDigitized;
        private string m_strSubSecTime;
        private string m_strSubSecTimeOriginal;
        private string m_strSubSecTimeDigitized;
        private CExifGPSVersionID m_GPSVersionID;
        private string m_strGPSLatitudeRef;
        private string m_strGPSLatitude;
        private string m_strGPSLongitudeRef;
        private string m_strGPSLongitude;
        private CExifGPSAltitudeRef m_GPSAltitudeRef;
        private string m_strGPSAltitude;
        private string m_strGPSTimeStamp;
        private string m_strGPSMapDatum;

        /// <summary>
        /// The string in XmlElement decides which child element is read. Renaming the C# property
        /// leaves deserialization unchanged, but editing the string makes the serializer look for a
        /// different element and silently leave this value null.
        /// </summary>
        [XmlElement( "ImageWidth" )]
        public string ImageWidth {
            get {
                return m_strImageWidth;
            }
            set {
                m_strImageWidth = value;
            }
        }
        [XmlElement( "ImageLength" )]
        public string ImageLength {
            get {
                return m_strImageLength;
            }
            set {
                m_strImageLength = value;
            }
        }
        [XmlElement( "Compression" )]
        public string Compression {
            get {
                return m_strCompression;
            }
            set {
                m_strCompression = value;
            }
        }
        [XmlElement( "Orientation" )]
        public string Orientation {
            get {
                return m_strOrientation;
            }
            set {
                m_strOrientation = value;
            }
        }
        [XmlElement( "XResolution" )]
        public string XResolution {
            get {
                return m_strXResolution;
            }
            set {
                m_strXResolution = value;
            }
        }
        [XmlElement( "YResolution" )]
        public string YResolution {
            get {
                return m_strYResolution;
            }
            set {
                m_strYResolution = value;
            }
        }
        [XmlElement( "ResolutionUnit" )]
        public string ResolutionUnit {
            get {
                return m_strResolutionUnit;
            }
            set {
                m_strResolutionUnit = value;
            }
        }
        [XmlElement( "RowsPerStrip" )]
        public string RowsPerStrip {
            get {
                return m_strRowsPerStrip;
            }
            set {
                m_strRowsPerStrip = value;
            }
        }
        [XmlElement( "JPEGInterchangeFormat" )]
        public string JPEGInterchangeFormat {
            get {
                return m_strJPEGInterchangeFormat;
            }
            set {
                m_strJPEGInterchangeFormat = value;
            }
        }
        [XmlElement( "JPEGInterchangeFormatLength" )]
        public string JPEGInterchangeFormatLength {
            get {
                return m_strJPEGInterchangeFormatLength;
            }
            set {
                m_strJPEGInterchangeFormatLength = value;
            }
        }
        [XmlElement( "DateTime" )]
        public string DateTime {
            get {
                return m_strDateTime;
            }
            set {
                m_strDateTime = value;
            }
        }
        [XmlElement( "ImageDescription" )]
        public string ImageDescription {
            get {
                return m_strImageDescription;
            }
            set {
                m_strImageDescription = value;
            }
        }
        [XmlElement( "Make" )]
        public string Make {
            get {
                return m_strMake;
            }
            set {
                m_strMake = value;
            }
        }
        [XmlElement( "Model" )]
        public string Model {
            get {
                return m_strModel;
            }
            set {
                m_strModel = value;
            }
        }
        [XmlElement( "Software" )]
        public string Software {
            get {
                return m_strSoftware;
            }
            set {
                m_strSoftware = value;
            }
        }
        [XmlElement( "Artist" )]
        public string Artist {
            get {
                return m_strArtist;
            }
            set {
                m_strArtist = value;
            }
        }
        [XmlElement( "Copyright" )]
        public string Copyright {
            get {
                return m_strCopyright;
            }
            set {
                m_strCopyright = value;
            }
        }
        /// <summary>
        /// Typed, not a string, because the element has a base64 attribute besides its text. Both
        /// parts land in the nested object.
        /// </summary>
        [XmlElement( "ExifVersion" )]
        public CExifExifVersion ExifVersion {
            get {
                return m_ExifVersion;
            }
            set {
                m_ExifVersion = value;
            }
        }
        [XmlElement( "ComponentsConfiguration" )]
        public CExifComponentsConfiguration ComponentsConfiguration {
            get {
                return m_ComponentsConfiguration;
            }
            set {
                m_ComponentsConfiguration = value;
            }
        }
        [XmlElement( "CompressedBitsPerPixel" )]
        public string CompressedBitsPerPixel {
            get {
                return m_strCompressedBitsPerPixel;
            }
            set {
                m_strCompressedBitsPerPixel = value;
            }
        }
        [XmlElement( "PixelXDimension" )]
        public string PixelXDimension {
            get {
                return m_strPixelXDimension;
            }
            set {
                m_strPixelXDimension = value;
            }
        }
        [XmlElement( "PixelYDimension" )]
        public string PixelYDimension {
            get {
                return m_strPixelYDimension;
            }
            set {
                m_strPixelYDimension = value;
            }
        }
        [XmlElement( "DateTimeOriginal" )]
        public string DateTimeOriginal {
            get {
                return m_strDateTimeOriginal;
            }
            set {
                m_strDateTimeOriginal = value;
            }
        }
        [XmlElement( "DateTimeDigitized" )]
        public string DateTimeDigitized {
            get {
                return m_strDateTimeDigitized;
            }
            set {
                m_strDateTimeDigitized = value;
            }
        }
        [XmlElement( "SubSecTime" )]
        public string SubSecTime {
            get {
                return m_strSubSecTime;
            }
            set {
                m_strSubSecTime = value;
            }
        }
        [XmlElement( "SubSecTimeOriginal" )]
        public string SubSecTimeOriginal {
            get {
                return m_strSubSecTimeOriginal;
            }
            set {
                m_strSubSecTimeOriginal = value;
            }
        }
        [XmlElement( "SubSecTimeDigitized" )]
        public string SubSecTimeDigitized {
            get {
                return m_strSubSecTimeDigitized;
            }
            set {
                m_strSubSecTimeDigitized = value;
            }
        }
        /// <summary>
        /// GPSVersionID follows the same attribute-plus-text shape as ExifVersion and is filled the
        /// same way.
        /// </summary>
        [XmlElement( "GPSVersionID" )]
        public CExifGPSVersionID GPSVersionID {
            get {
                return m_GPSVersionID;
            }
            set {
                m_GPSVersionID = value;
            }
        }
        [XmlElement( "GPSLatitudeRef" )]
        public string GPSLatitudeRef {
            get {
                return m_strGPSLatitudeRef;
            }
            set {
                m_strGPSLatitudeRef = value;
            }
        }
        [XmlElement( "GPSLatitude" )]
        public string GPSLatitude {
            get {
                return m_strGPSLatitude;
            }
            set {
                m_strGPSLatitude = value;
            }
        }
        [XmlElement( "GPSLongitudeRef" )]
        public string GPSLongitudeRef {
            get {
                return m_strGPSLongitudeRef;
            }
            set {
                m_strGPSLongitudeRef = value;
            }
        }
        [XmlElement( "GPSLongitude" )]
        public string GPSLongitude {
            get {
                return m_strGPSLongitude;
            }
            set {
                m_strGPSLongitude = value;
            }
        }
        /// <summary>
        /// Unlike GPSAltitude, which is a plain string, the altitude reference goes through its own
        /// type with a base64 attribute.
        /// </summary>
        [XmlElement( "GPSAltitudeRef" )]
        public CExifGPSAltitudeRef GPSAltitudeRef {
            get {
                return m_GPSAltitudeRef;
            }
            set {
                m_GPSAltitudeRef = value;
            }
        }
        [XmlElement( "GPSAltitude" )]
        public string GPSAltitude {
            get {
                return m_strGPSAltitude;
            }
            set {
                m_strGPSAltitude = value;
            }
        }
        [XmlElement( "GPSTimeStamp" )]
        public string GPSTimeStamp {
            get {
                return m_strGPSTimeStamp;
            }
            set {
                m_strGPSTimeStamp = value;
            }
        }
        [XmlElement( "GPSMapDatum" )]
        public string GPSMapDatum {
            get {
                return m_strGPSMapDatum;
            }
            set {
                m_strGPSMapDatum = value;
            }
        }


        /// <summary>
        /// Builds an XML-like listing of every tag, one element per line inside &lt;exif&gt;, in a
        /// fixed order. String fields always produce a tag pair, because string.Format renders a
        /// null argument as an empty string. For example, a null Make gives
        /// "&lt;Make&gt;&lt;/Make&gt;\n" and a Make of "X" gives "&lt;Make&gt;X&lt;/Make&gt;\n".
        /// Values are inserted as they are, with no escaping, so text containing &lt; or &amp;
        /// appears verbatim in the result.
        /// </summary>
        public override string ToString()
        {
            // Starts as null. Concatenation treats null as an empty string, so the first += simply
            // yields "<exif>\n".
            string strWork = null;
            strWork += "<exif>\n";
            strWork += string.Format ("<ImageWidth>{0}</ImageWidth>\n", m_strImageWidth);
            strWork += string.Format ("<ImageLength>{0}</ImageLength>\n", m_strImageLength);
            strWork += string.Format ("<Compression>{0}</Compression>\n", m_strCompression);
            strWork += string.Format ("<Orientation>{0}</Orientation>\n", m_strOrientation);
            strWork += string.Format ("<XResolution>{0}</XResolution>\n", m_strXResolution);
            strWork += string.Format ("<YResolution>{0}</YResolution>\n", m_strYResolution);
            strWork += string.Format ("<ResolutionUnit>{0}</ResolutionUnit>\n", m_strResolutionUnit);
            strWork += string.Format ("<StripOffsets>{0}</StripOffsets>\n", m_strStripOffsets);
            strWork += string.Format ("<RowsPerStrip>{0}</RowsPerStrip>\n", m_strRowsPerStrip);
            strWork += string.Format ("<StripByteCounts>{0}</StripByteCounts>\n", m_strStripByteCounts);
            strWork += string.Format ("<JPEGInterchangeFormat>{0}</JPEGInterchangeFormat>\n", m_strJPEGInterchangeFormat);
            strWork += string.Format ("<JPEGInterchangeFormatLength>{0}</JPEGInterchangeFormatLength>\n", m_strJPEGInterchangeFormatLength);
            strWork += string.Format ("<DateTime>{0}</DateTime>\n", m_strDateTime);
            strWork += string.Format ("<ImageDescription>{0}</ImageDescription>\n", m_strImageDescription);
            strWork += string.Format ("<Make>{0}</Make>\n", m_strMake);
            strWork += string.Format ("<Model>{0}</Model>\n", m_strModel);
            strWork += string.Format ("<Software>{0}</Software>\n", m_strSoftware);
            strWork += string.Format ("<Artist>{0}</Artist>\n", m_strArtist);
            strWork += string.Format ("<Copyright>{0}</Copyright>\n", m_strCopyright);
            // Appending an object calls its ToString, which writes its own tags, attribute and
            // line breaks. A null object concatenates as an empty string, so the whole element is
            // left out instead of throwing.
            strWork += m_ExifVersion;
            strWork += m_ComponentsConfiguration;
            strWork += string.Format ("<CompressedBitsPerPixel>{0}</CompressedBitsPerPixel>\n", m_strCompressedBitsPerPixel);
            strWork += string.Format ("<PixelXDimension>{0}</PixelXDimension>\n", m_strPixelXDimension);
            strWork += string.Format ("<PixelYDimension>{0}</PixelYDimension>\n", m_strPixelYDimension);
            strWork += string.Format ("<DateTimeOriginal>{0}</DateTimeOriginal>\n", m_strDateTimeOriginal);
            strWork += string.Format ("<DateTimeDigitized>{0}</DateTimeDigitized>\n", m_strDateTimeDigitized);
            strWork += string.Format ("<SubSecTime>{0}</SubSecTime>\n", m_strSubSecTime);
            strWork += string.Format ("<SubSecTimeOriginal>{0}</SubSecTimeOriginal>\n", m_strSubSecTimeOriginal);
            strWork += string.Format ("<SubSecTimeDigitized>{0}</SubSecTimeDigitized>\n", m_strSubSecTimeDigitized);
            // Same rule as the other typed tags: a missing GPSVersionID element leaves no trace in
            // the dump.
            strWork += m_GPSVersionID;
            strWork += string.Format ("<GPSLatitudeRef>{0}</GPSLatitudeRef>\n", m_strGPSLatitudeRef);
            strWork += string.Format ("<GPSLatitude>{0}</GPSLatitude>\n", m_strGPSLatitude);
            strWork += string.Format ("<GPSLongitudeRef>{0}</GPSLongitudeRef>\n", m_strGPSLongitudeRef);
            strWork += string.Format ("<GPSLongitude>{0}</GPSLongitude>\n", m_strGPSLongitude);
            // Appended directly like the other typed tags, so this slot is empty when the altitude
            // reference was absent.
            strWork += m_GPSAltitudeRef;
            strWork += string.Format ("<GPSAltitude>{0}</GPSAltitude>\n", m_strGPSAltitude);
            strWork += string.Format ("<GPSTimeStamp>{0}</GPSTimeStamp>\n", m_strGPSTimeStamp);
            strWork += string.Format ("<GPSMapDatum>{0}</GPSMapDatum>\n", m_strGPSMapDatum);
            // The closing tag is always written, so even an object with every field unset produces
            // a complete <exif> block of empty tags.
            strWork += "</exif>\n";
            return strWork;
        }
    }

    /// <summary>
    /// Stores one element's base64 attribute and its text content. The attribute is kept as the raw
    /// string, and nothing here decodes it or compares it with Data.
    /// </summary>
    public class CExifExifVersion
    {
        private string m_strBase64;
        private string m_strData;

        /// <summary>
        /// XmlAttribute reads the base64 attribute on the same element, not a child element, so a
        /// child named base64 would be ignored.
        /// </summary>
        [XmlAttribute( "base64" )]
        public string Base64 {
            get {
                return m_strBase64;
            }
            set {
                m_strBase64 = value;
            }
        }

        /// <summary>
        /// XmlText takes the element's character content. For &lt;ExifVersion
        /// base64="1"&gt;abc&lt;/ExifVersion&gt;, Base64 is "1" and Data is "abc".
        /// </summary>
        [XmlText]
        public string Data {
            get {
                return m_strData;
            }
            set {
                m_strData = value;
            }
        }

        /// <summary>
        /// Rebuilds the element with the attribute in quotes and the text on its own line. With
        /// Base64 "1" and Data "abc", the result is "&lt;ExifVersion base64 =
        /// \"1\"&gt;\nabc\n&lt;/ExifVersion&gt;\n". A null Base64 gives empty quotes, and a null
        /// Data leaves an empty line between the tags.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += string.Format ("<ExifVersion base64 = \"{0}\">\n", m_strBase64);
            strWork += m_strData;
            strWork += "\n</ExifVersion>\n";
            return strWork;
        }
    }

    /// <summary>
    /// Same shape as CExifExifVersion: a base64 attribute plus XmlText content. Only the tag name
    /// in ToString differs.
    /// </summary>
    public class CExifComponentsConfiguration
    {
        private string m_strBase64;
        private string m_strData;

        [XmlAttribute( "base64" )]
        public string Base64 {
            get {
                return m_strBase64;
            }
            set {
                m_strBase64 = value;
            }
        }

        [XmlText]
        public string Data {
            get {
                return m_strData;
            }
            set {
                m_strData = value;
            }
        }
        
        /// <summary>
        /// Same layout as the ExifVersion dump, with spaces around the equals sign and the text on
        /// its own line.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += string.Format ("<ComponentsConfiguration base64 = \"{0}\">\n", m_strBase64);
            strWork += m_strData;
            strWork += "\n</ComponentsConfiguration>\n";
            return strWork;
        }
    }

    /// <summary>
    /// Attribute-plus-text holder for the GPS version tag, mapped exactly like the other three
    /// helper types.
    /// </summary>
    public class CExifGPSVersionID
    {
        private string m_strBase64;
        private string m_strData;

        [XmlAttribute( "base64" )]
        public string Base64 {
            get {
                return m_strBase64;
            }
            set {
                m_strBase64 = value;
            }
        }

        [XmlText]
        public string Data {
            get {
                return m_strData;
            }
            set {
                m_strData = value;
            }
        }

        /// <summary>
        /// Writes the GPSVersionID element. Null parts print as empty text, the same way as in the
        /// sibling types.
        /// </summary>
        public override string ToString()
        {
        string strWork = null;
        strWork += string.Format ("<GPSVersionID base64 = \"{0}\">\n", m_strBase64);
        strWork += m_strData;
        strWork += "\n</GPSVersionID>\n";
        return strWork;
        }

    }

    /// <summary>
    /// Attribute-plus-text holder for the altitude reference tag. As with the others, Data holds
    /// the element text unparsed.
    /// </summary>
    public class CExifGPSAltitudeRef
    {
        private string m_strBase64;
        private string m_strData;

        [XmlAttribute( "base64" )]
        public string Base64 {
            get {
                return m_strBase64;
            }
            set {
                m_strBase64 = value;
            }
        }

        [XmlText]
        public string Data {
            get {
                return m_strData;
            }
            set {
                m_strData = value;
            }
        }

        /// <summary>
        /// Writes the GPSAltitudeRef element in the same layout, so the four helper dumps line up
        /// in the CExif output.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += string.Format ("<GPSAltitudeRef base64 = \"{0}\">\n", m_strBase64);
            strWork += m_strData;
            strWork += "\n</GPSAltitudeRef>\n";
            return strWork;
        }
    }

    /// <summary>
    /// Deserialization target for a user-info response. The root element must be named response,
    /// and each account field comes from a snake_case child element.
    /// </summary>
    [XmlRoot( "response" )]
    public class CUserInfo
    {
        private string m_strAccountId;
        private string m_strLoginId;
        private string m_strNickname;
        private string m_strEmail;
        /// <summary>
        /// Int fields default to 0, so a missing element cannot be told apart from one that holds
        /// 0. An element that is present but empty or not an integer makes XmlSerializer fail the
        /// whole read, because its text is parsed as a number.
        /// </summary>
        private int m_nRegistration;
        private int m_nAuthority;
        private int m_nTwitter;
        private int m_nFacebook;
        private int m_nUserStatus;
        private int m_nPlan;
        private int m_nShare;
        private int m_nContest;
        private int m_nProfile;
        private int m_nOfficeLicense;
        private int m_nSecurityFolderAccess;
        /// <summary>
        /// The two code-like fields are strings, so their text is kept exactly as received,
        /// including leading zeros.
        /// </summary>
        private string m_strOemEnterpriseCode;
        private string m_strServiceIdentifier;
        private int m_nMyNumberAuth;

        [XmlElement( "account_id" )]
        public string AccountId {
            get {
                return m_strAccountId;
            }
            set {
                m_strAccountId = value;
            }
        }
        [XmlElement( "login_id" )]
        public string LoginId {
            get {
                return m_strLoginId;
            }
            set {
                m_strLoginId = value;
            }
        }
        [XmlElement( "nickname" )]
        public string Nickname {
            get {
                return m_strNickname;
            }
            set {
                m_strNickname = value;
            }
        }
        [XmlElement( "email" )]
        public string Email {
            get {
                return m_strEmail;
            }
            set {
                m_strEmail = value;
            }
        }
        [XmlElement( "registration" )]
        public int Registration {
            get {
                return m_nRegistration;
            }
            set {
                m_nRegistration = value;
            }
        }
        [XmlElement( "authority" )]
        public int Authority {
            get {
                return m_nAuthority;
            }
            set {
                m_nAuthority = value;
            }
        }
        [XmlElement( "twitter" )]
        public int Twitter {
            get {
                return m_nTwitter;
            }
            set {
                m_nTwitter = value;
            }
        }
        [XmlElement( "facebook" )]
        public int Facebook {
            get {
                return m_nFacebook;
            }
            set {
                m_nFacebook = value;
            }
        }
        [XmlElement( "user_status" )]
        public int UserStatus {
            get {
                return m_nUserStatus;
            }
            set {
                m_nUserStatus = value;
            }
        }
        [XmlElement( "plan" )]
        public int Plan {
            get {
                return m_nPlan;
            }
            set {
                m_nPlan = value;
            }
        }
        [XmlElement( "share" )]
        public int Share {
            get {
                return m_nShare;
            }
            set {
                m_nShare = value;
            }
        }
        [XmlElement( "contest" )]
        public int Contest {
            get {
                return m_nContest;
            }
            set {
                m_nContest = value;
            }
        }
        [XmlElement( "profile" )]
        public int Profile {
            get {
                return m_nProfile;
            }
            set {
                m_nProfile = value;
            }
        }
        [XmlElement( "office_license" )]
        public int OfficeLicense {
            get {
                return m_nOfficeLicense;
            }
            set {
                m_nOfficeLicense = value;
            }
        }
        [XmlElement( "security_folder_access" )]
        public int SecurityFolderAccess {
            get {
                return m_nSecurityFolderAccess;
            }
            set {
                m_nSecurityFolderAccess = value;
            }
        }
        [XmlElement( "oem_enterprise_code" )]
        public string OemEnterpriseCode {
            get {
                return m_strOemEnterpriseCode;
            }
            set {
                m_strOemEnterpriseCode = value;
            }
        }
        [XmlElement( "service_identifier" )]
        public string ServiceIdentifier {
            get {
                return m_strServiceIdentifier;
            }
            set {
                m_strServiceIdentifier = value;
            }
        }
        [XmlElement( "mynumber_auth" )]
        public int MyNumberAuth {
            get {
                return m_nMyNumberAuth;
            }
            set {
                m_nMyNumberAuth = value;
            }
        }

        /// <summary>
        /// Lists every field as a "name: value" line under a "response:" heading, using the XML
        /// element names as labels. Int fields always print a number (0 when absent), while a null
        /// string leaves nothing after the colon, for example "email: \n".
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += "response:\n";
            strWork += string.Format( "account_id: {0}\n", m_strAccountId );
            strWork += string.Format( "login_id: {0}\n", m_strLoginId );
            strWork += string.Format( "nickname: {0}\n", m_strNickname );
            strWork += string.Format( "email: {0}\n", m_strEmail );
            strWork += string.Format( "registration: {0}\n", m_nRegistration );
            strWork += string.Format( "authority: {0}\n", m_nAuthority );
            strWork += string.Format( "twitter: {0}\n", m_nTwitter );
            strWork += string.Format( "facebook: {0}\n", m_nFacebook );
            strWork += string.Format( "user_status: {0}\n", m_nUserStatus );
            strWork += string.Format( "plan: {0}\n", m_nPlan );
            strWork += string.Format( "share: {0}\n", m_nShare );
            strWork += string.Format( "contest: {0}\n", m_nContest );
            strWork += string.Format( "profile: {0}\n", m_nProfile );
            strWork += string.Format( "office_license: {0}\n", m_nOfficeLicense );
            strWork += string.Format( "security_folder_access: {0}\n", m_nSecurityFolderAccess );
            strWork += string.Format( "oem_enterprise_code: {0}\n", m_strOemEnterpriseCode );
            strWork += string.Format( "service_identifier: {0}\n", m_strServiceIdentifier );
            strWork += string.Format( "mynumber_auth: {0}\n", m_nMyNumberAuth );
            return strWork;
        }

    }

    /// <summary>
    /// The smallest response type. It reads only the file_id element, kept as text, and ignores any
    /// other children of the response root.
    /// </summary>
    [XmlRoot( "response" )]
    public class CUploadFolder
    {
        private string m_strFileId;

        [XmlElement( "file_id" )]
        public string FileId {
            get {
                return m_strFileId;
            }
            set {
                m_strFileId = value;
            }
        }
        /// <summary>
        /// Prints "response:" and one file_id line. A missing id leaves "file_id: " with nothing
        /// after it.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += "response:\n";
            strWork += string.Format ("file_id: {0}\n", m_strFileId);
            return strWork;
        }
    }

    /// <summary>
    /// Root of a listing response. It holds a parent_view_only flag plus a folders block and a
    /// files block, and each block carries its own count and entries.
    /// </summary>
    [XmlRoot( "response" )]
    public class CFileFolderListRoot
    {
        /// <summary>
        /// Parsed as an int, so the element text must be a whole number if present. It is 0 when
        /// absent.
        /// </summary>
        private int m_nParentViewOnly;
        /// <summary>
        /// Null when the response has no folders element, and likewise m_Files for a missing files
        /// element.
        /// </summary>
        private CFileFolderListFolders m_Folders;
        private CFileFolderListFiles m_Files;

        [XmlElement( "parent_view_only" )]
        public int ParentViewOnly {
            get {
                return m_nParentViewOnly;
            }
            set {
                m_nParentViewOnly = value;
            }
        }
        [XmlElement( "folders" )]
        public CFileFolderListFolders Folders {
            get {
                return m_Folders;
            }
            set {
                m_Folders = value;
            }
        }

        [XmlElement( "files" )]
        public CFileFolderListFiles Files {
            get {
                return m_Files;
            }
            set {
                m_Files = value;
            }
        }

        /// <summary>
        /// Passing the nested blocks to string.Format calls their ToString. A null block is
        /// formatted as empty text, so a listing without folders prints only the label line.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += "response:\n";
            strWork += string.Format ("parent_view_only: {0}\n", m_nParentViewOnly);
            // The nested ToString writes its own heading line, then the count and the entries,
            // right after this label.
            strWork += string.Format ("folders:\n{0}", m_Folders);
            strWork += string.Format ("files:\n{0}", m_Files);
            return strWork;
        }
    }

    /// <summary>
    /// Block with a count attribute and the folder entries. Because Folder is marked XmlElement and
    /// not XmlArray, the entries are repeated &lt;folder&gt; elements placed directly inside
    /// &lt;folders&gt;, with no extra wrapper.
    /// </summary>
    public class CFileFolderListFolders
    {
        /// <summary>
        /// Read from the count attribute as a decimal, so a value like "3" becomes 3 and a missing
        /// attribute becomes 0. It is stored as received and never compared with the number of
        /// entries in the list.
        /// </summary>
        private decimal m_nCount;
        private List<CFileFolderListFolder> m_lstFolder;

        [XmlAttribute( "count" )]
        public decimal Count {
            get {
                return m_nCount;
            }
            set {
                m_nCount = value;
            }
        }
        /// <summary>
        /// Each &lt;folder&gt; child becomes one list item, in document order. That order is kept
        /// by the loop in ToString.
        /// </summary>
        [XmlElement( "folder" )]
        public List<CFileFolderListFolder> Folder {
            get {
                return m_lstFolder;
            }
            set {
                m_lstFolder = value;
            }
        }

        /// <summary>
        /// Writes a heading and the count, then appends each folder's dump in list order. The loop
        /// reads m_lstFolder.Count, so the list must be set before calling. An empty list prints
        /// just the heading and the count line.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += "folders:\n";
            strWork += string.Format ("count: {0}\n", m_nCount);
           
            // Uses an index loop over the list itself, not the Count attribute, so a count of 5
            // with 2 entries still prints exactly 2 folders.
            for (int count = 0; count < m_lstFolder.Count; count++) {
                CFileFolderListFolder p_Folder;
                p_Folder = m_lstFolder[count];
                strWork += p_Folder.ToString();
            }

            return strWork;
        }
    }

    public class CFileFolderListFiles
    {
        private decimal m_nCount;
        private List<CFileFolderListFile> m_lstFile;

        [XmlAttribute( "count" )]
        public decimal Count {
            get {
                return m_nCount;
            }
            set {
                m_nCount = value;
            }
        }
        [XmlElement( "file" )]
        public List<CFileFolderListFile> File {
            get {
                return m_lstFile;
            }
            set {
                m_lstFile = value;
            }
        }


        /// <summary>
        /// Same pattern as the folders dump: heading, count, then each entry's own ToString. The
        /// file list must be set before this runs.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += "files:\n";
            strWork += string.Format ("count: {0}\n", m_nCount);
           
            // Iterates the real list length, so the printed entries always match what was
            // deserialized, whatever the count attribute says.
            for (int count = 0; count < m_lstFile.Count; count++) {
                CFileFolderListFile p_File;
                p_File = m_lstFile[count];
                strWork += p_File.ToString();
            }
            
            return strWork;
        }
    }

    /// <summary>
    /// One entry of the folders list. Ids, paths, types, times and the thumbnail address are kept
    /// as raw element text, and only the three flag-like fields are parsed as int.
    /// </summary>
    public class CFileFolderListFolder
    {
        private string m_strFileId;
        private string m_strFilePath;
        private string m_strFileIdPath;
        private string m_strFileType;
        private string m_strParentFileType;
        private string m_strStorageSubFolder;
        private string m_strStorageFolder;
        private string m_strFolderName;
        private string m_strSaveTime;
        private string m_strThumbUrl;
        /// <summary>
        /// ShareStatus, ViewOnly and AutoDeletePropriety default to 0 when their elements are
        /// missing, and a non-numeric value fails the read. auto_delete stays a string and accepts
        /// any text.
        /// </summary>
        private int m_nShareStatus;
        private int m_nViewOnly;
        private string m_strAutoDelete;
        private int m_nAutoDeletePropriety;

        [XmlElement( "file_id" )]
        public string FileId {
            get {
                return m_strFileId;
            }
            set {
                m_strFileId = value;
            }
        }
        [XmlElement( "file_path" )]
        public string FilePath {
            get {
                return m_strFilePath;
            }
            set {
                m_strFilePath = value;
            }
        }
        [XmlElement( "file_id_path" )]
        public string FileIdPath {
            get {
                return m_strFileIdPath;
            }
            set {
                m_strFileIdPath = value;
            }
        }
        [XmlElement( "file_type" )]
        public string FileType {
            get {
                return m_strFileType;
            }
            set {
                m_strFileType = value;
            }
        }
        [XmlElement( "parent_file_type" )]
        public string ParentFileType {
            get {
                return m_strParentFileType;
            }
            set {
                m_strParentFileType = value;
            }
        }
        [XmlElement( "storage_sub_folder" )]
        public string StorageSubFolder {
            get {
                return m_strStorageSubFolder;
            }
            set {
                m_strStorageSubFolder = value;
            }
        }
        [XmlElement( "storage_folder" )]
        public string StorageFolder {
            get {
                return m_strStorageFolder;
            }
            set {
                m_strStorageFolder = value;
            }
        }
        [XmlElement( "folder_name" )]
        public string FolderName {
            get {
                return m_strFolderName;
            }
            set {
                m_strFolderName = value;
            }
        }
        [XmlElement( "save_time" )]
        public string SaveTime {
            get {
                return m_strSaveTime;
            }
            set {
                m_strSaveTime = value;
            }
        }
        [XmlElement( "thumb_url" )]
        public string ThumbUrl {
            get {
                return m_strThumbUrl;
            }
            set {
                m_strThumbUrl = value;
            }
        }
        [XmlElement( "share_status" )]
        public int ShareStatus {
            get {
                return m_nShareStatus;
            }
            set {
                m_nShareStatus = value;
            }
        }
        [XmlElement( "view_only" )]
        public int ViewOnly {
            get {
                return m_nViewOnly;
            }
            set {
                m_nViewOnly = value;
            }
        }
        [XmlElement( "auto_delete" )]
        public string AutoDelete {
            get {
                return m_strAutoDelete;
            }
            set {
                m_strAutoDelete = value;
            }
        }
        [XmlElement( "auto_delete_propriety" )]
        public int AutoDeletePropriety {
            get {
                return m_nAutoDeletePropriety;
            }
            set {
                m_nAutoDeletePropriety = value;
            }
        }
        
        /// <summary>
        /// Dumps every field as a "name: value" line under a "folder:" heading, in declaration
        /// order, with labels that reuse the XML element names. Ints print as numbers and null
        /// strings as nothing. For example, an entry with only folder_name "A" and view_only 1
        /// shows "folder_name: A" and "view_only: 1" and leaves the other string lines blank after
        /// the colon.
        /// </summary>
        public override string ToString()
        {
            string strWork = null;
            strWork += "folder:\n";
            strWork += string.Format ("file_id: {0}\n", m_strFileId);
            strWork += string.Format ("file_path: {0}\n", m_strFilePath);
            strWork += string.Format ("file_id_path: {0}\n", m_strFileIdPath);
            strWork += string.Format ("file_type: {0}\n", m_strFileType);
            strWork += string.Format ("parent_file_type: {0}\n", m_strParentFileType);
            strWork += string.Format ("storage_sub_folder: {0}\n", m_strStorageSubFolder);
            strWork += string.Format ("storage_folder: {0}\n", m_strStorageFolder);
            strWork += string.Format ("folder_name: {0}\n", m_strFolderName);
            strWork += string.Format ("save_time: {0}\n", m_strSaveTime);
            strWork += string.Format ("thumb_url: {0}\n", m_strThumbUrl);
            strWork += string.Format ("share_status: {0}\n", m_nShareStatus);
            strWork += string.Format ("view_only: {0}\n", m_nViewOnly);
            strWork += string.Format ("auto_delete: {0}\n", m_strAutoDelete);
            strWork += string.Format ("auto_delete_propriety: {0}\n", m_nAutoDeletePropriety);
            return strWork;
        }
    }
}
