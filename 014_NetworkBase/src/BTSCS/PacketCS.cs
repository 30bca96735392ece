/*
 * Holds the numeric command codes that packet classes such as PacketGetSvrVer and PacketGetDevList
 * assign to CmdEx. Each response constant is its request value with bit 0x8000 set, so requests
 * here fall in 1 to 240 and replies in 0x8001 to 0x80F0. Values are written in a mix of hex and
 * decimal and grouped under revision labels rather than sorted, and a few entries define only a
 * response, built from a bare literal. Several names reappear in PacketPlus with different values,
 * so any use outside the class must name it.
 */
using Network;
using Proto;
using Common;

namespace BTSCS
{
    public class PacketCS : PacketDefine
    {
        //软件在应用层规定版本如下
        //18xx 正式版本 处理软件升级流程
        //19xx 软件属性 处理由软件权限所导致的指令
        //20xx 功能定义 处理由功能增加所导致的指令
        //21xx 业务定义 处理由业务增加所导致的指令
        //22xx 处理由BUG修改所导致的指令


        public const ushort CMD_GET_DEV_LIST = 0x0001;                                  //获取设备列表
        /// <summary>
        /// 0x8000 | 0x0001 gives 0x8001; the OR equals adding 32768, because every request value
        /// here is below 0x8000.
        /// </summary>
        public const ushort RESP_GET_DEV_LIST = (0x8000 | CMD_GET_DEV_LIST); 

        public const ushort CMD_GET_SUB_DEV_LIST = 0x0002;                              //获取子设备列表
        public const ushort RESP_GET_SUB_DEV_LIST = (0x8000 | CMD_GET_SUB_DEV_LIST);

        public const ushort CMD_GET_CHL_INFO = 0x0003;                                  //获取通道信息
        public const ushort RESP_GET_CHL_INFO = (0x8000 | CMD_GET_CHL_INFO);

        /// <summary>
        /// 4 answers as 0x8004.
        /// </summary>
        public const ushort CMD_SELECT_DEV_ID = 0x0004;                                 //选择子设备试验
        public const ushort RESP_SELECT_DEV_ID = (0x8000 | CMD_SELECT_DEV_ID);

        public const ushort CMD_SEND_BGSAUX = 0x0005;                                   //发送备电测试条件
        public const ushort RESP_SEND_BGSAUX = (0x8000 | CMD_SEND_BGSAUX);

        /// <summary>
        /// 0x0010 is 16 and sits here out of numeric order; it follows 0x000F defined further down,
        /// because position in the file does not track value.
        /// </summary>
        public const ushort CMD_GET_ZWJ_SN = 0x0010;
        public const ushort RESP_GET_ZWJ_SN = (0x8000 | CMD_GET_ZWJ_SN);

        /// <summary>
        /// CMD_STOP is 10 here but 0x0208 in PacketPlus, so the class qualifier picks the value
        /// that is sent.
        /// </summary>
        public const ushort CMD_STOP = 0x000A;                                          //试验停止
        public const ushort RESP_STOP = (0x8000 | CMD_STOP);

        /// <summary>
        /// 0x000B answers as 0x800B.
        /// </summary>
        public const ushort CMD_RTDATA = 0x000B;                                        //设备上传实时数据
        public const ushort RESP_RTDATA = (0x8000 | CMD_RTDATA);

        /// <summary>
        /// 12 here, but 0x021D for PacketPlus.CMD_UPDATE_DEV_STATUS.
        /// </summary>
        public const ushort CMD_UPDATE_DEV_STATUS = 0x000C;                             //搜索到的服务端主动修改实时状态
        public const ushort RESP_UPDATE_DEV_STATUS = (0x8000 | CMD_UPDATE_DEV_STATUS);

        /// <summary>
        /// 13 here, but 0x0209 for PacketPlus.CMD_CONTINUE.
        /// </summary>
        public const ushort CMD_CONTINUE = 0x000D;                                      //继续
        public const ushort RESP_CONTINUE = (0x8000 | CMD_CONTINUE);

        /// <summary>
        /// 0x000E is not used in this table; 0x000D is followed by 0x000F.
        /// </summary>
        public const ushort CMD_DEL_OFFLINE_DEV = 0x000F;                               //删除掉线设备
        public const ushort RESP_DEL_OFFLINE_DEV = (0x8000 | CMD_DEL_OFFLINE_DEV); 

