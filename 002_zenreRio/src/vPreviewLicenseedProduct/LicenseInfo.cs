namespace vPreviewLicenseedProduct
{
    // the licence a key activated; the main window keeps none (null) while it runs as Demo
    public class LicenseInfo
    {
        /// <summary>
        /// Plan name as a string; this class checks no values.
        /// </summary>
        public string Plan { get; set; }
    }
}
