/*
 * Lets the user edit the barcodes of a list of channels in a grid and write them back to the
 * server database. The caller sets ListBarcode, SysConfig and either Client or Client9 (plus
 * ListChl for the Client9 path) before showing the form. Load turns each BarcodeDefine into one
 * grid row in the same order, and OK maps row i back to _listBarcode[i]. Cell validation and file
 * import both enforce the configured barcode length and reject duplicates across rows. OK then
 * saves through either the Client9 path or the Client SQL path, and after each channel's update
 * the optional ViewList is told to refresh it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Resource = Common.Resource;
using static CommonCtrl.LimitTextBox;
using Network;
using BTS9;
using static Common.Nda.NdaFile;

namespace BTS.CurrentView
{
	public partial class ResetBarcode : Form
	{
		/// <summary>
		/// Grid row i stands for element i, so the list must keep its size and order while the form
		/// is open.
		/// </summary>
		public List<BarcodeDefine> ListBarcode
		{
			get { return _listBarcode; }
			set
			{
				_listBarcode = value;
			}
		}
		/// <summary>
		/// Supplies sysSet.BarcodeLength (0 means no fixed length) and AllowSmallLetterBarcode;
		/// both are consulted only when Client9 is null.
		/// </summary>
		public SysConfigParam SysConfig
		{
			get { return _sysConfig; }
			set { _sysConfig = value; }
		}

		/// <summary>
		/// Connection for the non-Client9 path; SvrVersion picks the storage layout, and
		/// CurrUserName goes to the action log.
		/// </summary>
		public Client Client
		{
			get { return _client; }
			set { _client = value; }
		}

		private Client _client = null;
		/// <summary>
		/// When non-null, OK takes the Client9 save path, and the length and letter-case checks are
		/// skipped.
		/// </summary>
		public Client9 Client9
		{
			get{return _client9;}
			set { _client9 = value; }
		}

		private Client9 _client9 = null;
		/// <summary>
		/// Optional; when set, ReasetBarcode is called on it for each channel that gets updated.
		/// </summary>
		public ViewList WndViewList
		{
			get { return _wndViewList; }
			set { _wndViewList = value; }
		}

		private ViewList _wndViewList = null; // 当前通道查询界面

		/// <summary>
		/// Read only by UpdateBarcode9, to find the Channel matching each BarcodeDefine.
		/// </summary>
		public List<Channel> ListChl
		{
			get { return _listChl; }
			set { _listChl = value; }
		}

		private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();
		private SysConfigParam _sysConfig = new SysConfigParam();
		private List<Channel> _listChl = new List<Channel>();

		public ResetBarcode()
		{
			InitializeComponent();
			Icon = ProgramImage.Icon;
			RefreshLanguage();
		}

		/// <summary>
		/// Replaces the texts set in InitializeComponent with resource strings.
		/// </summary>
		private void RefreshLanguage()
		{
			Text = Resource.Resource.resetBarcode;
			colIndex.HeaderText = Resource.Resource.index;
			colChl.HeaderText = Resource.Resource.chl;
			colBarcode.HeaderText = Resource.Resource.barcode;
			btnInput.Text = Resource.Resource.import;
			btnOK.Text = Resource.Resource.ok;
			btnCancel.Text = Resource.Resource.cancel;
		}

		/// <summary>
		/// Set for the whole of Load so that CellValidating does nothing while rows are being
		/// filled.
		/// </summary>
		private bool _isLoading = false;

		/// <summary>
		/// 加载
		/// </summary>
		private void ResetBarcode_Load(object sender, EventArgs e)
		{
			_isLoading = true;

			// Creates one empty row per entry before filling; for example, 3 entries give rows 0
			// to 2 with index values 1 to 3.
			dataGridView1.RowCount = _listBarcode.Count;

			for (int i = 0; i < _listBarcode.Count; i++)
			{
				DataGridViewRow row = dataGridView1.Rows[i];
				BarcodeDefine chl = _listBarcode[i];

				row.Cells[colIndex.Index].Value = row.Index + 1;
				row.Cells[colChl.Index].Value = string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitID, chl.ChlID);
				row.Cells[colBarcode.Index].Value = chl.Barcode;
			}

			// Client9 allows Normal input of up to 32 characters with ChDoubleLen on.
			if (_client9 != null)
			{
				colBarcode.TextInputType = InputType.Normal;
				colBarcode.MaxInputLength = 32;
				colBarcode.ChDoubleLen = true;
			}
			else
			{
				// Without small-letter permission, the Barcode input type and the uppercase regex
				// are used; otherwise BarcodeEx is used with the same character list that the
				// import checks against.
				if (!_sysConfig.sysSet.AllowSmallLetterBarcode)
				{
					colBarcode.TextInputType = InputType.Barcode;
					colBarcode.RegexValue = @"^[A-Z0-9+-+---_ ]+$";
				}
				else
				{
					colBarcode.TextInputType = InputType.BarcodeEx;
					colBarcode.RegexValue = @"^\/:*?""<>|";
				}
				// A nonzero BarcodeLength also becomes the input cap, so with validation the value
				// must have exactly that length.
				if (_sysConfig.sysSet.BarcodeLength != 0)
				{
					colBarcode.MaxInputLength = (int)_sysConfig.sysSet.BarcodeLength;
				}
			}

			_isLoading = false;
		}

		private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			try
			{
				// Only barcode-column cells of real rows are checked, and only after loading has
				// finished.
				if (e.ColumnIndex < 0 || e.RowIndex < 0)
					return;
				if (e.ColumnIndex != colBarcode.Index)
					return;
				if (_isLoading)
					return;

				string value = e.FormattedValue.ToString().Trim();
				// Blank input passes, so a row's barcode can be cleared.
				if (!string.IsNullOrWhiteSpace(value))
				{
					// For example, with BarcodeLength 12 the value "ABC123" shows a tip with 12
					// and 6; e.Cancel keeps the user in the cell.
					if (_sysConfig.sysSet.BarcodeLength != 0 && _client9 == null
						&& value.Length != (int)_sysConfig.sysSet.BarcodeLength)
					{
						ShowTip(string.Format(Resource.Resource2.barcodeLengthErr, _sysConfig.sysSet.BarcodeLength, value.Length));
						e.Cancel = true;
						return;
					}
					// Compares the trimmed value with the stored value of every other row and
					// skips empty cells.
					for (int i = 0; i < dataGridView1.RowCount; i++)
					{
						DataGridViewRow row = dataGridView1.Rows[i];
						if (row.Cells[colBarcode.Name].Value == null)
						{
							continue;
						}
						if (i != e.RowIndex && value == row.Cells[colBarcode.Name].Value.ToString())
						{
							ShowTip(Resource.Resource.barcodeExist);
							e.Cancel = true;
							return;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A thrown exception is only logged, so the edit is accepted.
				LogFile.LogErr(string.Format("ResetBarcode.dataGridView1_CellValidating {0}", ex.ToString()));
			}
		}

		private void ShowTip(string str)
		{
			Tip t = new Tip();
			t.TipMsg = str;
			t.Timer = 1000;
			t.Show();
		}

		/// <summary>
		/// 确定
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// 因为9系统单独开发 .8系统暂时区分开来处理,如果要整合成一个整体处理，重置条码需要在BurninManager里增加内容
				if (_client9 != null)
				{
					// The Client9 path skips both the password check and the action log.
					UpdateBarcode9();
					Close();
					DialogResult = DialogResult.OK;
					return;
				}

				// If the ResetBarcode right is not confirmed, the method returns with nothing
				// written and the dialog stays open.
				if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.ResetBarcode))
				{
					return;
				}
				// UpdateBarcode rethrows, so a failing row stops the loop; earlier rows stay
				// written and the catch below shows the message.
				for (int i = 0; i < dataGridView1.RowCount; i++)
				{
					DataGridViewRow row = dataGridView1.Rows[i];
					BarcodeDefine chl = _listBarcode[i];
					UpdateBarcode(row, chl);
				}

				// Logs the whole list after its Barcode fields have been updated.
				LogAction.WriteLine(LogAction.LogType.ResetBarcode, _client.CurrUserName, "", _listBarcode);

				Close();
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				LogFile.LogErr(string.Format("ResetBarcode.btnOK_Click {0}", ex.ToString()));
				MessageBox.Show(ex.Message);
			}
		}

		private void UpdateBarcode(DataGridViewRow row, BarcodeDefine chl)
		{
			try
			{
				// An empty cell stores "". Servers at SvrVersion 2048 or above get the trimmed
				// text as is, while older ones get it through StrChg.UnicodeToUtf8Str.
				if (row.Cells[colBarcode.Index].Value != null)
				{
					if ((int)_client.SvrVersion >= 2048)
					{
						chl.Barcode = row.Cells[colBarcode.Index].Value.ToString().Trim();
					}
					else
					{
						chl.Barcode = StrChg.UnicodeToUtf8Str(row.Cells[colBarcode.Index].Value.ToString().Trim());
					}
				}
				else
				{
					chl.Barcode = "";
				}

				// Shared SET/WHERE tail: backslashes and single quotes are doubled, so O'K becomes
				// 'O''K'. The row is matched by MakeDevUid(DevType, DevID), unit, channel and
				// FormResult as test_id.
				string sql = string.Concat(
					" set battery_code = '", (chl.Barcode ?? "").Replace("\\", "\\\\").Replace("'", "''"), "' where dev_uid = ",
					ValueValidate.MakeDevUid((byte)chl.DevType, (int)chl.DevID).ToString(),
					" and unit_id = ", chl.UnitID.ToString(), " and chl_id = ", chl.ChlID.ToString(),
					" and test_id = ", chl.FormResult);
				// Older servers get barcode_current and barcode_history updated, and newer ones
				// get test plus the h_test table whose name is looked up.
				if ((int)_client.SvrVersion < 2048)
				{
					string sqlEx = string.Concat("update barcode_current", sql);
					MySqlHelper.ExecuteNonQuery(_client.SvrIP, sqlEx);
					sqlEx = string.Concat("update barcode_history", sql);
					MySqlHelper.ExecuteNonQuery(_client.SvrIP, sqlEx);
				}
				else
				{
					// uint.Parse throws if FormResult is not numeric; a blank table name returns
					// before any update and without notifying the view.
					string tableName = Common.MySql.LookForTableName(_client.SvrIP, (DevType.type)chl.DevType, (int)chl.DevID,
						(int)chl.UnitID, chl.ChlID, uint.Parse(chl.FormResult));
					if (string.IsNullOrWhiteSpace(tableName))
					{
						return;
					}
					string sqlEx = string.Concat("update test", sql);
					MySqlHelper.ExecuteNonQuery(_client.SvrIP, sqlEx);
					sqlEx = string.Concat("update h_test", tableName, " ", sql);
					MySqlHelper.ExecuteNonQuery(_client.SvrIP, sqlEx);
				}
				if (_wndViewList != null)
				{
					_wndViewList.ReasetBarcode(_client.SvrIP, (DevType.type)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(string.Format("ResetBarcode.UpdateBarcode {0}", ex.ToString()));
				throw;
			}
		}

		private void UpdateBarcode9()
		{
			try
			{
				// Collects one record per successfully updated channel so they can all be saved in
				// a single call at the end.
				List<NdaLog9> listEditLog = new List<NdaLog9>();

				for (int i = 0; i < dataGridView1.RowCount; i++)
				{
					DataGridViewRow row = dataGridView1.Rows[i];
					BarcodeDefine barCode = _listBarcode[i];

					string str = string.Empty;
					if (row.Cells[colBarcode.Index].Value != null)
					{
						str = row.Cells[colBarcode.Index].Value.ToString().Trim();
					}
					barCode.Barcode = str;

					// If no Channel matches, Barcode is still changed on the BarcodeDefine, but
					// nothing is written or logged.
					Channel chl = _listChl.Find(p => (byte)p.DevType == barCode.DevType && p.DevID == barCode.DevID
						&& p.UnitID == barCode.UnitID && p.ChlID == barCode.ChlID);

					if (chl != null)
					{
						//  查这个通道当前的testID
						uint testID = MySqlHelper9.GetCurrTestID(_client9.SvrIP,
							chl.Zwj.Nuid,
							chl.RealChlID,
							0);
						if (_wndViewList != null)
						{
							_wndViewList.ReasetBarcode(_client9.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
						}

						if (!MySqlHelper9.UpdateBarcode(chl.SvrIP,
							(byte)chl.DevType,
							(byte)chl.Zwj.DevType,
							chl.Zwj.Nuid,
							(uint)chl.UnitID,
							chl.RealChlID,
							str,
							testID))
						{
							// On failure only the error is logged; the channel gets no record, and
							// the other channels go on.
							LogFile.LogErr(string.Format("通道{0}-{1}重置条码失败!", chl.ToString(), testID));
							continue;
						}
						// 操作记录
						NdaLog9 ndaLog = new NdaLog9();
						ndaLog.btDataFlag = 171;
						ndaLog.wDevId = chl.DevID;
						ndaLog.btDevType = (byte)chl.Zwj.DevType;
						ndaLog.dwMidNuid = chl.Zwj.Nuid;
						ndaLog.dwUnitNuid = BTS9.BTS.ChangeNuid(chl.Zwj.Nuid);	// 得到层号
						ndaLog.btUnitID = chl.UnitID;
						ndaLog.btPhyChlID = (byte)chl.RealChlID;
						ndaLog.btChlIDRow = chl.UnitID;
						ndaLog.btChlIDCol = (byte)chl.ChlID;
						ndaLog.btChlIDAuxChlIndex = 0;
						ndaLog.dwTestID = testID;
						// Whole milliseconds since the locally converted epoch are multiplied by
						// 1000, so the value always ends in three zeros.
						ndaLog.u64LocalTime = (ulong)(DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds * 1000;
						ndaLog.dwLogCode = 4293918737u; // 操控编码
						// Fixed-size zeroed buffers; CopyTo throws if the IP or computer name
						// bytes exceed 32 or 64, and the name, product, device and description
						// fields stay zero.
						ndaLog.vcUserName = new byte[32];// 用户名
						ndaLog.vcHostAddr = new byte[32]; // ip地址
						StrChg.StrToByte(_client9.SvrIP).CopyTo(ndaLog.vcHostAddr, 0);
						ndaLog.vcHostName = new byte[64]; // 客户端名称
						StrChg.StrToByte(ComputerName.GetName()).CopyTo(ndaLog.vcHostName, 0);
						ndaLog.vcbtPrdSN = new byte[32]; // 电池编码
						ndaLog.vcbtDevName = new byte[64]; // 设备名
						ndaLog.vcLogDesc = new byte[128];	// 日志描述
						listEditLog.Add(ndaLog);
					}
				}
				// 保存操作纪律  
				MySqlHelper9.SaveClientLog(_client9.SvrIP, listEditLog);

			}
			catch (Exception ex)
			{
				LogFile.LogErr(string.Format("ResetBarcode.UpdateBarcode9 {0}", ex.ToString()));
				throw;
			}
		}

		/// <summary>
		/// 单元格外取消选中状态
		/// </summary>
		private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (dataGridView1.RowCount > 0)
				{
					// The bottom of the last row is only positive when that row is displayed; for
					// example, with a bottom of 200 a click at Y 250 clears the current cell.
					Rectangle rect = dataGridView1.GetRowDisplayRectangle(dataGridView1.RowCount - 1, false);
					if (rect.Bottom > 0 && e.Y > rect.Bottom)
					{
						dataGridView1LoseFouse();
					}
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// DataGridView失去焦点
		/// </summary>
		public void dataGridView1LoseFouse()
		{
			try
			{
				// Clearing CurrentCell ends any edit; any exception it raises is ignored.
				dataGridView1.CurrentCell = null;
			}
			catch
			{
			}
		}

		/// <summary>
		/// 重置条码界面单击事件
		/// </summary>
		private void ResetBarcode_Click(object sender, EventArgs e)
		{
			try
			{
				// 失效的焦点
				dataGridView1LoseFouse();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Leaves without writing and without setting DialogResult to OK.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 导入条码
		/// </summary>
		private void btnInput_Click(object sender, EventArgs e)
		{
			try
			{
				// Needs a current cell, but imported values still fill rows from row 0.
				if (dataGridView1.CurrentCell == null)
				{
					return;
				}

				OpenFileDialog fileDlg = new OpenFileDialog();

				// Starts in the last import folder from BTS.ini if it still exists, and stores the
				// chosen file's folder.
				string str = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ResetBarcode", "");
				if (!string.IsNullOrWhiteSpace(str) && Directory.Exists(str))
				{
					fileDlg.InitialDirectory = str;
				}
				fileDlg.Filter = "*.txt|*.txt";
				fileDlg.Title = "导入条码";

				if (fileDlg.ShowDialog() != DialogResult.OK)
					return;

				IniFile.WriteDocuments("BTS.ini", "DefaultDir", "ResetBarcode", Path.GetDirectoryName(fileDlg.FileName));

                // 读取数据 检查条码
                StreamReader sr = new StreamReader(fileDlg.FileName, System.Text.Encoding.Default);
				string strLine;
				// Every character of every line is looked up in this list; one hit aborts the
				// whole import before any cell changes.
				string expChar = @"^\/:*?""<>|";
				List<string> listBarcode = new List<string>();
				while ((strLine = sr.ReadLine()) != null)
				{
					// 检查
					for (int i = 0; i < strLine.Length; i++)
					{
						if (expChar.Contains(strLine.Substring(i, 1)))
						{
							MessageBox.Show(string.Format("{0}:\n{1}",
								Resource.Resource.ExceptionChar, expChar));
							return;
						}
					}
					listBarcode.Add(strLine);
				}
                // 批量修改
                int nCount = 0;
				List<string> listNew = new List<string>();
				// Lines fill rows in order, and lines beyond RowCount are ignored. A blank line
				// still takes a row and clears it. With file lines A, blank, A, the second A
				// aborts as a duplicate.
				foreach (string barCode in listBarcode)
				{
					if(nCount >= dataGridView1.RowCount)
					{
						break;
					}
					string value = barCode.Trim();
					if (!string.IsNullOrWhiteSpace(value))
					{
						if (_client9 == null && _sysConfig.sysSet.BarcodeLength != 0
							&& value.Length != (int)_sysConfig.sysSet.BarcodeLength)
						{
							ShowTip(string.Format(Resource.Resource2.barcodeLengthErr, _sysConfig.sysSet.BarcodeLength, value.Length));
							return;
						}
						if (_client9 == null && !_sysConfig.sysSet.AllowSmallLetterBarcode && value != value.ToUpper())
						{
							MessageBox.Show(string.Format("{0}:\n{1}", Resource.Resource.ExceptionChar, value));
							return;
						}
						if (listNew.Contains(value))
						{
							ShowTip(Resource.Resource.barcodeExist);
							return;
						}
					}
					listNew.Add(value);
					nCount++;
				}
				// Rows not covered by the file keep their value, but if one of those equals an
				// imported barcode the import aborts; Cells[2] is the barcode column.
				for (int i = nCount; i < dataGridView1.RowCount; i++)
				{
					object old = dataGridView1.Rows[i].Cells[2].Value;
					if (old != null && !string.IsNullOrWhiteSpace(old.ToString().Trim()) && listNew.Contains(old.ToString().Trim()))
					{
						ShowTip(Resource.Resource.barcodeExist);
						return;
					}
				}
				// Cells are written only after every check above has passed.
				for (int i = 0; i < listNew.Count; i++)
				{
					dataGridView1.Rows[i].Cells[2].Value = listNew[i];
				}
            }
			catch (Exception ex)
			{
				// Errors are only logged, and rows written before the error keep their new values.
				LogFile.LogErr(ex.ToString());
			}
		}
	}
}