        /// <summary>
        /// 0x0012 is 18; PacketPlus has its own heartbeat code, 0x0211.
        /// </summary>
        public const ushort CMD_HEART_BEAT = 0x0012;                                    //设备上传心跳包
        public const ushort RESP_HEART_BEAT = (0x8000 | CMD_HEART_BEAT);

        /// <summary>
        /// 0x4A is 74, so the reply is 0x804A, which is 32842; PacketPlus.CMD_LIGHT is 0x0218 under
        /// the same name.
        /// </summary>
        public const ushort CMD_LIGHT = 0x4A;                                           //点亮异常灯
        public const ushort RESP_LIGHT = (0x8000 | CMD_LIGHT);

        /// <summary>
        /// 0x4E is 78, replied to as 0x804E; the ushort casts change nothing, since these values
        /// already fit in 16 bits.
        /// </summary>
        public const ushort CMD_UPDATE_ZWJ = (ushort)0x4E;                        //服务端向终端机请求需要向采控器发送的数据包
        public const ushort RESP_UPDATE_ZWJ = (ushort)(0x8000 | CMD_UPDATE_ZWJ); 

        /// <summary>
        /// 0x52 is 82, but PacketPlus.CMD_SET_DEV_ID is 0x0216.
        /// </summary>
        public const ushort CMD_SET_DEV_ID = (ushort)0x52;
        public const ushort RESP_SET_DEV_ID = (ushort)(0x8000 | CMD_SET_DEV_ID);    
                              
        /// <summary>
        /// Decimal from here on: 83 is 0x53 and follows 0x52 directly.
        /// </summary>
        public const ushort CMD_GET_IP = (ushort)83;                              //获取终端机Ip
        public const ushort RESP_GET_IP = (ushort)(0x8000 | CMD_GET_IP);   

        public const ushort CMD_GET_ZWJ_VER = (ushort)84;                         //获取终端机软件版本
        public const ushort RESP_GET_ZWJ_VER = (ushort)(0x8000 | CMD_GET_ZWJ_VER); 

        public const ushort CMD_SEND_BARCODE = (ushort)85;                        //发送实验电芯一维码
        public const ushort RESP_SEND_BARCODE = (ushort)(0x8000 | CMD_SEND_BARCODE); 

        public const ushort CMD_GET_CHLVIEW = (ushort)89;                        //获取通道视图信息
        public const ushort RESP_GET_CHLVIEW = (ushort)(0x8000 | CMD_GET_CHLVIEW); 

        ///协议6_12
        public const ushort CMD_RTDATA612 = (ushort)90;                        //设备上传实时数据
        public const ushort RESP_RTDATA612 = (ushort)(0x8000 | CMD_RTDATA612); 

        /// <summary>
        /// 94 answers as 0x805E.
        /// </summary>
        public const ushort CMD_GET_DEV_LIST612 = (ushort)94;                     //获取设备列表
        public const ushort RESP_GET_DEV_LIST612 = (ushort)(0x8000 | CMD_GET_DEV_LIST612);
        /// <summary>
        /// Response-only entry: 95 has no CMD_ constant, so 0x805F comes straight from the literal.
        /// </summary>
        public const ushort RESP_GET_AUX_CHL_INFO = (ushort)(0x8000 | 95);       //验证子设备是否满足备电试验需求

        /// <summary>
        /// 98 is the code PacketGetMap612 sends; its reply is 0x8062.
        /// </summary>
        public const ushort CMD_GET_CHL_MAP612 = (ushort)98;                      //获取进度视图数据
        public const ushort RESP_GET_CHL_MAP612 = (ushort)(0x8000 | CMD_GET_CHL_MAP612); 

        ///协议6_14
        public const ushort CMD_SET_COMBMAP = (ushort)100;                    //保存组合视图
        /// <summary>
        /// Codes 100 to 107 skip 104 and 105 in this table.
        /// </summary>
        public const ushort RESP_SET_COMBMAP = (ushort)(0x8000 | CMD_SET_COMBMAP); 

        public const ushort CMD_GET_COMBMAP = (ushort)101;            //读取组合视图
        public const ushort RESP_GET_COMBMAP = (ushort)(0x8000 | CMD_GET_COMBMAP); 

