/*
 * Holds one outgoing upload check as plain public fields: content strings, an error string per
 * content except pdfmailerConfig, plus an overall error and validity flag.
 */
namespace cydavia.RestApi
{
    public class OutgoingUploadValidation
    {
        public int id = 0;
        public string type = null;
        public string target = null;
        public string xrechnung = null;
        public string zugferd = null;
        public string xml = null;
        public string json = null;
        public string jsonProcessed = null;
        public string pdf = null;
        public string html = null;
        public string pdfmailerConfig = null;

        public string xrechnungError = null;
        public string zugferdError = null;
        public string xmlError = null;
        public string jsonError = null;
        public string pdfError = null;
        public string htmlError = null;

        public string error = null;
        /// <summary>
        /// Starts true; no code here ties it to the error fields.
        /// </summary>
        public bool valid = true;
    }
}
