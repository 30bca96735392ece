/*
 * Maps GALDADOR export fields and layers to the types and table names used when building MySQL
 * tables. GetDataTypeGALDADOR picks the per-layer type lookup for a field. ToMysqlType and
 * ToMysqlDefault turn that type into a column type and a NOT NULL default. GetExportLayerTypeText
 * gives the table name shown in tips. Every switch here falls back to a text result (String,
 * varchar(255), an empty quoted string, or an empty name) for any value it does not list.
 */
namespace AutoLine
{
    /// <summary>
    /// 快充2.0 (GALDADOR) 数据库导出: 按层取字段数据类型, 数据类型对应的 MySQL 列类型与默认值, 层的显示文本
    /// </summary>
    public partial class AutoLine
    {
        //获取字段数据类型 (按层)
        private ExportDataTypesGALDADOR GetDataTypeGALDADOR(ExportFieldTypeGALDADOR t, ExportLayerTypeGALDADOR layer)
        {
            // Each layer has its own field-to-type lookup. A layer not listed, or a field a lookup
            // does not know, ends up as String.
            switch (layer)
            {
                case ExportLayerTypeGALDADOR.CycleLayer:
                    return GetCycleDataTypeGALDADOR(t);
                case ExportLayerTypeGALDADOR.StepLayer:
                    return GetStepDataTypeGALDADOR(t);
                case ExportLayerTypeGALDADOR.RecordLayer:
                    return GetRecordDataTypeGALDADOR(t);
                case ExportLayerTypeGALDADOR.Log:
                    return GetLogDataTypeGALDADOR(t);
                case ExportLayerTypeGALDADOR.StepSet:
                    return GetStepSetDataTypeGALDADOR(t);
                case ExportLayerTypeGALDADOR.ChlStatus:
                    return GetChlStatusDataTypeGALDADOR(t);
            }
            return ExportDataTypesGALDADOR.String;
        }

        //获取工步设置层字段数据类型 (字段见 GetStepSetFieldNameGALDADOR); 其余为文本
        private ExportDataTypesGALDADOR GetStepSetDataTypeGALDADOR(ExportFieldTypeGALDADOR t)
        {
            // In the step-set layer only these fields get a typed column. For example, StepTime
            // becomes Float, and an unlisted field such as a name becomes String.
            switch (t)
            {
                case ExportFieldTypeGALDADOR.StepID:
                case ExportFieldTypeGALDADOR.StartStepID:
                    return ExportDataTypesGALDADOR.Int32;
                case ExportFieldTypeGALDADOR.StepTime:
                case ExportFieldTypeGALDADOR.volt:
                case ExportFieldTypeGALDADOR.curr:
                case ExportFieldTypeGALDADOR.pow:
                    return ExportDataTypesGALDADOR.Float;
                case ExportFieldTypeGALDADOR.StartTime:
                case ExportFieldTypeGALDADOR.EndTime:
                    return ExportDataTypesGALDADOR.DateTime;
            }
            return ExportDataTypesGALDADOR.String;
        }

        //数据类型对应的 MySQL 列类型
        private static string ToMysqlType(ExportDataTypesGALDADOR type)
        {
            // For example, Float maps to "double" and DateTime to "datetime". String, or any type
            // not listed, maps to varchar(255).
            switch (type)
            {
                case ExportDataTypesGALDADOR.Int32:
                    return "int(11)";
                case ExportDataTypesGALDADOR.Int64:
                    return "bigint(20)";
                case ExportDataTypesGALDADOR.Float:
                    return "double";
                case ExportDataTypesGALDADOR.DateTime:
                    return "datetime";
            }
            return "varchar(255)";
        }

        //主键列 (NOT NULL) 的默认值
        private static string ToMysqlDefault(ExportDataTypesGALDADOR type)
        {
            // Results are SQL literal text, quotes included, ready for a DEFAULT clause. The
            // numeric types share "0", DateTime gets a quoted epoch timestamp, and anything else
            // gets '' (an empty SQL string).
            switch (type)
            {
                case ExportDataTypesGALDADOR.Int32:
                case ExportDataTypesGALDADOR.Int64:
                case ExportDataTypesGALDADOR.Float:
                    return "0";
                case ExportDataTypesGALDADOR.DateTime:
                    return "'1970-01-01 00:00:00'";
            }
            return "''";
        }

        //导出层的显示文本 (提示中使用): 该层的表名
        private static string GetExportLayerTypeText(ExportLayerTypeGALDADOR layer)
        {
            // Names come from the static table-name fields, so a tip names the table being
            // written. An unknown layer gives an empty string.
            switch (layer)
            {
                case ExportLayerTypeGALDADOR.ChlStatus:
                    return _chlStatusTableNameGALDADOR;
                case ExportLayerTypeGALDADOR.CycleLayer:
                    return _cycleTableNameGALDADOR;
                case ExportLayerTypeGALDADOR.StepLayer:
                    return _stepTableNameGALDADOR;
                case ExportLayerTypeGALDADOR.RecordLayer:
                    return _recordTableNameGALDADOR;
                case ExportLayerTypeGALDADOR.Log:
                    return _logTableNameGALDADOR;
                case ExportLayerTypeGALDADOR.StepSet:
                    return _stepsetTableNameGALDADOR;
            }
            return string.Empty;
        }
    }
}
