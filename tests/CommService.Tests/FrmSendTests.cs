/*
 * Drives the send-entry form through its real controls, opening a fresh form for category "01" the
 * way Program does. Tests fill combos and text boxes, click buttons or grid cells, then check grid
 * rows, message texts and files written to the Data folder. Message boxes are answered by a timer
 * in Answer, which records each box's text and presses the requested button. Parallel runs are
 * disabled because tests share the static XMLFileName, Application.OpenForms and the Data folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommService.Tests
{
    /// <summary>
    /// 通过控件驱动发货信息录入窗体，产品列表为程序自带的 ProductList.xml
    /// </summary>
    public class FrmSendTests : IDisposable
    {
        /// <summary>
        /// Reflection flags for the private members reached below: msgbox_text, OnMouseClick and
        /// WndProc.
        /// </summary>
        private const BindingFlags NonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// MakeFile writes its files here, and tests read them back from this folder.
        /// </summary>
        private readonly string strDataPath = Path.Combine(Application.StartupPath, "Data");
        private FrmSend objForm;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on a fresh form.
        /// </summary>
        public FrmSendTests()
        {
            Open("01");
        }

        /// <summary>
        /// Disposes whichever form is current, including one reopened by Open.
        /// </summary>
        public void Dispose()
        {
            objForm.Dispose();
        }

        /// <summary>
        /// 与 Program 相同的方式打开窗体
        /// </summary>
        private void Open(string strCode)
        {
            // Disposes the previous form before replacing it, so only one send form stays open.
            objForm?.Dispose();
            clsComboSource.XMLFileName = Path.Combine(Application.StartupPath, "ProductList.xml");
            objForm = new FrmSend();
            objForm.Pub_CATAGORY_CODE = strCode;
            // Show creates the window handles that Type needs for txtDetail.Handle and that
            // ClickCell needs for cell rectangles.
            objForm.Show();
        }

        private T Ctl<T>(string strName) where T : Control
        {
            // Searches nested containers; a missing name throws at [0], so a renamed control fails
            // the test at once.
            return (T)objForm.Controls.Find(strName, true)[0];
        }

        /// <summary>
        /// 执行操作，以 strAnswer 回答其间弹出的每个消息框（没有该按钮时按 OK），返回消息框文字
        /// </summary>
        private static List<string> Answer(Action objAction, string strAnswer = "OK")
        {
            // Texts are collected in the order the boxes appear; for example, a confirmed delete
            // returns the question, then "删除成功！".
            List<string> objTexts = new List<string>();
            // Prevents a box that is still open on a later tick from being recorded or clicked
            // twice.
            List<Form> objAnswered = new List<Form>();
            // A Forms timer ticks on the UI thread whenever messages are pumped, which includes
            // the modal loop of a box that blocks the action.
            System.Windows.Forms.Timer objTimer = new System.Windows.Forms.Timer { Interval = 20 };
            objTimer.Tick += delegate
            {
                foreach (Form objBox in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only forms with a private msgbox_text field count as message boxes; the main
                    // form lacks it and is skipped.
                    FieldInfo objText = objBox.GetType().GetField("msgbox_text", NonPublic);
                    if (objText == null || objAnswered.Contains(objBox))
                    {
                        continue;
                    }
                    objAnswered.Add(objBox);
                    objTexts.Add((string)objText.GetValue(objBox));
                    // When no button has the wanted text, the first button is pressed, so a plain
                    // OK box still closes during a "No" answer.
                    List<Button> objButtons = objBox.Controls.OfType<Button>().ToList();
                    (objButtons.FirstOrDefault(b => b.Text == strAnswer) ?? objButtons[0]).PerformClick();
                }
            };
            // The timer must run before the action, because the action does not return until its
            // boxes are closed.
            objTimer.Start();
            try
            {
                objAction();
            }
            finally
            {
                // Disposing in finally stops the timer even when the action throws.
                objTimer.Dispose();
            }
            return objTexts;
        }

        private List<string> Click(string strButton, string strAnswer = "OK")
        {
            // PerformClick raises the button's Click as a user click would.
            return Answer(() => Ctl<Button>(strButton).PerformClick(), strAnswer);
        }

        /// <summary>
        /// 按表格自身的鼠标点击处理点击单元格，再执行排队的工作
        /// </summary>
        private void ClickCell(int iColumn, int iRow)
        {
            DataGridView dgResult = Ctl<DataGridView>("dgResult");
            // Row -1 gives the column header rectangle, so ClickCell(0, -1) sorts by the first
            // column.
            Rectangle objCell = dgResult.GetCellDisplayRectangle(iColumn, iRow, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, objCell.X + objCell.Width / 2, objCell.Y + objCell.Height / 2, 0);
            // Invoked through reflection so the grid's own mouse handling hit-tests the point and
            // picks the cell.
            typeof(DataGridView).GetMethod("OnMouseClick", NonPublic).Invoke(dgResult, new object[] { e });
            // Runs work the click queued before the test reads the form.
            Application.DoEvents();
        }

        /// <summary>
        /// 在数码信息中逐键输入（WM_CHAR 经文本框自身处理）
        /// </summary>
        private List<string> Type(string strKeys)
        {
            TextBox txtDetail = Ctl<TextBox>("txtDetail");
            // Invoking the Control method dispatches to TextBox's override, so key handlers filter
            // each character before the box inserts it.
            MethodInfo objWndProc = typeof(Control).GetMethod("WndProc", NonPublic);
            return Answer(delegate
            {
                foreach (char c in strKeys)
                {
                    // One WM_CHAR message per character, carrying the character code.
                    objWndProc.Invoke(txtDetail, new object[] { Message.Create(txtDetail.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
                }
            });
        }

        private void Fill(int iProduct, int iDealer, string strNo, string strDetail)
        {
            // Index -1 clears the selection, which is how tests produce a missing product or
            // dealer.
            Ctl<ComboBox>("cboProductName").SelectedIndex = iProduct;
            Ctl<ComboBox>("cboDealerName").SelectedIndex = iDealer;
            Ctl<TextBox>("txtNo").Text = strNo;
            Ctl<TextBox>("txtDetail").Text = strDetail;
        }

        private void Add(int iProduct, int iDealer, string strNo, string strDetail)
        {
            Fill(iProduct, iDealer, strNo, strDetail);
            // A successful add shows no box; any validation text fails the assertion.
            Assert.Empty(Click("btnAdd"));
        }

        private List<string> Row(int iRow)
        {
            // The first four cells hold the number, product, dealer and code count; column 4 is
            // clicked to delete.
            return Ctl<DataGridView>("dgResult").Rows[iRow].Cells.Cast<DataGridViewCell>().Take(4).Select(c => c.Value.ToString()).ToList();
        }

        private string[] DataFiles()
        {
            // Creating the folder first keeps GetFiles from throwing on a first run.
            Directory.CreateDirectory(strDataPath);
            return Directory.GetFiles(strDataPath);
        }

        private void ClearData()
        {
            foreach (string strFile in DataFiles())
            {
                File.Delete(strFile);
            }
        }

        /// <summary>
        /// This is the state that a successful add, update or reset must leave behind.
        /// </summary>
        private void AssertEmptyFields()
        {
            Assert.Equal("", Ctl<TextBox>("txtNo").Text);
            Assert.Equal("", Ctl<TextBox>("txtDetail").Text);
            foreach (string strName in new[] { "cboProductName", "cboDealerName" })
            {
                Assert.Equal(-1, Ctl<ComboBox>(strName).SelectedIndex);
                Assert.Equal("", Ctl<ComboBox>(strName).Text);
            }
            Assert.False(Ctl<Button>("btnUpdate").Enabled);
        }

        [Fact]
        public void Open_ListsTheCategoryProductsAndAllDealers()
        {
            // Items are clsComboSource objects, compared by DisplayMember.
            Func<string, List<string>> Items = strName => Ctl<ComboBox>(strName).Items.Cast<clsComboSource>().Select(o => o.DisplayMember).ToList();
            Assert.Equal(new[] { "复合肥 50kg", "尿素 40kg" }, Items("cboProductName"));
            Assert.Equal(new[] { "东城经销商", "西城经销商" }, Items("cboDealerName"));
            Assert.Equal(-1, Ctl<ComboBox>("cboProductName").SelectedIndex);

            //未给大类代码：无产品，经销商照常
            Open("");
            Assert.Empty(Items("cboProductName"));
            Assert.Equal(2, Items("cboDealerName").Count);
        }

        [Fact]
        public void Add_MakesAGridRowCountingTheCodesAndClearsTheFields()
        {
            // A comma, a newline and a full-width comma all separate codes, giving 4 codes.
            Add(1, 1, "SN001", "1001,1002\n1003，1004");
            Assert.Equal(new[] { "SN001", "尿素 40kg", "西城经销商", "4" }, Row(0));
            AssertEmptyFields();
        }

        [Fact]
        public void Add_RefusesWithTheMessageOfCheckInput()
        {
            // SN001 with 1001 is the existing record used by the duplicate cases.
            Add(0, 0, "SN001", "1001");
            Fill(-1, 0, "SN002", "2001");
            Assert.Equal(new[] { "未选择产品" }, Click("btnAdd"));
            Click("btnReset");
            Fill(0, -1, "SN002", "2001");
            Assert.Equal(new[] { "未选择经销商" }, Click("btnAdd"));
            // Each row holds a number, the codes and the one expected message; the 21-digit number
            // exceeds the limit of 20.
            string[,] strCases =
            {
                { " ", "2001", "未输入发货单号" },
                { "SN,002", "2001", "请输入正确的发货单号,不能存在逗号，可使用分号进行分隔" },
                { "SN，002", "2001", "请输入正确的发货单号,不能存在逗号，可使用分号进行分隔" },
                { "123456789012345678901", "2001", "发货单号 长度不能大于20" },
                { "SN002", " ", "数码信息不能为空" },
                { "SN001", "2001", "发货单号不能重复" },
                { "SN002", "2001,1001", "详细信息中有重复数据，请检查：[1001]" },
                { "SN002", "2001,2001", "详细信息中有重复数据，请检查：[2001]" },
            };
            for (int i = 0; i < strCases.GetLength(0); i++)
            {
                Fill(0, 0, strCases[i, 0], strCases[i, 1]);
                Assert.Equal(new[] { strCases[i, 2] }, Click("btnAdd"));
            }
            // No failed case added a row.
            Assert.Equal(1, Ctl<DataGridView>("dgResult").Rows.Count);
        }

        [Fact]
        public void Scan_LetsInOnlyDigitsCommaEnterAndReportsARepeatedCode()
        {
            // "a" and "x" are dropped, "\r" becomes a newline, and "\b" removes the 7, leaving
            // "123,45\n6".
            Assert.Empty(Type("12a3,45\r6x7\b"));
            Assert.Equal("123,45\n6", Ctl<TextBox>("txtDetail").Text);
            // 45 is already present, so exactly one warning appears.
            Assert.Equal(new[] { "重复数据，请检查！" }, Type(",45,"));
        }

        [Fact]
        public void Scan_KeepsEachCodesScanTimeForTheFile()
        {
            // Clearing the folder lets Single find just this run's file.
            ClearData();
            Fill(0, 0, "SN001", "");
            Type("1001,");
            // Over a second between scans lets the two times on the code lines differ even at
            // whole-second precision.
            Thread.Sleep(1100);
            Type("1002");
            Click("btnAdd");
            //修改后仍为扫描时的时间
            ClickCell(0, 0);
            // Updating the selected row without changes must keep the original scan times.
            Click("btnUpdate");
            Click("btnMakeFile");
            string[] strLines = File.ReadAllLines(DataFiles().Single());
            Assert.True(DateTime.Parse(strLines[1].Split(',')[3]) < DateTime.Parse(strLines[2].Split(',')[3]));
        }

        [Fact]
        public void SelectAndUpdate_LoadsTheRowAndReplacesItsRecord()
        {
            Add(1, 1, "SN001", "1001,1002");
            Add(0, 0, "SN002", "2001");
            ClickCell(0, 0);
            Assert.Equal("SN001", Ctl<TextBox>("txtNo").Text);
            Assert.Equal("尿素 40kg", Ctl<ComboBox>("cboProductName").Text);
            Assert.Equal("西城经销商", Ctl<ComboBox>("cboDealerName").Text);
            Assert.Equal("1001,1002", Ctl<TextBox>("txtDetail").Text);
            Assert.True(Ctl<Button>("btnUpdate").Enabled);

            //另一行删除时选否，修改的仍是所选记录
            Answer(() => ClickCell(4, 1), "No");
            Ctl<TextBox>("txtDetail").Text = "1001,1002,1003";
            Assert.Equal(new[] { "修改成功！" }, Click("btnUpdate"));
            Assert.Equal(new[] { "SN001", "尿素 40kg", "西城经销商", "3" }, Row(0));
            AssertEmptyFields();

            //其他记录的数码仍不能重复
            ClickCell(0, 0);
            Ctl<TextBox>("txtDetail").Text = "2001";
            // 2001 belongs to SN002, so the update is refused.
            Assert.Equal(new[] { "详细信息中有重复数据，请检查：[2001]" }, Click("btnUpdate"));
            Ctl<TextBox>("txtNo").Text = "SN002";
            Assert.Equal(new[] { "发货单号不能重复" }, Click("btnUpdate"));
        }

        [Fact]
        public void Delete_AsksAndRemovesTheRecordOnYesOnly()
        {
            Add(0, 0, "SN002", "1001");
            Add(0, 1, "SN001", "2001");
            //按发货单号排序后删除第二行
            ClickCell(0, -1);
            Assert.Equal(new[] { "确定要删除发货单号为：[SN002]的数据吗？" }, Answer(() => ClickCell(4, 1), "No"));
            Assert.Equal(2, Ctl<DataGridView>("dgResult").Rows.Count);

            // Yes brings the question and then a success box.
            Assert.Equal(new[] { "确定要删除发货单号为：[SN002]的数据吗？", "删除成功！" }, Answer(() => ClickCell(4, 1), "Yes"));
            Assert.Equal(1, Ctl<DataGridView>("dgResult").Rows.Count);
            Assert.Equal("SN001", Row(0)[0]);
            // Re-adding the deleted number and code succeeds, so both were released.
            Add(0, 1, "SN002", "1001");
            Assert.Equal(2, Ctl<DataGridView>("dgResult").Rows.Count);
        }

        [Fact]
        public void Reset_EmptiesTheFieldsAndDisablesUpdate()
        {
            Add(1, 1, "SN001", "1001");
            ClickCell(0, 0);
            Assert.Equal(1, Ctl<ComboBox>("cboProductName").SelectedIndex);
            Click("btnReset");
            AssertEmptyFields();
        }

        [Fact]
        public void MakeFile_WritesHeaderAndCodeLinesIntoDataNamedByMD5()
        {
            ClearData();
            // With no records, no file is written.
            Assert.Equal(new[] { "无发货单数据！" }, Click("btnMakeFile"));
            Assert.Empty(DataFiles());

            Add(1, 1, "SN001", "1001,1002\n1003");
            Assert.Equal(new[] { "生成成功！" }, Click("btnMakeFile"));
            string strFile0 = DataFiles().Single();
            // The name holds 32 upper-case hex digits and 14 digits; the hex part must equal the
            // MD5 of the file bytes.
            Match objName = Regex.Match(Path.GetFileName(strFile0), @"^196720_([0-9A-F]{32})_\d{14}\.txt$");
            Assert.True(objName.Success, strFile0);
            byte[] bytContent = File.ReadAllBytes(strFile0);
            Assert.Equal(objName.Groups[1].Value, BitConverter.ToString(MD5.Create().ComputeHash(bytContent)).Replace("-", ""));
            string[] strLines = File.ReadAllLines(strFile0);
            // One header line plus one line per code: 1 + 3 = 4.
            Assert.Equal(4, strLines.Length);
            Assert.Matches(@"^\$1010,,SN001,[0-9a-f]{32},,100001,100001,,D002,,P0102,,", strLines[0]);
            for (int i = 1; i <= 3; i++)
            {
                // Code lines are numbered from 1 and carry each code in order.
                Assert.StartsWith("!1010," + i + ",100" + i + ",", strLines[i]);
                Assert.EndsWith(",,,100001,,,,,,,,,,,", strLines[i]);
            }
        }

        [Fact]
        public void MakeFile_PutsAtMostTenRecordsInAFile()
        {
            ClearData();
            for (int i = 1; i <= 11; i++)
            {
                Add(0, 0, "SN" + i, (1000 + i).ToString());
            }
            Assert.Equal(new[] { "生成成功！" }, Click("btnMakeFile"));
            // 11 records split into files holding 10 and 1 header lines, sorted for comparison.
            Assert.Equal(new[] { 1, 10 }, DataFiles().Select(f => File.ReadAllLines(f).Count(l => l.StartsWith("$1010"))).OrderBy(n => n));
        }

        [Fact]
        public void Close_ClosesTheWindow()
        {
            Click("btnClose");
            // Clicking close disposes the form, which Show had opened without a modal loop.
            Assert.True(objForm.IsDisposed);
        }
    }
}
