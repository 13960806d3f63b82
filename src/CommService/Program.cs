/*
 * Starts the send-entry window, giving it the product list file beside the executable and the
 * category code from the command line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CommService
{
    static class Program
    {
        /// <summary>
        /// 程序入口：参数为大类代码
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            clsComboSource.XMLFileName = Path.Combine(Application.StartupPath, "ProductList.xml");
            FrmSend objFrmSend = new FrmSend();
            // With no argument the code is empty, which lists no products but all dealers.
            objFrmSend.Pub_CATAGORY_CODE = args.Length > 0 ? args[0] : "";
            Application.Run(objFrmSend);
        }
    }
}
