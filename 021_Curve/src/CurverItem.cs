/*
 * Describes one selectable graph: its X axis, the X unit, display flags and colours, and a list of
 * CurverLineItem entries for the Y lines. The CurveParam constructor copies display settings,
 * resolves the X unit through SystemUnit and the rate type, and builds one CurverLineItem per Y
 * line param in list order. GetText, which ToString returns, gives the explicit text when it is
 * set and otherwise composes a label from XName and the Y names. The class is marked serializable,
 * so its fields, including the Y list, can be serialized with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Common;
using Nc = Common.Nda.Curve.Curve;

namespace Curve
{
    [Serializable]
    public class CurverItem
    {
        #region プライベートメンバ変数

        /// <summary>コンボボックスに表示するテキスト</summary>
        private String _text = String.Empty;
        /// <summary>クラスの名前</summary>
        private String _propertyName = String.Empty;
        /// <summary>グラフを表示するフラグ</summary>
        private Boolean _isShow = true;
        /// <summary>背景色</summary>
        private Color _backColor = Color.White;
        /// <summary>Xを表示するフラグ</summary>
        private Boolean _XVisable = true;
        /// <summary>Y1を表示するフラグ</summary>
        private Boolean _Y1Visable = true;
        /// <summary>Y2を表示するフラグ</summary>
        private Boolean _Y2Visable = true;
        /// <summary>Y3を表示するフラグ</summary>
        private Boolean _Y3Visable = true;
        /// <summary>Y4を表示するフラグ</summary>
        private Boolean _Y4Visable = true;
        /// <summary>タイトルを表示するフラグ</summary>
        private Boolean _TitleVisable = true;
        /// <summary>自由変更する際の採用</summary>
        private String _customXName = String.Empty;

        /// <summary>折れ線の種類[線,丸,四角,テーブル遷移,なし]</summary>
        private LineType.type _lineType = LineType.type.Square;
        /// <summary>
        /// Holds the enum's default value until DotTypee is set or the CurveParam constructor
        /// copies it.
        /// </summary>
        private DotType.type _dotType;
        /// <summary>丸の大きさ</summary>
        private int _dotSize = 7;
        /// <summary>透明度</summary>
        private int _dotAlpha = -1;
        /// <summary>丸の色（Emptyは折れ線と同じ色）</summary>
        private Color _dotColor = Color.Empty;
        /// <summary>
        /// Starts as Color.Empty and is not set by the CurveParam constructor, so it stays empty
        /// unless AxisColor is assigned.
        /// </summary>
        private Color _axisColor = Color.Empty;
        #endregion

        #region プロパティ

        /// <summary>コンボボックスに表示するテキスト</summary>
        public String Text
        {
            // Write-only: the stored value is read only by GetText, where a blank value makes it
            // build a label instead.
            set { _text = value; }
        }

        /// <summary>X軸プロパティの表示名称</summary>
        public String XName { get { return Nc.Text(XType); } }

        /// <summary>表示名称を自由に変更するため</summary>
        public String CustomXName { get { return _customXName; } set { _customXName = value; } }
        /// <summary>カーブ測定バスのタイプ</summary>
        private Common.Nda.Curve.AxisType _xType;
        /// <summary>
        /// XName is recomputed from this value on every read, so changing XType also changes the X
        /// label.
        /// </summary>
        public Common.Nda.Curve.AxisType XType
        {
            get { return _xType; }
            set { _xType = value; }
        }

        /// <summary>X軸の単位</summary>
        private Unit.UnitIndex _unitIndex;
        /// <summary>
        /// The CurveParam constructor sets this to Unit.UnitIndex.None when the X unit type is
        /// None, and otherwise to the index sysUnit returns for that type.
        /// </summary>
        public Unit.UnitIndex UnitIndex
        {
            get { return _unitIndex; }
            set { _unitIndex = value; }
        }

        /// <summary>クラスの名前</summary>
        public String PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        /// <summary>グラフを表示するフラグ</summary>
        public Boolean IsShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }

        /// <summary>背景色</summary>
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>yのリストボックスで管理するやつ</summary>
        private List<CurverLineItem> _yName = new List<CurverLineItem>();
        /// <summary>
        /// Order matters: GetText walks the list in sequence and compares each entry only with the
        /// last name it wrote.
        /// </summary>
        public List<CurverLineItem> YName
        {
            get { return _yName; }
            set { _yName = value; }
        }

        /// <summary>Xを表示するフラグ</summary>
        public bool XVisable
        {
            get { return _XVisable; }
            set { _XVisable = value; }
        }

        /// <summary>Y1を表示するフラグ</summary>
        public bool Y1Visable
        {
            get { return _Y1Visable; }
            set { _Y1Visable = value; }
        }

        /// <summary>Y2を表示するフラグ</summary>
        public bool Y2Visable
        {
            get { return _Y2Visable; }
            set { _Y2Visable = value; }
        }

        /// <summary>Y3を表示するフラグ</summary>
        public bool Y3Visable
        {
            get { return _Y3Visable; }
            set { _Y3Visable = value; }
        }

        /// <summary>Y4を表示するフラグ</summary>
        public bool Y4Visable
        {
            get { return _Y4Visable; }
            set { _Y4Visable = value; }
        }

        /// <summary>タイトルを表示するフラグ</summary>
        public bool TitleVisable
        {
            get { return _TitleVisable; }
            set { _TitleVisable = value; }
        }

        /// <summary>折れ線の種類</summary>
        [IniConventionalAttributes()]
        public LineType.type LineTypee
        {
            get { return _lineType; }
            set { _lineType = value; }
        }

        /// <summary>ドット有無の種類</summary>
        [IniConventionalAttributes()]
        public DotType.type DotTypee
        {
            get { return _dotType; }
            set { _dotType = value; }
        }

        /// <summary>丸のサイズ</summary>
        public Int32 DotSize
        {
            get { return _dotSize; }
            set { _dotSize = value; }
        }

        /// <summary>透明度</summary>
        public Int32 DotAlpha
        {
            get { return _dotAlpha; }
            set { _dotAlpha = value; }
        }

        /// <summary>丸の色（Emptyは折れ線と同じ色）</summary>
        public Color DotColor
        {
            get { return _dotColor; }
            set { _dotColor = value; }
        }

        /// <summary>軸の色</summary>
        public Color AxisColor
        {
            get { return _axisColor; }
            set { _axisColor = value; }
        }

        #endregion

        #region 構築、消滅

        /// <summary>
        /// Leaves every field at its initializer: shown, white background, X, Y1 to Y4 and title
        /// visible, square lines, dot size 7, alpha -1 and an empty Y list.
        /// </summary>
        public CurverItem()
        {
        }

        /// <summary>
        /// Text is taken from curveParam.ToString(), so GetText returns that string unless it is
        /// null, empty or whitespace.
        /// </summary>
        public CurverItem(CurveParam curveParam, SystemUnit sysUnit, Step.RateType rateType)
        {
            Text = curveParam.ToString();
            XType = curveParam.XType;
            // rateType is passed along with the axis type, so the X unit type is resolved for each
            // rate type.
            Unit.type xtype = Nc.UnitType(curveParam.XType, rateType);
            Unit.UnitIndex xindex = sysUnit.GetUnitIndex(xtype);
            // x軸が指定なしは特別に空白でうめます
            if (xtype == Unit.type.None) xindex = Unit.UnitIndex.None;
            UnitIndex = xindex;
            IsShow = true;
            BackColor = curveParam.BackColor;
            LineTypee = curveParam.LineTypee;
            DotTypee = curveParam.DotTypee;
            DotSize = curveParam.DotSize;
            DotAlpha = curveParam.DotAlpha;
            DotColor = curveParam.DotColor;
            // Appends one CurverLineItem per Y line param; a new object's list starts empty, so
            // the result matches ListYLine in count and order.
            foreach (CurveLineParam lineParam in curveParam.ListYLine)
            {
                YName.Add(new CurverLineItem(lineParam, sysUnit, rateType));
            }
        }
        #endregion

        #region メソッド

        /// <summary>リストに格納されているYによる表示名称を返す</summary>
        /// <returns></returns>
        public String GetText()
        {
            // Any non-blank text wins; only null, empty or whitespace text falls through to the
            // generated form.
            if (!String.IsNullOrWhiteSpace(_text))
            {
                return _text;
            }
            else
            {
                // システムで作成したときは整理する
                System.Text.StringBuilder strb = new System.Text.StringBuilder();
                // Remembers the last Y name written, so that consecutive entries with a non-zero
                // AuxID and the same name are written only once.
                String befauxy = String.Empty;
                // Two or more Y lines are listed in braces; a single line uses Nc.Text of its
                // ParamType rather than YText; an empty list leaves just XName followed by a dash.
                if (_yName.Count > 1)
                {
                    strb.Append("{");
                    foreach (CurverLineItem curverLineItem in _yName)
                    {
                        String yname = curverLineItem.YText;
                        // An entry whose AuxID is 0 is always written; any other entry is skipped
                        // when its name equals the previous one written. Example: names A, A, B
                        // with non-zero AuxIDs give {A,B}.
                        if (curverLineItem.AuxID == 0 || befauxy != yname)
                        {
                            befauxy = yname;
                            strb.Append(String.Format("{0},", yname));
                        }
                    }
                    if (strb.Length > 0)
                    {
                        // Removes the comma after the last name before the closing brace is added.
                        strb.Remove(strb.Length - 1, 1);
                    }
                    strb.Append("},");
                }
                else if (_yName.Count == 1)
                {
                    strb.Append(String.Format("{0},", Nc.Text(_yName[0].ParamType)));
                }
                // Trims the comma left after the brace or the single name. Example: X name T with
                // Y names A and B gives T-{A,B}, and with one line gives T-name.
                return String.Format("{0}-{1}", XName, strb.ToString().TrimEnd(new char[] { ',' }));
            }
        }

        /// <summary>文字列にかえる</summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetText();
        }
        #endregion
    }
}
