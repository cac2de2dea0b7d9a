using System.IO;
using MantisLib.ServiceData;

namespace MantisLib
{
    public class MantisAttachment
    {
        public string FileName { get; set; }
        public SupportedFileTypes FileType { get; set; }
        public byte[] FileContent { get; set; }

        // --------------------------------------------------------------
        // Derives the mime type of an attachment from its file extension
        // --------------------------------------------------------------
        public static SupportedFileTypes GetTypeFromFileName(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpeg": return SupportedFileTypes.IMAGE_JPEG;
                case ".jpg": return SupportedFileTypes.IMAGE_JPG;
                case ".png": return SupportedFileTypes.IMAGE_PNG;
                case ".bmp": return SupportedFileTypes.IMAGE_BMP;
                case ".gif": return SupportedFileTypes.IMAGE_GIF;
                case ".docx": return SupportedFileTypes.DOCX;
                case ".txt": return SupportedFileTypes.TXT;
                case ".pdf": return SupportedFileTypes.PDF;
                default: return SupportedFileTypes.BINARY;
            }
        }
    }
}
