// Stand-in for the I2 Localization plug-in: only the member the scripts call.
namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguage { get; set; }
    }
}