        public const ushort CMD_DEL_COMBMAP = (ushort)102;            //删除组合视图
        public const ushort RESP_DEL_COMBMAP = (ushort)(0x8000 | CMD_DEL_COMBMAP); 

        public const ushort CMD_GET_ALL_COMB_DEV = (ushort)103;       //手动获取组合视图设备
        public const ushort RESP_GET_ALL_COMB_DEV = (ushort)(0x8000 | CMD_GET_ALL_COMB_DEV);

        public const ushort CMD_SET_CHLMAP_DB = (ushort)106;          //保存单组
        public const ushort RESP_SET_CHLMAP_DB = (ushort)(0x8000 | CMD_SET_CHLMAP_DB);

        public const ushort CMD_DEL_CHLMAP = (ushort)107;             //删除单组
        public const ushort RESP_DEL_CHLMAP = (ushort)(0x8000 | CMD_DEL_CHLMAP);

        ///6_15
        public const ushort CMD_RTDATA70 = (ushort)110;           //设备上传实时数据
        public const ushort RESP_RTDATA70 = (ushort)(0x8000 | CMD_RTDATA70);    

        public const ushort CMD_SEND_START70 = (ushort)111;       //发送启动工步文件
        public const ushort RESP_SEND_START70 = (ushort)(0x8000 | CMD_SEND_START70);

        /// <summary>
        /// CMD_JUMP is 112 here and 0x020A in PacketPlus, and CMD_JUMP83 (0xEC) below is a third,
        /// separate code.
        /// </summary>
        public const ushort CMD_JUMP = (ushort)112;               //发送跳步指令
        public const ushort RESP_JUMP = (ushort)(0x8000 | CMD_JUMP);  

        public const ushort CMD_GET_CHL_INFO70 = (ushort)113;     //服务端获取终端机通道状态信息
        public const ushort RESP_GET_CHL_INFO70 = (ushort)(0x8000 | CMD_GET_CHL_INFO70); 

        public const ushort CMD_SET_POPEDOM = (ushort)115;        //设置权限控制
        public const ushort RESP_SET_POPEDOM = (ushort)(0x8000 | CMD_SET_POPEDOM); 

        public const ushort CMD_GET_POPEDOM = (ushort)116;        //获取权限控制
        public const ushort RESP_GET_POPEDOM = (ushort)(0x8000 | CMD_GET_POPEDOM);

        public const ushort CMD_SELECT_VIR_DEVICE = (ushort)117;  //选择虚拟通道(虚拟测试设备)
        public const ushort RESP_SELECT_VIR_DEVICE = (ushort)(0x8000 | CMD_SELECT_VIR_DEVICE); 

        public const ushort CMD_SEND_CHLMAP70 = (ushort)118;      //发送进度视图
        public const ushort RESP_SEND_CHLMAP70 = (ushort)(0x8000 | CMD_SEND_CHLMAP70); 

        public const ushort CMD_GET_ALARM = (ushort)119;          //获取警报设置
        public const ushort RESP_GET_ALARM = (ushort)(0x8000 | CMD_GET_ALARM); 

        /// <summary>
        /// 120 here, replied to as 0x8078; PacketPlus.CMD_SET_ALARM is 0x0222.
        /// </summary>
        public const ushort CMD_SET_ALARM = (ushort)120;          //设置警报
        public const ushort RESP_SET_ALARM = (ushort)(0x8000 | CMD_SET_ALARM); 

        ///6_17
        public const ushort RESP_START_TESTID = (ushort)(0x8000 | 121); 

        ///6_17_3
        public const ushort CMD_SEND_BON_MAIN_STATUS74 = (ushort)123; //终端机上传编号到采控器
        public const ushort RESP_SEND_BON_MAIN_STATUS74 = (ushort)(0x8000 | CMD_SEND_BON_MAIN_STATUS74); 

        ///6_17_4
        public const ushort CMD_SEND_BON_CTRL_STATUS74 = (ushort)124;     //服务端上发编号信息到终端机
        public const ushort RESP_SEND_BON_CTRL_STATUS74 = (ushort)(0x8000 | CMD_SEND_BON_CTRL_STATUS74); 


