/*
 * Holds the AppID GUID, which registration writes to the registry in braces.
 */
namespace ComLib
{
    public class Global
    {
        public const string AppId = "09A0DCB6-72E7-4438-8D68-EBE2ECE24CA9";
    }
}
