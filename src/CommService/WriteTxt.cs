/*
 * Appends a message to a timestamped UTF-8 text file in the Data folder beside the executable and
 * returns any failure as text.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace CommService
{
    public class clsWriteTxt
    {
        public string WriteToTxt(string strFileNameBefore,string strMsg,out string strFileFullPath)
        {
            string strReturn = "";
            strFileFullPath = "";
            try
            {

                if (strFileFullPath == "")
                {
                    // Joins strFileNameBefore, a fixed infix and the time as yyyyMMddHHmmss, so
                    // calls made within the same second append to one file.
                    strFileFullPath = Path.Combine(Application.StartupPath, "Data", strFileNameBefore + "_WillReplaceFileName_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt");
                }

                if (!File.Exists(strFileFullPath))
                {
                    FileStream objCreateFile = File.Create(strFileFullPath);
                    objCreateFile.Close();
                    objCreateFile.Dispose();
                }

                StreamWriter objStreamWriter = new StreamWriter(strFileFullPath, true, Encoding.UTF8);
                objStreamWriter.Write(strMsg);
                objStreamWriter.Close();
                objStreamWriter.Dispose();
            }
            catch (Exception ex)
            {
                // Returns an empty string on success and only the exception message on failure.
                strReturn = ex.Message;
            }

            return strReturn;
        }
    }
}
