namespace modelhandler {
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Reads and writes text files and decodes base64, the format of modelinfo.lmx.
    /// </summary>
    public class CEncDecBase64
    {
        public enum OperationStatus {
            SUCCESS,
            FAILURE
        }
        public enum FileFormat {
            TEXT
        }
        public enum CodecOperation {
            DECODE
        }

        /// <summary>
        /// Reads the whole file into content, or writes content to it when write is true.
        /// </summary>
        public void file_operation(string fileName, ref string content, bool write, FileFormat format) {
            if (write) {
                File.WriteAllText(fileName, content);
            } else {
                content = File.ReadAllText(fileName);
            }
        }

        /// <summary>
        /// DECODE replaces content by the UTF-8 text of its base64; content that is not base64 is
        /// left as it was and gives FAILURE.
        /// </summary>
        public static OperationStatus codec_operation(CodecOperation operation, ref string content) {
            try {
                content = Encoding.UTF8.GetString(Convert.FromBase64String(content));
                return OperationStatus.SUCCESS;
            } catch (FormatException) {
                return OperationStatus.FAILURE;
            }
        }
    }
}
