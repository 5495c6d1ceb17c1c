using System;
using System.IO;
using System.Linq;

namespace DRARORIA.Controllers
{
    // The pictures that the admin's forms upload into ~/images.
    public static class ImageFile
    {
        static readonly string[] extensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".webp" };

        public static bool IsPicture(string fileName)
        {
            return extensions.Contains(Path.GetExtension(fileName).ToLowerInvariant());
        }

        // The upload's own name, or a new one when the folder already holds a file of that name.
        public static string FreeName(string folder, string fileName)
        {
            string name = Path.GetFileName(fileName);
            return File.Exists(Path.Combine(folder, name)) ? Guid.NewGuid().ToString("N") + Path.GetExtension(name) : name;
        }
    }
}
