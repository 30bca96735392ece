/*
 * Lets an operator type one barcode per channel of a fixture into a grid and save them to a CSV
 * file named after the fixture ID. The caller sets the config object before the form is shown.
 * Load copies its settings into the controls and builds the grid as side-by-side pairs of
 * read-only serial and editable barcode columns. Barcodes are addressed by a flat key, pair index
 * times rows per pair plus row, and DataDirBarcode, setBarcodeGoToform and GetCurrentcell all use
 * this mapping. Each edit recolours the cells for uniqueness and length, and closing writes the
 * control states back into the config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Common;
using Resource = Common.Resource;
using CommonCtrl;
using System.IO;

namespace Interface.EntryInterface
{
    public partial class ManualEntryBarcode : Form
    {
        /// <summary>
        /// False once a cell value changes after initialisation; true again after a successful
        /// save. When false, closing asks for confirmation first.
        /// </summary>
        private bool _bIsSave = false;
        /// <summary>
        /// Set only at the end of Load. Until then the change handlers skip recolouring, because
        /// InitConfigWnd sets checkboxes and the slider before the grid has columns.
        /// </summary>
        private bool _bInitComplete = false;
        /// <summary>
        /// True only while the slider rebuilds the grid. It makes SameNameRed return at once,
        /// because rebuilding and refilling write every cell and each write fires CellValueChanged.
        /// </summary>
        private bool _bsliderChanged = false;
        /// <summary>
        /// Channel count from the config. It decides how many serial numbers the grid shows and how
        /// many rows the CSV gets.
        /// </summary>
        private int _totalChlCountEachFix = 1;
        /// <summary>
        /// Rows per serial/barcode column pair. It is the divisor of the flat key mapping, so a
        /// value of 0 (a config with no channels) sends the mapping methods into their catch
        /// blocks.
        /// </summary>
        private int _ActualRowNumbel = 1;//实际生成条码的行数

        /// <summary>
        /// Shared config. It is read in Load and in the save and context-menu handlers, and written
        /// back in FormClosing, so it must be set before the form is shown.
        /// </summary>
        private MEntrybarcode _manEntrybarcodeConfig;

        public MEntrybarcode manEntrybarcodConfige
        {
            set { _manEntrybarcodeConfig = value; }
            get { return _manEntrybarcodeConfig; }
        }

        /// <summary>
        /// RefreshLanguage overrides the designer texts with resource strings. The location label
        /// is overwritten again in InitConfigWnd.
        /// </summary>
        public ManualEntryBarcode()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// The order matters: InitConfigWnd must set the channel count and slider value before
        /// AutoInitDataGridView sizes the grid from them. No colouring runs here, so cells stay
        /// uncoloured until the first change.
        /// </summary>
        private void ManualEntryBarcode_Load(object sender, EventArgs e)
        {
            //初始化窗体
            InitConfigWnd();
            //自动适应dataGridView列
            AutoInitDataGridView();
            _bInitComplete = true;
        }

        /// <summary>
        /// 初始化配置页
        /// </summary>
        private void InitConfigWnd()
        {
            // Any exception, such as an unset config or a folder that cannot be created, is only
            // logged; the controls keep their designer defaults.
            try
            {
                // 总通道数
                _totalChlCountEachFix = _manEntrybarcodeConfig.TotalChlCountEachFix;
                //是否需要复测
                chkRetest.Checked = _manEntrybarcodeConfig.bManualChkRetest;
                //是否需要判断条码重复
                ckbAntiCode.Checked = _manEntrybarcodeConfig.IsRepeatUseBarcode;
                //是否需要判断长度
                chkLengthJudgment.Checked = _manEntrybarcodeConfig.bManualchkLength;
                // The length box is editable only while length checking is on;
                // chkLengthJudgment_CheckedChanged keeps this in step later.
                txtLengthJudgment.Enabled = _manEntrybarcodeConfig.bManualchkLength;
                txtLengthJudgment.Text = _manEntrybarcodeConfig.nManualtxtLength.ToString();
                
                //条码生成目录
                if (String.IsNullOrWhiteSpace(_manEntrybarcodeConfig.BarcodeFolder))
                {
                    // A blank folder in the config is replaced with a default, and that default is
                    // what FormClosing leaves in the config.
                    _manEntrybarcodeConfig.BarcodeFolder = @"C:\ScanBarcode";
                }
                if (Directory.Exists(_manEntrybarcodeConfig.BarcodeFolder) == false)
                {
                    // Creates the folder up front so the later CSV save has an existing directory
                    // to write into.
                    Directory.CreateDirectory(_manEntrybarcodeConfig.BarcodeFolder);
                }
                // Replaces the resource text set in the constructor with one formatted from the
                // folder and fixture ID.
                lblGeneratingPosition.Text = String.Format(Resource.Resource2.ManualEntryShow1, _manEntrybarcodeConfig.BarcodeFolder, _manEntrybarcodeConfig.FixID);
                // Setting the value fires sliderFormSize_ValueChanged, but it does nothing yet
                // because _bInitComplete is still false.
                sliderFormSize.Value = _manEntrybarcodeConfig.nManualSliderFormSize;
                sliderFormSize.Text = sliderFormSize.Value.ToString() + "%";
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow2,ex.Message));
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch with GroupNumber column pairs and clears every row and
        /// column. Callers that need the typed barcodes must save them first, as the slider handler
        /// does.
        /// </summary>
        private void initDataGridView(int HeadersHeight, int RowHeight, int FontSize, int colSerialWidth, int GroupNumber)
        {
            try
            {
                //清除原有数据
                dataGridViewBarcodeGeneration.Rows.Clear();
                dataGridViewBarcodeGeneration.Columns.Clear();
                //初始化列头高度
                dataGridViewBarcodeGeneration.ColumnHeadersHeight = HeadersHeight;
                //初始化行高度
                dataGridViewBarcodeGeneration.RowTemplate.Height = RowHeight;
                //初始化列头字体
                dataGridViewBarcodeGeneration.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("宋体", FontSize, System.Drawing.FontStyle.Bold);
                //初始化单元格字体
                dataGridViewBarcodeGeneration.RowsDefaultCellStyle.Font = new System.Drawing.Font("宋体", FontSize, System.Drawing.FontStyle.Regular);
                //获取窗体宽度和高度
                int maxWidth = dataGridViewBarcodeGeneration.Width;
                int maxHeight = dataGridViewBarcodeGeneration.Height;
                int displayWidth = this.Width;
                int displayHeight = this.Height;
                int groupCount = GroupNumber;//显示组数

                // Rows per pair is quotient plus remainder. For example, 24 channels over 5 pairs
                // gives 4 + 4 = 8 rows, so pairs 0 to 2 hold serials 1 to 24 and pairs 3 and 4
                // stay empty. 24 channels over 4 pairs gives 6 rows.
                int actualRowNumber = (_totalChlCountEachFix / groupCount) + (_totalChlCountEachFix % groupCount);//每组实际行数
                for (int i = 0; i < groupCount; i++)
                {
                    DataGridViewTextBoxColumn colSerial = ColumnSerial(i, colSerialWidth);
                    DataGridViewTextBoxColumn colcode = ColumnCode(i);
                    // Rows are added only once, during the first pair, because every later pair
                    // shares the same rows.
                    if (i == 0)
                    {
                        _ActualRowNumbel = actualRowNumber;
                        //添加行
                        for (int j = 0; j < actualRowNumber; j++)
                        {
                            dataGridViewBarcodeGeneration.Rows.Add();
                        }
                    }
                    //填写行数据
                    for (int k = 0; k < actualRowNumber; k++)
                    {
                        // Serial for row k of pair i. Cells whose serial would exceed the channel
                        // count keep a null value rather than "", and DataDirBarcode later reads
                        // them as empty.
                        int _nowRow = i * actualRowNumber + k + 1;
                        if (_nowRow <= _totalChlCountEachFix)
                        {
                            DataGridViewRow row = dataGridViewBarcodeGeneration.Rows[k];
                            row.Cells[colSerial.Name].Value = _nowRow;
                            row.Cells[colcode.Name].Value = "";
                        }
                    }
                }
                //分配编号和条码两列的长度平分剩余长度
                int width = dataGridViewBarcodeGeneration.ColumnCount / 2;
                for (int j = 0; j < width; j++)
                {
                    // Only barcode columns sit at odd indexes. Each gets an equal share of the
                    // grid width left after the serial columns, e.g. (963 - 100*4)/4 = 140 at
                    // 100%.
                    dataGridViewBarcodeGeneration.Columns[j * 2 + 1].Width = ((maxWidth - colSerialWidth * width) / width);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow3, ex.Message));
            }
        }

        /// <summary>
        /// 根据窗体大小计算自动适应列表尺寸
        /// </summary>
        private void AutoInitDataGridView()
        {
            try
            {
                // The slider percentage scales all sizes. At 100 the header is 50, rows 40, font
                // 20 and the serial column 100 pixels wide.
                double Scale = System.Convert.ToDouble(sliderFormSize.Value) / 100;
                int headersHeight = (int)(50 * Scale);
                int rowHeight = (int)(40 * Scale);
                int fontSize = (int)(20 * Scale);
                int colSerialWidth = (int)(100 * Scale);
                // Pair count falls as zoom rises: 7 - value/30 gives 7 at 10, 4 at 100 and 1 from
                // 180 to 200, so it stays at least 1 within the slider's 10 to 200 range.
                int rowWidth = 7 - (sliderFormSize.Value / 30);
                initDataGridView(headersHeight, rowHeight, fontSize, colSerialWidth, rowWidth);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow4, ex.Message));
            }
        }
        /// <summary>
        /// Names end in the pair index ("colSerial0", ...), which initDataGridView uses to address
        /// cells. The column is added to the grid here, so the caller does not add it again.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnSerial(int num, int SerialWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            col.Width = SerialWidth;
            col.ReadOnly = true;
            col.Name = "colSerial" + num.ToString();
            col.HeaderText = Resource.Resource.index;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewBarcodeGeneration.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// Named "colcode" plus the pair index, which is how SameNameRed finds each barcode column
        /// to update its length limit.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnCode(int num)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = false;
            int maxLength;
            // The input cap applies only when length checking is on and the text parses; otherwise
            // the column keeps the default limit.
            if (chkLengthJudgment.Checked == true && int.TryParse(txtLengthJudgment.Text, out maxLength))
                col.MaxInputLength = maxLength;
            col.Name = "colcode" + num.ToString();
            col.HeaderText = Resource.Resource.barcode;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewBarcodeGeneration.Columns.Add(col);
            return col;
        }


        //获取dataGridView上的条码,保存至Dictionary<int, string> 
        //i指条码共有i个,默认从0开始,自然往下走,判断条码重复的时候调用
        private Dictionary<int, string> DataDirBarcode()
        {
            // Reads the barcode columns pair by pair, top to bottom, into keys 0, 1, 2, ..., with
            // values trimmed and nulls stored as "". Returns null if anything throws, for example
            // when _ActualRowNumbel is 0.
            try
            {
                Dictionary<int, string> barDic = new Dictionary<int, string>();
                int i = 0;
                int numRows;
                // This is a ceiling division that counts the pairs holding channels. With 10
                // channels and 4 rows it gives 3 pairs and keys 0 to 11, so keys 10 and 11 are
                // cells past the last serial.
                if (_totalChlCountEachFix % _ActualRowNumbel == 0)
                {
                    numRows = _totalChlCountEachFix / _ActualRowNumbel;
                }
                else
                {
                    numRows = _totalChlCountEachFix / _ActualRowNumbel + 1;
                }
                for (int j = 0; j < numRows; j++)
                {
                    for (int k = 0; k < _ActualRowNumbel; k++)
                    {
                        // Column j*2+1 is the barcode column of pair j.
                        object bar = dataGridViewBarcodeGeneration.Rows[k].Cells[j * 2 + 1].Value;
                        if (bar == null)
                        {
                            barDic.Add(i, "");
                        }
                        else
                        {
                            barDic.Add(i, bar.ToString().Trim());
                        }
                        i++;
                    }
                }

                return barDic;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow5,ex.Message));
                return null;
            }
        }

        //把Dictionary<int, string>上的条码,赋值给dataGridView上的条码 
        //i指条码共有i个
        private void setBarcodeGoToform(Dictionary<int, string> dicBar)
        {
            // Inverse of DataDirBarcode with the same key order. Keys missing from the dictionary
            // blank their cell, and a null dictionary ends in the catch and is only logged.
            try
            {
                //dataGridView有i个条码,先找出他
                int i = 0;

                int numRows;
                if (_totalChlCountEachFix % _ActualRowNumbel == 0)
                {
                    numRows = _totalChlCountEachFix / _ActualRowNumbel;
                }
                else
                {
                    numRows = _totalChlCountEachFix / _ActualRowNumbel + 1;
                }
                for (int j = 0; j < numRows; j++)
                {
                    for (int k = 0; k < _ActualRowNumbel; k++)
                    {

                        // Each write fires CellValueChanged; during a slider rebuild
                        // _bsliderChanged keeps those events from recolouring.
                        if (dicBar.ContainsKey(i))
                        {
                            dataGridViewBarcodeGeneration.Rows[k].Cells[j * 2 + 1].Value = dicBar[i];
                        }
                        else
                        {
                            dataGridViewBarcodeGeneration.Rows[k].Cells[j * 2 + 1].Value = "";
                        }
                        i++;
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow6, ex.Message));
            }
        }

        //把dataGridView上相同的条码赋值成红色
        private void SameNameRed()
        {
            // Recolours every barcode cell. A cell is green when unique (and of the required
            // length if checking is on), red on a length mismatch, purple for duplicates when
            // ckbAntiCode is checked, and white when blank and shared with other blanks.
            try
            {
                // Skipped while the slider rebuild is writing cells; the slider handler calls this
                // once at its end instead.
                if (_bsliderChanged)
                {
                    return;
                }
                //根据判断长度是否选定,更新条码栏的长度
                int iBarCount = dataGridViewBarcodeGeneration.ColumnCount / 2;
                for (int j = 0; j < iBarCount; j++)
                {
                    // Re-applies the length limit to each barcode column, 200 when checking is
                    // off. int.Parse throws on an empty box, which sends the method to its catch
                    // before any colour changes.
                    if (chkLengthJudgment.Checked == true)
                        ((DataGridViewTextBoxColumn)dataGridViewBarcodeGeneration.Columns["colcode" + j.ToString()]).MaxInputLength = int.Parse(txtLengthJudgment.Text);
                    else
                        ((DataGridViewTextBoxColumn)dataGridViewBarcodeGeneration.Columns["colcode" + j.ToString()]).MaxInputLength = 200;

                }

                //查询哪些条码相同 
                var barcodeRepeat = from barcodes in DataDirBarcode() group barcodes by barcodes.Value;

                //把值唯一的单元格赋绿色
                foreach (var itemt in barcodeRepeat)
                {
                    // A group of one holds a value that appears in only one cell. Its colour
                    // depends only on length.
                    if (itemt.Count() == 1)//条码唯一
                    {
                        foreach (KeyValuePair<int, string> barcodes in itemt)
                        {
                            DataGridViewCell celss = GetCurrentcell(barcodes.Key);//获取当前Cell控件
                            if (celss != null)
                            {
                                if (chkLengthJudgment.Checked == true)
                                {
                                    // Exact length match only, so with a limit of 8 a 7-character
                                    // code is red.
                                    if (celss.Value.ToString().Length == int.Parse(txtLengthJudgment.Text))
                                    {
                                        celss.Style.BackColor = Color.FromArgb(36, 228, 80);
                                    }
                                    else
                                    {
                                        celss.Style.BackColor = Color.Red;
                                    }
                                }
                                else
                                {
                                    celss.Style.BackColor = Color.FromArgb(36, 228, 80);
                                }
                            }
                        }
                        continue;
                    }
                    //处理值重复的单元格
                    foreach (KeyValuePair<int, string> barcodes in itemt)
                    {
                        DataGridViewCell celss = GetCurrentcell(barcodes.Key);//获取当前Cell控件
                        if (celss != null)
                        {
                            // Blank cells form one group of many and are reset to white. Other
                            // duplicates turn purple only if ckbAntiCode is checked; otherwise
                            // they are judged by length exactly like unique codes.
                            if (celss.Value == null || celss.Value.ToString() == "")
                            {
                                celss.Value = "";
                                celss.Style.BackColor = Color.White;

                            }
                            else if (ckbAntiCode.Checked)
                            {
                                //当反测打开时，相同的条码单元格给紫色
                                celss.Style.BackColor = Color.MediumPurple;

                            }
                            else if (chkLengthJudgment.Checked == true)
                            {

                                if (celss.Value.ToString().Length == int.Parse(txtLengthJudgment.Text))
                                {
                                    celss.Style.BackColor = Color.FromArgb(36, 228, 80);
                                }
                                else
                                {
                                    celss.Style.BackColor = Color.Red;
                                }

                            }
                            else
                            {
                                celss.Style.BackColor = Color.FromArgb(36, 228, 80);
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow7, ex.Message));
            }

        }


        /// <summary>
        /// 通过dictionarty查找对应的单元格控件
        /// </summary>
        /// <param name="barDicKey"></param>
        /// <returns></returns>
        private DataGridViewCell GetCurrentcell(int barDicKey)
        {
            // Maps a flat key back to its cell: pair = key / rows and row = key % rows. With 6
            // rows, key 13 is pair 2, row 1, which is Rows[1].Cells[5]. An out-of-range key is
            // logged and returns null, which the callers skip.
            try
            {
                int numb = barDicKey;
                int col = numb / _ActualRowNumbel;
                int row = (numb % _ActualRowNumbel) + 1;
                return dataGridViewBarcodeGeneration.Rows[row - 1].Cells[(col * 2 + 1)];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow8, ex.Message));
                return null;
            }
        }


        #region DataGridView事件
        /// <summary>
        /// KeyPress fires before the character reaches Text, so this recolouring still uses the
        /// previous length; the Leave handler repeats it with the final text.
        /// </summary>
        private void txtLengthJudgment_KeyPress(object sender, KeyPressEventArgs e)
        {
            //textbox不能输入0开头的、
            if (e.KeyChar != 8) //如果不是删除键则
            {
                // A leading 0 is refused only while the box is empty. Together with the digit
                // filter below, typed input stays a positive integer.
                if (txtLengthJudgment.Text.Length < 1)
                {
                    if (e.KeyChar == '0')
                    {
                        e.Handled = true;
                    }
                }
                if (e.KeyChar < '0' || e.KeyChar > '9')//整数
                {
                    e.Handled = true;
                }
            }
            // Runs even for refused keys.
            SameNameRed();
        }

        /// <summary>
        /// Recolours with the length as it stands when focus leaves, which the KeyPress call cannot
        /// see.
        /// </summary>
        private void txtLengthJudgment_Leave(object sender, EventArgs e)
        {
            SameNameRed();// 判断条码输入是否符合要求
        }

        /// <summary>
        /// Enter下单元格一致往下移动，跳转列是否支持输入，填写顺序按照编号一列一列的填写的   不改变列赔偿
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on the last row of a barcode column that is not the last column jumps to row 0
            // of the next barcode column and consumes the key. Everywhere else Enter keeps its
            // default handling.
            try
            {
                if (keyData == Keys.Return)
                {
                    if (dataGridViewBarcodeGeneration.CurrentCell != null)
                    {
                        int rows = dataGridViewBarcodeGeneration.CurrentCell.RowIndex;//当前行
                        //保证手动跳行
                        if (rows + 1 == _ActualRowNumbel)
                        {
                            int cols = dataGridViewBarcodeGeneration.CurrentCell.ColumnIndex;//当前列

                            // Odd index means a barcode column. With 8 columns, Enter at the
                            // bottom of column 3 goes to column 5, row 0, and column 7 has no next
                            // column.
                            if (cols % 2 != 0 && (cols + 1) != dataGridViewBarcodeGeneration.ColumnCount)
                            {
                                dataGridViewBarcodeGeneration.CurrentCell = dataGridViewBarcodeGeneration[(cols + 2), 0];
                                return true;
                            }
                        }
                       
                    }
                }
                if ((keyData == Keys.Delete) || (keyData == Keys.Back))
                {
                    if ((dataGridViewBarcodeGeneration.CurrentCell != null) && (!dataGridViewBarcodeGeneration.CurrentCell.ReadOnly))
                    {
                        // Delete or Backspace empties the whole current writable cell, then the
                        // key still goes on to the default handling.
                        dataGridViewBarcodeGeneration.CurrentCell.Value = "";
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Returning false reports the key as not handled.
                return false;
            }
        }

        /// <summary>
        /// Only recolours after Load, because InitConfigWnd sets Checked before the grid is built.
        /// </summary>
        private void chkLengthJudgment_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLengthJudgment.Checked == true)
            {
                txtLengthJudgment.Enabled = true;
            }
            else
            {
                txtLengthJudgment.Enabled = false;
            }
            if (_bInitComplete)
            {
                SameNameRed();
            }

        }

        /// <summary>
        /// 单元格改变时判断相同条码，变红
        /// 不能使用ValueChanged,只能使用CellValueChanged,会无限循环
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcodeGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // During Load every cell write fires this handler. _bIsSave is reset to true then, so
            // building the grid does not count as an unsaved edit.
            try
            {
                // After Load any write counts, including slider rebuilds and the batch fill, so
                // closing will ask for confirmation.
                _bIsSave = false;
                if (_bInitComplete == false)
                {
                    _bIsSave = true;
                }
                /**************************/
                //不判断编号一列        //
                if (e.ColumnIndex % 2 == 0) //
                    return;         //
                /**************************/
                if (_bInitComplete)
                {
                    SameNameRed();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow9, ex.Message));
            }
        }

        /// <summary>
        /// 对于条码列，检查条码不能为excel(以www.开头)，不能含有条码例外的字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewBarcodeGeneration_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only barcode (odd) columns are checked, and blank input is accepted. Setting
            // e.Cancel keeps the user in the cell until the value is fixed.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                int cols = e.ColumnIndex;

                if (cols % 2 == 1)//条码列
                {
                    DataGridViewCell dgvc = dataGridViewBarcodeGeneration.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (String.IsNullOrWhiteSpace(dgvc.EditedFormattedValue.ToString()))
                    {
                        return;
                    }
                    object oldValue = dgvc.Value;//旧的值

                    //不得为excel,当输入的值为网址时，无效
                    if (dgvc.EditedFormattedValue.ToString().ToLower().IndexOf("www.") != -1)
                    {
                        // The edit is cancelled before e.Cancel, so the cell keeps its old value
                        // rather than the rejected text.
                        dataGridViewBarcodeGeneration.CancelEdit();
                        e.Cancel = true;
                        return;
                    }

                    //字母数字-+（_ ）的组合，不能为其他的字符
                    string pattern = @"^[A-Za-z0-9+-+---_ ]+$";
                    // The class allows letters, digits, '+', '-', '_' and space, since "+-+" and
                    // "---" are single-character ranges. Matching after Trim, so only inner spaces
                    // are tested.
                    if (!Regex.IsMatch(dgvc.EditedFormattedValue.ToString().Trim(), pattern))
                    {
                        MessageBox.Show(Resource.Resource.invalidCharInBarcode);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        #endregion

        #region 其他事件
        /// <summary>
        /// 滚动条发生变化，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderFormSize_ValueChanged(object sender, EventArgs e)
        {
            //在窗体完成，且滚动条发生变化时
            if (_bInitComplete)
            {
                //滚动条是否发生改变，发生了只修改编号一列，不修改填写一列
                _bsliderChanged = true;
                //1.先保存条码列
                Dictionary<int, string> dicBar = DataDirBarcode();//保存现存的条码
                //2.再改变滚动条显示的字，改变大小
                sliderFormSize.Text = sliderFormSize.Value.ToString() + "%";
                // After Load, a slider move saves the barcodes by flat key, rebuilds the grid at
                // the new scale and pair count, and writes them back. Keys still line up because
                // DataDirBarcode and setBarcodeGoToform use the current _ActualRowNumbel, which
                // changes with the pair count.
                AutoInitDataGridView();//把DataGridView重新半分，然后自动生成编号
                //3.把dictonary中的条码赋值给DataGridView
                setBarcodeGoToform(dicBar);
                // Cleared before the final SameNameRed, because with the flag still set that call
                // would return without colouring.
                _bsliderChanged = false;
                //4.条码变化，可能出现的红色或者绿色问题重新赋值
                SameNameRed();

            }

        }
        #endregion

        /// <summary>
        /// Writes folder\FixtureN.csv with a header and one row per channel. It asks before
        /// overwriting an existing file and marks the form saved only after writing.
        /// </summary>
        private void btnSaveBarcode_Click(object sender, EventArgs e)
        {
            try
            {

                // Cells past the channel count are read too, but the loop below writes keys 0 to
                // channel count - 1 only.
                Dictionary<int, string> barDic = DataDirBarcode();
                if (barDic == null)
                {
                    MessageBox.Show(Resource.Resource.ManualEntryShow11, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                string Retest = "0";
                if (chkRetest.Checked)
                    Retest = "1";
                //获得文件路径
                string path = String.Format("{0}\\Fixture{1}.csv", _manEntrybarcodeConfig.BarcodeFolder, _manEntrybarcodeConfig.FixID);
                //提示是否覆盖
                DialogResult rs = DialogResult.Yes;
                // Without an existing file rs stays Yes and the save goes ahead with no prompt.
                if (File.Exists(path))
                {
                    rs = MessageBox.Show(Resource.Resource.ManualEntryShow12, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (rs == DialogResult.Yes)
                {
                    //把条码依次保存在csv文件
                    CsvStreamWriter csvFile = new CsvStreamWriter(path);
                    // Row and column indexes start at 1 here, so channel i goes to row i + 2 under
                    // the header.
                    csvFile[1, 1] = "Serial_Num";
                    csvFile[1, 2] = "Barcode";
                    csvFile[1, 3] = "Retest";
                    for (int i = 0; i < _totalChlCountEachFix; i++)
                    {
                        csvFile[i + 2, 1] = (i + 1).ToString();
                        if (barDic.ContainsKey(i))
                        {
                            csvFile[i + 2, 2] = barDic[i];
                        }
                        else
                        {
                            csvFile[i + 2, 2] = "";
                        }
                        // Every row gets the same retest flag, "1" when chkRetest is checked.
                        csvFile[i + 2, 3] = Retest;
                    }
                    //保存csv文件
                    csvFile.Save(false);
                    MessageBox.Show(Resource.Resource.ManualEntryShow13, Resource.Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    _bIsSave = true;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(Resource.Resource.ManualEntryShow11, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                LogFile.LogErr(String.Format(Resource.Resource1.ManualEntryShow10,ex.Message));
            }

        }

        /// <summary>
        /// 关闭窗口前保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ManualEntryBarcode_FormClosing(object sender, FormClosingEventArgs e)
        {

            // If already saved there is no prompt, and the settings below are always stored.
            DialogResult isexit = DialogResult.Yes;
            if (!_bIsSave)
            {
                isexit = MessageBox.Show(Resource.Resource.ManualEntryShow14, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (isexit == DialogResult.Yes)
            {
                //保存Config
                _manEntrybarcodeConfig.bManualChkRetest = chkRetest.Checked;
                _manEntrybarcodeConfig.bManualchkLength = chkLengthJudgment.Checked;
                _manEntrybarcodeConfig.IsRepeatUseBarcode = ckbAntiCode.Checked;
                int a = 1;
                // TryParse sets a to 0 on failure, so an empty box is stored as 0, not 1.
                int.TryParse(txtLengthJudgment.Text, out a);
                _manEntrybarcodeConfig.nManualtxtLength = a;
                _manEntrybarcodeConfig.nManualSliderFormSize = sliderFormSize.Value;
                // Settings reach the config only on a confirmed close; the caller sees
                // DialogResult OK.
                this.DialogResult = DialogResult.OK;
                e.Cancel = false;
            }
            else
            {
                // Answering No keeps the form open with its edits.
                e.Cancel = true;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The batch-fill menu opens only when TestSimuIni.IsBTSClientDebug() returns true.
            if (!TestSimuIni.IsBTSClientDebug())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills barcode cells from a start code chosen in the CreateBarcode dialog. It overwrites
        /// every cell, including those past the channel count.
        /// </summary>
        private void MenuItemAutoBarcode_Click(object sender, EventArgs e)
        {
            Steps.CreateBarcode cBarcodeForm = new Steps.CreateBarcode();
            if (chkLengthJudgment.Checked)
            {
                uint length = 0;
                uint.TryParse(txtLengthJudgment.Text, out length);
                cBarcodeForm.SysConfig.sysSet.BarcodeLength = (int)length; // BarcodeLength is int in SystemSet
            }
            // The dialog's index range covers channels 1 to the channel count.
            cBarcodeForm.EndIndex = _totalChlCountEachFix;
            cBarcodeForm.StartIndex = 1;

            if (cBarcodeForm.ShowDialog() == DialogResult.OK)
            {
                int seqNo = 0;
                // Splits the start code into a prefix and a 4-digit counter, so it needs at least
                // four characters. For "ABC0098" the prefix is "ABC" and seqNo 98; a non-numeric
                // tail leaves seqNo at 0.
                string sPrefix = cBarcodeForm.StartBarcode.Substring(0, cBarcodeForm.StartBarcode.Length - 4);
                int.TryParse(cBarcodeForm.StartBarcode.Substring(sPrefix.Length), out seqNo);

                // Fills down each pair in the same order as the flat key, so the codes run in
                // serial order: ABC0098, ABC0099, ABC0100, ...
                for (int j = 0; j < dataGridViewBarcodeGeneration.ColumnCount / 2; j++)
                {
                    for (int k = 0; k < dataGridViewBarcodeGeneration.RowCount; k++)
                    {
                        // D4 pads to four digits, and counts past 9999 grow to five. Each write
                        // fires CellValueChanged and a full recolour.
                        dataGridViewBarcodeGeneration.Rows[k].Cells[j * 2 + 1].Value = String.Format("{0}{1:D4}", sPrefix, seqNo);
                        seqNo++;
                    }
                }
            }
        }

        /// <summary>
        /// Runs in the constructor, before Load overwrites the location label.
        /// </summary>
        private void RefreshLanguage()
        {
            chkRetest.Text = Resource.Resource.InputTrayText1;
            chkLengthJudgment.Text = Resource.Resource.ManualEntryText1;
            btnSaveBarcode.Text = Resource.Resource.ManualEntryText2;
            lblGeneratingPosition.Text = Resource.Resource.ManualEntryText3;
            MenuItemAutoBarcode.Text = Resource.Resource.ManualEntryText4;
            this.Text = Resource.Resource.MiniText20;
            ckbAntiCode.Text = Resource.Resource.RepeatBarcodeText3;
        }

        /// <summary>
        /// Recolours so duplicates turn purple or back to green at once; this is skipped before
        /// Load completes, as with the other checkboxes.
        /// </summary>
        private void ckbAntiCode_CheckedChanged(object sender, EventArgs e)
        {
            if (_bInitComplete)
            {
                SameNameRed();
            }

        }


    }
}
