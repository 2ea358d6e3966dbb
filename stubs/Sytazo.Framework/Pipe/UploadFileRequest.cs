// Stand-in for the vendor framework: a file upload's address, form fields, file and the form
// field name the file goes under.
using System.Collections.Generic;

namespace Sytazo.Pipe.Http.Request
{
    /// <summary>
    /// Describes one file to upload as a multipart form.
    /// </summary>
    public abstract class UploadFileRequest
    {
        public string FilePath { get; set; }

        /// <summary>
        /// The form field of the file.
        /// </summary>
        public virtual string FileKey => "file";

        public abstract string GetRequestUrl();

        public abstract IDictionary<string, string> GetParams();
    }
}
