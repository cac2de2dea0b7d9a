namespace MantisLib.ServiceData
{
    public class SupportedFileTypes
    {
        public string TypeString;

        public static readonly SupportedFileTypes IMAGE_JPEG = new SupportedFileTypes()
        {
            TypeString = "image/jpeg"
        };

        public static readonly SupportedFileTypes IMAGE_PNG = new SupportedFileTypes()
        {
            TypeString = "image/png"
        };

        public static readonly SupportedFileTypes IMAGE_JPG = new SupportedFileTypes()
        {
            TypeString = "image/jpg"
        };


        public static readonly SupportedFileTypes IMAGE_BMP = new SupportedFileTypes()
        {
            TypeString = "image/bmp"
        };


        public static readonly SupportedFileTypes DOCX = new SupportedFileTypes()
        {
            TypeString = "application/vnd.ms-word.document.12"
        };


        public static readonly SupportedFileTypes TXT = new SupportedFileTypes()
        {
            TypeString = "text/plain"
        };

        public static readonly SupportedFileTypes PDF = new SupportedFileTypes()
        {
            TypeString = "application/pdf"
        };


        public static readonly SupportedFileTypes IMAGE_GIF = new SupportedFileTypes()
        {
            TypeString = "image/gif"
        };

        public static readonly SupportedFileTypes BINARY = new SupportedFileTypes()
        {
            TypeString = "application/octet-stream"
        };
        
        
    }
}
