/*
 * GUIDs of the COM interface and class, shared by the declarations and registration.
 */
namespace ComLib
{
    public class HostToolGuid
    {
        public const string GUID_IF_HOST_APPEND = "618EC756-A2EB-4409-960B-3B6EB2D0B2FF";
        public const string GUID_CLASS_HOST_APPEND = "70A48975-4077-4A14-B887-15CBE6152D06";
    }
}
