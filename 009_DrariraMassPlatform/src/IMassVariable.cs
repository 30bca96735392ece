/*
 * Exposes a step variable's fields as read-write properties; all are int except the string Code
 * and the float Rate.
 */
namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 工步变量
    /// </summary>
    public interface IMassVariable
    {
        int StepNo { get; set; }
        string Code { get; set; }
        int VarType { get; set; }
        int StepTime { get; set; }
        int JudgedValueType { get; set; }
        int JudgedValue { get; set; }
        int VarValue { get; set; }
        float Rate { get; set; }
    }
}
