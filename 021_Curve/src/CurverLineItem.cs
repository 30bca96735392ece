/*
 * Describes one Y line of a graph: what it plots, its aux key and map id, its unit, colour,
 * visibility and an optional signal name and unit. The CurveLineParam constructor copies these
 * values and resolves the unit index through SystemUnit, taking the unit source from the aux data
 * type first and the axis type second. YText, YLabel and YTextWithUnit build display strings by
 * testing ParamType against enum ranges (Dbc, Smbus, Var, VarParam, Adapter), so the order of
 * Common.Nda.Curve.AxisType members decides which branch a value takes. ToString returns
 * YAxisType, not YText.
 */
using System;
using System.Drawing;
using Common;
using Common.Nda;
using Common.Resource;
using Nc = Common.Nda.Curve.Curve;
using Ndc = Common.Ndc;

namespace Curve
{
    /// <summary>CurverItemのリストで使うやつ</summary>
    [Serializable]
    public class CurverLineItem
    {
        #region プライベートメンバ変数

        /// <summary>
        /// Holds the string form of the line param's YAxisType, and ToString returns it as it is.
        /// </summary>
        private String _yAxisType = String.Empty;
        private Common.Nda.Curve.AxisType _paramType;

        /// <summary>クラスの名前</summary>
        private String _propertyName = String.Empty;
        /// <summary>
        /// Resolved once in the constructor; YTextWithUnit reads it only for axis types outside the
        /// signal ranges.
        /// </summary>
        private Unit.UnitIndex _unitIndex;
        /// <summary>Auxキー、Tableのときはレコード番号とかくる</summary>
        private Int64 _auxKey;
        /// <summary>このカーブのAuxID 0は前記録最新</summary>
        private Int32 _mapAuxID = 1;
        /// <summary>
        /// Decides between the NDF column name and the generated aux text in YText and YLabel, and
        /// picks the unit source in the constructor.
        /// </summary>
        private AuxDataType.type _auxDataType;
        /// <summary>カーブの色</summary>
        private Color _color;
        /// <summary>表示フラグ</summary>
        private Boolean _isShow;
        /// <summary>テーブルかつ列でNDFのとき、単位インデックスでしまう</summary>
        private Unit.UnitIndex _ndfAuxUnitIndex;
        /// <summary>DBCの信号単位</summary>
        private String _signalUnit = String.Empty;
        /// <summary>CSVの時の追加表示名称</summary>
        private String _signalName = String.Empty;
        /// <summary>NDF列時の列名称</summary>
        private String _ndfAuxKey = String.Empty;

        #endregion

        #region プロパティ

        /// <summary>長い文章になるので短く書き換えた</summary>
        public String YAxisType
        {
            get { return _yAxisType; }
            set { _yAxisType = value; }
        }

        /// <summary>カーブ測定バスのタイプ</summary>
        public Common.Nda.Curve.AxisType ParamType
        {
            get { return _paramType; }
            set { _paramType = value; }
        }

        /// <summary> 単位</summary>
        public Unit.UnitIndex UnitIndex
        {
            get { return _unitIndex; }
            set { _unitIndex = value; }
        }

