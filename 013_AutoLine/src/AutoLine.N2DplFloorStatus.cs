/*
 * Keeps the line database in step with this station's fixtures. SetSysLive checks the configured
 * database for each StartModee and sets _isDplConnected and _isSqlSverConnected; for modes without
 * a dedicated check it updates a heartbeat row in sys_live_table, and when the result flips it
 * raises ConnectedStatusChanged and shows a tip. While HasMysql and _isDplConnected are true,
 * OnTimeN2DplSqlProcess drives the auto-line modes: on ticks divisible by 2
 * ChangeProgressToFloorStatus works out a FloorState for each local fixture from its mode, online
 * state, channel protocol codes and Progres. UpdateDplSqlFloorStatus writes that state and caches
 * it per fixture in _dicFloorStatus, which the status helpers read back. GetUserRemark loads the
 * logged-in user's remark, and SetN2StartFinish writes a start answer back to form_status_table.
 */
using System;
using System.Data;
using System.Threading;
using Common;
using static Common.Log;
using static Common.SystemSet;
using static Interface.LeakRate.N2Define;

namespace AutoLine
{



	public partial class AutoLine
	{
		/// <summary>
		/// When bOnTimer is false the heartbeat runs at once; when true it runs only on ticks where
		/// _threadRunIndex is a multiple of nInterval. Every mode-specific check below returns
		/// early and never reaches the heartbeat.
		/// </summary>
		private void SetSysLive(bool bOnTimer)
		{

			try
			{//数据库正常
				// With none of the three backends enabled there is nothing to check, and both
				// flags keep their previous values.
				if (!_config.HasMysql && !_config.SQLHasMysql && !_config.UseLYHInterface)
				{
					return;
				}
				//06项目没有LEAK_DATA该表 直接判定为成功
				if (StartModee == StartMode.G036 || StartModee == StartMode.G044 || StartModee == StartMode.G089 || StartModee == StartMode.G096 || StartModee == StartMode.G160
					|| StartModee == StartMode.G172 || StartModee == StartMode.G163 || StartModee == StartMode.G138
					|| (StartModee == StartMode.G174 && !_config.UseLYHInterface)
					|| ((StartModee == StartMode.G012 || StartModee == StartMode.G110 || StartModee == StartMode.G170 || StartModee == StartMode.G085
						|| StartModee == StartMode.G011 || StartModee == StartMode.G005 || StartModee == StartMode.G050) && _config.IsMesReform))
				{
					// For this group of modes, reading one row counts as connected. An empty
					// result leaves the flags unchanged rather than setting them false.
					string strSql = "SELECT * FROM  sc_barcode_table LIMIT 1";
					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;
						// G089 also marks the second connection flag from this same check.
						if (StartModee == StartMode.G089)
						{
							_isSqlSverConnected = true;
						}
					}
					return;
				}            
				else if (SystemSet.IsFTW(StartModee) || StartModee == StartMode.G146 || StartModee == StartMode.G162 || StartModee == StartMode.G103 || StartModee == StartMode.G187)//FTW没有直接通过登录时判定的 需要通过读取一次实际生产的表来判定
				{
					// The table name comes from the factory and depends on IsMesReform. An empty
					// result logs the statement and clears the flag.
					string sql = string.Format("SELECT * FROM  {0} LIMIT 1", _iFactory.GetTableName(_config.IsMesReform));
					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sql).Count > 0)
					{
						_isDplConnected = true;
					}
					else
					{
						LogFile.LogErr("没有查询到一条数据,判定为连接数据库失败,执行sql语句:" + sql);
						_isDplConnected = false;
					}

