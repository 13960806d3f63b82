/*
 * Collects shipment entries in an in-memory list and exports them as comma-separated files. Each
 * entry holds a shipment number, a product and dealer picked from combo boxes, and the digit codes
 * typed into the detail box. Adding or updating runs CheckInput, builds an object with FormToObj
 * and rebuilds the grid from the list in ListToDataGrid, so the list holds the data and the grid
 * is only a view of it. Clicking a grid row loads that entry back into the form for btnUpdate, or
 * removes it through the delete column. While codes are typed, txtDetail_KeyPress records the time
 * each one was entered, and btnMakeFile writes at most ten entries per file, renaming each file
 * after it is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace CommService
{
    /// <summary>
    /// 发货录入窗体
    /// </summary>
    public partial class FrmSend : Form
    {
        /// <summary>
        /// Display table rebuilt from objListFormSend on every change; its rows stay in list order,
        /// which lets a grid row be mapped back to a list index.
        /// </summary>
        private DataTable dtResult = new DataTable();
        /// <summary>
        /// 任务头
        /// </summary>
        private const string strTask = "$1010";
        /// <summary>
        /// Tag that starts each code line in the exported file; strTask starts the line for the
        /// entry those codes belong to.
        /// </summary>
        private const string strData = "!1010";
        /// <summary>
        /// Passed as the first argument of WriteToTxt for every file MakeFile writes.
        /// </summary>
        private const string strFileNameBefore = "196720";
        /// <summary>
        /// 页面集合
        /// </summary>
        private List<FormSend> objListFormSend = new List<FormSend>();
        /// <summary>
        /// 大类代码
        /// </summary>
        public string Pub_CATAGORY_CODE;
        /// <summary>
        /// 页面当前编辑Index
        /// </summary>
        private int iCurrectIndex = 0;
        /// <summary>
        /// 存储扫描信息
        /// </summary>
        private List<KeyValuePair<string, DateTime>> objScanInfo = new List<KeyValuePair<string, DateTime>>();
        /// <summary>
        /// 当前管理及部门编号
        /// </summary>
        private string strOrganizationId = "";
        public FrmSend()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSend_Load(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            // The table columns are created before the grid columns that bind to them by
            // DataPropertyName.
            initDataTable();
            initDataGrid();
            // Fills both combo boxes and sets strOrganizationId, which later goes into every
            // exported line, so Pub_CATAGORY_CODE must be assigned before the form loads.
            clsComboSource.LoadXMLToCombox(clsComboSource.XMLFileName, Pub_CATAGORY_CODE, out strOrganizationId, cboProductName, cboDealerName);
            
        }
        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Flag 1 (add) makes CheckInput compare the shipment number and codes against every
            // stored entry, with no entry skipped.
            string strMsg = CheckInput(1);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg);
            }
            else
            {
                //扫描信息非空
                FormSend objFormSend = FormToObj();
                objListFormSend.Add(objFormSend);
                ListToDataGrid();
                // Clearing also drops the recorded scan times, so the next entry starts with no
                // timestamps.
                ClearForm();
            }           
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        private void ClearForm()
        {
            txtNo.Text = "";
            //绑定数据源的下拉框第一次设为 -1 会跳回第一项，需再设一次
            cboProductName.SelectedIndex = -1;
            cboProductName.SelectedIndex = -1;
            cboDealerName.SelectedIndex = -1;
            cboDealerName.SelectedIndex = -1;
            txtDetail.Text = "";
            // Index 0 is only a resting value; btnUpdate stays disabled until a grid click sets a
            // real index.
            iCurrectIndex = 0;
            objScanInfo.Clear();
            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// 加载显示list
        /// </summary>
        private void ListToDataGrid()
        {
            // The whole table is rebuilt from the list instead of patched, so row i of dtResult
            // always matches objListFormSend[i].
            dtResult.Rows.Clear();
            if (objListFormSend != null && objListFormSend.Count > 0)
            {
                foreach (FormSend objFormSend in objListFormSend)
                {
                    DataRow drTemp = dtResult.NewRow();
                    drTemp["SendNo"] = objFormSend.SendNo;
                    drTemp["ProductName"] = objFormSend.ProductName;
                    drTemp["DealerName"] = objFormSend.DealerName;
                    drTemp["SendCount"] = objFormSend.SendCount;
                    drTemp["Delete"] = objFormSend.Delete;
                    drTemp["HideDeatil"] = objFormSend.HideDeatil;
                    drTemp["HideProductId"] = objFormSend.HideProductId;
                    drTemp["HideDealId"] = objFormSend.HideDealId;
                    dtResult.Rows.Add(drTemp);
                }
            }
            // A new BindingSource is attached on each rebuild so the grid shows the refreshed
            // rows.
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = dtResult;
            dgResult.DataSource = bindingSource;
            dgResult.ClearSelection();
            dgResult.TabStop = false;
        }

        /// <summary>
        /// 判断输入 iOperateFlag 1:新增 2:修改
        /// </summary>
        /// <returns></returns>
        private string CheckInput(int iOperateFlag)
        {
            // Returns the first failed check as a message, or an empty string when every check
            // passes; callers only test for empty.
            string strMsg = "";
            if (cboProductName.Text.Trim() == "")
            {
                strMsg = "未选择产品";
                return strMsg;
            }
            if (cboDealerName.Text.Trim() == "")
            {
                strMsg = "未选择经销商";
                return strMsg;
            }
            if (txtNo.Text.Trim() == "")
            {
                strMsg = "未输入发货单号";
                return strMsg;
            }
            // Both the ASCII and the full-width comma are rejected because those are the
            // separators of the exported file.
            if (txtNo.Text.Trim().Contains(",") || txtNo.Text.Trim().Contains("，"))
            {
                strMsg = "请输入正确的发货单号,不能存在逗号，可使用分号进行分隔";
                return strMsg;
            }          
            //发货单号长度大于20
            if (txtNo.Text.Trim().Length > 20)
            {
                strMsg = "发货单号 长度不能大于20";
                return strMsg;
            }

            
            if (txtDetail.Text.Trim() == "")
            {
                strMsg = "数码信息不能为空";
                return strMsg;
            }

            //如果扫描单号重复（修改时不与当前记录比较）
            if (objListFormSend != null && objListFormSend.Count > 0)
            {
                for (int i = 0; i < objListFormSend.Count; i++)
                {
                    // On update (flag 2) the entry being edited is skipped, so saving it under its
                    // own unchanged number is allowed.
                    if (txtNo.Text.Trim() == objListFormSend[i].SendNo && !(iOperateFlag == 2 && iCurrectIndex == i))
                    {
                        strMsg = "发货单号不能重复";
                        return strMsg;
                    }
                }
            }
            // Codes are split the same way FormToObj will split them, so the checks cover exactly
            // what gets stored.
            List<string> objListScanInfo = GetScanInfo(txtDetail.Text);
            //本单内扫描码重复
            for (int t = 0; t < objListScanInfo.Count; t++)
            {
                // IndexOf returns the first match, so any later repeat fails; for codes 11, 22, 11
                // the check at t = 2 finds index 0 and reports [11].
                if (objListScanInfo.IndexOf(objListScanInfo[t]) != t)
                {
                    strMsg = "详细信息中有重复数据，请检查：[" + objListScanInfo[t] + "]";
                    return strMsg;
                }
            }
            // Checks the new codes against the codes of every other stored entry, skipping the one
            // being edited on update; codes are compared as exact strings, untrimmed.
            if (objListFormSend.Count > 0)
            {
                for (int j = 0; j < objListFormSend.Count; j++)
                {
                    if (iOperateFlag == 2 && iCurrectIndex == j)
                    {
                        continue;
                    }
                    for (int i = 0; i < objListFormSend[j].ScanInfo.Count; i++)
                    {
                        //如果扫描码重复 判断
                        for (int t = 0; t < objListScanInfo.Count; t++)
                        {
                            if (objListFormSend[j].ScanInfo[i].Key == objListScanInfo[t])
                            {
                                strMsg = "详细信息中有重复数据，请检查：[" + objListScanInfo[t] + "]";
                                return strMsg;
                            }
                        }
                    }
                }
            }
            return strMsg;
        }

        /// <summary>
        /// 修改页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Flag 2 makes CheckInput skip the entry at iCurrectIndex in both duplicate checks.
            string strMsg = CheckInput(2);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg);
            }
            else
            {
                // Replaces the entry in place, so its position in the list and grid is kept;
                // iCurrectIndex was set by the last row click.
                objListFormSend[iCurrectIndex] = FormToObj();
                ListToDataGrid();
                MessageBox.Show("修改成功！");
                ClearForm();
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            btnUpdate.Enabled = false;
            ClearForm();
        }

        /// <summary>
        /// 生成文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeFile_Click(object sender, EventArgs e)
        {           
            // Collects the lines of the current file; it is emptied each time a file is written.
            StringBuilder strOut = new StringBuilder();
            string strErrMsg = "";
            //没满整10个生成文件
            if (objListFormSend != null && objListFormSend.Count > 0)
            {            
                for (int i = 0; i < objListFormSend.Count; i++)
                {
                    FormSend objFormSend = objListFormSend[i];
                    // Entry line: tag, empty field, shipment number, a new GUID as 32 hex digits
                    // without hyphens, empty field, the organization id twice, empty field, dealer
                    // id, empty field, product id, then empty trailing fields.
                    strOut.Append(strTask + ",");
                    strOut.Append( ",");
                    strOut.Append(objFormSend.SendNo + ",");
                    strOut.Append(Guid.NewGuid().ToString("N") + ",");
                    strOut.Append(",");
                    strOut.Append(strOrganizationId + ",");
                    strOut.Append(strOrganizationId + ",");
                    strOut.Append(",");
                    strOut.Append(objFormSend.HideDealId + ",");
                    strOut.Append(",");
                    strOut.Append(objFormSend.HideProductId + ",");
                    strOut.Append(",,,,,,,,,,,,,,,,,");
                    strOut.Append("\r\n");  
                    if (objFormSend.ScanInfo != null && objFormSend.ScanInfo.Count > 0)
                    {
                        for (int j = 0; j < objFormSend.ScanInfo.Count; j++)
                        {
                            // Code line: tag, a sequence number starting at 1 within the entry,
                            // the code, its recorded time in the default DateTime text form, two
                            // empty fields, the organization id, then empty trailing fields.
                            strOut.Append(strData + ",");
                            strOut.Append((j + 1).ToString() + ",");
                            strOut.Append(objFormSend.ScanInfo[j].Key + ",");
                            strOut.Append(objFormSend.ScanInfo[j].Value + ",");
                            strOut.Append(",");
                            strOut.Append(",");
                            strOut.Append(strOrganizationId + ",");                           
                            strOut.Append(",,,,,,,,,,");
                            strOut.Append("\r\n"); 
                        }
                    }
                    else
                    {
                        // An entry with no codes stops the export at that point; files for earlier
                        // batches may already have been written.
                        MessageBox.Show("未扫描数据");
                        return;
                    }
                    // Up to ten entries go into one file written after the last entry; with more,
                    // a file is written every ten entries plus one for the remainder.
                    if (objListFormSend.Count <= 10)
                    {
                        //最后一笔
                        if (i + 1 == objListFormSend.Count)
                        {
                            // Removing the last two characters drops the final "\r\n", so the file
                            // does not end with a line break.
                            string strFile = strOut.ToString().Substring(0, strOut.ToString().Length - 2);
                            //生成文件
                            if (!MakeFile(strFile, out strErrMsg))
                            {
                                MessageBox.Show(strErrMsg);
                                return;
                            }
                            strOut.Length = 0;
                        }
                    }
                    else
                    {
                        //每个文件10笔
                        if (i > 1 && (i + 1) % 10 == 0 || (i == objListFormSend.Count - 1))
                        {
                            string strFile = strOut.ToString().Substring(0, strOut.ToString().Length - 2);
                            //生成文件
                            if (!MakeFile(strFile, out strErrMsg))
                            {
                                MessageBox.Show(strErrMsg);
                                return;
                            }
                            // Emptied so that the next file starts with the next entry only.
                            strOut.Length = 0;
                        }
                    }                   
                }
                MessageBox.Show("生成成功！");
            }
            else
            {
                MessageBox.Show("无发货单数据！");
            }
        }

        /// <summary>
        /// 生产文件
        /// </summary>
        /// <param name="strMsg"></param>
        /// <param name="strErrMsg"></param>
        /// <returns></returns>
        private bool MakeFile(string strMsg, out string strErrMsg)
        {
            // Returns true only when WriteToTxt reports no error, and then passes back the empty
            // message; otherwise it returns false with the message from WriteToTxt.
            bool bReturn = false;
            strErrMsg = "";
            string strFullWay = "";
            clsWriteTxt objWriteTxt = new clsWriteTxt();
            // WriteToTxt returns an error text (empty on success) and gives the full path of the
            // written file through its out parameter.
            strErrMsg = objWriteTxt.WriteToTxt(strFileNameBefore, strMsg, out strFullWay);//生成文件
            objWriteTxt = null;
            if (strErrMsg == "")
            {
                string strMD5 = clsComboSource.getMD5(strFullWay);//取文体体的MD5值方法
                // The placeholder text in the written path is replaced by the MD5 value, and the
                // file is moved to that new name; exceptions from File.Move are not caught here.
                string strFNMTempNew = strFullWay.Replace("WillReplaceFileName", strMD5);//替换字符
                File.Move(strFullWay, strFNMTempNew);//最终文件使用MD5值命名
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            return bReturn;
        }
        /// <summary>
        /// 初始化表
        /// </summary>
        private void initDataTable()
        {
            //发货单号
            DataColumn dcSendNo = new DataColumn();
            // Column names must match both the DataRow keys in ListToDataGrid and the
            // DataPropertyName values in initDataGrid.
            dcSendNo.ColumnName = "SendNo";
            dtResult.Columns.Add(dcSendNo);

            //产品名称
            DataColumn dcProductName = new DataColumn();
            dcProductName.ColumnName = "ProductName";
            dtResult.Columns.Add(dcProductName);

            //经销商
            DataColumn dcDealerName = new DataColumn();
            dcDealerName.ColumnName = "DealerName";
            dtResult.Columns.Add(dcDealerName);
            
            //发货数量
            DataColumn dcSendCount = new DataColumn();
            dcSendCount.ColumnName = "SendCount";
            dtResult.Columns.Add(dcSendCount);

            //删除列需要画在最后  隐藏列
            DataColumn dcDelete = new DataColumn();
            dcDelete.ColumnName = "Delete";
            dtResult.Columns.Add(dcDelete);

            // Keeps the raw detail text so a row click can put it back into txtDetail unchanged.
            DataColumn dcHideDeatil = new DataColumn();
            dcHideDeatil.ColumnName = "HideDeatil";
            dtResult.Columns.Add(dcHideDeatil);

            //产品Id
            DataColumn dcHideProductId = new DataColumn();
            dcHideProductId.ColumnName = "HideProductId";
            dtResult.Columns.Add(dcHideProductId);

            //经销商Id
            DataColumn dcHideDealId = new DataColumn();
            dcHideDealId.ColumnName = "HideDealId";
            dtResult.Columns.Add(dcHideDealId);
        }

        /// <summary>
        /// 初始化DataGridView
        /// </summary>
        private void initDataGrid()
        {
            // The grid columns are defined by hand and bound by DataPropertyName; their order
            // fixes the cell indexes used in dgResult_CellMouseClick.
            dgResult.Rows.Clear();
            dgResult.ReadOnly = true;
            dgResult.Columns.Clear();

            //发货单号
            DataGridViewTextBoxColumn dcSendNo = new DataGridViewTextBoxColumn();
            dcSendNo.DataPropertyName = "SendNo";
            dcSendNo.HeaderText = "发货单号";
            dcSendNo.Width = 180;
            dgResult.Columns.Add(dcSendNo);

            //产品名称
            DataGridViewTextBoxColumn dcProductName = new DataGridViewTextBoxColumn();
            dcProductName.DataPropertyName = "ProductName";
            dcProductName.HeaderText = "产品名称";
            dcProductName.Width = 150;
            dgResult.Columns.Add(dcProductName);

            //经销商
            DataGridViewTextBoxColumn dcDealerName = new DataGridViewTextBoxColumn();
            dcDealerName.DataPropertyName = "DealerName";
            dcDealerName.HeaderText = "经销商名称";
            dcDealerName.Width = 220;
            dgResult.Columns.Add(dcDealerName);

            //发货数量
            DataGridViewTextBoxColumn dcSendCount = new DataGridViewTextBoxColumn();
            dcSendCount.DataPropertyName = "SendCount";
            dcSendCount.HeaderText = "发货数量";
            dcSendCount.Width = 100;
            dgResult.Columns.Add(dcSendCount);

            //删除列需要画在最后
            DataGridViewButtonColumn dgButton = new DataGridViewButtonColumn();
            // The delete button is found by this DataPropertyName in the click handler, not by its
            // position.
            dgButton.DataPropertyName = "Delete";
            dgButton.HeaderText = "操作";
            dgButton.Text = "删除";
            dgButton.Width = 100;
            dgResult.Columns.Add(dgButton);

            //详细信息

            DataGridViewTextBoxColumn dcHideDeatil = new DataGridViewTextBoxColumn();
            // Hidden columns 5, 6 and 7 (detail text, product id, dealer id) are read by index
            // when a row is loaded back into the form, so they must stay in this order.
            dcHideDeatil.DataPropertyName = "HideDeatil";
            dcHideDeatil.Visible = false;
            dgResult.Columns.Add(dcHideDeatil);

            //产品Id
            DataGridViewTextBoxColumn dcHideProductId = new DataGridViewTextBoxColumn();
            dcHideProductId.DataPropertyName = "HideProductId";
            dcHideProductId.Visible = false;
            dgResult.Columns.Add(dcHideProductId);

            //经销商Id
            DataGridViewTextBoxColumn dcHidedealId = new DataGridViewTextBoxColumn();
            dcHidedealId.DataPropertyName = "HideDealId";
            dcHidedealId.Visible = false;
            dgResult.Columns.Add(dcHidedealId);
        }

        /// <summary>
        /// 页面转对象
        /// </summary>
        /// <returns></returns>
        private FormSend FormToObj()
        {
            // Called only after CheckInput has passed, so both combo boxes have a selection for
            // the SelectedItem casts below.
            FormSend objFormSend = new FormSend();
            objFormSend.SendNo = txtNo.Text.Trim();
            objFormSend.ProductName = cboProductName.Text.Trim();
            objFormSend.DealerName = cboDealerName.Text.Trim();            
            //解析扫描信息
            List<string> ListScanInfo = GetScanInfo(txtDetail.Text);
            // The count is the number of parsed codes, not the number of lines; "11,22\r\n33"
            // gives 3.
            objFormSend.SendCount = ListScanInfo.Count;
            objFormSend.Delete = "删除";
            // The detail text is stored trimmed, and the codes are reparsed from it whenever the
            // entry is edited again.
            objFormSend.HideDeatil = txtDetail.Text.Trim();
            // The hidden ids come from the selected combo items, not from the displayed text, and
            // are written to the export.
            objFormSend.HideProductId = ((clsComboSource)cboProductName.SelectedItem).ValueMember;
            objFormSend.HideDealId = ((clsComboSource)cboDealerName.SelectedItem).ValueMember;
            if (ListScanInfo.Count > 0)
            {
                for (int i = 0; i < ListScanInfo.Count; i++)
                {
                    KeyValuePair<string, DateTime> objScan;
                    //如果是实时扫描内容
                    if (i <= objScanInfo.Count - 1)
                    {
                        objScan = new KeyValuePair<string, DateTime>(ListScanInfo[i], objScanInfo[i].Value);
                    }
                    else
                    {
                        objScan = new KeyValuePair<string, DateTime>(ListScanInfo[i], DateTime.Now);
                    }
                    objFormSend.ScanInfo.Add(objScan);
                }
            }

            return objFormSend;
        }

        /// <summary>
        /// 获取扫描内容
        /// </summary>
        /// <returns></returns>
        private List<string> GetScanInfo(string strDeatil)
        {
            List<string> objListScanInfo = new List<string>();
            if (!string.IsNullOrEmpty(strDeatil))
            {
                // Splits on CRLF or LF with empty entries removed, then splits each line on ASCII
                // and full-width commas; "11,22\r\n33，,44" gives 11, 22, 33, 44.
                string[] strLines = strDeatil.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (strLines.Length > 0)
                {
                    for (int i = 0; i < strLines.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(strLines[i]))
                        {
                            string[] strCodes = strLines[i].Split(',', '，');
                            if (strCodes.Length > 0)
                            {
                                for (int j = 0; j < strCodes.Length; j++)
                                {
                                    // Empty pieces from doubled or trailing commas are skipped;
                                    // pieces made only of spaces are kept as they are.
                                    if (!string.IsNullOrEmpty(strCodes[j]))
                                    {
                                        objListScanInfo.Add(strCodes[j]);
                                    }
                                }
                            }
                            else
                            {
                                objListScanInfo.Add(strLines[i]);
                            }
                        }
                    }
                }
            }
            return objListScanInfo;
        }
        /// <summary>
        /// 删除页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgResult_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var dvo = (DataGridView)sender;
            // A click on the column header (row index -1) cancels edit mode, since the header row
            // holds no entry.
            if (e.RowIndex < 0)
            {
                btnUpdate.Enabled = false;
                return;
            }
            int selectRow = e.RowIndex;
            //点击列头会使表格排序，行号需换算为列表中的序号
            int iListIndex = dtResult.Rows.IndexOf(((DataRowView)dvo.Rows[selectRow].DataBoundItem).Row);
            if (dvo.Columns[e.ColumnIndex].DataPropertyName == "Delete")
            {
                //删除：待表格自身的点击处理结束后再执行，否则表格会读取已删除的行
                BeginInvoke(new MethodInvoker(delegate
                {
                    // The confirmation text reads the shipment number from the displayed row,
                    // while the removal uses the mapped list index.
                    if (MessageBox.Show("确定要删除发货单号为：[" + dgResult.Rows[selectRow].Cells[0].Value.ToString() + "]的数据吗？", "删除信息", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        objListFormSend.RemoveAt(iListIndex);
                        ListToDataGrid();
                        MessageBox.Show("删除成功！");
                        ClearForm();
                    }
                }));
            }
            else
            {
                // Any other cell loads the entry for editing; iCurrectIndex tells btnUpdate and
                // CheckInput which entry is being replaced.
                iCurrectIndex = iListIndex;
                //载入该记录已存的扫描时间
                objScanInfo = new List<KeyValuePair<string, DateTime>>(objListFormSend[iListIndex].ScanInfo);
                txtNo.Text = dgResult.Rows[selectRow].Cells[0].Value.ToString();
                // Cells 6 and 7 hold the hidden product and dealer ids; the ids are turned back
                // into combo indexes because the combos are drop-down lists.
                cboProductName.SelectedIndex = clsComboSource.GetComboxIndexByValue(dgResult.Rows[selectRow].Cells[6].Value.ToString(), cboProductName);
                cboDealerName.SelectedIndex = clsComboSource.GetComboxIndexByValue(dgResult.Rows[selectRow].Cells[7].Value.ToString(), cboDealerName);
                txtDetail.Text = dgResult.Rows[selectRow].Cells[5].Value.ToString();
                // Update is enabled only here, which ensures iCurrectIndex points at a real entry
                // when btnUpdate runs.
                btnUpdate.Enabled = true;
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 按下按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allowed characters are the digits and both comma forms (the ASCII comma appears as
            // the separator in this string), plus Enter and Backspace.
            string strKeyPressEventArgsKeyChar = "0,1,2,3,4,5,6,7,8,9，";
            if (!strKeyPressEventArgsKeyChar.Contains(e.KeyChar.ToString()) && e.KeyChar != '\r' && e.KeyChar != (char)Keys.Back)
            {
                // Marking the key handled keeps any other character out of the text box; allowed
                // keys are left unhandled and are still typed.
                e.Handled = true;
            }
            else
            {
                // KeyPress fires before the character is inserted, so the text parsed here ends
                // with the code that Enter or the comma is closing.
                if (e.KeyChar == '\r' || e.KeyChar == ',' || e.KeyChar == '，')
                {
                    //解析最新的扫描信息
                    List<string> objListScanInfo = GetScanInfo(txtDetail.Text);
                    //如果解析到的记录比当前存储的要多 那么获取最新添加的记录
                    if (objListScanInfo != null && objListScanInfo.Count > 0 && objScanInfo.Count < objListScanInfo.Count)
                    {
                        //实时判断与上一次重复
                        for (int i = 0; i < objScanInfo.Count; i++)
                        {
                            // A last code that matches an earlier recorded code gets a warning and
                            // no timestamp; the typed text itself is left as it is.
                            if (objListScanInfo[objListScanInfo.Count - 1] == objScanInfo[i].Key)
                            {
                                MessageBox.Show("重复数据，请检查！");
                                return;
                            }
                        }
                        //记录最新添加的记录
                        KeyValuePair<string, DateTime> objScan = new KeyValuePair<string, DateTime>(objListScanInfo[objListScanInfo.Count - 1], DateTime.Now);
                        objScanInfo.Add(objScan);
                    }
                }
            }
        }
    }
}
