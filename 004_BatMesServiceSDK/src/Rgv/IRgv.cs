using BatMes.Service.Model;
using BatMes.Service.Model.Rgv;

namespace BatMes.Service.SDK.Rgv
{
    public interface IRgv
    {
        /// <summary>
        /// 任务反馈
        /// </summary>
        /// <param name="rgvID">RGVID</param>
        /// <param name="taskID">任务ID</param>
        /// <param name="isSucceed">是否成功完成</param>
        ServiceResult<Task> TaskReply(int rgvID, int taskID = 0, bool isSucceed = false);

        /// <summary>
        /// 任务确认
        /// </summary>
        /// <param name="taskID">任务ID</param>
        ServiceResult<bool> TaskGot(int taskID);

        /// <summary>
        /// Takes only a task ID with no RGV ID, so the task itself must identify which vehicle
        /// reports the fire.
        /// </summary>
        ServiceResult<bool> Fire(int taskID);

        ServiceResult<Address[]> AddressList(int rgvID);

        /// <summary>
        /// Row, column and layer together pick one address within the given RGV's list.
        /// </summary>
        ServiceResult<Address> Address(int rgvID, int row, int col, int layer);
    }
}