        /// <summary>
        /// 125 is not used between 124 and 126.
        /// </summary>
        public const ushort CMD_BON_CTRL74 = (ushort)126;                 //分选板控制
        public const ushort RESP_BON_CTRL74 = (ushort)(0x8000 | CMD_BON_CTRL74);

        public const ushort CMD_SEND_BON_LAYER_STATUS74 = (ushort)127;    //终端机上传层板状态到服务端
        public const ushort RESP_SEND_BON_LAYER_STATUS74 = (ushort)(0x8000 | CMD_SEND_BON_LAYER_STATUS74); 

        public const ushort CMD_SEND_BON_DISC_STATUS74 = (ushort)128;     //终端机上传圆盘状态到服务端
        public const ushort RESP_SEND_BON_DISC_STATUS74 = (ushort)(0x8000 | CMD_SEND_BON_DISC_STATUS74);

        /// <summary>
        /// 129 (0x81) is assigned by PacketGetSvrVer, and the reply 0x8081 by PacketGetSvrResp.
        /// </summary>
        public const ushort CMD_GET_SVR_VERSION = (ushort)129;            //获取服务器版本
        public const ushort RESP_GET_SVR_VERSION = (ushort)(0x8000 | CMD_GET_SVR_VERSION); 

        /// <summary>
        /// 131 follows 129; 130 is not used here.
        /// </summary>
        public const ushort CMD_RTDATA76 = (ushort)131;           //设备上传实时数据
        public const ushort RESP_RTDATA76 = (ushort)(0x8000 | CMD_RTDATA76); 

        public const ushort CMD_SEND_STEP76 = (ushort)132;        //发送工步文件
        public const ushort RESP_SEND_STEP76 = (ushort)(0x8000 | CMD_SEND_STEP76); 

        public const ushort CMD_GET_XWJ_VER = (ushort)133;            //获取终端机软件版本
        public const ushort RESP_GET_XWJ_VER = (ushort)(0x8000 | CMD_GET_XWJ_VER); 

        ///6_18
        public const ushort CMD_SET_PARAL_DB = (ushort)134;               //设置并联条件
        public const ushort RESP_SET_PARAL_DB = (ushort)(0x8000 | CMD_SET_PARAL_DB);

        public const ushort CMD_SET_PARAL = (ushort)135;                  //并联开关
        public const ushort RESP_SET_PARAL = (ushort)(0x8000 | CMD_SET_PARAL); 

        public const ushort CMD_DEL_PARAL = (ushort)136;                  //删除并联
        public const ushort RESP_DEL_PARAL = (ushort)(0x8000 | CMD_DEL_PARAL);  

        public const ushort CMD_GET_PARAL = (ushort)137;                  //获取并联条件
        public const ushort RESP_GET_PARAL = (ushort)(0x8000 | CMD_GET_PARAL); 

        /// <summary>
        /// 145 here, but PacketPlus.CMD_RESTART_ZWJ is 0x0217.
        /// </summary>
        public const ushort CMD_RESTART_ZWJ = (ushort)145;                //远程重启采控器
        public const ushort RESP_RESTART_ZWJ = (ushort)(0x8000 | CMD_RESTART_ZWJ); 

        //重新签到终端机，接收到好的通知到apk，电池升级显示
        public const ushort CMD_UPDATE_XWJ = (ushort)150;                       //点击升级终端机按钮
        public const ushort RESP_UPDATE_XWJ = (ushort)(0x8000 | CMD_UPDATE_XWJ); 

        public const ushort CMD_RESET_CHLSTATUS = (ushort)151;                  //清空异常状态
        public const ushort RESP_RESET_CHLSTATUS = (ushort)(0x8000 | CMD_RESET_CHLSTATUS); 

        /// <summary>
        /// No RESP_ constant accompanies 155.
        /// </summary>
        public const ushort CMD_DISK_ALARM = (ushort)155;                               //终端机主动上传盘片状态

        public const ushort CMD_BON_DISK_CTRL78 = (ushort)156;                 //新分选板组合结构体
        public const ushort RESP_BON_DISK_CTRL78 = (ushort)(0x8000 | CMD_BON_DISK_CTRL78);

        public const ushort CMD_BON_DISK_STATUS78 = (ushort)157;               //终端机上传新分选板组合结构体
        public const ushort RESP_BON_DISK_STATUS78 = (ushort)(0x8000 | CMD_BON_DISK_STATUS78);

