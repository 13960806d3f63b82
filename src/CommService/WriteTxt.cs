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
                    strFileFullPath = Path.Combine(Application.StartupPath, "Data", strFileNameBefore + "_WillReplaceFileName_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt");
                }

                if (!File.Exists(strFileFullPath))
                {
                    FileStream objCreateManFile = File.Create(strFileFullPath);
                    objCreateManFile.Close();
                    objCreateManFile.Dispose();
                }

                StreamWriter objWriteParameterInfoByName = new StreamWriter(strFileFullPath, true, Encoding.UTF8);
                objWriteParameterInfoByName.Write(strMsg);
                objWriteParameterInfoByName.Close();
                objWriteParameterInfoByName.Dispose();
            }
            catch (Exception ex)
            {
                strReturn = ex.Message;
            }

            return strReturn;
        }
    }
}
