// Stand-in for ABCpdf 10's XSettings (not served by any package feed). This project calls only
// InstallRedistributionLicense and renders no PDF with ABCpdf, so there is no engine here to
// license: the call checks no key, stores none and unlocks nothing.
namespace WebSupergoo.ABCpdf10
{
    public static class XSettings
    {
        public static void InstallRedistributionLicense(string license)
        {
        }
    }
}