        public const ushort CMD_BON_STATUS78 = (ushort)158;                    //旧分选板组合
        public const ushort RESP_BON_STATUS78 = (ushort)(0x8000 | CMD_BON_STATUS78);  

        /// <summary>
        /// 159 is unused; 160 follows 158.
        /// </summary>
        public const ushort CMD_SEND_STEP78 = (ushort)160;                     //发送工步文件
        public const ushort RESP_SEND_STEP78 = (ushort)(0x8000 | CMD_SEND_STEP78); 

        /// <summary>
        /// 161 and 162 are their own literals, not derived from CMD_RTDATA70 (110) or CMD_RTDATA76
        /// (131).
        /// </summary>
        public const ushort CMD_RTDATA70_EX = (ushort)161;                      //6_15工步运行状态上报 
        public const ushort RESP_RTDATA70_EX = (ushort)(0x8000 | CMD_RTDATA70_EX); 

        public const ushort CMD_RTDATA76_EX = (ushort)162;                      //6_17工步运行状态上报 
        public const ushort RESP_RTDATA76_EX = (ushort)(0x8000 | CMD_RTDATA76_EX); 

        public const ushort CMD_SEND_STEP79 = (ushort)164;                      //发送工步文件
        public const ushort RESP_SEND_STEP79 = (ushort)(0x8000 | CMD_SEND_STEP79); 

        public const ushort CMD_RTDATA79 = (ushort)165;                //运行状态上报
        public const ushort RESP_RTDATA79 = (ushort)(0x8000 | CMD_RTDATA79); 

        /// <summary>
        /// Step-file codes appear as 132, 160, 164, 171, 196 and 209 under different suffixes; each
        /// suffix has its own value and its own reply.
        /// </summary>
        public const ushort CMD_SEND_STEP80 = (ushort)171;                      //发送工步文件
        public const ushort RESP_SEND_STEP80 = (ushort)(0x8000 | CMD_SEND_STEP80); 

        ///6_17_0
        //远程下发系统文件(6_18)
        public const ushort CMD_SEND_SIM_FILE = (ushort)173;                    //发送SIM卡号到服务端
        public const ushort RESP_SEND_SIM_FILE = (ushort)(0x8000 | CMD_SEND_SIM_FILE);

        //支持监控调整及备份备吹例ParamID
        public const ushort CMD_SEND_COPY_MOVE_MAP = (ushort)176;               //复制粘贴通道关系
        public const ushort RESP_SEND_COPY_MOVE_MAP = (ushort)(0x8000 | CMD_SEND_COPY_MOVE_MAP);

        public const ushort CMD_SEND_DEL_MOVE_MAP = (ushort)177;                //删除调序
        public const ushort RESP_SEND_DEL_MOVE_MAP = (ushort)(0x8000 | CMD_SEND_DEL_MOVE_MAP);

        public const ushort CMD_SEND_MOVE_MAP = (ushort)178;                    //调序功能
        public const ushort RESP_SEND_MOVE_MAP = (ushort)(0x8000 | CMD_SEND_MOVE_MAP);


        ///6_17_2
        public const ushort CMD_SPECIAL_CONTINUE = (ushort)179;                 //发送特殊继续指令
        public const ushort RESP_SPECIAL_CONTINUE = (ushort)(0x8000 | CMD_SPECIAL_CONTINUE);

        //服务端远程获取采控器固件版本（6_16）
        public const ushort CMD_GET_VERSION_INFO = (ushort)180;
        /// <summary>
        /// 180 here, but 0x020C for PacketPlus.CMD_GET_VERSION_INFO.
        /// </summary>
        public const ushort RESP_GET_VERSION_INFO = (ushort)(0x8000 | CMD_GET_VERSION_INFO);


        //支持在监控界面调整工步执行状态
        public const ushort CMD_STEP_MODIFY = (ushort)183;                      //选择执行次数
        public const ushort RESP_STEP_MODIFY = (ushort)(0x8000 | CMD_STEP_MODIFY);

        //6_15系统循环运行状态上报协议
        public const ushort CMD_RTDATA70_CYCLE = (ushort)184;                   //设备上传实时数据
        public const ushort RESP_RTDATA70_CYCLE = (ushort)(0x8000 | CMD_RTDATA70_CYCLE);


