namespace OutlookReports.License
{
    public static class Constants
    {
        public static readonly string License_ProductName = typeof(Constants).Assembly.GetName().Name;
        public static readonly string License_ProductVersion = typeof(Constants).Assembly.GetName().Version.ToString();
    }
}