					return;
				}
				else if (StartModee == StartMode.G178)
				{
					// Same check as the group above. G178 then also checks a second database.
					string sql = string.Format("SELECT * FROM  {0} LIMIT 1", _iFactory.GetTableName(_config.IsMesReform));
					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sql).Count > 0)
					{
						_isDplConnected = true;
					}
					else
					{
						LogFile.LogErr("没有查询到一条数据,判定为连接数据库失败,执行sql语句:" + sql);
						_isDplConnected = false;
					}
					//增加同时判断合成到SQLDPL数据库 后续新增部分数据可能会添加到SQLDPL数据库
					if (_config.SQLHasMysql)
					{
						sql = "SELECT * FROM  production_data_imp LIMIT 1";
						if (MySqlHelper.Execute(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort.ToString(), sql).Count > 0)
						{
							_isSqlSverConnected = true;
						}
						else
						{
							LogFile.LogErr("没有查询到一条数据,判定为连接数据库失败,执行sql语句:" + sql);
							_isSqlSverConnected = false;
						}
					}
					return;
				}
				else if (StartModee == StartMode.G052)
				{
					// InitName and SqlState must both be set before DoSelect, because DoSelect
					// runs the stored statement on the stored connection. Connected means at least
					// one row and one column came back.
					SqlServerHelper.InitName(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd);
					SqlServerHelper.SqlState = string.Format("select TOP 1 * from {0}.dbo.tb_after_gradedata", _config.DplDbName);
					DataTable dt = SqlServerHelper.DoSelect();
					if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
					{
						_isDplConnected = true;
					}
					return;
				}
				else if (StartModee == StartMode.G061)
				{
					string strSql = "SELECT * FROM  semiautochg LIMIT 1";
					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;
					}
					return;
				}
				else if (StartModee == StartMode.G080 ||
					StartModee == StartMode.G112 || StartModee == StartMode.G123 || StartModee == StartMode.G159)
				{
					string strSql = "SELECT * FROM  cells LIMIT 1";
					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;
					}
					return;
				}
				else if (StartModee == StartMode.G075)
				{

					string strSql = "SELECT * FROM  dcir_starts LIMIT 1";

					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;

					}
					else {
						_isDplConnected = false;
					}

					// Looks up an object named DCIR in sysobjects on the SQL Server side. A
					// matching row counts as connected, and no row clears the flag.
					strSql = "select * from sysobjects where name = 'DCIR'";

					if (SqlServerHelper.Execute(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql).Count > 0)
					{
						_isSqlSverConnected = true;
					}
					else {
						_isSqlSverConnected = false;
					}

					return;
				}
				else if (_sysConfig.sysSet.StartModee == StartMode.G086 || _sysConfig.sysSet.StartModee == StartMode.G087 || _sysConfig.sysSet.StartModee == StartMode.G124 || _sysConfig.sysSet.StartModee == StartMode.G125)
				{
					// Default table for G086. G124, G125 and G087 each swap in their own name.
					// Only _isSqlSverConnected is set in this branch.
					string table = "AHLS_Soft_data";
					if (_sysConfig.sysSet.StartModee == StartMode.G124)
					{
						table = "AHLS_Shell_data";
					}
					else if (_sysConfig.sysSet.StartModee == StartMode.G125)
					{
						table = "AHLS_Shell_Cap";
					}
					else if (_sysConfig.sysSet.StartModee == StartMode.G087)
					{
						table = "AHLS_Soft_Cap";
					}
					string strSql = "select * from sysobjects where name = '" + table + "'";

					if (SqlServerHelper.Execute(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, strSql).Count > 0)
					{
						_isSqlSverConnected = true;
					}
					else {
						_isSqlSverConnected = false;
					}
					return;
				}
				else if (_sysConfig.sysSet.StartModee == StartMode.G113)
				{
					string data = "";
					// Fixture key 1 decides whether the form table or the cap table is read. If
					// key 1 is missing the indexer throws, and the catch at the end logs the
					// exception.
					if (_config.DicFixFormOrCap[1] == FORM_TYPE.FORM)
					{
						data = _config.FromData;

					}
					else
					{
						data = _config.CapData;
					}
					string strSql = "SELECT * FROM  " + data + " LIMIT 1";

					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;
					}
					return;
				}
				else if (_sysConfig.sysSet.StartModee == StartMode.G133 || _sysConfig.sysSet.StartModee == StartMode.G134 || _sysConfig.sysSet.StartModee == StartMode.G135)
				{
					// G133 and G134 read strTableName, while G135 reads strDCIRTableName instead.
					string tableName = _config.strTableName;
					if (_sysConfig.sysSet.StartModee == StartMode.G135)
					{
						tableName = _config.strDCIRTableName;
					}
					string strSql = "SELECT * FROM  " + tableName + " LIMIT 1";

					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;
					}
					return;
				}
				else if (_sysConfig.sysSet.StartModee == StartMode.G169)
				{
					string tableName = "xnzd_test_result";
					string strSql = "SELECT * FROM  " + tableName + " LIMIT 1";

					if (MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strSql).Count > 0)
					{
						_isDplConnected = true;
					}
					return;
				}
				else if (_sysConfig.sysSet.StartModee == StartMode.G174 && _config.UseLYHInterface)
                {
					// G174 with the LYH interface uses the factory's own connection check. G174
					// without it is handled by the first branch.
					_isDplConnected = _iFactory.IsLyhInterfaceConnected();
					return;
                }

				// Heartbeat period in timer ticks: 6 when connected, 60 when disconnected, and 2
				// for the listed modes whatever the state. Example: connected at tick 12 gives 12
				// % 6 == 0, so it runs; disconnected at tick 12 gives 12 % 60 != 0, so it is
				// skipped.
				int nInterval = 6;
				if (!_isDplConnected)
				{
					nInterval = 60;
				}
				if (_sysConfig.sysSet.StartModee == StartMode.G079 || _sysConfig.sysSet.StartModee == StartMode.G058 || _sysConfig.sysSet.StartModee == StartMode.G045 || _sysConfig.sysSet.StartModee == StartMode.G046)
				{//电芯流动项目L2没那么多设备,所以提速为原来的5倍
					nInterval = 2;
				}

				if (!bOnTimer || _threadRunIndex % nInterval == 0)
				{
					// This station's row in sys_live_table is keyed by "form_" plus the computer
					// ID.
					string key = "form_" + ComputerName.GetAtlComID(true);
					bool isDplConnected = true;
					// G058 and G079 use SQL Server syntax (GETDATE()) and the others use MySQL
					// syntax (NOW()). Only a return of -1 counts as failure, so an update that
					// matches zero rows still counts as connected.
					if (_sysConfig.sysSet.StartModee == StartMode.G058 || _sysConfig.sysSet.StartModee == StartMode.G079)
					{
						string mysqlUpdate = "update sys_live_table set sys_live = sys_live + 1,sys_time=GETDATE() where sys_name = '" + key + "'";
						isDplConnected = SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, mysqlUpdate) != -1;
					}
					else
					{
						string mysqlUpdate = "update sys_live_table set sys_live = sys_live + 1,sys_time=NOW() where sys_name = '" + key + "'";
						isDplConnected = MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, mysqlUpdate) != -1;
					}
					// Acts only on a change of state. The event is raised before _isDplConnected
					// is assigned, so handlers still see the old value; the tip is sent after the
					// assignment.
					if (isDplConnected != _isDplConnected)
					{
						if (ConnectedStatusChanged != null)
							ConnectedStatusChanged(this, new EventArgs());

						_isDplConnected = isDplConnected;

						SetDplConnectChanged();
					}
				}



			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception ex)
			{
				// Any other exception is logged, and both flags keep whatever they held before the
				// throw.
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Does nothing when there is no client or no user is logged in.
		/// </summary>
		private void GetUserRemark()
		{
			if (_client != null)
			{
				if (!_client.IsUserLogin)
					return;
			}
			else {
				return;
			}
			
			// Each value is escaped before it is concatenated into the query.
			string user_group = EscapeUserInfoSql(StrChg.ByteToStr(_client.UserInfo.UserGroup));
			string user = EscapeUserInfoSql(StrChg.ByteToStr(_client.UserInfo.User));
			string pwd = EscapeUserInfoSql(StrChg.ByteToStr(_client.UserInfo.Pwd));

			string sql = "select *from userinfo where groupname = '" + user_group + "' and user_name = '" + user + "' and pass_word = '" + pwd + "'";

			DataView execute_table = MySqlHelper.Execute(_client.SvrIP, sql, false);

			if (execute_table.Count > 0)
			{
				// If several rows match, the last row's remark wins. With no rows, _strUsreRemark
				// keeps its earlier value.
				for (int i = 0; i < execute_table.Count; i++)
				{
					_strUsreRemark = Sql.ParseStr(execute_table, i, "remark");
				}
			}
		}

		/// <summary>
		/// A null value is passed through unchanged. Backslashes are doubled first, then single
		/// quotes; for example O'B\ becomes O''B\\.
		/// </summary>
		private static string EscapeUserInfoSql(string value)
		{
			if (value == null)
			{
				return null;
			}
			return value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Sends a station-wide tip (fixture 0): level CT when connected and ER when disconnected.
		/// </summary>
		private void SetDplConnectChanged()
		{
			if (_isDplConnected)
			{//数据库正常
				SendTip(0, Leaver.CT, Common.Resource.Resource.AutoLineN20Send5);
			}
			else
			{//数据库异常
				SendTip(0, Leaver.ER, Common.Resource.Resource.AutoLineN20Send6);
			}
		}

		/// <summary>
		/// Runs only while HasMysql is set and _isDplConnected is true, and only for the auto-line
		/// modes listed below.
		/// </summary>
		private void OnTimeN2DplSqlProcess()
		{
			try
			{
				//评估走数据库性能高.
				if (DebugLog)
				{
					LogFile.LogHit(string.Format("OTN start"));
				}

				//更新数据库设备，设备状态，系统是否在线
				if (!_config.HasMysql)
				{
					return;
				}
				//数据库异常判断
				if (!_isDplConnected)
				{
					return;
				}
				if (StartModee == StartMode.G017 || StartModee == StartMode.G026 || StartModee == StartMode.G025
					|| SystemSet.IsQHAutoProject(StartModee) || SystemSet.IsL52AutoProject(StartModee)
					|| SystemSet.IsC2AutoProject(StartModee)
					)
				{//16是单工位查询插头   17是FORM自动线 26是2个工位自动线 前端基本都一样
					// Floor status for all fixtures (argument 0) and put requests run on even
					// ticks; doors and smoke run on ticks divisible by 6. A tick such as 12 runs
					// both groups, floor status first.
					if (_threadRunIndex % 2 == 0)
					{
						ChangeProgressToFloorStatus(0);
						OnTimerGetPutReq();
					}
					if (_threadRunIndex % 6 == 0)
					{
						OnTimerUpdateDoorInstruction();
						OnTimerUpdateSmoke();
					}
				}

				if (DebugLog)
				{
					LogFile.LogHit(string.Format("OTN end"));
				}

			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// nFixID 0 refreshes every fixture; any other value refreshes only the fixture with that
		/// FixtureID.
		/// </summary>
		private void ChangeProgressToFloorStatus(int nFixID)
		{
			try
			{
				// _listFistureStatus must hold at least TotalFixCount entries, because it is
				// indexed by position here.
				for (int i = 0; i < _config.TotalFixCount; i++)
				{
					FixtureStatus fix = _listFistureStatus[i];

					//如果传进来是0 则表示全部刷 nFixID 是在框体的ID 不是实际serverId
					if (nFixID == 0 || nFixID == fix.FixtureID)
					{

						// Skips fixtures that sit before this station's range. Example: StartDevID
						// 3 with FixCountEachDev 4 skips indices 0 to 7. Only the lower bound is
						// checked.
						if (i < (_config.StartDevID - 1) * _config.FixCountEachDev)
						{//不是本机的配置
							continue;
						}

						//如果是 调试模式
						if (fix.Modee == FixtureStatus.Mode.debug)
						{
							UpdateDplSqlFloorStatus(fix, FloorState.FloorLocked);
							continue;
						}

						if (!IsFixOnLine(i))
						{//离线了
							UpdateDplSqlFloorStatus(fix, FloorState.FloorLocked);
							continue;
						}
						//首先看火没.没有头或没有通道打火.则锁定之,有把头,根据其它了,因为火的头以实际打火为准
						if (IsNoFire(fix.FixtureID))
						{
							// A lock request or lock-apply from a channel is reported before
							// anything else. FloorLocked returned here means no request was found,
							// so the code falls through to the Progres checks.
							FloorState t = GetChlFire(fix.FixtureID);
							if (t != FloorState.FloorLocked)
							{
								UpdateDplSqlFloorStatus(fix, t);
							}
							else
							{
								//处于启动状态,需要判断一下流程控制器的值
								if (fix.Progres == FixtureStatus.Progress.Running || fix.Progres == FixtureStatus.Progress.Export
									|| fix.Progres == FixtureStatus.Progress.GetResult || fix.Progres == FixtureStatus.Progress.SendResult
									)
								{
									// During running and result phases the channel protocol state
									// wins. When it gives nothing, the error text decides: Running
									// with an error reports an exception, a later phase with an
									// error reports pressurized, and no error reports working.
									FloorState t2 = GetN2PrtFloorStatus(fix.FixtureID);
									if (t2 != FloorState.FloorLocked)
									{
										UpdateDplSqlFloorStatus(fix, t2);
									}
									else
									{
										//禁止搜索应把这里改为异常,但这个时候只能认为工位状态变为了可用，这个前提是增压了
										if (!string.IsNullOrWhiteSpace(fix.Errorr))
										{
											if (fix.Progres == FixtureStatus.Progress.Running)
											{
												UpdateDplSqlFloorStatus(fix, FloorState.FloorException);//工位异常
											}
											else if (fix.Progres == FixtureStatus.Progress.Export ||
											fix.Progres == FixtureStatus.Progress.GetResult || fix.Progres == FixtureStatus.Progress.SendResult)
											{
												UpdateDplSqlFloorStatus(fix, FloorState.FloorPressurized);//状态切换为上压
											}
										}
										else
										{
											UpdateDplSqlFloorStatus(fix, FloorState.FloorWorked);//工作中
										}
									}
								}
								else if (fix.Progres == FixtureStatus.Progress.TestFinish)
								{
									// The cycle condition at index 1 decides the result: open
									// reports work finished, otherwise no good. A null condition
									// writes nothing.
									ProgressCnd c = GetProgressCnd(fix, 1);
									if (c != null)
									{
										if (c.bOpen)
										{
											UpdateDplSqlFloorStatus(fix, FloorState.FloorWorkFinish);
										}
										else
										{
											UpdateDplSqlFloorStatus(fix, FloorState.FloorNoGood);
										}
									}

								}
								else if (fix.Progres == FixtureStatus.Progress.Free)
								{
									UpdateDplSqlFloorStatus(fix, FloorState.FloorReadyWork);//空闲
								}
								else if (fix.Progres == FixtureStatus.Progress.WaitStart)
								{
									//如果现在值是变成了启动中，这里不变
									if (!_dicFloorStatus.ContainsKey(fix.FixtureID) ||
										_dicFloorStatus[fix.FixtureID] != FloorState.FloorStarting)
									{
										//这种情况还要增加一个判断，是下压还是预备工作
										//以下压为准
										if (IsPlugSuctionNozzle(fix))
										{	//往插头压
											// Press request first, then the press state is
											// updated, for fixtures whose plug uses a suction
											// nozzle.
											ExecuteReqPress(fix);
											//修改状态
											UpdatePressState(fix);
										}
										else if (SystemSet.IsQHAutoProject(StartModee))
                                        {
											//需要判断是否有托盘就绪到达感应器
											if (!TraySignal(fix))
											{
												// QH projects report a fault instead of pre-working
												// when the tray-arrival signal is absent.
												UpdateDplSqlFloorStatus(fix, FloorState.FloorFault);//工位异常
											}
											else
											{
												UpdateDplSqlFloorStatus(fix, FloorState.FloorPreWorked);//预备工作
											}
										}
										else
										{//预备工作
											UpdateDplSqlFloorStatus(fix, FloorState.FloorPreWorked);
										}
									}

								}
								else if (fix.Progres == FixtureStatus.Progress.CheckCanStart
									|| fix.Progres == FixtureStatus.Progress.Starting
									|| fix.Progres == FixtureStatus.Progress.GetBarcode
									|| fix.Progres == FixtureStatus.Progress.GetStep
									|| fix.Progres == FixtureStatus.Progress.BlockUp
									|| fix.Progres == FixtureStatus.Progress.LeakRate)
								{//检测启用条件和启动中
									// With error text present, BlockUp and LeakRate report their
									// window's errFloorState; a value of FloorLocked there means
									// none was set, so the generic error state is used instead.
									// Other start phases report unretrieval.
									if (!string.IsNullOrWhiteSpace(fix.Errorr))
									{
										if (fix.Progres == FixtureStatus.Progress.BlockUp)
										{
											if (fix.BlockUpWnd.errFloorState != FloorState.FloorLocked)
											{
												UpdateDplSqlFloorStatus(fix, fix.BlockUpWnd.errFloorState);
											}
											else
											{
												UpdateDplSqlFloorStatus(fix, FloorState.FloorBlockUpError);//增压异常
											}
										}
										else if (fix.Progres == FixtureStatus.Progress.LeakRate)
										{
											if (fix.LeakRateWnd.errFloorState != FloorState.FloorLocked)
											{
												UpdateDplSqlFloorStatus(fix, fix.LeakRateWnd.errFloorState);
											}
											else
											{
												UpdateDplSqlFloorStatus(fix, FloorState.FloorMeasureError);//测量异常
											}
										}
										else
										{
											UpdateDplSqlFloorStatus(fix, FloorState.FloorUnretrieval);//未取回
										}
									}
									else
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorPreWorked);//预备工作
									}
								}
								else if (fix.Progres == FixtureStatus.Progress.WaitCali)
								{
									UpdateDplSqlFloorStatus(fix, FloorState.FloorWaitCheck);//等待校准
								}
								else if (fix.Progres == FixtureStatus.Progress.Caliing)
								{
									UpdateDplSqlFloorStatus(fix, FloorState.FloorCheck);//校准中
								}
								else if (fix.Progres == FixtureStatus.Progress.CaliFinish)
								{
									UpdateDplSqlFloorStatus(fix, FloorState.FloorWaitReady);//等待就绪值
								}
								else if (fix.Progres == FixtureStatus.Progress.WaitNegaPressCali)
								{
									// G079 treats the negative-pressure calibration phases
									// differently. Waiting already reports check, the running
									// phase writes nothing, and finishing reports work finished
									// only from no cached state or from FloorCheck.
									if (_sysConfig.sysSet.StartModee == StartMode.G079)
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorCheck);//校准中
									}
									else
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorWaitCheck);//等待校准
									}
								}
								else if (fix.Progres == FixtureStatus.Progress.NegaPressCali)
								{
									if (_sysConfig.sysSet.StartModee != StartMode.G079)
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorCheck);//校准中
									}
								}
								else if (fix.Progres == FixtureStatus.Progress.NegaPressCaliFinish)
								{
									if (_sysConfig.sysSet.StartModee == StartMode.G079)
									{
										if (!_dicFloorStatus.ContainsKey(fix.FixtureID))
										{
											UpdateDplSqlFloorStatus(fix, FloorState.FloorWorkFinish);
										}
										else if (_dicFloorStatus[fix.FixtureID] == FloorState.FloorCheck)
										{
											UpdateDplSqlFloorStatus(fix, FloorState.FloorWorkFinish);
										}
									}
									else
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorWaitReady);//等待就绪值
									}
								}
								else if (fix.Progres == FixtureStatus.Progress.WaitFlowRate)
								{
									UpdateDplSqlFloorStatus(fix, FloorState.FloorCheck);//校准中
								}
								else if (fix.Progres == FixtureStatus.Progress.FlowRateFinish)
								{
									// Work finished is written only when nothing is cached or the
									// cached state is FloorCheck. Any other cached state is kept.
									if (!_dicFloorStatus.ContainsKey(fix.FixtureID))
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorWorkFinish);
									}
									else if (_dicFloorStatus[fix.FixtureID] == FloorState.FloorCheck)
									{
										UpdateDplSqlFloorStatus(fix, FloorState.FloorWorkFinish);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}

		}

		/// <summary>
		/// Returns false only when the cached state is a lock request or lock-apply, GetChlFire
		/// still reports that same state, and some configured channel is Sample or SampleScreen. In
		/// that case the caller leaves the fixture alone, keeping the lock state in the database;
		/// every other case returns true so the state is recomputed.
		/// </summary>
		bool IsNoFire(int nFixID)
		{//下面代码是大于1才需要处理

			if (_dicFloorStatus.ContainsKey(nFixID))
			{
				if (_dicFloorStatus[nFixID] == FloorState.FloorReqLock || _dicFloorStatus[nFixID] == FloorState.FloorLockApply)
				{
					if (GetChlFire(nFixID) != _dicFloorStatus[nFixID])
					{
						//发生了变化
						return true;
					}
					//遍历所以通道，让有配置.且没有在做什么的都能启动
					foreach (FixtureConfig config in this._config.GetChlConfig(nFixID - 1))
					{
						//工装服务器ID也看一下，如果通道都关闭了,那边会返回NULL.所以这里也要判断一下
						Channel chl = LookForChl(nFixID, config);
						// A null channel is skipped, because LookForChl can return null for a
						// closed channel.
						if (chl != null)
						{
							if (chl.WorkTypee == WorkType.type.Sample || chl.WorkTypee == WorkType.type.SampleScreen)
							{
								return false;
							}
						}
					}
				}
			}
			return true;
		}

		FloorState GetChlFire(int nFixID)
		{

			// Scans channels in configuration order, skipping null ones, and returns on the first
			// Sample, SampleScreen, Cont or ContAll channel whose code is a lock request or lock
			// start. FloorLocked is the "nothing found" result.
			foreach (FixtureConfig config in this._config.GetChlConfig(nFixID - 1))
			{
				Channel chl = LookForChl(nFixID, config);
				if (chl != null)
				{
					if (chl.WorkTypee == WorkType.type.Sample || chl.WorkTypee == WorkType.type.SampleScreen
						|| chl.WorkTypee == WorkType.type.Cont || chl.WorkTypee == WorkType.type.ContAll)
					{
						if (chl.PrtCode == N2PrtCode.MacReq)
						{
							return FloorState.FloorReqLock;
						}
						else if (chl.PrtCode == N2PrtCode.MacStart || chl.PrtCode == N2PrtCode.FailReqCleaned)
						{
							return FloorState.FloorLockApply;
						}
					}
				}
			}
			return FloorState.FloorLocked;
		}

		FloorState GetN2PrtFloorStatus(int nFixID)
		{
			int nSampleNum = 0;
			// The lock checks from GetChlFire run first on each channel. After that, only Sample
			// and SampleScreen channels have their protocol code mapped, and the first channel
			// that matches decides the result.
			foreach (FixtureConfig config in this._config.GetChlConfig(nFixID - 1))
			{
				Channel chl = LookForChl(nFixID, config);
				if (chl != null)
				{
					if (chl.WorkTypee == WorkType.type.Sample || chl.WorkTypee == WorkType.type.SampleScreen)
					{
						nSampleNum++;
					}
					if (chl.WorkTypee == WorkType.type.Sample || chl.WorkTypee == WorkType.type.SampleScreen
						|| chl.WorkTypee == WorkType.type.Cont || chl.WorkTypee == WorkType.type.ContAll)
					{
						if (chl.PrtCode == N2PrtCode.MacReq)
						{
							return FloorState.FloorReqLock; 					//'单元申请块要锁机' />
						}
						else if (chl.PrtCode == N2PrtCode.MacStart || chl.PrtCode == N2PrtCode.FailReqCleaned)
						{
							return FloorState.FloorLockApply; 					//'确定块被锁机' />
						}
					}


					// Codes are tested in the order written. A code that is neither a listed value
					// nor in the IsfsVacuumPrt set maps to nothing, and the scan moves to the next
					// channel.
					if (chl.WorkTypee == WorkType.type.Sample || chl.WorkTypee == WorkType.type.SampleScreen)
					{
						if (chl.PrtCode == 153)
						{
							return FloorState.FloorWorking;
						}
						else if (chl.PrtCode == 206)
						{
							return FloorState.FloorPressError;
						}
						else if (chl.PrtCode == 207)
						{
							return FloorState.FloorMeasureError;
						}
						else if (IsfsVacuumPrt(chl.PrtCode))
						{
							return FloorState.FloorVacuumError;
						}
						else if (chl.PrtCode == 152)
						{
							return FloorState.FloorChl1Test;
						}
						else if (chl.PrtCode == 151 || chl.PrtCode == 305)
						{
							return FloorState.FloorWaitDC;
						}
						else if (chl.PrtCode == 154)
						{
							return FloorState.FloorPreDC_CH2;
						}
					}
				}
			}

			// Reached only when no channel matched. Example: LayerProtectCount 0 and
			// TotalChlCountEachFix 8 with 8 sample channels reports an exception. With
			// LayerProtectCount 3, three sample channels are already enough.
			if (_config.LayerProtectCount == 0)
			{
				//没配置一层保护个数，那么就以所有通道ID数为准
				if (nSampleNum >= _config.TotalChlCountEachFix)
				{
					return FloorState.FloorException;
				}
			}
			else
			{
				//配置保护通道个数，那么只要大于该设置数，就异常了
				if (nSampleNum >= _config.LayerProtectCount)
				{
					return FloorState.FloorException;
				}
			}

			// FloorLocked again means "no state found", so the caller falls back to the error
			// text.
			return FloorState.FloorLocked;
		}

		/// <summary>
		/// Returns true exactly for the codes listed; the caller reports these as FloorVacuumError.
		/// </summary>
		bool IsfsVacuumPrt(uint nPrtCode)
		{
			switch (nPrtCode)
			{
				case 140:
				case 141:
				case 148:
				case 209:
				case 341:
				case 396:
				case 397:
				case 398:
				case 399:
				case 400:
				case 401:
				case 402:
				case 403:
				case 404:
				case 405:
				case 406:
				case 407:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Skips a write when the cached state already equals t and the last write was under 60
		/// seconds ago; otherwise the same state is rewritten once a minute.
		/// </summary>
		public void UpdateDplSqlFloorStatus(FixtureStatus fix, FloorState t)
		{
			//发生了变化.才会去设置更新
			if (_dicFloorStatus.ContainsKey(fix.FixtureID) && _dicFloorStatus[fix.FixtureID] == t)
			{
				if ((DateTime.Now - fix.FixtureFloorStatusTime).TotalSeconds < 60)
				{//但是时间一分钟个更新一次,这样以防意外数据库被改回去了
					return;
				}
			}

			// The timestamp is set before the write. If a new state fails to write, the cache
			// still differs and the next call retries at once; if a once-a-minute rewrite of an
			// unchanged state fails, the retry waits another 60 seconds.
			fix.FixtureFloorStatusTime = DateTime.Now;

			LogDplHit(fix.FixtureID, Leaver.CT, string.Format(Common.Resource.Resource2.AutoLineN22LogDPT1, (int)t, t.Text()));
			// The row is found by the machine ID and floor number derived from the fixture, and
			// the state is stored as its integer value.
			string mysqlUpdate = "update form_status_table set floor_status = " + ((int)t).ToString() + " where mac_no = '" + GetN2MacID(fix) + "' and floor_no = " + GetN2FloorID(fix).ToString();

			// G058 and G079 write through SQL Server and the rest through MySQL. The cache is
			// updated only when the call does not return -1, so _dicFloorStatus reflects only
			// writes that succeeded.
			if (_sysConfig.sysSet.StartModee == StartMode.G058 || _sysConfig.sysSet.StartModee == StartMode.G079)
			{
				if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, mysqlUpdate) == -1)
				{
					LogDplHit(fix.FixtureID, Leaver.ER, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, mysqlUpdate));
					return;
				}
				else
				{
					_dicFloorStatus[fix.FixtureID] = t;
				}
			}
			else
			{
				if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, mysqlUpdate) == -1)
				{
					LogDplHit(fix.FixtureID, Leaver.ER, string.Format(Common.Resource.Resource1.AutoLineN21LogDPT1, mysqlUpdate));
					return;
				}
				else
				{
					_dicFloorStatus[fix.FixtureID] = t;
				}
			}

		}

		/// <summary>
		/// Uses the same mode gate as OnTimeN2DplSqlProcess, and returns at once for any other
		/// mode.
		/// </summary>
		public void SetN2StartFinish(FixtureStatus fix, bool IsSuccess)
		{	//如果是非自动线 不执行该函数 16是FORM自动线 26是2个工位自动线 前端基本都一样
			try
			{
				if (StartModee != StartMode.G017 && StartModee != StartMode.G026 && StartModee != StartMode.G025
					&& !SystemSet.IsQHAutoProject(StartModee) && !SystemSet.IsL52AutoProject(StartModee)
					&& !SystemSet.IsC2AutoProject(StartModee)
					)
				{//16是单工位查询插头   17是FORM自动线 26是2个工位自动线 前端基本都一样
					return;
				}
				// start_answer is 2 on success and 1 on failure, and start_mac is reset to 0 in
				// the same statement.
				string s = "2";
				if (!IsSuccess)
				{
					s = "1";
				}
				string mysqlUpdate = "update form_status_table set start_mac = 0,start_answer = " + s + " where mac_no = '" + GetN2MacID(fix) + "' and floor_no = " + GetN2FloorID(fix).ToString();

				if (_sysConfig.sysSet.StartModee == StartMode.G058 || _sysConfig.sysSet.StartModee == StartMode.G079)
				{
					if (SqlServerHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, mysqlUpdate) == -1)
					{
						// A failed write raises an error tip for this fixture. No retry is made
						// here.
						SendTip(fix.FixtureID, Leaver.ER, Common.Resource.Resource.AutoLineN20Send7);
						return;
					}
				}
				else
				{
					if (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, mysqlUpdate) == -1)
					{
						SendTip(fix.FixtureID, Leaver.ER, Common.Resource.Resource.AutoLineN20Send7);
						return;
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown, so the caller gets no failure signal
				// from this method.
				Common.LogFile.LogErr(ex.ToString());
			}

		}
	}
}