        //修改6_17归档系统的系统时钟
        //发送系统校时时间差
        public const ushort CMD_SET_RTC = (ushort)188;                          //发送系统时间校时时间差
        /// <summary>
        /// 188 here, but 0x0223 for PacketPlus.CMD_SET_RTC.
        /// </summary>
        public const ushort RESP_SET_RTC = (ushort)(0x8000 | CMD_SET_RTC);

        //支持服务端远程获取采控器固件版本（6_16）
        public const ushort CMD_SEND_START80 = (ushort)189;                     //发送启动工步文件
        public const ushort RESP_SEND_START80 = (ushort)(0x8000 | CMD_SEND_START80);

        //设备上传实时数据（6_16）
        public const ushort CMD_RTDATA80 = (ushort)190;                         //设备上传实时数据
        public const ushort RESP_RTDATA80 = (ushort)(0x8000 | CMD_RTDATA80);

        //终端主动上传存储状态（6_16）
        public const ushort CMD_DFSTATUS = (ushort)191;
        public const ushort RESP_DFSTATUS = (ushort)(0x8000 | CMD_DFSTATUS);

        //服务端推送固件更新进度条
        public const ushort RESP_UPDATE_XWJ_PROGRESS = (ushort)(0x8000 | 192);  //终端机上传固件更新进度

        //远程终端机SD卡导出到磁盘(6_19-1与6_19-2)
        public const ushort CMD_SEND_ZWJ_FILE = (ushort)193;                    //下发传递SD卡导出
        /// <summary>
        /// 192 above exists only as the reply 0x80C0; 193 resumes paired codes.
        /// </summary>
        public const ushort RESP_SEND_ZWJ_FILE = (ushort)(0x8000 | CMD_SEND_ZWJ_FILE);

        //重定义序列号(6_19-3)
        public const ushort CMD_GET_ZWJ_SN_EX = (ushort)194;
        public const ushort RESP_GET_ZWJ_SN_EX = (ushort)(0x8000 | CMD_GET_ZWJ_SN_EX);

        //获取终端机序列号(6_19-4) 
        public const ushort CMD_GET_XWJ_SN = (ushort)195;
        public const ushort RESP_GET_XWJ_SN = (ushort)(0x8000 | CMD_GET_XWJ_SN);

        //发送工步文件6_20-3
        public const ushort CMD_SEND_STEP81 = (ushort)196;
        public const ushort RESP_SEND_STEP81 = (ushort)(0x8000 | CMD_SEND_STEP81);

        //组合结构体，6_20-4
        public const ushort RESP_BON_STATUS81 = (ushort)(0x8000 | 197);

        //保存备注，6_20-5
        public const ushort CMD_REMARK_EX = (ushort)198;
        /// <summary>
        /// 197 above exists only as the reply 0x80C5; 198 is paired again.
        /// </summary>
        public const ushort RESP_REMARK_EX = (ushort)(0x8000 | CMD_REMARK_EX);

        //发送命令以更新当前亮灯批次信息，6_20-6
        public const ushort CMD_LIGHT_EX = (ushort)199;
        public const ushort RESP_LIGHT_EX = (ushort)(0x8000 | CMD_LIGHT_EX);

        //分选板组合命令，6_20-7
        public const ushort CMD_BON_CTRL81 = (ushort)200;
        /// <summary>
        /// 201 is not used, and 202 below exists only as the reply 0x80CA.
        /// </summary>
        public const ushort RESP_BON_CTRL81 = (ushort)(0x8000 | CMD_BON_CTRL81);

        //设备主动发起的层板组合、层板编号状态变化，6_20-8
        public const ushort RESP_PLC_STATUS = (ushort)(0x8000 | 202);

        //远程发起pack组合命令，6_21
        public const ushort CMD_PLC_FORMATION_RESULT = (ushort)203;
        /// <summary>
        /// The response name has a doubled underscore while the command name has one, so references
        /// must match each exactly; the value is 0x80CB.
        /// </summary>
        public const ushort RESP_PLC_FORMATION__RESULT = (ushort)(0x8000 | CMD_PLC_FORMATION_RESULT);

