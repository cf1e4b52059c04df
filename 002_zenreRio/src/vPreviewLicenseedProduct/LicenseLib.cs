using System.Windows.Forms;

namespace vPreviewLicenseedProduct
{
    public class LicenseLib
    {
        public bool software_status { get; private set; }

        // asks for the licence key; the licence server decides (its stand-in refuses every key)
        public void RegisterSoftware()
        {
            using (ActivationForm form = new ActivationForm())
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
                software_status = form.activated;
            }
        }
    }
}
