/*
 * Declares the unloader cell calls for readiness, empty-tray, completion and warning reports, each
 * answered with a ServiceResult<bool>.
 */
using BatMes.Enums;
using BatMes.Service.Model;

namespace BatMes.Service.SDK.Unloader
{
    public interface IUnloader
    {
        ServiceResult<bool> InReady(int cellID);

        ServiceResult<bool> OutEmpty(int cellID, int opsID, string trayCodes);

        ServiceResult<bool> OutComplete(int opsID, string trayCodes, bool isFinishProc);

        ServiceResult<bool> Warning(int cellID, bool isDisable, CellWarningCode code, string message);
    }
}
