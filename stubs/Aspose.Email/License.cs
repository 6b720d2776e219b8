// Stand-in for Aspose.Email's licence, as Aspose.Email is a paid library that can't be had here.
// No licence can be checked here, so it always refuses.
using System;
using System.IO;

namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("The Aspose.Email stand-in accepts no licence.");
        }
    }
}
