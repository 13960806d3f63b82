/*
 * Pairs a display text with a stored value so that WinForms ComboBoxes can bind to them. It fills
 * such ComboBoxes from an XML file and can also hash a file with MD5. LoadXMLToCombox binds
 * clsComboSource objects as DataSource, and GetComboxIndexByValue then scans those bound objects
 * by ValueMember. getMD5 shares no state with the combo code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;

namespace CommService
{
    /// <summary>
    /// Each instance holds one text/value pair. LoadXMLToCombox gives the property names
    /// DisplayMember and ValueMember to the ComboBox as binding strings, so renaming them breaks
    /// that binding.
    /// </summary>
    public class clsComboSource
    {

        //_DisplayMember: 顯示給使用者的文字
        private string _DisplayMember;
        //_ValueMember: 選取項目時要紀錄的內容
        private string _ValueMember;

        public string DisplayMember
        {
            get
            {
                return _DisplayMember;
            }
            set
            {
                _DisplayMember = value;
            }

        }

        public string ValueMember
        {
            get
            {
                return _ValueMember;
            }
            set
            {
                _ValueMember = value;
            }
        }
        /// <summary>
        ///  根據  strName 來決定 要show DisplayMember 的文字內容為 何 ?
        /// </summary>
        /// <param name="strName">ValueMember 的值</param>
        /// <param name="objCbo">ComboBox</param>
        /// <returns>回傳 ComboBox 內容的 Index 值</returns>
        public static int GetComboxIndexByValue(string strName, ComboBox objCbo)
        {
            // Stays -1 when the combo is null or empty, or when no item matches, which is the
            // ComboBox value for no selection.
            int intValue = -1;
            if (objCbo != null)
            {
                if (objCbo.Items.Count > 0)
                {
                    for (int i = 0; i < objCbo.Items.Count; i++)
                    {
                        // Every item must be a clsComboSource, as it is after LoadXMLToCombox
                        // binds them; any other item type makes this cast throw.
                        clsComboSource obj = (clsComboSource)objCbo.Items[i];

                        // The string comparison is ordinal and case-sensitive, and the first match
                        // wins, so duplicate values give the lowest index.
                        if (strName == obj.ValueMember)
                        {
                            intValue = i;
                            break;
                        }
                    }
                }
            }
            return intValue;
        }

        /// <summary>
        /// 取得檔案的 md5 值
        /// </summary>
        /// <param name="FilePath">檔案路徑</param>
        /// <returns>檔案的 md5 值</returns>
        public static string getMD5(string FilePath)
        {
            try
            {
                System.IO.FileStream file = new System.IO.FileStream(FilePath, System.IO.FileMode.Open,
                                                System.IO.FileAccess.Read, System.IO.FileShare.Read);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                // BitConverter writes uppercase hex pairs split by dashes, for example bytes
                // 0x0A,0xFF become "0A-FF", so removing the dashes leaves 32 hex characters.
                string strMd5 = BitConverter.ToString(retVal);
                strMd5 = strMd5.Replace("-", "");
                file.Close();
                file.Dispose();
                return strMd5;
            }
            catch (Exception ex)
            {

                // If the file can't be opened or read, the exception text is returned in place of
                // the hash.
                return ex.ToString();
            }

        }

        public clsComboSource(){}
        static public string XMLFileName = "";

        public static void LoadXMLToCombox(string strXMLFileName, string CATAGORY_CODE, out string strOrganizationId
            , ComboBox cboProductName = null, ComboBox cboDealerName = null)
        {
            // Set first so the out value is empty when no OrganizationId element exists.
            strOrganizationId = "";
            ArrayList arrProduct = new ArrayList();
            ArrayList arrDealer = new ArrayList();
            XmlDocument doc = new XmlDocument();
            //宣告 XmlReaderSettings (設定 xml 的屬性), IgnoreComments: 忽略註解的屬性
            XmlReaderSettings xrs = new XmlReaderSettings() { IgnoreComments = true };
            XmlReader reader = XmlReader.Create(strXMLFileName, xrs);
            doc.Load(reader);

            // The root element must be named ProductList; each of its direct children is handled
            // by name below.
            XmlNode mrNode = doc.SelectSingleNode("ProductList");
            XmlNodeList xnl = mrNode.ChildNodes;
            foreach (XmlNode n in xnl)
            {
                clsComboSource objProduct = new clsComboSource();
                clsComboSource objDealer = new clsComboSource();
                // Each child must be an element for this cast; the reader settings above drop
                // comments.
                XmlElement elmNode = (XmlElement)n;

                if (n.Name == "OrganizationId")
                {
                    // If there are several OrganizationId elements, the last Id wins.
                    strOrganizationId = elmNode.GetAttribute("Id");
                }
                else if (n.Name == "Product")
                {
                    string strCategoryCode = elmNode.GetAttribute("CATAGORY_CODE");
                    // Products from other categories are skipped; the match is exact and
                    // case-sensitive.
                    if (CATAGORY_CODE == strCategoryCode)
                    {
                        objProduct.ValueMember = elmNode.GetAttribute("MATERIALS_CATAGORYID");
                        objProduct.DisplayMember = elmNode.GetAttribute("MATERIALS_NAME");
                        arrProduct.Add(objProduct);
                    }
                }
                else
                {
                    // Any child that is neither OrganizationId nor Product is read as a dealer,
                    // whatever its name.
                    objDealer.ValueMember = elmNode.GetAttribute("DealerId");
                    objDealer.DisplayMember = elmNode.GetAttribute("DealerName");
                    arrDealer.Add(objDealer);
                }
            }
            reader.Close();
            //載入資料到 cboProductName
            if (arrProduct.Count > 0 && cboProductName != null)
            {
                // A combo is bound only when it was supplied and its list has at least one item;
                // otherwise it keeps its previous contents.
                cboProductName.DataSource = arrProduct;
                cboProductName.DisplayMember = "DisplayMember";
                cboProductName.ValueMember = "ValueMember";
                // Clearing the index after binding leaves no item preselected.
                cboProductName.SelectedIndex = -1;
            }
            //載入資料到 cboDealerName
            if (arrDealer.Count > 0 && cboDealerName != null)
            {
                cboDealerName.DataSource = arrDealer;
                cboDealerName.DisplayMember = "DisplayMember";
                cboDealerName.ValueMember = "ValueMember";
                cboDealerName.SelectedIndex = -1;
            }
        }
    }
}
