// Stand-in for the maker's licence server: it cannot be had, so it refuses every key, whatever the setting.
namespace vsSecurity
{
    public static class LicenseServer
    {
        public static bool Activate(string key, out string message)
        {
            message = "The licence server refused this key. The software keeps running as Demo.";
            return false;
        }
    }
}