        //删除选择设备
        public const ushort CMD_DEL_SELECT_DEV = 0x00D0;
        /// <summary>
        /// 0x00D0 is 208, which is why the next code is 209; the reply is 0x80D0.
        /// </summary>
        public const ushort RESP_DEL_SELECT_DEV = (0x8000 | CMD_DEL_SELECT_DEV);

        //发送工步文件
        public const ushort CMD_SEND_STEP82 = (ushort)209;
        public const ushort RESP_SEND_STEP82 = (ushort)(0x8000 | CMD_SEND_STEP82);

        //预约暂停命令
        public const ushort CMD_RESERVE_PAUSE = (ushort)210;
        public const ushort RESP_RESERVE_PAUSE = (ushort)(0x8000 | CMD_RESERVE_PAUSE);

        //获取预约暂停
        public const ushort CMD_GET_RESERVE_PAUSE = (ushort)(211);
        /// <summary>
        /// 211 here, but 0x0215 for PacketPlus.CMD_GET_RESERVE_PAUSE.
        /// </summary>
        public const ushort RESP_GET_RESERVE_PAUSE = (ushort)(0x8000 | CMD_GET_RESERVE_PAUSE);

        //设备上传实时数据
        public const ushort RESP_RTDATA82 = (ushort)(0x8000 | 212); 

        //发送电芯一维码，自动组合批次命令
        public const ushort CMD_SEND_BARCODE760 = (ushort)214;
        /// <summary>
        /// 212 above is response-only (0x80D4); 213 is unused, and 214 follows.
        /// </summary>
        public const ushort RESP_SEND_BARCODE760 = (ushort)(0x8000 | CMD_SEND_BARCODE760);

        //全局进度视图命令
        public const ushort CMD_SEND_GLOBAL_PRT = (ushort)215;
        public const ushort RESP_SEND_GLOBAL_PRT = (ushort)(0x8000 | CMD_SEND_GLOBAL_PRT);

        //点击确认触发的temp map保存数据库
        public const ushort CMD_SET_TEMP_MAP = (ushort)217;
        public const ushort RESP_SET_TEMP_MAP = (ushort)(0x8000 | CMD_SET_TEMP_MAP);

        //点击通道触发的temp map获取协议
        public const ushort CMD_GET_TEMP_MAP = (ushort)218;
        public const ushort RESP_GET_TEMP_MAP = (ushort)(0x8000 | CMD_GET_TEMP_MAP);

        //单通道控制
        public const ushort CMD_CHL_CTRL = (ushort)220;
        /// <summary>
        /// 220 answers as 0x80DC; 219 and 216 are not used.
        /// </summary>
        public const ushort RESP_CHL_CTRL = (ushort)(0x8000 | CMD_CHL_CTRL);

        //客⼾并联条件下的复制⻘贴功能优化（修改OV0108）
        public const ushort CMD_SET_CHL_MAP_EX = (ushort)221;
        public const ushort RESP_SET_CHL_MAP_EX = (ushort)(0x8000 | CMD_SET_CHL_MAP_EX);

        //降低终端机启动异常时长
        //终端主动获取设备列表命令
        //采控器启动后额外延时2秒在启动FPGA同步后向终端机发此命令
        //终端收到命令后向采控器发送主机时间和获取设备列表命令
        public const ushort CMD_SET_DEV_IFNO = (ushort)224;
        /// <summary>
        /// The command name spells IFNO and the response spells INFO; the values are 224 and
        /// 0x80E0.
        /// </summary>
        public const ushort RESP_SET_DEV_INFO = (ushort)(0x8000 | CMD_SET_DEV_IFNO);

        public const ushort CMD_GET_DEV_INFO = (ushort)225;
        /// <summary>
        /// 225 here, but PacketPlus.CMD_GET_DEV_INFO is 0x0201.
        /// </summary>
        public const ushort RESP_GET_DEV_INFO = (ushort)(0x8000 | CMD_GET_DEV_INFO);

        //批量添加导出文件到磁盘功能
        //点击刷新更新SD卡列表数据，已下线
        public const ushort CMD_FLUSH_DF = (ushort)226;
        public const ushort RESP_FLUSH_DF = (ushort)(0x8000 | CMD_FLUSH_DF);