        /// <summary> Yの表示名称</summary>
        public String YText
        {
            get
            {
                // For aux lines, an NDF aux column shows its stored column name, and any other aux
                // type shows text built from the type, key and map id.
                if (_paramType == Common.Nda.Curve.AxisType.auxData)
                {
                    if (_auxDataType == Common.AuxDataType.type.NdfAux)
                    {
                        return _ndfAuxKey;
                    }
                    else
                    {
                        return Common.AuxDataType.TextAux(_auxDataType, _auxKey, _mapAuxID, true);
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Dbc1 && _paramType < Common.Nda.Curve.AxisType.Dbc100)
                {
                    if (String.IsNullOrWhiteSpace(_signalName))
                    {
                        return "DBC";
                    }
                    else
                    {
                        return _signalName;
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Smbus1 && _paramType < Common.Nda.Curve.AxisType.Smbus100)
                {
                    if (String.IsNullOrWhiteSpace(_signalName))
                    {
                        return "SMBUS";
                    }
                    else
                    {
                        return _signalName;
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Var1 && _paramType < Common.Nda.Curve.AxisType.Var100)
                {
                    if (String.IsNullOrWhiteSpace(_signalName))
                    {
                        return Resource.CustomVar;
                    }
                    else
                    {
                        return _signalName;
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.VarParam1 && _paramType < Common.Nda.Curve.AxisType.VarParam99)
                {
                    if (String.IsNullOrWhiteSpace(_signalName))
                    {
                        return Resource.VarParam;
                    }
                    else
                    {
                        return _signalName;
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Adapter && _paramType < Common.Nda.Curve.AxisType.Adapter100)
                {
                    if (String.IsNullOrWhiteSpace(_signalName))
                    {
                        return Resource.AdapterParam;
                    }
                    else
                    {
                        return _signalName;
                    }
                }
                else
                {
                    // Any axis type outside the aux case and the five ranges uses Nc.Text.
                    return Nc.Text(_paramType);
                }
            }
        }

        /// <summary> Y軸用の表示名称</summary>
        public String YLabel
        {
            get
            {
                // Unlike YText, the signal-range branches here ignore SignalName and number each
                // member by its offset from the first member of its range.
                if (_paramType == Common.Nda.Curve.AxisType.auxData)
                {
                    if (_auxDataType == Common.AuxDataType.type.NdfAux)
                    {
                        if (String.IsNullOrWhiteSpace(_ndfAuxKey))
                        {
                            // An NDF aux column with no name falls back to the aux channel caption
                            // followed by the unit text of the stored NDF unit index in brackets.
                            return Resource.auxChl + "[" + Unit.Text(Unit.GetUnitType(_ndfAuxUnitIndex)) + "]";
                        }
                        else
                        {
                            return _ndfAuxKey;
                        }
                    }
                    else if (_auxKey == 0)
                    {
                        // AuxKey 0 gives the general aux channel caption with the aux type's unit
                        // in brackets.
                        return Resource.auxChl + "[" + Unit.Text(Common.AuxDataType.UnitType(_auxDataType)) + "]";
                    }
                    else
                    {
                        // Any non-zero key uses the text for that aux type and key.
                        return Common.AuxDataType.Text(_auxDataType, _auxKey);
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Dbc1 && _paramType < Common.Nda.Curve.AxisType.Dbc100)
                {
                    // The first member uses its enum name. Later members are numbered on from it,
                    // e.g. two above Dbc1 gives DBC3.
                    if (_paramType == Common.Nda.Curve.AxisType.Dbc1)
                    {
                        return _paramType.ToString();
                    }
                    else
                    {
                        return "DBC" + (_paramType - Common.Nda.Curve.AxisType.Dbc1 + 1);
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Smbus1 && _paramType < Common.Nda.Curve.AxisType.Smbus100)
                {
                    // Same numbering as the Dbc branch: Smbus1 gives its enum name Smbus1, and
                    // four members above it gives SMBUS5.
                    if (_paramType == Common.Nda.Curve.AxisType.Smbus1)
                    {
                        return _paramType.ToString();
                    }
                    else
                    {
                        return "SMBUS" + (_paramType - Common.Nda.Curve.AxisType.Smbus1 + 1);
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Var1 && _paramType < Common.Nda.Curve.AxisType.Var100)
                {
                    // Var1 gives its enum name; one member above it gives Var2.
                    if (_paramType == Common.Nda.Curve.AxisType.Var1)
                    {
                        return _paramType.ToString();
                    }
                    else
                    {
                        return "Var" + (_paramType - Common.Nda.Curve.AxisType.Var1 + 1);
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.VarParam1 && _paramType < Common.Nda.Curve.AxisType.VarParam99)
                {
                    // The first member shows VarParam with no digit, and later members use the
                    // offset without adding one, so two above VarParam1 gives VarParam2.
                    if (_paramType == Common.Nda.Curve.AxisType.VarParam1)
                    {
                        return "VarParam";
                    }
                    else
                    {
                        return "VarParam" + (_paramType - Common.Nda.Curve.AxisType.VarParam1);
                    }
                }
                else if (_paramType >= Common.Nda.Curve.AxisType.Adapter && _paramType < Common.Nda.Curve.AxisType.Adapter100)
                {
                    // Adapter gives its enum name, and later members use the offset without adding
                    // one, so three above Adapter gives Adapter3.
                    if (_paramType == Common.Nda.Curve.AxisType.Adapter)
                    {
                        return _paramType.ToString();
                    }
                    else
                    {
                        return "Adapter" + (_paramType - Common.Nda.Curve.AxisType.Adapter);
                    }
                }
                else
                {
                    return Nc.Text(_paramType);
                }
            }
        }

        /// <summary>クラスの名前</summary>
        public String PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        /// <summary>Auxキー</summary>
        public Int64 AuxKey
        {
            get { return _auxKey; }
            set { _auxKey = value; }
        }

        /// <summary>AuxKeyを渡すとAuxIDに分解されます</summary>
        public Int32 AuxID { get { return Ndc.AuxKey.GetAuxID(_auxKey); } }

        /// <summary>AuxKeyを渡すとAuxTypeに分解されます</summary>
        public Int32 AuxType { get { return Ndc.AuxKey.GetAuxType(_auxKey); } }

        /// <summary>Auxのタイプ</summary>
        public AuxDataType.type AuxDataType
        {
            get { return _auxDataType; }
            set { _auxDataType = value; }
        }

        /// <summary>テーブルの場合、タイプがしまっているので渡します</summary>
        public Int32 TypeID { get { return Ndc.AuxKey.GetAuxTypeID(_auxKey); } }

        /// <summary>Aux、Shmの場合呼び出すとカスタムのときColumn,Rowがわかる</summary>
        public Ndc.NdcDefine.NDC_DATA_TYPE CustomType { get { return Ndc.AuxKey.GetNdcDataType(_auxKey); } }

        /// <summary>AuxId</summary>
        public Int32 MapAuxID
        {
            get { return _mapAuxID; }
            set { _mapAuxID = value; }
        }

        /// <summary> カーブ線色（Emptyは設定なし） </summary>
        public Color ForeColor
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary> 表示フラグ </summary>
        public Boolean IsShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }

        /// <summary> DBCの信号単位 </summary>
        public String SignalUnit
        {
            get { return _signalUnit; }
            set { _signalUnit = value; }
        }

        /// <summary> CSVの時の追加表示名称</summary>
        public String SignalName
        {
            get { return _signalName; }
            set { _signalName = value; }
        }

        /// <summary> Ndf列時の列名称</summary>
        public String NdfAuxKey
        {
            get { return _ndfAuxKey; }
            set { _ndfAuxKey = value; }
        }

        /// <summary> テーブルかつ列でNDFのとき、単位インデックスでしまう</summary>
        public Unit.UnitIndex NdfAuxUnitIndex
        {
            get { return _ndfAuxUnitIndex; }
            set { _ndfAuxUnitIndex = value; }
        }

        #endregion

        #region 構築、消滅

        /// <summary>
        /// Leaves MapAuxID at 1, the strings empty, IsShow false and ForeColor at default(Color),
        /// which equals Color.Empty.
        /// </summary>
        public CurverLineItem()
        {
        }

        /// <summary>
        /// Copies the identity and aux fields first, then picks the unit source: OtParamAuxData has
        /// no unit, other aux lines use the NDF column unit or the aux type's unit, and every other
        /// axis type uses the axis-based unit for this rate type.
        /// </summary>
        public CurverLineItem(CurveLineParam lineParam, SystemUnit sysUnit, Step.RateType rateType)
        {
            YAxisType = lineParam.YAxisType.ToString();
            ParamType = lineParam.AxisType;
            AuxKey = lineParam.AuxKey;
            MapAuxID = lineParam.MapAuxID;
            AuxDataType = lineParam.AuxDataType;

            // Tested before the axis type, so an OtParamAuxData line gets UnitIndex None even when
            // its axis type is auxData.
            if (lineParam.AuxDataType == Common.AuxDataType.type.OtParamAuxData)
            {
                UnitIndex = Unit.UnitIndex.None;
            }
            else if (lineParam.AxisType == Common.Nda.Curve.AxisType.auxData)
            {
                if (lineParam.AuxDataType == Common.AuxDataType.type.NdfAux)
                {
                    // The stored NDF index is turned back into a unit type and resolved again
                    // through sysUnit, so UnitIndex comes from sysUnit rather than being copied
                    // from the NDF index.
                    UnitIndex = sysUnit.GetUnitIndex(Unit.GetUnitType(lineParam.NdfAuxUnitIndex));
                }
                else
                {
                    UnitIndex = sysUnit.GetUnitIndex(Common.AuxDataType.UnitType(lineParam.AuxDataType));
                }
            }
            else
            {
                // The same lookup path as the X axis in CurverItem: the axis type and rate type
                // give a unit type, and sysUnit turns it into an index.
                UnitIndex = sysUnit.GetUnitIndex(Nc.UnitType(lineParam.AxisType, rateType));
            }
            ForeColor = lineParam.Color;
            IsShow = lineParam.IsShow;
            SignalUnit = lineParam.SignalUnit;
            SignalName = lineParam.SignalName;
            NdfAuxKey = lineParam.NdfAuxKey;
            // The original NDF index is kept here, and YLabel uses it for an unnamed NDF column,
            // while UnitIndex holds the index resolved through sysUnit.
            NdfAuxUnitIndex = lineParam.NdfAuxUnitIndex;
        }
        #endregion

        #region メソッド

        /// <summary> 文字列にかえる</summary>
        /// <returns></returns>
        public override String ToString()
        {
            // Lists that show this object display the YAxisType string rather than YText.
            return YAxisType;
        }

        /// <summary> 単位付きのYの表示名称</summary>
        /// <returns></returns>
        public String YTextWithUnit()
        {
            String ret;
            String unit = String.Empty;
            // Signal-style types use the unit text stored with the line. Both bounds are inclusive
            // here, covering every AxisType from Dbc1 through VarParam99 in enum order and from
            // Adapter through Adapter100.
            if (_paramType >= Common.Nda.Curve.AxisType.Dbc1 && _paramType <= Common.Nda.Curve.AxisType.VarParam99 ||
                _paramType >= Common.Nda.Curve.AxisType.Adapter && _paramType <= Common.Nda.Curve.AxisType.Adapter100)
            {
                unit = SignalUnit;
            }
            else
            {
                // Every other type turns the resolved UnitIndex into unit text with Unit.GetUnit.
                unit = Unit.GetUnit(UnitIndex);
            }
            // A null, empty or whitespace unit gives the bare YText; otherwise the unit is
            // appended in parentheses, so the name T with the unit s gives T(s).
            if (String.IsNullOrWhiteSpace(unit))
            {
                ret = YText;
            }
            else
            {
                ret = YText + "(" + unit + ")";
            }
            return ret;
        }
        #endregion
    }
}
