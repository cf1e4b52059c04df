// Stand-in for Aspose.Email.License: this replacement accepts no licence at all.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No licence is accepted by the Aspose.Email stand-in.");
        }
    }
}