        //客二新增：主动对结果控⼀下，防⽌出现结果停留但是停⽌时间到
        //点击电芯上传信息触发，采控器自测试完成事件，设备异常时事件
        //点击停止上传时间触发
        //点击继续，确认上传时间，确认上传电芯信息触发,自动组合上传批次信息触发
        public const ushort CMD_CONFIRM = (ushort)227;
        public const ushort RESP_CONFIRM = (ushort)(0x8000 | CMD_CONFIRM);

        /// <summary>
        /// The cast binds to 0x8000 only, so this evaluates as int 32768 + 228 = 32996 (0x80E4) and
        /// is narrowed as a constant; for values under 0x8000 the sum equals the OR used elsewhere.
        /// </summary>
        public const ushort RESP_GET_WHOLE_MAP = (ushort)0x8000 + 228;          //获取总进度视图

        //6_15_0
        //服务端与客户端通信随机端口
        public const ushort CMD_SET_EXIS_PACK = (ushort)229;                                      //设置服务端随机端口
        /// <summary>
        /// The response name does not follow the command name; its value is 0x8000 | 229 = 0x80E5.
        /// </summary>
        public const ushort RESP_SET_TFTP	= (ushort)(0x8000 | CMD_SET_EXIS_PACK);

        /// <summary>
        /// 0xE6 is 230 and continues after 229; the reply is 0x80E6.
        /// </summary>
        public const ushort CMD_SET_DBC_PACK = (ushort)0xE6;
        public const ushort RESP_SET_DBC_PACK = (ushort)(0x8000 | CMD_SET_DBC_PACK);

        //组装正向后续电流校准
        public const ushort CMD_FORWARD_CALI = (ushort)231;
        public const ushort RESP_FORWARD_CALI = (ushort)(0x8000 | CMD_FORWARD_CALI);

        //Xwj_Ver_Ex	    //l采控器版本信息
        public const ushort CMD_XWJ_VER_EX = (ushort)232;
        public const ushort RESP_XWJ_VER_EX = (ushort)(0x8000 | CMD_XWJ_VER_EX);

        //服务端向终端机下发5V校准文件
        public const ushort CMD_SEND_DBC = (ushort)0xE9;
        /// <summary>
        /// 0xE9 is 233, so the reply is 0x80E9.
        /// </summary>
        public const ushort RESP_SEND_DBC = (ushort)(0x8000 | CMD_SEND_DBC);

        /// <summary>
        /// 0xEA through 0xED are 234 to 237; decimal resumes at 238.
        /// </summary>
        public const ushort CMD_LAST_REC_DF_TIME = (ushort)0xEA;
        public const ushort RESP_LAST_REC_DF_TIME = (ushort)(0x8000 | CMD_LAST_REC_DF_TIME);

        public const ushort CMD_START83 = (ushort)0xEB;                                      //发送启动工步文件
        public const ushort RESP_START83 = (ushort)(0x8000 | CMD_START83);

        public const ushort CMD_JUMP83 = (ushort)0xEC;
        public const ushort RESP_JUMP83 = (ushort)(0x8000 | CMD_JUMP83);

        /// <summary>
        /// The command keeps the spelling MODIYF while the reply is named RESP_MODIFY83, with value
        /// 0x80ED.
        /// </summary>
        public const ushort CMD_MODIYF83 = (ushort)0xED;
        public const ushort RESP_MODIFY83 = (ushort)(0x8000 | CMD_MODIYF83);

        public const ushort CMD_SEND_HIS_CONTINUE_MAP = (ushort)238;
        public const ushort RESP_SEND_HIS_CONTINUE_MAP = (ushort)(0x8000 | CMD_SEND_HIS_CONTINUE_MAP);

        public const ushort CMD_OTHER_DEV_CTRL = (ushort)239;
        public const ushort RESP_OTHER_DEV_CTRL = (ushort)(0x8000 | CMD_OTHER_DEV_CTRL);

        //发送通道参数下去
        public const ushort CMD_SET_STEP_GLOBAL = (ushort)240;
        /// <summary>
        /// 240 (0xF0) is the highest request code here and gives the highest reply, 0x80F0; nothing
        /// in this class checks for a repeated value, so a new code must avoid all those listed.
        /// </summary>
        public const ushort RESP_SET_STEP_GLOBAL = (ushort)(0x8000 | CMD_SET_STEP_GLOBAL);
    }
}
